using UnityEngine;


[System.Serializable]
public class @continue : MonoBehaviour {

	public GameObject cunt;

void Start(){
// A missing LM key reads as 0, so the Continue button is hidden.
if(PlayerPrefs.GetInt("LM") < 2)																	//sets level powers to what they were when the player last played
cunt.SetActive(false);

else {
	LevelControl.level = PlayerPrefs.GetInt("LM");
	 JoyMove.NBRange = PlayerPrefs.GetInt("NBR");
	JoyMove.DBRange = PlayerPrefs.GetInt("DBR");
   	JoyMove.BNum = PlayerPrefs.GetInt("BNUM");
	JoyMove.fireproof = System.Convert.ToBoolean(PlayerPrefs.GetInt("FP"));
	JoyMove.speed = PlayerPrefs.GetInt("SP");
	JoyMove.speedCount = PlayerPrefs.GetInt("SC");
	JoyMove.PlayerHealth = PlayerPrefs.GetInt("PH");
	JoyMove.walkthroughB = PlayerPrefs.GetInt("WB");
	// WBK is never written in the scripts shown, so it reads as 0.
	JoyMove.walkthroughBk = PlayerPrefs.GetInt("WBK");
	}
}

void OnClick(){
Application.LoadLevel(1);																	//starts level where player stopped playing the game last time
}									
}
