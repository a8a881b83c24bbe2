using UnityEngine;
[System.Serializable]
public class camerafolllow : MonoBehaviour {

public  bool moveright;
public Transform target;

void Start () {

}

void Update () {
// A timeScale of zero marks the state where the camera sweeps back and forth instead of following.
if(Time.timeScale != 0){									//Camera follows the player, but only in the map of the level
 
Vector3 pos = transform.position;
pos.x = target.position.x;
transform.position = pos;

 // The x position is clamped to the range -105.2 to -65.7 so the camera stays within the map.
 if(transform.position.x < -105.2f){
 pos = transform.position;
 pos.x = -105.2f;
 transform.position = pos;
 }
 else if (transform.position.x > -65.7f){
pos = transform.position;
pos.x = -65.7f;
transform.position = pos;
}
pos = transform.position;
// The camera sits 32.7 units behind the player on z, clamped to the range -3 to 14.
pos.z = target.position.z - 32.7f;
transform.position = pos;
if(transform.position.z > 14){

pos = transform.position;
pos.z = 14;
transform.position = pos;
}
else if(transform.position.z < -3){

pos = transform.position;
pos.z = -3;
transform.position = pos;
}
}
else{
	if(moveright)
	transform.Translate(Vector3.right*.5f);							//moves camera in a straight line if the player dies
	else
	transform.Translate(-Vector3.right*.5f);

// The sweep direction reverses at the same x bounds that are used for clamping.
if(transform.position.x > -65.7f)
moveright = false;
if(transform.position.x < -105.2f)
moveright = true;
}
}
}
