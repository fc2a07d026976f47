/*
 * Opens a fixed app page URL when this object is clicked.
 */
using UnityEngine;

public class LoadFacebook : MonoBehaviour {

	void OnMouseUpAsButton(){
		Application.OpenURL ("fb://page/123456789012345");
		}

}
