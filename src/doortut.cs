/*
 * When Player enters this trigger and the enemy count is 1, resets player stats, saves them and
 * loads scene 1.
 */
using UnityEngine;
[System.Serializable]
public class doortut : MonoBehaviour {
	 
	public virtual void OnTriggerEnter (Collider other) {
		// Matched by name, so the player object must be named exactly Player.
		if (other.gameObject.name == "Player") {
			if (tutorialManager.instancetut.enemy == 1) {
				// The JoyMove statics and PlayerPrefs below get the same starting values, such as
				// speed and SP both 9.
				PlayerPrefs.SetInt ("TUT", 23);
				JoyMove.walkthroughB = 0;
				JoyMove.fireproof = false;
				JoyMove.BNum = 1;
				JoyMove.DBRange = 1;
				JoyMove.NBRange = 1;
				JoyMove.PlayerHealth = 5;
				JoyMove.speed = 9;
				JoyMove.speedCount = 0;
				LevelControl.level = 1;
				
				PlayerPrefs.SetInt ("NBR", 1);
				PlayerPrefs.SetInt ("DBR", 1);
				PlayerPrefs.SetInt ("BNUM", 1);
				PlayerPrefs.SetInt ("FP", System.Convert.ToInt16(false));
				PlayerPrefs.SetInt ("SP", 9);
				PlayerPrefs.SetInt ("SC", 0);
				PlayerPrefs.SetInt ("DET", 0);
				PlayerPrefs.SetInt ("DY", 0);
				PlayerPrefs.SetInt ("WB", 0);
				DropBombs.remote = false;
				PlayerPrefs.Save ();
				Application.LoadLevel (1);
			} else {
				notify.notifyins.displayMessage ("Collect this when no enemies are left");
			}
		}
	}
	public virtual void Main(){
	}
}
