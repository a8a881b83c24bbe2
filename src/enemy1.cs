/*
 * Drives an enemy back and forth along x or z with a CharacterController, choosing the axis at
 * random in Start, and tags it "enemy" only after three seconds. Hitting bricks, walls, blocks,
 * enemies or bombs reverses its direction. Each hit also has a one-in-five chance of scheduling an
 * axis change 2 to 4 seconds later. FixedUpdate then raycasts from paired side points and turns
 * the enemy once one side is clear.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class enemy1 : MonoBehaviour {
private float speed = 1;
private CharacterController controller;
			private bool up;
			private bool down;
			/// <summary>
			/// Masks out layer 11 only, so clearance rays pass through anything on that layer.
			/// </summary>
			private int layerMask = ~(1 << 11);												//enemies dont collide with other enemies



IEnumerator Start () {


controller = (CharacterController)GetComponent(typeof(CharacterController));

int rand = Random.Range(0,2);
   
if(rand == 0){
	horizontal = true;
	movement_x = 5;
	movement_z = 0;
	}
	else{
	horizontal = false;
		movement_x = 0;
	movement_z = 5;
	}

tag = "Untagged";																				//enemy isn't considered a enemy if it just spawned
yield return new WaitForSeconds(3);
tag = "enemy";

}

void FixedUpdate () {

if(horizontal){ 	
controller.SimpleMove(new Vector3(movement_x * speed, 0, movement_z * speed));						//Setting enemy(characters) position and rotation based its current direction

	// speed is only ever 1 or -1, so its sign sets both the direction of travel and which way the
	// model faces.
	if(speed == 1)	
	character.transform.rotation = Quaternion.Euler(0, 90, 0);
	else
	character.transform.rotation = Quaternion.Euler(0, -90, 0);

}
else{
controller.SimpleMove(new Vector3(movement_x * speed, 0, movement_z * speed));

	if(speed == 1)	
	character.transform.rotation = Quaternion.Euler(0, 0, 0);
	else
	character.transform.rotation = Quaternion.Euler(0, 180, 0);

}

if(up == true)
CheckUpClearence();					//Checks horizontal clearance
if(down == true)
CheckSideClearence();					//Checks vertical clearance

}
void OnControllerColliderHit(ControllerColliderHit hit){

if( hit.collider.gameObject.tag == "bricks" ||  hit.collider.gameObject.name == "walls" ||  hit.collider.gameObject.tag == "blocks"  || hit.collider.gameObject.tag == "enemy" || hit.collider.gameObject.tag == "bomb"){				//checks if enemy bumps into something, changes its direction

	if(speed == 1)
	speed = -1;
	else
	speed = 1;
	
	
	// The integer Range(0,5) returns 0 to 4, so rolling a 1 is a one-in-five chance.
	int rand3 = Random.Range(0,5);
	
	if(rand3 == 1 && horizontal == true)
	StartCoroutine(Switch1());
	else if(rand3 == 1 && !horizontal)
	StartCoroutine(Switch2());
	

}
}



public Transform tr;
public Transform tl;
public Transform rt;
public Transform rl;
public Transform character;

public Vector3 direc;	//Vertical
public Vector3 direc2;	//Horizontal
private bool horizontal;

private float movement_x;
private float movement_z;



void CheckUpClearence(){

// The path counts as clear when neither tr nor tl finds an obstacle within 6 units along direc, or
// neither finds one along -direc. Until that happens up stays true and the check repeats every
// physics step.
if(Physics.Raycast(tr.position, direc, 6, layerMask) != true && Physics.Raycast(tl.position, direc, 6, layerMask) != true ||
		 Physics.Raycast(tr.position, -direc, 6, layerMask) != true && Physics.Raycast(tl.position, -direc, 6, layerMask) != true)
		{
		up = false;
		horizontal = false;
			movement_x = 0;
			movement_z = 5;
		}
}

void CheckSideClearence(){

// Mirrors the up check, using rt, rl and direc2, and turns the enemy onto x.
if(Physics.Raycast(rt.position, direc2, 6, layerMask) != true && Physics.Raycast(rl.position, direc2, 6, layerMask) != true ||
			Physics.Raycast(rt.position, -direc2, 6, layerMask) != true && Physics.Raycast(rl.position, -direc2, 6, layerMask) != true)
		{
		down = false;
		horizontal = true;
			movement_x = 5;
			movement_z = 0;
		}
}

IEnumerator Switch1(){
// The integer Range(2,5) waits 2, 3 or 4 seconds.
int rand4 = Random.Range(2,5);															//Switches enemy's direction randomly
  yield return new WaitForSeconds(rand4);
down = false;
  up = true;
  }
  
  IEnumerator Switch2(){
int rand5 = Random.Range(2,5);
  yield return new WaitForSeconds(rand5);
down = true;
  up = false;
}
}
