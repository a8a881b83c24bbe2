using UnityEngine;
[System.Serializable]
public class WalkThroughBricks : MonoBehaviour {


void Update () {
	transform.Rotate (0, 40 * Time.deltaTime, 0);
}
/// <summary>
/// Picking this up with layer 14 or 16 gives 16, both powers; otherwise it sets 15.
/// </summary>
void OnTriggerEnter(Collider other)
{
if(other.gameObject.name == "Player"){
notify.notifyins.displayMessage("You can walk through bricks");
if(JoyMove.walkthroughB == 14 || JoyMove.walkthroughB == 16){
JoyMove.walkthroughB = 16;
other.gameObject.layer = JoyMove.walkthroughB;
Destroy(gameObject);
}
else{
JoyMove.walkthroughB = 15;
other.gameObject.layer = JoyMove.walkthroughB;
Destroy(gameObject);
}
}
}
}
