/*
 * Drives the tutorial's on-screen text through a static instance that the trigger scripts call;
 * Start hides the bomb and remote buttons, and dropabomb later shows the bomb button and second
 * pointer.
 */
using UnityEngine;

[System.Serializable]
public class tutorialManager : MonoBehaviour {
	public TextMesh message;
	public GameObject bombButton;
	public GameObject remotebutton;
	public GameObject pointer;
	public GameObject pointer2;
	public int enemy;

	/// <summary>
	/// Assigned in Awake, so trigger scripts can reach it once this object has awoken.
	/// </summary>
	[System.NonSerialized]
	public static tutorialManager instancetut;


	public virtual void Awake (){
		instancetut = this;
	}
	public virtual void Start (){
		bombButton.SetActive (false);
		remotebutton.SetActive (false);
		displayMessage ("Use the arrow keys to move the \n character to the end of the path");
	}
	public virtual void Update (){
	}
	public virtual void displayMessage (string mess){
		message.text = mess;
	}
	public virtual void dropabomb (){
		bombButton.SetActive (true);
		pointer2.SetActive (true);
	}
	public virtual void displayMessage2 (string mess){
		pointer2.SetActive (false);
		message.text = mess;
	}

}
