/*
 * Drives an axis-walking enemy at 5 units per second that bounces off obstacles, sometimes
 * switches axis after a bounce, and turns toward the player when lined up within 18 units. For its
 * first three seconds it isn't tagged "enemy". Each FixedUpdate moves the body, runs the clearance
 * checks whose flags are pending, then tests where the player stands. The chase checks set axis
 * and sign toward the player once both rays on that side are clear for 6 units. The random switch
 * only needs either side clear.
 */
using UnityEngine;
using System.Collections;

public class enemy7 : MonoBehaviour {
	
	private float speed = 1;
	private CharacterController controller;	
	private bool up;
	private bool down;
	private bool up2;
	private bool down2;
	public int health = 2;
	private bool up3;
	private bool down3;
	private int layerMask = ~(1 << 11);
	public Transform tr;
	public Transform tl;
	public Transform rt;
	public Transform rl;
	public Transform character;
	public Vector3 direc;
	public Vector3 direc2;
	private Transform Player;
	private RaycastHit hit1;
	private RaycastHit hit2;
	private RaycastHit hit3;
	private RaycastHit hit4;
	private bool	horizontal;
	private float	movement_x;
	private float	movement_z;
	
	IEnumerator Start () {
		controller = GetComponent (typeof(CharacterController)) as CharacterController;
		// Cached once. FixedUpdate reads Player.position every step, so the object named Player
		// must exist before this runs.
		Player = GameObject.Find ("Player").transform;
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
		// Until the tag becomes "enemy", other enemies' collision handlers don't bounce off this
		// one.
		tag = "Untagged";
		yield return new WaitForSeconds (3);
		tag = "enemy";
	}
	
	void FixedUpdate() {
		Vector3 pos = Player.position;
		if (horizontal) {
			// Example: horizontal with speed -1 gives a velocity of (-5, 0, 0); SimpleMove adds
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
		if (up == true) {
			CheckUpClearence();
		}
		if (down == true) {
			CheckSideClearence();
		}
		
		// A raised flag stays raised, and its check repeats every step, until its rays find the
		// way clear.
		if (up2 == true) {
			CheckUpClearence2();
		}
		if (down2 == true) {
			CheckSideClearence2();
		}
		
		if (up3 == true) {
			CheckUpClearence3();
		}
		if (down3 == true) {
			CheckSideClearence3();
		}
		
		
		// The first matching case wins, so at most one flag is raised per step. Example: enemy at
		// (0, 0, 0) and player at (0.4, 0, -7) are about 7 apart. Neither x case matches, but z is
		// below -1 and x lies within one unit, so up3 is raised.
		if (Vector3.Distance(pos, transform.position) < 18) {
			if (pos.x < transform.position.x - 1) {
				// This z band is only half a unit each side; the other three cases allow one unit.
				if (pos.z < transform.position.z + 0.5f && pos.z > transform.position.z - 0.5f)  {
					down3 = true;
					return;
				}
			}
			
			if (pos.x > transform.position.x + 1) {
				if (pos.z < transform.position.z + 1 && pos.z > transform.position.z - 1) {
					down2 = true;
					return;
				}
			}
			
			if (pos.z < transform.position.z - 1) {
				if (pos.x < transform.position.x + 1 && pos.x > transform.position.x - 1) {
					up3 = true;
					return;
				}
			}
			
			if (pos.z > transform.position.z + 1) {
				if (pos.x < transform.position.x + 1 && pos.x > transform.position.x - 1) {
					up2 = true;
				}
			}
		}
	}

	void OnControllerColliderHit (ControllerColliderHit hit) {
		if (hit.collider.gameObject.tag == "bricks" || hit.collider.gameObject.name == "walls" || hit.collider.gameObject.tag == "blocks" || hit.collider.gameObject.tag == "enemy" || hit.collider.gameObject.tag == "bomb") {
			if (speed == 1)
				speed = -1;
			else 
				speed = 1;
			// rand2 runs from 0 to 4, so one hit in five queues a change of axis.
			int rand2 = Random.Range (0, 5);
			if (rand2 == 1 && horizontal) {
				StartCoroutine (Switch1 ());
			} else if (rand2 == 1 && !horizontal)
			StartCoroutine (Switch2 ());
		}
	}
	
	void CheckUpClearence() {
		// up 
		
		if ((!Physics.Raycast (tr.position, direc, 6, layerMask) && !Physics.Raycast (tl.position, direc, 6, layerMask)) || (!Physics.Raycast (tr.position, -direc, 6, layerMask) && !Physics.Raycast (tl.position, -direc, 6, layerMask))) {
			// Reached when both tr and tl rays along direc, or both along -direc, miss every
			// collider outside layer 11 within 6 units.
			up = false;
			horizontal = false;
			movement_x = 0;
			// The sign of speed is kept, so the z direction follows the last bounce.
			movement_z = 5;
		}
	}	
	
	void CheckSideClearence() {
		
		// side 
		if ((!Physics.Raycast (rt.position, direc2, 6, layerMask) && !Physics.Raycast (rl.position, direc2, 6, layerMask)) || (!Physics.Raycast (rt.position, -direc2, 6, layerMask) && !Physics.Raycast (rl.position, -direc2, 6, layerMask))) {
			down = false;
			horizontal = true;
			movement_x = 5;
			movement_z = 0;
		}
	}
	
	IEnumerator Switch1() {
		
		int rand3 = Random.Range (2, 5);
		// The 2 to 4 second wait lets the enemy keep bouncing on its current axis before trying to
		// turn.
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
	
	
	void CheckUpClearence2 () {
		// Uses no layer mask, so colliders on layer 11 also count as blocking here.
		if (!Physics.Raycast (tr.position, direc, 6) && !Physics.Raycast (tl.position, direc, 6)) {
			up2 = false;
			horizontal = false;
			movement_x = 0;
			movement_z = 5;
			// Speed 1 sends the enemy along +z, the side where the player was seen.
			speed = 1;
		}
	}
	
	void CheckSideClearence2 () {
		if (!Physics.Raycast (rt.position, direc2, 6) && !Physics.Raycast (rl.position, direc2, 6)) {
			down2 = false;
			horizontal = true;
			movement_x = 5;
			movement_z = 0;
			// Speed 1 with horizontal movement heads along +x, toward the player.
			speed = 1;
		}
	}
	
	
	void CheckUpClearence3 () {
		if (!Physics.Raycast (tr.position, -direc, 6) && !Physics.Raycast (tl.position, -direc, 6)) {
			up3 = false;
			horizontal = false;
			movement_x = 0;
			movement_z = 5;
			// Speed -1 turns the enemy along -z, toward a player seen on that side.
			speed = -1;
		}
	}
	
	void CheckSideClearence3 () {
		if (!Physics.Raycast (rt.position, -direc2, 6) && !Physics.Raycast (rl.position, -direc2, 6)) {
			down3 = false;
			horizontal = true;
			movement_x = 5;
			movement_z = 0;
			// Speed -1 on x gives (-5, 0, 0), toward a player found on the -x side.
			speed = -1;
		}
	}
}
