/*
 * Moves the object each frame through its CharacterController, driven by the Vertical and
 * Horizontal axes and relative to the object's facing.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
[System.Serializable]
public class Movement: MonoBehaviour {

    public float speed = 5.0f;


	public virtual void  Update (){
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
			// Only each axis's sign counts: a local step of 3 is turned to world space and scaled
			// by speed, so speed 5 gives 15 units per second.
			if (Input.GetAxis("Vertical") > 0){
				Vector3 forward = transform.TransformDirection(0,0,3);
				controller.SimpleMove(forward * speed);
			}
			if (Input.GetAxis("Vertical") < 0){
				Vector3 forward = transform.TransformDirection(0,0,-3);
				controller.SimpleMove(forward * speed);
			}
			if(Input.GetAxis("Horizontal") > 0){
				Vector3 forward = transform.TransformDirection(3,0,0);
				controller.SimpleMove(forward * speed);
			}
			if(Input.GetAxis("Horizontal") < 0){
				Vector3 forward = transform.TransformDirection(-3,0,0);
				
				controller.SimpleMove(forward * speed);
			}
		
	}
	public virtual void Main(){
	}
}
