/*
 * Shows two pages of game instructions, rebuilding the help text, page number and page button each
 * frame from seite.
 */
using UnityEngine;


public class HilfeText : MonoBehaviour {

	public AnleitungMenu anleitungMenu;
	public GUIText Hilfe;
	public GUIText SeitenZahl;
	public GUIText Weiter;
	/// <summary>
	/// Current page, 1 or 2. BlätterAnleitung flips it through Seite, and any other value leaves
	/// the texts as they were because no case matches.
	/// </summary>
	public int seite;

	// Use this for initialization
	void Start () {
		seite = 1;
	}

	void Update(){


		switch(seite){
		case 1:
			Hilfe.text = "Du hast 60 Sekunden Zeit!" + "\n" + "Erkläre deinen Freunden das" + "\n" + "oberste Wort, aber pass auf!" + "\n" +
						" Die Worte darunter darfst du" + "\n" +" nicht benutzten. Auch Gesten " + "\n" +" oder Mimik sind verboten." + "\n" +
						"Das Ziel ist es, möglichst" + "\n" + " viele Wörter innerhalb der" + "\n" + " 60 Sekunden zu erraten." + "\n\n" + 
						"Wurde ein Wort erraten?"+ "\n" + "Dann markiere es als richtig!" + "\n\n" + "Willst du überspringen oder" + "\n" + " hast du Tabuuworte benutzt?" + "\n" +
						"Dann klicke auf das X." + "\n" + " Doch du verlierst wichtige Zeit!";
			// The page button and number appear only once the guide is open and its entry delay
			// has run out. On page 1 the button sits at the right, at x 0.8.
			if( anleitungMenu.anleitungClicked == true && anleitungMenu.anleitungTimeBuffer <= Time.timeSinceLevelLoad){
				Weiter.gameObject.transform.position = new Vector3(0.8f, 0.05f,1f);
				SeitenZahl.gameObject.transform.position= new Vector3(0.5f, 0.05f,1f);
			}else{
				// x 2 is outside the 0 to 1 viewport, which hides the controls while the guide is
				// closed or still sliding in.
				Weiter.gameObject.transform.position = new Vector3(2f, 0.05f,1f);
				SeitenZahl.gameObject.transform.position = new Vector3(2f, 0.05f,1f);
			}
			SeitenZahl.text = "1/2";
			Weiter.text = "Weiter";
		break;
		case 2:
			
			Hilfe.text = "Egal ob richtig oder falsch," + "\n" +" das nächste Wort muss her." + "\n" +
						"Klicke dafür schnell auf" + "\n"+ " die Auswahltasten!" + "\n\n" + "Schwierigkeitsgrade:" +
						"\n\n" + "Grün:" + "\t" + " Einfach = 1 Punkt" + "\n" + "Gelb:" + "\t" + " Mittel = 2 Punkte" + "\n" + "Rot:" + "\t" + " Schwer = 3 Punkte" + "\n\n" +
						"Entscheide selbst, für was"+ "\n" + " die Zeit noch reicht.";
			if( anleitungMenu.anleitungClicked == true && anleitungMenu.anleitungTimeBuffer <= Time.timeSinceLevelLoad){
				// On page 2 the same button moves left to x 0.2 and reads Zurück, so it leads back
				// to page 1.
				Weiter.gameObject.transform.position = new Vector3(0.2f, 0.05f,1f);
				SeitenZahl.gameObject.transform.position= new Vector3(0.5f, 0.05f,1f);
			}else{
				Weiter.gameObject.transform.position = new Vector3(2f, 0.05f,1f);
				SeitenZahl.gameObject.transform.position = new Vector3(2f, 0.05f,1f);
			}
			SeitenZahl.text = "2/2";
			Weiter.text = "Zurück";
		break;
		}




		}

	public	void Seite (int neueSeite) {
		
		seite = neueSeite;
	}
}
