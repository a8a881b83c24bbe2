/*
 * Drives an axis-walking enemy at 5 units per second. Start picks x or z at random. FixedUpdate
 * moves the CharacterController and turns the body toward its travel, and hits on bricks, walls,
 * blocks, enemies or bombs flip the sign of speed. One bounce in five starts Switch1 or Switch2,
 * which after 2 to 4 seconds raises a flag. FixedUpdate then runs the matching clearance check
 * each step until rays along the other axis find an opening. Start leaves the tag unchanged.
 */
using UnityEngine;
using System.Collections;

public class enemy6 : MonoBehaviour {
	
	private float speed = 1;
	private CharacterController controller;	
	private bool up;
	private bool down;
	/// <summary>
	/// Every layer except 11, so the clearance rays pass through colliders on that layer.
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
	
	void Start () {
		controller = GetComponent (typeof(CharacterController)) as CharacterController;
		// Random.Range(0, 2) gives 0 or 1, an even chance of either axis.
		int rand = Random.Range (0, 2);
		if (rand == 0) {
			horizontal = true;
			movement_x = 5;
			movement_z = 0;
		} 
		else {
			horizontal = false;
			movement_x = 0;
			movement_z = 5;
		}
	}
	
	void FixedUpdate() {
		if (horizontal) {
			controller.SimpleMove (new Vector3 (movement_x * speed, 0, movement_z * speed));
			// Speed is only ever 1 or -1. On x, 1 faces yaw 90 and -1 faces yaw -90.
			if (speed == 1)
				character.transform.rotation = Quaternion.Euler (0, 90, 0);
			else
				character.transform.rotation = Quaternion.Euler (0, -90, 0);
		} 
		else {
			controller.SimpleMove (new Vector3 (movement_x * speed, 0, movement_z * speed));
			// On z, speed 1 faces yaw 0 and -1 turns the body around to yaw 180.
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
			// The toggle is the bounce: the same axis continues in the opposite direction.
			if (speed == 1)
				speed = -1;
			else 
				speed = 1;
			// Only a roll of 1 out of 0 to 4 queues a switch, one hit in five.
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
		
		// Clear means both rays on one side find nothing within 6 units, whether forward along
		// direc or back along -direc.
		if ((!Physics.Raycast (tr.position, direc, 6, layerMask) && !Physics.Raycast (tl.position, direc, 6, layerMask)) || (!Physics.Raycast (tr.position, -direc, 6, layerMask) && !Physics.Raycast (tl.position, -direc, 6, layerMask))) {
			up = false;
			horizontal = false;
			movement_x = 0;
			// The sign of speed carries over, so after a bounce to -1 the enemy goes along -z at
			// 5.
			movement_z = 5;
		}
	}	
	
	void CheckSideClearence() {
		
		// side 
		Debug.DrawRay (rt.position, direc2, Color.green);
		Debug.DrawRay (rl.position, direc2, Color.green);
		
		if ((!Physics.Raycast (rt.position, direc2, 6, layerMask) && !Physics.Raycast (rl.position, direc2, 6, layerMask)) || (!Physics.Raycast (rt.position, -direc2, 6, layerMask) && !Physics.Raycast (rl.position, -direc2, 6, layerMask))) {
			down = false;
			horizontal = true;
			movement_x = 5;
			movement_z = 0;
		}
	}
	
	IEnumerator Switch1() {
		
		// Random.Range(2, 5) gives 2, 3 or 4 seconds.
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
