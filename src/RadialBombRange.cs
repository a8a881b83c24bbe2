/*
 * A spinning pickup that raises the static dynamite range by one each time Player touches it, then
 * destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class RadialBombRange : MonoBehaviour {
	public void OnTriggerEnter (Collider other){
		if (other.gameObject.name == "Player") {
			JoyMove.DBRange++;
			notify.notifyins.displayMessage ("Dynamites range increased to max");
			Destroy (gameObject);
		}
	}
	public void Update (){
		transform.Rotate(0,40 * Time.deltaTime,0);
	}
	
}
