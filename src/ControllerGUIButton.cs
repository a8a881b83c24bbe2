/*
 * Turns touches on this object's GUITexture into button events: each OnGUI pass scans every touch,
 * claims the first finger that begins on the texture, and sends the configured message names to
 * this GameObject as that finger is held, dragged off or lifted. While a finger owns the button,
 * the texture shows imageOver if one is set; Reset restores the texture captured in Start and
 * frees the finger.
 */
using UnityEngine;

public class ControllerGUIButton : MonoBehaviour{
	public string functionTouchDown;
	public string functionTouchedDownAndContinue;
	public string functionTouchUpInside;
	public string functionTouchUpOutside;

	Texture imageNormal;
	public Texture imageOver;

	public bool isOverImage=false;

	/// <summary>
	/// A value of -1 means no finger owns the button, so only one finger can hold it at a time.
	/// </summary>
	int lastFingerId=-1;

	GUITexture guiTextureCurrent;

	Touch touch;
	Vector2 touchPositionFinger;
	bool isHitOnGui;
	bool hasTouchOnGui;

	/// <summary>
	/// Makes the idle resets below run once after a release instead of on every frame.
	/// </summary>
	bool isResetPreviously=true;


	public void Start(){
		guiTextureCurrent=guiTexture;
		imageNormal=guiTextureCurrent.texture;
	}

	public void OnGUI () {
		TouchControl();
	}
	

	public void Reset () {
		lastFingerId=-1;
		if(imageNormal){
			guiTexture.texture = imageNormal;
			isOverImage=false;
		}
	}
	
	public void TouchControl () {
		int fingerCount = Input.touchCount;
		if(fingerCount>0){

			isResetPreviously=false;
			hasTouchOnGui=false;

			for (int i = 0; i<fingerCount; i++){

				touch = Input.GetTouch(i);
				touchPositionFinger=touch.position;
				isHitOnGui=guiTextureCurrent.HitTest(touchPositionFinger);

				// A Began touch is claimed only while no finger owns the button, so a second
				// finger landing on it is ignored.
				if(isHitOnGui && touch.phase == TouchPhase.Began && lastFingerId==-1){
					lastFingerId=touch.fingerId;
					hasTouchOnGui=true;
					if(!string.IsNullOrEmpty(functionTouchDown))
						SendMessage(functionTouchDown);

					if(imageOver){
						guiTexture.texture =imageOver;
						isOverImage=true;
					}

				}else if(isHitOnGui&&(touch.phase==TouchPhase.Began || touch.phase==TouchPhase.Moved || touch.phase==TouchPhase.Stationary) && lastFingerId==touch.fingerId){

					hasTouchOnGui=true;
					if(!string.IsNullOrEmpty(functionTouchedDownAndContinue))
						SendMessage(functionTouchedDownAndContinue);
				
				}else if(!isHitOnGui && (touch.phase==TouchPhase.Moved || touch.phase==TouchPhase.Stationary) && lastFingerId==touch.fingerId){

					// Dragging off releases at once, so that finger's later Ended phase matches no
					// branch.
					Reset();
					isResetPreviously=true;
					if(!string.IsNullOrEmpty(functionTouchUpOutside))
						SendMessage(functionTouchUpOutside);

				}else if(isHitOnGui&&(touch.phase==TouchPhase.Ended || touch.phase==TouchPhase.Canceled) && lastFingerId==touch.fingerId){

					Reset();
					isResetPreviously=true;
					if(!string.IsNullOrEmpty(functionTouchUpInside))
						SendMessage(functionTouchUpInside);

				}else if(!isHitOnGui && (touch.phase==TouchPhase.Ended || touch.phase==TouchPhase.Canceled) && lastFingerId==touch.fingerId){

					Reset();
					isResetPreviously=true;
					if(!string.IsNullOrEmpty(functionTouchUpOutside))
						SendMessage(functionTouchUpOutside);

				}
			}

			// Covers the owning finger leaving without an Ended phase on the texture.
			if(!hasTouchOnGui && !isResetPreviously){
				
				Reset();
				isResetPreviously=true;
			}



		}else if(!isResetPreviously){
			Reset();
			isResetPreviously=true;
		}
	}


}
