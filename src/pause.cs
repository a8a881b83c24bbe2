/*
 * Each click toggles Time.timeScale between 0 and 1, with isPaused tracking the state.
 */
using UnityEngine;

public class pause : MonoBehaviour {
	public bool isPaused =false;
	
		public void  OnClick () {
		if (!isPaused){
			Time.timeScale=0;
			isPaused=true;}
		else{
			Time.timeScale=1;
			isPaused=false;
		}
	}
	}
