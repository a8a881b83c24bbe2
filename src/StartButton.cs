/*
 * A click starts a new game only when the saved TUT value equals 23; otherwise it loads the
 * tutorial scene. A new game resets the static powerups in JoyMove and DropBombs to their starting
 * values, writes matching defaults to PlayerPrefs, and loads scene 1.
 */
using UnityEngine;
[System.Serializable]
public class StartButton : MonoBehaviour {

void OnClick(){

		if(PlayerPrefs.GetInt("TUT") == 23)
{
		JoyMove.walkthroughB = 0;
		JoyMove.fireproof=false;	
		JoyMove.BNum = 1;	
		JoyMove.DBRange = 1;
		JoyMove.NBRange = 1;
		JoyMove.PlayerHealth = 5;
		JoyMove.speed = 9;
		JoyMove.speedCount = 0;
		DropBombs.remote = false;
		JoyMove.alive = true;
		LevelControl.level = 1;
 
   PlayerPrefs.SetInt("NBR", 1);
   PlayerPrefs.SetInt("DBR", 1);
   PlayerPrefs.SetInt("BNUM", 1);
   PlayerPrefs.SetInt("FP", System.Convert.ToInt16(false));
   PlayerPrefs.SetInt("SP" , 9);
   PlayerPrefs.SetInt("SC" , 0);
   PlayerPrefs.SetInt("DET" , 0);		
   PlayerPrefs.SetInt("DY", 0);
   PlayerPrefs.SetInt("WB", 0);
   PlayerPrefs.SetInt("LM", 1);
   PlayerPrefs.Save();
	

		Application.LoadLevel(1);		
		}
		else
		Application.LoadLevel("Tutorial Level");
}
}
