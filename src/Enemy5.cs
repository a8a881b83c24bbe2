/*
 * Moves an enemy through a CharacterController along x or z, chosen at random in Start, at 5 units
 * per second, with the sign of speed giving direction and facing. Hitting bricks, blocks, bombs,
 * another enemy or objects named walls reverses it and may start Switch1 or Switch2; after 2 to 4
 * seconds these set up or down, and FixedUpdate then raycasts each step until the other axis is
 * open and turns onto it. DropBomb, restarted whenever call is true, places Bomb at height 2.5
 * every 10 to 14 seconds.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class Enemy5 : MonoBehaviour {
	
	private float speed;
	private CharacterController controller; 
	private bool up;
	private bool down;
	private int layerMask;
	public Transform tr;
	public Transform tl;
	public Transform rt;
	public Transform rl;
	public Transform character;
	public Vector3 direc;
	public Vector3 direc2;
	public GameObject Bomb;
	bool horizontal;
	float movement_x;
	float movement_z;
	
	bool call;
	
	
	public Enemy5 (){
		speed = 1;
		// Every layer except layer 11, so the clearance raycasts ignore objects on that layer.
		layerMask = ~ (1 << 11);
		call = true;
	}
	
	
	public virtual IEnumerator Start (){
		
		controller = (CharacterController) GetComponent(typeof(CharacterController));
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
		// Untagged for three seconds, so during that time other enemies' collision checks do not
		// treat it as an enemy.
		tag = "Untagged";
		yield return new WaitForSeconds(3);
		tag = "enemy";
	}
	
	public virtual void FixedUpdate () 
	{
		
		
		if(horizontal)
		{
			controller.SimpleMove(new Vector3(movement_x*speed, 0,movement_z*speed));
			if(speed == 1)
				character.transform.rotation = Quaternion.Euler(0,90,0);
			else
				character.transform.rotation = Quaternion.Euler(0,-90,0);
		}
		else
		{
			controller.SimpleMove(new Vector3(movement_x*speed, 0,movement_z*speed));
			if(speed == 1)
				character.transform.rotation = Quaternion.Euler(0,0,0);
			else
				character.transform.rotation = Quaternion.Euler(0,180,0);
		}
		
		if(call)
			StartCoroutine(DropBomb());
		if(up)
			CheckUpClearence();
		if(down)
			CheckSideClearence();
		
	}
	
	
	public virtual void OnControllerColliderHit  ( ControllerColliderHit hit   ){
		if(hit.collider.gameObject.tag == "bricks" || hit.collider.gameObject.name == "walls" || hit.collider.gameObject.tag == "blocks" || hit.collider.gameObject.tag == "enemy" || hit.collider.gameObject.tag == "bomb")
		{
			if(speed == 1)
				speed = -1;
			else
				speed = 1;
			// Random.Range with ints excludes the upper bound, so the value is 0 to 4 and a turn
			// is queued on about one hit in five.
			int rand2 = Random.Range(0,5);
			if(rand2 == 1 && horizontal)
				StartCoroutine(Switch1());
			else if(rand2 == 1 && horizontal == false)
					StartCoroutine(Switch2());
			
		}
	}
	
	public virtual void CheckUpClearence (){
		Debug.DrawRay(tr.position, direc, Color.green);
		Debug.DrawRay(tl.position, direc, Color.green);
		// && binds tighter than ||, so the turn happens when both side rays are clear for 6 units
		// forward, or when both are clear backward.
		if(!Physics.Raycast (tr.position, direc, 6, layerMask) && !Physics.Raycast (tl.position, direc, 6, layerMask) ||
			!Physics.Raycast (tr.position, -direc, 6, layerMask) && !Physics.Raycast (tl.position, -direc, 6, layerMask) )
		{
			up = false; 
			horizontal = false;	
			movement_x = 0;
			movement_z = 5;
		}
	}
	
	public virtual void CheckSideClearence (){
		Debug.DrawRay(rt.position, direc2, Color.green);
		Debug.DrawRay(rl.position, direc2, Color.green);
				
		if(!Physics.Raycast (rt.position, direc2, 6, layerMask) && !Physics.Raycast (rl.position, direc2, 6, layerMask) ||
			!Physics.Raycast (rt.position, -direc2, 6, layerMask) && !Physics.Raycast (rl.position, -direc2, 6, layerMask) )
		{
			down = false; 
			horizontal = true;	
			movement_x = 5;
			movement_z = 0;
		}
	}
	
	public virtual IEnumerator Switch1 (){
		
		int rand3 = Random.Range(2,5);
		
		yield return new WaitForSeconds(rand3);
		up = true;
		down = false;
	}
	
	public virtual IEnumerator Switch2 (){
		
		int rand4 = Random.Range(2,5);
		
		yield return new WaitForSeconds(rand4);
		down = true;
		up = false;
	}
	
	public virtual IEnumerator DropBomb (){
		call = false;
		// 10 to 14 seconds, as the upper bound is excluded.
		int timer = Random.Range(10,15);
		
		yield return new WaitForSeconds(timer);
		Vector3 here = new Vector3(transform.position.x,2.5f,transform.position.z);
		
		Instantiate(Bomb, here, Quaternion.identity);
		call = true;
	}
}
