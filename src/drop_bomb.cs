/*
 * Pressing space spawns the bomb prefab at this object's x and z, at height 2.5.
 */
using UnityEngine;
[System.Serializable]
public class drop_bomb : MonoBehaviour {


	public Transform prefab;

[System.NonSerialized]
public static int blast = 3;

void Start(){ 
}
void Update() {


if(Input.GetKeyDown("space")){																				//drops a bomb
Vector3 v = new Vector3(transform.position.x , 2.5f , transform.position.z);
Instantiate(prefab , v, Quaternion.identity);

	// blast takes the current time plus its old value, so it builds up: 3 at time 10 becomes 13,
	// then 13 at time 20 becomes 33.
	blast = (int)(Time.time + blast);
	
	}
	}
}
