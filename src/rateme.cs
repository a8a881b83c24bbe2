/*
 * On click, opens the game's store listing through a market URI.
 */
using UnityEngine;

public class rateme : MonoBehaviour {
	
		public void  OnClick () {
		Application.OpenURL("market://details?id=com.calnorexgames.bombertoons");
	}
	
}
