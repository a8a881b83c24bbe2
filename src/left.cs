using UnityEngine;

[System.Serializable]
public class left : MonoBehaviour {
	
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
		// Records the pressed state and opens a 0.25 s window; Update only moves while the window
		// is open and keeps extending it.
		mIsPressed = isPressed; // Keep track of the current pressed state, as it will be used in the update function
		mNextClick = Time.realtimeSinceStartup + interval; // set the next clicking time
		// Publishes this button's state to forward, whose idle check needs all four flags false.
		forward.l = isPressed;
	}
	
	/** This function tracks if the mouse button is dragged over the sprite */
	public virtual void OnDragOut (){
		mIsPressed = false;// Keep track of the current pressed state, as it will be used in the update function
		// Dragging off the sprite stops walking at once and lets idle resume.
		forward.l = false;  
	}
	
	/** This function tracks if the mouse button is dragged over the sprite */
	public virtual void OnDragOver (){
						
		mIsPressed = true;// Keep track of the current pressed state, as it will be used in the update function
		// Dragging back onto the sprite restarts the window, so no fresh press is needed.
		mNextClick = Time.realtimeSinceStartup + interval; // set the next clicking time
		forward.l = true;
	}			
		
	public virtual void Update (){
		// This code will run only if the left button of the mouse is pressed
		// and during the time interval and while still
		// pressing the same button
		if(mIsPressed && (Time.realtimeSinceStartup < mNextClick)){				
			mNextClick = Time.realtimeSinceStartup + interval;
			if(JoyMove.alive == true)
    		{
    			// Turns the character to -90 degrees so the walk animation faces the direction of
    			// travel.
    			character.transform.rotation = Quaternion.Euler(0,-90,0);
    			if (!character.animation.IsPlaying("walk"))
    			character.animation.Play("walk");
				// The direction comes from this button's transform; changing the button's rotation
				// changes the movement.
				var direction = transform.TransformDirection(new Vector3(1 , 0, 0));
				// SimpleMove takes units per second and applies gravity, so no delta-time scaling
				// is added here.
				controller.SimpleMove(direction * JoyMove.speed);
				
			}
		}
	}
}
