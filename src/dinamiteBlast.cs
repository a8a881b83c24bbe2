using UnityEngine;
[System.Serializable]
public class dinamiteBlast : MonoBehaviour {
	
	public Transform effect;
	public Transform coll;	//Collider
	public Transform coll2;	//Collider2
	public Transform coll3;	//No Collider

void Start () {

Destroy(gameObject , 3);		


}

/// <summary>
/// The blast is spawned when this object is disabled, which includes its destruction after 3
/// seconds.
/// </summary>
void OnDisable(){
	
 // A DBRange of 2 or more uses the larger collider; 1 uses the smaller one.
 switch(JoyMove.DBRange){														//range of explosion based on powerup, adds collider on the fist frame of lasting explosion
	
	case 1:
		Instantiate(effect , transform.position, Quaternion.identity);
		Instantiate(coll , transform.position, Quaternion.identity);
        break;

    case 2:
    	Instantiate(effect , transform.position, Quaternion.identity);
	Instantiate(coll2 , transform.position, Quaternion.identity);
        break;
       
    default:
		Instantiate(effect , transform.position, Quaternion.identity);
	Instantiate(coll2 , transform.position, Quaternion.identity);
        break;

	}

}
}
