/*
 * Applies an impulse to every rigidbody within radius when created and removes itself after 2
 * seconds, while its trigger decides what each entering object suffers. A player dies unless
 * fireproof, and bricks turn red and go after 2.3 seconds. Enemies are sorted by name: plain ones
 * die, Enemy6 is replaced by two random prefabs, Enemy7 loses health, and Enemy8 spawns two more.
 * LevelControl.TotalEnemies is kept in step with each kill and spawn, and notify receives the
 * count.
 */
using UnityEngine;

public class explosionforce : MonoBehaviour {
	
	public int radius ;
	public int power ; 
	public GameObject effect;
	public Texture trackerTexture;
	
	
	public GameObject  enemy1;
	public GameObject  enemy2;
	public GameObject  enemy3;
	public GameObject  enemy4;
	public GameObject  enemy5;
	
	
	// Use this for initialization
	public		void Start () {
		Vector3 explosionPos = transform.position;
		Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
		foreach (Collider hit in colliders) {
			// Unity's implicit bool check is false for destroyed colliders, so those are skipped.
			if (!hit)
				continue;
			
			// Only bodies with a rigidbody move; the 10 is the upwards modifier that lifts the
			// push.
			if (hit.rigidbody)
				hit.rigidbody.AddExplosionForce(power, explosionPos, radius, 10, ForceMode.Impulse);
		}	
		Destroy (gameObject,2);
	}

	
		public void  OnTriggerEnter (Collider other  ) {
		if (other.gameObject.name=="Player" && !JoyMove.fireproof){
			JoyMove.alive =false;
			other.gameObject.animation.Play("dying");
			
		}
		if (other.gameObject.tag=="bricks")
		{		other.gameObject.renderer.material.color=Color.red;
			Destroy(other.gameObject,2.3f);
				}
		// Plain enemies die at once; Enemy6 splits, Enemy7 takes damage and Enemy8 stays, so they
		// are excluded here.
		if (other.gameObject.tag=="enemy"&& other.gameObject.name!="Enemy6(Clone)" && other.gameObject.name!="Enemy7(Clone)" && other.gameObject.name!="Enemy8(Clone)")
		{
			// The effect spawns at height 4.5 above the enemy; Destroy takes effect at the end of
			// the frame, so the tag change and reads after it still work.
			Vector3 objectPos = new Vector3(other.gameObject.transform.position.x, 4.5f,other.gameObject.transform.position.z);
			Instantiate(effect, objectPos, Quaternion.identity);
			Destroy(other.gameObject);
			// Untagging keeps a second trigger contact in the same frame from counting this enemy
			// twice.
			other.gameObject.tag="Untagged";
			LevelControl.TotalEnemies--;
			notify.notifyins.allenemiesdead(LevelControl.TotalEnemies);
			
		}
		
		if (other.gameObject.name=="Enemy6(Clone)" && other.gameObject.tag=="enemy")
		{	Vector3 objectPos = new Vector3(other.gameObject.transform.position.x, 4.5f,other.gameObject.transform.position.z);
			Instantiate(effect, objectPos, Quaternion.identity);
			Destroy(other.gameObject);
			other.gameObject.tag="Untagged";
			
			Vector3 objectPos1=other.gameObject.transform.position; 
			int temp=Random.Range(0,5);
			// One destroyed and two spawned gives a net +1, e.g. a count of 4 becomes 5.
			LevelControl.TotalEnemies++;
			
			switch (temp){
			case 0:Instantiate (enemy1,objectPos1,Quaternion.identity);Instantiate (enemy2,objectPos1,Quaternion.identity);
				break;
			case 1:Instantiate (enemy2,objectPos1,Quaternion.identity);Instantiate (enemy3,objectPos1,Quaternion.identity);
				break;
			case 2:Instantiate (enemy4,objectPos1,Quaternion.identity);Instantiate (enemy5,objectPos1,Quaternion.identity);
				break;
			case 3:Instantiate (enemy1,objectPos1,Quaternion.identity);Instantiate (enemy3,objectPos1,Quaternion.identity);
				break;
			case 4:Instantiate (enemy2,objectPos1,Quaternion.identity);Instantiate (enemy4,objectPos1,Quaternion.identity);
				break;
			default:Instantiate (enemy2,objectPos1,Quaternion.identity);Instantiate (enemy4,objectPos1,Quaternion.identity);
				break;}
			
			
		}		
		
		if (other.gameObject.name=="Enemy7(Clone)")
		{enemy7 script=(enemy7)other.gameObject.GetComponent("enemy7");
			script.health=script.health-1;
			Renderer someObjectsRenderer = (Renderer)other.gameObject.GetComponentInChildren(typeof(Renderer));
			someObjectsRenderer.material.mainTexture = trackerTexture;
			if(script.health==0)
			{	Vector3 objectPos = new Vector3(other.gameObject.transform.position.x, 4.5f,other.gameObject.transform.position.z);
				Instantiate(effect, objectPos, Quaternion.identity);
				Destroy(other.gameObject);
				LevelControl.TotalEnemies--;
				notify.notifyins.allenemiesdead(LevelControl.TotalEnemies);	
			}
				}
		

		
		if (other.gameObject.name=="Enemy8(Clone)")
		{	 
			Vector3 objectPos1=other.gameObject.transform.position;
			int temp=Random.Range(0,5);
			// Nothing is removed, so the count rises by 2 for the new pair.
			LevelControl.TotalEnemies++;	
			LevelControl.TotalEnemies++;
			switch (temp){
			case 0:Instantiate (enemy1,objectPos1,Quaternion.identity);Instantiate (enemy2,objectPos1,Quaternion.identity);
				break;
			case 1:Instantiate (enemy2,objectPos1,Quaternion.identity);Instantiate (enemy3,objectPos1,Quaternion.identity);
				break;
			case 2:Instantiate (enemy4,objectPos1,Quaternion.identity);Instantiate (enemy5,objectPos1,Quaternion.identity);
				break;
			case 3:Instantiate (enemy1,objectPos1,Quaternion.identity);Instantiate (enemy3,objectPos1,Quaternion.identity);
				break;
			case 4:Instantiate (enemy2,objectPos1,Quaternion.identity);Instantiate (enemy4,objectPos1,Quaternion.identity);
				break;
			default:Instantiate (enemy2,objectPos1,Quaternion.identity);Instantiate (enemy4,objectPos1,Quaternion.identity);
				break;}
		}		
		
		
	// Runs after every trigger contact, whatever entered, passing the current count.
	notify.notifyins.allenemiesdead(LevelControl.TotalEnemies);
	}
}
