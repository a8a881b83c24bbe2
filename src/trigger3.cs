/*
 * On Player-tagged entry, explains bombing and has the tutorial manager show the bomb button and
 * second pointer.
 */
using UnityEngine;

[System.Serializable]
public class trigger3 : MonoBehaviour {
	public void OnTriggerEnter (Collider other){
		if (other.collider.tag == "Player") {
			tutorialManager.instancetut.displayMessage ("Press the bomb button to drop a bomb. \n Then run away before it blasts");
			tutorialManager.instancetut.dropabomb();
		}
	}
}
