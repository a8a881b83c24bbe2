/*
 * Moves an enemy through a CharacterController along x or z at 5 units per second, reversing when
 * it bumps bricks, walls, blocks or another enemy, and sometimes turning onto the other axis once
 * raycasts find an opening. When the player is within 100 units and lined up on one axis,
 * FixedUpdate raises a flag. That flag's clearance check then reruns every tick until it turns the
 * enemy toward the player. horizontal, movement_x, movement_z and speed hold the movement state
 * that all these methods share. Three small enums follow the class.
 */
using UnityEngine;
using System.Collections;

	[System.Serializable]
public class enemy8 : MonoBehaviour {
	/// <summary>
	/// Always 1 or -1; its sign sets the travel direction and, in FixedUpdate, which way the
	/// character faces.
	/// </summary>
	private float speed=1;
	private CharacterController controller;
	/// <summary>
	/// Each flag stays set, rerunning its check every FixedUpdate, until that check finds room and
	/// clears it.
	/// </summary>
	private bool up = false;
	private bool down = false;
	private bool up2 = false;
	private bool down2 = false;
	private bool up3 = false;
	private bool down3 = false;
	/// <summary>
	/// All layers but 11; only the two collision-driven checks pass this mask.
	/// </summary>
	private int layerMask=~(1 << 11);
	public Transform tr;
	public Transform tl;
	public Transform rt;
	public Transform rl;
	public Transform character;
	public Vector3 direc ;
	public Vector3 direc2 ; 
	Transform Player ; 
	RaycastHit hit1;
	RaycastHit hit2;
	RaycastHit hit3;
	RaycastHit hit4;
	private bool horizontal;
	private float movement_x;
	private float movement_z;
	
	// Use this for initialization
	public IEnumerator  Start (){
	
		controller = (CharacterController)GetComponent(typeof(CharacterController));
		Player=GameObject.Find("Player").transform;
		int rand=Random.Range(0,2);
		if (rand==0) { horizontal=true;movement_x= 5; movement_z=0;}
		else {horizontal=false;movement_x= 0; movement_z=5;}
		// For its first 3 seconds the object is Untagged, so tests for the "enemy" tag, here and
		// in the blast scripts, pass over a fresh spawn.
		tag="Untagged";
		yield return new WaitForSeconds (3);
		tag="enemy";
	}
	
	 public   void FixedUpdate () {
		Vector3 pos =Player.position;
		if (horizontal==true) 
		 {controller.SimpleMove (new Vector3(movement_x*speed,0, movement_z*speed)) ; if (speed==1) character.transform.rotation =Quaternion.Euler (0,90,0 );  else character.transform.rotation =Quaternion.Euler (0,-90,0 );}
		if (horizontal==false) 
		 { controller.SimpleMove (new Vector3(movement_x*speed,0, movement_z*speed))   ;if (speed==1) character.transform.rotation =Quaternion.Euler (0,0,0 );  else character.transform.rotation =Quaternion.Euler (0,180,0 );};
		if (up==true) CheckUpClearence();
		if (down==true)  CheckSideClearence();
		if (up2==true) CheckUpClearence2();
		if (down2==true)  CheckSideClearence2();
		if (up3==true) CheckUpClearence3();
		if (down3==true)  CheckSideClearence3();
	if  ((  (Vector3.Distance(pos,transform.position)<100)))
	{
		
		// The nested ifs act only when all three tests hold, and a match sets one flag, so at most
		// one is raised per tick. Example: a player 3 units toward -x and within 0.5 on z sets
		// down3, which later sends the enemy along -x.
		if ((pos.x<(transform.position.x-1)) 
			)
			if((pos.z<(transform.position.z+0.5f)) 
			)
			if((pos.z>(transform.position.z-0.5f)) 
			)
			
		{ print ("left");down3=true; return;}
		if ((pos.x>(transform.position.x+1)) 
			)
			if((pos.z<(transform.position.z+1)) 
			)
			if((pos.z>(transform.position.z-1)) 
			)
			
		{ down2=true; print ("right");return;}
		if ((pos.z<(transform.position.z-1)) 
			)
			if((pos.x<(transform.position.x+1)) 
			)
			if((pos.x>(transform.position.x-1)) 
			)
			
		{ up3=true; print ("down");return;}
		
		if ((pos.z>(transform.position.z+1)) 
			)
			if((pos.x<(transform.position.x+1)) 
			)
			if((pos.x>(transform.position.x-1)) 
			)
			
		{ up2=true; print ("up");}
		
	}
		 
	}
	
	 public  void OnControllerColliderHit (ControllerColliderHit hit ) {
		if ((((hit.collider.gameObject.tag=="bricks")||(hit.collider.gameObject.name=="walls")||(hit.collider.gameObject.tag=="blocks")||(hit.collider.gameObject.tag=="enemy") )))
		 {
			// Reverses on the same axis; one time in five (m==1 out of 0..4) it also schedules a
			// turn onto the other axis.
			if(speed==1) speed=-1;
				else speed =1;
			int m=Random.Range(0,5);
			if ((m==1) && (horizontal)) StartCoroutine( Switch1());
			else if ((m==1) && (!horizontal)) StartCoroutine( Switch2());	
			
			}}
	
	/// <summary>
	/// Switches to z travel once tr and tl both see 6 units clear along direc, or both along
	/// -direc; speed keeps its sign.
	/// </summary>
	public void  CheckUpClearence ()
	{if( 
		(   (!Physics.Raycast(tr.position, direc, 6, layerMask))
		&& (!Physics.Raycast(tl.position, direc, 6, layerMask))   )
		|| (   (!Physics.Raycast(tr.position, -direc, 6, layerMask))
		&& (!Physics.Raycast(tl.position, -direc, 6, layerMask))   ) )
			 {up=false;horizontal=false; movement_x= 0; movement_z=5;}}
	
	public void  CheckSideClearence ()
	{if(   (   (!Physics.Raycast(rt.position, direc2, 6, layerMask))
		&& (!Physics.Raycast(rl.position, direc2, 6, layerMask)) )
		|| (      (!Physics.Raycast(rt.position, -direc2, 6, layerMask))
		&& (!Physics.Raycast(rl.position, -direc2, 6, layerMask))    )    )
			 {down=false; horizontal=true; movement_x= 5; movement_z=0;}}
	
	
	public IEnumerator  Switch1 (){
		// Integer Range(2,5) waits 2, 3 or 4 seconds.
		int rand=Random.Range(2,5);
		yield return new WaitForSeconds (rand);
		up=true;
		down=false; 
	}
	
	public IEnumerator Switch2 () {
		int rand=Random.Range (2,5);
		yield return new WaitForSeconds (rand);
		down=true;
		up=false;  
	}
	/// <summary>
	/// Heads to +z (movement_z 5 times speed 1) once direc is clear from tr and tl; the 3 variants
	/// cast the reverse ray and set speed -1.
	/// </summary>
	public void  CheckUpClearence2 ()
	{if( 
		(   (!Physics.Raycast(tr.position, direc, 6))
		&& (!Physics.Raycast(tl.position, direc, 6))   )
		 )
			 {up2=false;horizontal=false; movement_x= 0; movement_z=5;speed=1;}}
	
	public void  CheckSideClearence2 ()
	{if(   (   (!Physics.Raycast(rt.position, direc2, 6))
		&& (!Physics.Raycast(rl.position, direc2, 6)) ))
			 {down2=false; horizontal=true; movement_x= 5; movement_z=0;speed=1;}}
	public void  CheckUpClearence3 ()
	{if( 
		(   (!Physics.Raycast(tr.position, -direc, 6))
		&& (!Physics.Raycast(tl.position, -direc, 6))   )
		)
			 {up3=false;horizontal=false; movement_x= 0; movement_z=5;speed=-1;}}
	
	public void  CheckSideClearence3 ()
	{if(   (   (!Physics.Raycast(rt.position, -direc2, 6))
		&& (!Physics.Raycast(rl.position, -direc2, 6)) )
		)
			 {down3=false; horizontal=true; movement_x= 5; movement_z=0;speed=-1;}}}

public enum AspectRatioExtended {
	NAN = 0,
	iPhone,
	iPad,
}

public enum ScaleModeExtended {
	NAN = 0,
	ScaleToFit,
	ScaleToFill,
}

public enum OutputForceType {
	Linear,
	Cubic,
	Exponential,
}
