/*
 * Clicking flips the help page between 1 and 2 through HilfeText.Seite.
 */
using UnityEngine;

public class BlätterAnleitung : MonoBehaviour {

	public HilfeText hilfeText;
	void OnMouseUpAsButton () {


		if(hilfeText.seite == 1){
			hilfeText.Seite(2);
					}
				else if(hilfeText.seite == 2){
					hilfeText.Seite(1);

		}
		
	}

}
