/*
 * On click, opens a dictionary search for the current card's first word in scene 1, or a store
 * page in scene 0. In other scenes it does nothing.
 */
using UnityEngine;

public class OpenURL : MonoBehaviour {

	public Words words;

	void OnMouseUpAsButton () {
		if (Application.loadedLevel == 1){
			Application.OpenURL("http://www.duden.de/suchen/dudenonline/" + words.word[0]);}

			if(Application.loadedLevel == 0){
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");}

		}
}
