using UnityEngine;

[System.Serializable]
public class backward : MonoBehaviour {
	
	float interval = 0.25f;
	public GameObject character ;
	public bool mIsPressed = false;// This is required to track if the mouse is pressed over the sprite or not
	float mNextClick = 0f; // This variable will be used later to track the time
				
	private CharacterController controller;
			
	public virtual void Start ()
	{		
		controller = (CharacterController) character.GetComponent(typeof(CharacterController));
      
	}

	
	/** This function tracks if the mouse button is pressed over the sprite */
	public virtual void OnPress  ( bool isPressed   ){
		mIsPressed = isPressed; // Keep track of the current pressed state, as it will be used in the update function
		// Movement in Update only continues while the current time is before this deadline; each
		// frame in Update pushes it 0.25 s further, so a held press keeps walking.
		mNextClick = Time.realtimeSinceStartup + interval; // set the next clicking time
		// Shares the pressed state with forward, which plays the idle pose only when all four
		// direction flags are false.
		forward.b = isPressed;
	}
	
	/** This function tracks if the mouse button is dragged over the sprite */
	public virtual void OnDragOut (){
		// Leaving the sprite stops walking immediately and clears the shared flag so idle can
		// resume.
		mIsPressed = false;// Keep track of the current pressed state, as it will be used in the update function
		forward.b = false;  
	}
	
	/** This function tracks if the mouse button is dragged over the sprite */
	public virtual void OnDragOver (){
						
		mIsPressed = true;// Keep track of the current pressed state, as it will be used in the update function
		// Dragging back onto the sprite restarts the 0.25 s window, so walking resumes without a
		// new press.
		mNextClick = Time.realtimeSinceStartup + interval; // set the next clicking time
		forward.b = true;
	}			
		
	public virtual void Update (){
		// This code will run only if the left button of the mouse is pressed
		// and during the time interval and while still
		// pressing the same button
		if(mIsPressed && (Time.realtimeSinceStartup < mNextClick)){				
			mNextClick = Time.realtimeSinceStartup + interval;
			if(JoyMove.alive == true)
    		{
    			// Faces the character backwards before moving so the walk animation matches the
    			// direction of travel.
    			character.transform.rotation = Quaternion.Euler(0,-180,0);
    			// Play is only called when walk is not already running; otherwise the clip would
    			// restart every frame.
    			if (!character.animation.IsPlaying("walk"))
    			character.animation.Play("walk");
    			// The direction comes from this button's transform, not the character's, so
    			// rotating the button object changes where the hero walks.
    			var direction = transform.TransformDirection(new Vector3(0 , 0, -1));
				// SimpleMove takes units per second and applies gravity itself, so no
				// Time.deltaTime is multiplied in.
				controller.SimpleMove(direction * JoyMove.speed);
				
				
			}
			
		}
	}
}
