/*
 * Handles a short-lived blast trigger that removes itself after 1.8 seconds and applies no force.
 * Entrants are treated as in explosionforce: bricks fade and go after 2.3 seconds, plain enemies
 * die, Enemy6 is replaced by two random prefabs, Enemy7 loses health and Enemy8 spawns two more.
 * On the Tutorial Level a player who is not fireproof is moved to a fixed spot instead of dying,
 * and no count is sent to notify.
 */
using UnityEngine;

public class explosionforce1 : MonoBehaviour {
	
	public GameObject effect;
	public Texture trackerTexture;
	
	
	public GameObject  enemy1;
	public GameObject  enemy2;
	public GameObject  enemy3;
	public GameObject  enemy4;
	public GameObject  enemy5;
	
	
	// Use this for initialization
	public		void Start () {
		Destroy (gameObject,1.8f);
	}

	
		public void  OnTriggerEnter (Collider other  ) {
		if (other.gameObject.name=="Player" && !JoyMove.fireproof){
			if (Application.loadedLevelName=="Tutorial Level") other.gameObject.transform.position=new Vector3(-132.9983f,0,49.63815f);
			else {JoyMove.alive =false;
			other.gameObject.animation.Play("dying");}
			
		}
		if (other.gameObject.tag=="bricks")
		{		other.gameObject.renderer.material.color=Color.red;
			// The fade and the Destroy share 2.3 seconds, so the brick reaches full transparency
			// as it goes.
			iTween.FadeTo (other.gameObject, 0.0F, 2.3f);
			Destroy(other.gameObject,2.3f);
				}
		if (other.gameObject.tag=="enemy"&& other.gameObject.name!="Enemy6(Clone)" && other.gameObject.name!="Enemy7(Clone)" && other.gameObject.name!="Enemy8(Clone)")
		{
			Vector3 objectPos = new Vector3(other.gameObject.transform.position.x, 4.5f,other.gameObject.transform.position.z);
			Instantiate(effect, objectPos, Quaternion.identity);
			Destroy(other.gameObject);
			// Untagged so that the other arm of the blast does not count it again.
			other.gameObject.tag="Untagged";
			// Kills here send no notice of their own; the single call at the end reports the
			// total.
			LevelControl.TotalEnemies--;
			
		}
		
		if (other.gameObject.name=="Enemy6(Clone)" && other.gameObject.tag=="enemy")
		{	Vector3 objectPos = new Vector3(other.gameObject.transform.position.x, 4.5f,other.gameObject.transform.position.z);
			Instantiate(effect, objectPos, Quaternion.identity);
			Destroy(other.gameObject);
			other.gameObject.tag="Untagged";
			
			Vector3 objectPos1=other.gameObject.transform.position; 
			int temp=Random.Range(0,5);
			// Net +1: the Enemy6 goes and two prefabs arrive, e.g. a count of 3 becomes 4.
			LevelControl.TotalEnemies++;
			
			// Range(0,5) yields 0 to 4, and each of those five cases picks one prefab pair.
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
			// The kill happens only on the hit that brings health exactly to 0.
			if(script.health==0)
			{	Vector3 objectPos = new Vector3(other.gameObject.transform.position.x, 4.5f,other.gameObject.transform.position.z);
				Instantiate(effect, objectPos, Quaternion.identity);
				Destroy(other.gameObject);
				LevelControl.TotalEnemies--;
			}
				}
		
		
		
		if (other.gameObject.name=="Enemy8(Clone)")
		{	 
			Vector3 objectPos1=other.gameObject.transform.position;
			int temp=Random.Range(0,5);
			// The Enemy8 itself stays, so both spawns add to the count: +2.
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
		
		
	// Skipped on the Tutorial Level; elsewhere it runs after every contact with the current count.
	if (Application.loadedLevelName!="Tutorial Level")notify.notifyins.allenemiesdead(LevelControl.TotalEnemies);

}	}
