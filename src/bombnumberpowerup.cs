/*
 * A spinning pickup that raises JoyMove.BNum by one when the Player touches it, announces the new
 * count and destroys itself.
 */
using UnityEngine;
[System.Serializable]
public class bombnumberpowerup : MonoBehaviour {


void OnTriggerEnter (Collider other){
if(other.gameObject.name == "Player"){
JoyMove.BNum++;
notify.notifyins.displayMessage("Now you can drop " + JoyMove.BNum + " bombs");
Destroy(gameObject);}
}

void Update () {
	transform.Rotate (0, 40 * Time.deltaTime, 0);
}
}
