/*
 * Pickup that sets the static JoyMove.fireproof flag when the player touches it and then removes
 * itself; until then it spins 40 degrees per second around y.
 */
using UnityEngine;

public class shield : MonoBehaviour {
	
		public void  OnTriggerEnter (Collider other  ) {
		if (other.gameObject.name=="Player")
		{ notify.notifyins.displayMessage("You are now fireproof. Bombs and dynamites don't affect you");
			
			JoyMove.fireproof=true;Destroy(this.gameObject);}
	}
	
	// Update is called once per frame
	public void  Update () {
		transform.Rotate(0,40*Time.deltaTime,0);
	}
	}
