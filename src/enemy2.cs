/*
 * Drives a slower axis-walking enemy, at 2 units per second, that reverses only on walls and
 * blocks. Instead of switching axis after collisions, FixedUpdate keeps one ChangeDirection timer
 * running. Each time the timer fires, it raises up or down, and the matching clearance check then
 * switches axis once rays find an opening. Its clearance rays skip layer 9.
 */
using UnityEngine;
using System.Collections;

public class enemy2 : MonoBehaviour {

	private float speed = 1;
	private CharacterController controller;	
	private bool up;
	private bool down;
	private int layerMask = ~(1 << 9);
	public Transform tr;
	public Transform tl;
	public Transform rt;
	public Transform rl;
	public Transform character;
	public Vector3 direc;
	public Vector3 direc2;
	/// <summary>
	/// False while a ChangeDirection timer is pending, so FixedUpdate starts no second one.
	/// </summary>
	private bool call = true;
	private bool	horizontal;
	private float	movement_x;
	private float	movement_z;

	IEnumerator Start () {
		// Plays the walk clip at three times its normal rate through the legacy Animation
		// component.
		animation["zombie_walk"].speed = 3;
		controller = GetComponent (typeof(CharacterController)) as CharacterController;
		int rand = Random.Range (0, 2);
		if (rand == 0) {
			horizontal = true;
			movement_x = 2;
			movement_z = 0;
		} 
		else {
			horizontal = false;
			movement_x = 0;
			movement_z = 2;
		}
		tag = "Untagged";
		yield return new WaitForSeconds (3);
		tag = "enemy";
	}
	
	void FixedUpdate() {
		if (horizontal) {
			// Example: vertical with speed -1 gives a velocity of (0, 0, -2); SimpleMove adds
			// gravity itself.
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
		// StartCoroutine runs ChangeDirection up to its first yield before returning, so call is
		// already false when the next step checks it.
		if (call)
			StartCoroutine (ChangeDirection ());
		if (up == true) {
			CheckUpClearence();
		}
		if (down == true) {
			CheckSideClearence();
		}
	}
	
	void OnControllerColliderHit (ControllerColliderHit hit) {
		// Bricks, enemies and bombs don't reverse this enemy, and a bounce never switches axis
		// here.
		if (hit.collider.gameObject.name == "walls" || hit.collider.gameObject.tag == "blocks") {
			if (speed == 1)
				speed = -1;
			else 
				speed = 1;
		}
	}
	
	void CheckUpClearence() {
		// up 

		Debug.DrawRay (tr.position, direc, Color.green);
		Debug.DrawRay (tl.position, direc, Color.green);

		// Either side is enough: both rays forward along direc, or both back along -direc, must
		// find nothing within 6 units.
		if ((!Physics.Raycast (tr.position, direc, 6, layerMask) && !Physics.Raycast (tl.position, direc, 6, layerMask)) || (!Physics.Raycast (tr.position, -direc, 6, layerMask) && !Physics.Raycast (tl.position, -direc, 6, layerMask))) {
			up = false;
			horizontal = false;
			movement_x = 0;
			// The sign of speed carries over, so the new z direction follows the last bounce.
			movement_z = 2;
		}
	}

	void CheckSideClearence() {

		// side 
		Debug.DrawRay (rt.position, direc2, Color.green);
		Debug.DrawRay (rl.position, direc2, Color.green);

		if ((!Physics.Raycast (rt.position, direc2, 6, layerMask) && !Physics.Raycast (rl.position, direc2, 6, layerMask)) || (!Physics.Raycast (rt.position, -direc2, 6, layerMask) && !Physics.Raycast (rl.position, -direc2, 6, layerMask))) {
			down = false;
			horizontal = true;
			movement_x = 2;
			movement_z = 0;
		}
	}

	IEnumerator ChangeDirection () {
		call = false;
		// Whole seconds from 7 to 12, since the int overload excludes 13.
		int Randy = UnityEngine.Random.Range (7, 13);
		yield return new WaitForSeconds (Randy);
		// The flag asks for the other axis: a horizontal walker tries to go along z, and a
		// vertical walker along x.
		if (horizontal)
			up = true;
		else 
			down = true;
		call = true;
		}
}
