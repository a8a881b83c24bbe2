using UnityEngine;

[System.Serializable]
public class NormalBombRange : MonoBehaviour {
	public void OnTriggerEnter (Collider other){
		if (other.gameObject.name == "Player") {
			// The range grows before the switch, so values 2 and 3 read as after pickup; beyond
			// that it is set back to the maximum of 3.
			JoyMove.NBRange++;
			switch (JoyMove.NBRange){
			case 2:
				notify.notifyins.displayMessage ("Bomb range increased. Be careful!");
				break;
			case 3:
				notify.notifyins.displayMessage ("Bomb range increased to max. Plant and run!");
				break;
			default:
				JoyMove.NBRange = 3;
				notify.notifyins.displayMessage ("Bomb range already at max");
				break;


			}


			// Pickup is consumed whichever message was shown.
			Destroy(gameObject);
			
		}
	}
	public void Update (){
		transform.Rotate(0,40 * Time.deltaTime,0);
	}
	
}
