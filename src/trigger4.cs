/*
 * On destruction, hides the second pointer and prompts for the power-up.
 */
using UnityEngine;

[System.Serializable]
public class trigger4 : MonoBehaviour {
	
	
	public void OnDestroy (){
		tutorialManager.instancetut.displayMessage2 ("Collect the power up");
		
	}
}
