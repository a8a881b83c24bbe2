/*
 * Destroys its object 3 seconds after Start. On disable it spawns horizontal explosion effects if
 * the child bomb1 reports horizon, and vertical ones, one rotated 90 degrees about y, if the child
 * bomb2 reports vertical.
 */
using UnityEngine;

[System.Serializable]
public class EnemyBlast : MonoBehaviour {
	
	public Transform Hexplosion1;
	public Transform Vexplosion1;
	public Transform blastH1;
	public Transform blastV1;
	public bomb1 b1;
	public bomb2 b2;
	

	
	public virtual void Start () {
		 
		b1 = (bomb1) GetComponentInChildren(typeof(bomb1));
		b2 = (bomb2) GetComponentInChildren(typeof(bomb2));
		
		
		
		Destroy(gameObject,3);
		
	}

		
		
	public virtual void OnDisable () {
		Quaternion euler = Quaternion.Euler(0, 90, 0);
		if(b1.horizon){
			Instantiate(Hexplosion1, transform.position, Quaternion.identity); 
				
			Instantiate(blastH1, transform.position, Quaternion.identity);
		}
		
		if(b2.vertical){
			Instantiate(blastV1, transform.position, euler);
			
			Instantiate(Vexplosion1, transform.position, Quaternion.identity); 
				
			
		}
		
	}
}
