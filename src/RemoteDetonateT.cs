using UnityEngine;

[System.Serializable]
public class RemoteDetonateT : MonoBehaviour {
	
	
	
	public JoyMoveTut remoteButton;
	public GameObject Player;
	
	
	
	public virtual void Start () {
			
		Player = GameObject.Find("Player");
		// Requires an object named exactly "Player" that carries the tutorial's JoyMoveTut;
		// otherwise the trigger handler later fails.
		remoteButton = (JoyMoveTut) Player.GetComponent(typeof(JoyMoveTut));
	
		
	}

	public virtual void OnTriggerEnter  ( Collider other   ){
		if(other.gameObject.name == "Player"){
			remoteButton.remotedetonatebombs();
			// This flag is static, so every DropBombs button switches to remote-bomb mode, and it
			// stays on after the pickup is destroyed.
			DropBombs.remote = true;
			
			tutorialManager.instancetut.displayMessage2("Now you can blast bombs at your own time \n Drop a bomb and then press the remote button \n Kill the yellow creature");
			// The pickup removes itself so it can only be collected once.
			Destroy(gameObject);
			
			}
		}
	
	public virtual void Update (){
	
		// Spins the pickup at 40 degrees per second, frame-rate independent.
		transform.Rotate (0 , 40 * Time.deltaTime,0);
	}
}
