/*
 * Pickup that refills the player's health to 5 only when it is below 5, then destroys itself on
 * any player contact.
 */
using UnityEngine;

public class lifepowerup : MonoBehaviour {
	
		public void  OnTriggerEnter (Collider other  ) {
		if (other.gameObject.name=="Player")
		{ if (JoyMove.PlayerHealth<5) {notify.notifyins.displayMessage ("Health increased"); JoyMove.PlayerHealth=5;	JoyMove.instancejoy.UpdateHealth();}
			Destroy(this.gameObject);
			
		}}
	
}
