/*
 * Runs each level's music and time limit. Start picks one of three sounds from LevelControl.level,
 * shows the level number for two seconds, and sets an end time 560 seconds ahead. Update counts
 * leveltime down toward that end time. Once leveltime is zero or less, Update starts GameOver,
 * which clears two saved stats, shows the go object and loads scene 0 three seconds later.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class SoundManager : MonoBehaviour {



private int endtime;
private bool call = true;




public GameObject sound1;
public GameObject sound2;		//sounds
public GameObject sound3;
public int leveltime;
public TextMesh leveltimetext;
public TextMesh levelshow;
public GameObject levelshow2;
public GameObject go;


IEnumerator Start () { 
endtime = (int)(Time.time + 560);																	//level timer, sets time limit

// Levels cycle through sound1, sound2 and sound3 in turn, so level 4 plays sound1 again. Level 20
// breaks the pattern with sound3, and any level outside 1 to 20 falls back to sound1.
if(LevelControl.level == 1) {														//plays level sounds
sound1.audio.Play();}
else if(LevelControl.level == 2) {
sound2.audio.Play();}
else if(LevelControl.level == 3)	{
sound3.audio.Play();
}
else if(LevelControl.level == 4) {
sound1.audio.Play();}
else if(LevelControl.level == 5) {
sound2.audio.Play();}
else if(LevelControl.level == 6) {
sound3.audio.Play();}
else if(LevelControl.level == 7) {
sound1.audio.Play();}
else if(LevelControl.level == 8) {
sound2.audio.Play();}
else if(LevelControl.level == 9) {
sound3.audio.Play();}
else if (LevelControl.level == 10){
sound1.audio.Play();}
else if (LevelControl.level == 11){
sound2.audio.Play();}
else if (LevelControl.level == 12){
sound3.audio.Play();}
else if (LevelControl.level == 13){
sound1.audio.Play();}
else if (LevelControl.level == 14){
sound2.audio.Play();}
else if (LevelControl.level == 15){
sound3.audio.Play();}
else if (LevelControl.level == 16){
sound1.audio.Play();}
else if (LevelControl.level == 17){
sound2.audio.Play();}
else if (LevelControl.level == 18){
sound3.audio.Play();}
else if (LevelControl.level == 19){
sound1.audio.Play();}
else if (LevelControl.level == 20){
sound3.audio.Play();}
else{sound1.audio.Play();}

        levelshow.text = "" + LevelControl.level;

        levelshow2.SetActive(true);

        yield return new WaitForSeconds(2);

        levelshow2.SetActive(false);


}

void Update (){


// leveltime must start above zero in the Inspector. If it starts at zero, the timer text never
// updates and GameOver starts on the first frame.
if (leveltime > 0){															//calculates level time
		leveltime = (int)(endtime - Time.time);
		
		leveltimetext.text = "" + leveltime;
	}
	else {
	if(call == true){	
	StartCoroutine(GameOver());}
    }
}

IEnumerator GameOver()
{
   PlayerPrefs.SetInt("DET" , 0);		//resets saved stats
   PlayerPrefs.SetInt("DY", 0);
   PlayerPrefs.Save();

   // Cleared before the three-second wait because Update keeps running; without it GameOver would
   // start again every frame.
   call = false;

   go.SetActive(true);


   yield return new WaitForSeconds(3);

   Application.LoadLevel(0);
  
}
}
