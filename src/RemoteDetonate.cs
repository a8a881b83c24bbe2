/*
 * A spinning pickup that puts bomb detonation into remote mode through JoyMove and DropBombs when
 * the object named Player enters its trigger, then shows a message and removes itself.
 */
using UnityEngine;
[System.Serializable]
public class RemoteDetonate : MonoBehaviour {
void Start () {
Player = GameObject.Find ("Player");
remoteButton = (JoyMove)Player.GetComponent(typeof(JoyMove));
    }


void OnTriggerEnter (Collider other){
if(other.gameObject.name == "Player"){
remoteButton.remotedetonatebombs();
DropBombs.remote = true;
notify.notifyins.displayMessage("Detonate bombs at your own time");
Destroy(gameObject);}
}


void Update () {
	transform.Rotate (0, 40 * Time.deltaTime, 0);
}
public JoyMove remoteButton;
public GameObject Player;
}
