/*
 * Drives an axis-walking enemy at 5 units per second that also turns toward the player when lined
 * up within 18 units. Start caches the object named Player. Each FixedUpdate moves and faces the
 * body, runs any clearance checks whose flags are pending, then tests the player's position. A
 * match raises one of up2, down2, up3 or down3. That flag's check sets both axis and sign of speed
 * toward the player once two rays on that side find nothing within 6 units. Collisions reverse
 * speed and, one time in five, queue a random axis switch through Switch1 or Switch2.
 */
using UnityEngine;
using System.Collections;

public class enemy34 : MonoBehaviour {
	
	private float speed = 1;
	private CharacterController controller;	
	/// <summary>
	/// up and down serve the random switch after collisions. The numbered pairs serve the chase: 2
	/// drives toward +x or +z, and 3 toward -x or -z.
	/// </summary>
	private bool up;
	private bool down;
	private bool up2;
	private bool down2;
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
		// Looked up by name once here. FixedUpdate reads its position every step, so an object
		// named Player must exist when Start runs.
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
		tag = "Untagged";
		yield return new WaitForSeconds (3);
		tag = "enemy";
	}
	
	void FixedUpdate() {
		Vector3 pos = Player.position;
		if (horizontal) {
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
		// Pending checks run before the player test, so a flag raised below is first tested on the
		// next step.
		if (up == true) {
			CheckUpClearence();
		}
		if (down == true) {
			CheckSideClearence();
		}
		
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
		
		// Only the first matching case raises a flag; each return skips the later tests. Example:
		// enemy at (10, 0, 10) and player at (4, 0, 10.3) are about 6 apart. Player x is below 9
		// and z lies between 9.5 and 10.5, so down3 is raised.
		if (Vector3.Distance(pos, transform.position) < 18) {
			if (pos.x < transform.position.x - 1) {
				// This z band is half a unit each side, narrower than the one-unit bands of the
				// other three cases.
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
			
			// The last case needs no return since nothing follows it.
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
		
		Debug.DrawRay (tr.position, direc, Color.green);
		Debug.DrawRay (tl.position, direc, Color.green);
		
		// Either open side is enough here, while the chase checks below need the side that faces
		// the player.
		if ((!Physics.Raycast (tr.position, direc, 6, layerMask) && !Physics.Raycast (tl.position, direc, 6, layerMask)) || (!Physics.Raycast (tr.position, -direc, 6, layerMask) && !Physics.Raycast (tl.position, -direc, 6, layerMask))) {
			up = false;
			horizontal = false;
			movement_x = 0;
			// The sign of speed carries over, so the new z direction follows the last bounce.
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
	
	
	void CheckUpClearence2 () {
		// No layer mask here, so a collider on layer 11 blocks these rays too, unlike in
		// CheckUpClearence.
		if (!Physics.Raycast (tr.position, direc, 6) && !Physics.Raycast (tl.position, direc, 6)) {
			up2 = false;
			horizontal = false;
			movement_x = 0;
			movement_z = 5;
			// Speed is fixed at 1 so the enemy heads along +z, the side where the player was
			// found.
			speed = 1;
		}
	}
	
	void CheckSideClearence2 () {
		if (!Physics.Raycast (rt.position, direc2, 6) && !Physics.Raycast (rl.position, direc2, 6)) {
			down2 = false;
			horizontal = true;
			movement_x = 5;
			movement_z = 0;
			// Speed 1 with horizontal movement heads along +x, matching the player found on that
			// side.
			speed = 1;
		}
	}
	
	
	void CheckUpClearence3 () {
		if (!Physics.Raycast (tr.position, -direc, 6) && !Physics.Raycast (tl.position, -direc, 6)) {
			up3 = false;
			horizontal = false;
			movement_x = 0;
			movement_z = 5;
			// Speed -1 sends the enemy along -z, the side where the player was found.
			speed = -1;
		}
	}
	
	void CheckSideClearence3 () {
		if (!Physics.Raycast (rt.position, -direc2, 6) && !Physics.Raycast (rl.position, -direc2, 6)) {
			down3 = false;
			horizontal = true;
			movement_x = 5;
			movement_z = 0;
			// Speed -1 with horizontal movement gives (-5, 0, 0), toward a player found on the -x
			// side.
			speed = -1;
		}
	}
}
