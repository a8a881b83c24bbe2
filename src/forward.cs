using UnityEngine;

[System.Serializable]
public class forward : MonoBehaviour {
	
	float interval = 0.25f;
	public GameObject character ;
	public bool mIsPressed = false;// This is required to track if the mouse is pressed over the sprite or not
	float mNextClick = 0f; // This variable will be used later to track the time
	static public bool f ;
	static public bool b ;
	static public bool r ;
	static public bool l ;
	
	private CharacterController controller;
			
	public virtual void Start ()
	{		
		controller = (CharacterController) character.GetComponent(typeof(CharacterController));
		// Only this button resets the four shared flags at start; the other buttons just write
		// their own flag when pressed.
		f=false;
		b=false;
		r=false;
		l=false;
	}

	
	/** This function tracks if the mouse button is pressed over the sprite */
	public virtual void OnPress  ( bool isPressed   ){
		mIsPressed = isPressed; // Keep track of the current pressed state, as it will be used in the update function
		mNextClick = Time.realtimeSinceStartup + interval; // set the next clicking time
		// Every direction button writes one of these statics, and all four are read together in
		// Update below.
		f = isPressed;
	}
	
	/** This function tracks if the mouse button is dragged over the sprite */
	public virtual void OnDragOut (){
		mIsPressed = false;// Keep track of the current pressed state, as it will be used in the update function
		f = false;  
	}
	
	/** This function tracks if the mouse button is dragged over the sprite */
	public virtual void OnDragOver (){
						
		mIsPressed = true;// Keep track of the current pressed state, as it will be used in the update function
		mNextClick = Time.realtimeSinceStartup + interval; // set the next clicking time
		f = true;
	}			
		
	public virtual void Update (){
		// This code will run only if the left button of the mouse is pressed
		// and during the time interval and while still
		// pressing the same button
		if(mIsPressed && (Time.realtimeSinceStartup < mNextClick)){				
			// Each frame inside the window extends it by another 0.25 s, so movement lasts as long
			// as the press is held.
			mNextClick = Time.realtimeSinceStartup + interval;
			if(JoyMove.alive == true)
    		{
    			// Faces forward before moving so the walk animation lines up with the direction of
    			// travel.
    			character.transform.rotation = Quaternion.Euler(0,0,0);
    			if (!character.animation.IsPlaying("walk"))
    			character.animation.Play("walk");
				var direction = transform.TransformDirection(new Vector3(0 , 0, 1));
				// SimpleMove works in units per second and adds gravity, so JoyMove.speed is a
				// per-second value.
				controller.SimpleMove(direction * JoyMove.speed);			
			}
		}
		// Idle is shown only when none of the four direction buttons is held and the hero is
		// alive; this runs every frame, so it keeps forcing the -180 facing and replaying idle.
		if( !f && !r && !b && !l && JoyMove.alive){
			character.transform.rotation = Quaternion.Euler(0,-180,0);
			character.animation.Play("idle");
		}
	}
}
