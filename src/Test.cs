/*
 * Mails a given suggestion text through EasyMail to a fixed recipient and logs the send result,
 * handling that result only while enabled.
 */
using UnityEngine;

public class Test : MonoBehaviour {

	public EasyMail easymail;

	private void OnEnable()
	{
		EasyMail.Instance().OnEmailSend += OnEmailSend;
		}
	
	private void OnDisable()
	{
		EasyMail.Instance().OnEmailSend -= OnEmailSend;
	}
	

	public void StartSending(string text){
	EasyMail.Instance().SendMail ("vorschlag@mail.example", text, "Vorschlag", "app@mail.example");
	}

	private void  OnEmailSend (bool correct){
		Debug.Log (correct);
		}

	
	}
