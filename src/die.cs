using UnityEngine;





[System.Serializable]
public class die : MonoBehaviour {


void OnTriggerEnter(Collider other){

if(other.gameObject.tag == "enemy"){													//checks if the player is comming in contact with powerups or enemies
		// In the tutorial, touching an enemy moves the player back to a fixed spot instead of
		// killing them.
		if(Application.loadedLevelName == "Tutorial Level")  //tutorial level is considered to be special
			transform.parent.gameObject.transform.position = new Vector3(-132.9983f,0,49.63815f);
		else{
			JoyMove.alive = false;
			transform.parent.gameObject.animation.Play("dying");}}							//plays the dying animation

if(other.gameObject.tag == "powerup")
audio.Play();
}
}
