/*
 * Drives an enemy that walks along one axis at a time through a CharacterController, bouncing back
 * off obstacles and sometimes switching axis. Start picks the axis at random and keeps the "enemy"
 * tag off for three seconds. FixedUpdate moves the body and turns it to face its travel each
 * physics step. A collision flips the sign of speed and, one time in five, starts a timer that
 * raises up or down. While a flag is raised, FixedUpdate runs the matching clearance check every
 * step until rays find an opening and the axis changes.
 */
using UnityEngine;
using System.Collections;

public class enemy11 : MonoBehaviour {
	
	/// <summary>
	/// Only ever 1 or -1. It sets the sign of the step along the active axis, and the facing tests
	/// compare it with 1.
	/// </summary>
	private float speed = 1;
	private CharacterController controller;	
	/// <summary>
	/// up asks FixedUpdate to retry the switch to z movement each step, and down asks for the
	/// switch to x movement.
	/// </summary>
	private bool up;
	private bool down;
	/// <summary>
	/// Every layer except layer 11, so the clearance rays skip layer 11.
	/// </summary>
	private int layerMask = ~(1 << 11);
	public Transform tr;
	public Transform tl;
	public Transform rt;
	public Transform rl;
	public Transform character;
	public Vector3 direc;
	public Vector3 direc2;
	private bool	horizontal;
	private float	movement_x;
	private float	movement_z;
	
	IEnumerator Start () {
		controller = GetComponent (typeof(CharacterController)) as CharacterController;
		// The int overload of Random.Range excludes its top value, so rand is 0 or 1, giving each
		// axis an even chance.
		int rand = Random.Range (0, 2);
		if (rand == 0) {
			horizontal = true;
			movement_x = 10;
			movement_z = 0;
		} 
		else {
			horizontal = false;
			movement_x = 0;
			movement_z = 10;
		}
		// While the tag is Untagged, the "enemy" tag tests in other enemies' collision handlers
		// don't count this one.
		tag = "Untagged";
		yield return new WaitForSeconds (3);
		tag = "enemy";
	}
	
	void FixedUpdate() {
		if (horizontal) {
			// SimpleMove takes a velocity in units per second and applies gravity itself, so y
			// stays 0. Example: movement_x 10 with speed -1 gives (-10, 0, 0).
			controller.SimpleMove (new Vector3 (movement_x * speed, 0, movement_z * speed));
			if (speed == 1)
				character.transform.rotation = Quaternion.Euler (0, 90, 0);
			else
				character.transform.rotation = Quaternion.Euler (0, -90, 0);
		} 
		else {
			controller.SimpleMove (new Vector3 (movement_x * speed, 0, movement_z * speed));
			if (speed == 1)
				character.transform.rotation = Quaternion.Euler (0, 0, 0);
			else
				character.transform.rotation = Quaternion.Euler (0, 180, 0);
		}
		if (up == true) {
			CheckUpClearence();
		}
		if (down == true) {
			CheckSideClearence();
		}
	}
	
	void OnControllerColliderHit (ControllerColliderHit hit) {
		if (hit.collider.gameObject.tag == "bricks" || hit.collider.gameObject.name == "walls" || hit.collider.gameObject.tag == "blocks" || hit.collider.gameObject.tag == "enemy" || hit.collider.gameObject.tag == "bomb") {
			if (speed == 1)
				speed = -1;
			else 
				speed = 1;
			// rand2 runs from 0 to 4, so only a roll of 1 queues a change of axis, one hit in
			// five.
			int rand2 = Random.Range (0, 5);
			if (rand2 == 1 && horizontal) {
				StartCoroutine (Switch1 ());
			} else if (rand2 == 1 && !horizontal)
			StartCoroutine (Switch2 ());
		}
	}
	
	void CheckUpClearence() {
		// up 
		
		Debug.DrawRay (tr.position, direc, Color.green);
		Debug.DrawRay (tl.position, direc, Color.green);
		
		// The switch happens once both rays on either side, forward along direc or back along
		// -direc, find nothing within 6 units.
		if ((!Physics.Raycast (tr.position, direc, 6, layerMask) && !Physics.Raycast (tl.position, direc, 6, layerMask)) || (!Physics.Raycast (tr.position, -direc, 6, layerMask) && !Physics.Raycast (tl.position, -direc, 6, layerMask))) {
			up = false;
			horizontal = false;
			// The sign of speed is kept, so the new z direction follows the last bounce.
			movement_x = 0;
			movement_z = 10;
		}
	}	
	
	void CheckSideClearence() {
		
		// side 
		Debug.DrawRay (rt.position, direc2, Color.green);
		Debug.DrawRay (rl.position, direc2, Color.green);
		
		if ((!Physics.Raycast (rt.position, direc2, 6, layerMask) && !Physics.Raycast (rl.position, direc2, 6, layerMask)) || (!Physics.Raycast (rt.position, -direc2, 6, layerMask) && !Physics.Raycast (rl.position, -direc2, 6, layerMask))) {
			down = false;
			horizontal = true;
			movement_x = 10;
			movement_z = 0;
		}
	}
	
	IEnumerator Switch1() {
		
		// Waits 2, 3 or 4 whole seconds before raising the flag.
		int rand3 = Random.Range (2, 5);
		yield return new WaitForSeconds (rand3);
		up = true;
		down = false;
	}
	
	IEnumerator Switch2() {
		
		int rand4 = Random.Range (2, 5);
		yield return new WaitForSeconds (rand4);
		down = true;
		up = false;
	}
}
