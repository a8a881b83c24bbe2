using UnityEngine;

[System.Serializable]
public class right : MonoBehaviour {
	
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
		// Records the pressed state and opens a 0.25 s window; Update keeps extending it while the
		// press is held.
		mIsPressed = isPressed; // Keep track of the current pressed state, as it will be used in the update function
		mNextClick = Time.realtimeSinceStartup + interval; // set the next clicking time
		// Publishes this button's state to forward, which shows idle only when all four flags are
		// false.
		forward.r = isPressed;
	}
	
	/** This function tracks if the mouse button is dragged over the sprite */
	public virtual void OnDragOut (){
		mIsPressed = false;// Keep track of the current pressed state, as it will be used in the update function
		// Dragging off the sprite stops walking and clears the shared flag.
		forward.r = false;  
	}
	
	/** This function tracks if the mouse button is dragged over the sprite */
	public virtual void OnDragOver (){
						
		mIsPressed = true;// Keep track of the current pressed state, as it will be used in the update function
		// Dragging back onto the sprite reopens the window, so walking resumes without a new
		// press.
		mNextClick = Time.realtimeSinceStartup + interval; // set the next clicking time
		forward.r = true;
	}			
		
	public virtual void Update (){
		// This code will run only if the left button of the mouse is pressed
		// and during the time interval and while still
		// pressing the same button
		if(mIsPressed && (Time.realtimeSinceStartup < mNextClick)){				
			mNextClick = Time.realtimeSinceStartup + interval;
			if(JoyMove.alive == true)
    		{
    			// Turns the character to 90 degrees so the walk animation faces the direction of
    			// travel.
    			character.transform.rotation = Quaternion.Euler(0,90,0);
    			if (!character.animation.IsPlaying("walk"))
    			character.animation.Play("walk");
				 // The direction comes from this button's transform, not the character's.
				 var direction = transform.TransformDirection(new Vector3(1 , 0, 0));
				controller.SimpleMove(direction * JoyMove.speed);
			}
			
		}
	}
}
