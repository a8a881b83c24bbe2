using UnityEngine;
using System.Collections;

[System.Serializable]
public class notify : MonoBehaviour {
	[System.NonSerialized]
	public static notify notifyins;
	public TextMesh ntext;
	int messcount = 0;


	public void Awake (){
		notifyins = this;
	}
	public void Update (){
	}
	public void displayMessage (string message){
		ntext.text = message;
		// The clear still pending for an earlier message is stopped, so each message shows five seconds.
		StopAllCoroutines();
		StartCoroutine(clearMessage());
	}
	public IEnumerator clearMessage (){
		yield return new WaitForSeconds(5);
		ntext.text = string.Empty;
	}

	public void allenemiesdead (int enemynum){
		// Shows at most three times per instance, and only once the enemy total is zero; the
		// argument is ignored.
		if (LevelControl.TotalEnemies==0 && messcount < 3) {
			messcount++;
			displayMessage ("All enemies are dead. \n Find the blue powerup to go to the next level"); 
		}

	}
}
