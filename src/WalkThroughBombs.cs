/*
 * A spinning pickup that grants the walk-through-bombs power by moving the Player onto the physics
 * layer stored in JoyMove.walkthroughB.
 */
using UnityEngine;
[System.Serializable]
public class WalkThroughBombs : MonoBehaviour {


void Update () {
	transform.Rotate (0, 40 * Time.deltaTime, 0);
}
void OnTriggerEnter(Collider other)
{
if(other.gameObject.name == "Player"){
notify.notifyins.displayMessage("You can walk through bombs");

// A value of 15 (set by the bricks pickup) or 16 (both powers) becomes 16, and 0 becomes 14. Any
// other value leaves the pickup in place.
if(JoyMove.walkthroughB == 15 || JoyMove.walkthroughB == 16){
JoyMove.walkthroughB = 16;
other.gameObject.layer = JoyMove.walkthroughB;
Destroy(gameObject);
}
else if(JoyMove.walkthroughB == 0){
JoyMove.walkthroughB = 14;
other.gameObject.layer = JoyMove.walkthroughB;
Destroy(gameObject);
}
}
}
}
