/*
 * Ends the level when the object named "Player" enters the trigger and LevelControl.TotalEnemies
 * is 0. Below level 20 it raises the level and reloads this scene; otherwise it loads scene 0 or
 * shows a message.
 */
using UnityEngine;

[System.Serializable]
public class Door : MonoBehaviour {
	
	
	
	public virtual void OnTriggerEnter  ( Collider other   ){
		if(other.gameObject.name == "Player"){
			if (LevelControl.TotalEnemies == 0){
				if(LevelControl.level < 20)
				{	
				LevelControl.level ++;
				Application.LoadLevel(Application.loadedLevel);}
				else
					Application.LoadLevel(0);
			
			}
			else
				notify.notifyins.displayMessage("Collect this when no enemies are left");
			
		}
	}
}
