/*
 * Pressing Escape saves the current level and JoyMove's powerup values to PlayerPrefs, then loads
 * scene 0.
 */
using UnityEngine;
[System.Serializable]
public class back : MonoBehaviour {


void Update () {

if(Input.GetKeyDown(KeyCode.Escape)){
   PlayerPrefs.SetInt("LM" , LevelControl.level);      	//saves all powerups
   PlayerPrefs.SetInt("NBR", JoyMove.NBRange);
   PlayerPrefs.SetInt("DBR", JoyMove.DBRange);
   PlayerPrefs.SetInt("BNUM", JoyMove.BNum);
   PlayerPrefs.SetInt("FP", System.Convert.ToInt16(JoyMove.fireproof));
   PlayerPrefs.SetInt("SP" , (int)JoyMove.speed);
   PlayerPrefs.SetInt("SC" , JoyMove.speedCount);
   PlayerPrefs.SetInt("PH" , JoyMove.PlayerHealth);
   PlayerPrefs.SetInt("WB" , JoyMove.walkthroughB);													
   PlayerPrefs.Save();		
   // Reset to 1 because the game may be paused at timeScale 0, and that setting would otherwise
   // carry into the loaded scene.
   Time.timeScale = 1;
     Application.LoadLevel(0);}
}
}
