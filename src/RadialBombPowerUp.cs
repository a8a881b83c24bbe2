/*
 * A spinning pickup: when the object named Player enters its trigger, it shows a notice, unlocks
 * radial bombs through the player's JoyMove, then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class RadialBombPowerUp : MonoBehaviour {
	public JoyMove DinamiteButton;
	public GameObject Player;

	public virtual void Start (){
		Player = GameObject.Find("Player");
		
		
		// The JoyMove is cached here so the trigger handler can call dropradialbombs on it.
		DinamiteButton = (JoyMove)Player.GetComponent(typeof(JoyMove));
		

	}



	public virtual void OnTriggerEnter (Collider other){
		if (other.gameObject.name == "Player") {
			notify.notifyins.displayMessage ("Dynamites unlocked. Dynamites have radial blast range");
			DinamiteButton.dropradialbombs();
			Destroy (gameObject);
		}
	}
	public virtual void Update (){
		transform.Rotate(0,40 * Time.deltaTime,0);
	}
}
