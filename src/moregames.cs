/*
 * On click, opens the developer's store page through Application.OpenURL.
 */
using UnityEngine;

public class moregames : MonoBehaviour {
	
		public void  OnClick () {
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Calnorex%20Games&hl=en");
	}
	
	}
