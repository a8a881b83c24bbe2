/*
 * Short-lived blast that removes itself after 1.8 seconds; bricks it touches turn red, fade over 3
 * seconds and go at 2.9, and the player dies with no fireproof test.
 */
using UnityEngine;

public class explosioneffectEnemy : MonoBehaviour {
	
	// Use this for initialization
	public void Start () {
		Destroy(gameObject,1.8f);
	}
	
	
	
		public void  OnTriggerEnter (Collider other  ) {
		if (other.gameObject.tag=="bricks")
		{		other.gameObject.renderer.material.color=Color.red;
			iTween.FadeTo (other.gameObject, 0.0F, 3);
			Destroy(other.gameObject,2.9f);
				}
		
		if (other.gameObject.name=="Player"){
			JoyMove.alive =false;
			other.gameObject.animation.Play("dying");}
	}}
