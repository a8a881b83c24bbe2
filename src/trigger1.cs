/*
 * Tutorial checkpoint: when a Player-tagged collider enters, it praises progress and hides the
 * first pointer.
 */
using UnityEngine;

[System.Serializable]
public class trigger1 : MonoBehaviour {
	public void OnTriggerEnter (Collider other){
		if (other.collider.tag == "Player") {
			tutorialManager.instancetut.displayMessage ("Great! Keep Going");
			tutorialManager.instancetut.pointer.SetActive(false);
		}
	}
}
