/*
 * When destroyed, shows the tutorial's next hint and sets its enemy field to 1.
 */
using UnityEngine;

[System.Serializable]
public class enemydead : MonoBehaviour {
	
	
	
	void OnDestroy(){
		tutorialManager.instancetut.displayMessage("Now find the blue powerup hidden in a brick \n to complete the level");
		tutorialManager.instancetut.enemy = 1;
	}
	
	
}
