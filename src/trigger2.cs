/*
 * Tutorial checkpoint that shows an encouraging message when a Player-tagged collider enters.
 */
using UnityEngine;

[System.Serializable]
public class trigger2 : MonoBehaviour {
	
	public void OnTriggerEnter (Collider other){
		if (other.collider.tag == "Player") 
			tutorialManager.instancetut.displayMessage ("Almost there"); 
	}
}
