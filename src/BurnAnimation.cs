/*
 * Loops the object's material main texture through seven textures, 0.1 seconds each, for as long
 * as the component runs. Update starts burnnotice only while call is true, and the coroutine
 * clears call at once and sets it again after the last frame, so only one cycle runs at a time.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BurnAnimation : MonoBehaviour {
		
	public Texture normal;
	public Texture startburn1;
	public Texture startburn2;
	public Texture burn1;
	public Texture burn2;
	public Texture burnt1;
	public Texture burnt2;
	
	public bool call;
	
	public BurnAnimation()
	{
		call = true;
	}
	
	public virtual void Start () {
			
	
	}
	
	
	public virtual void Update (){
		
			
		if(call)
			StartCoroutine(burnnotice());
			
	}
	
	
	public virtual  IEnumerator burnnotice (){
		// Cleared before the first yield so that the next Update does not start a second,
		// overlapping cycle.
		call = false;
		gameObject.renderer.material.mainTexture = normal;
		yield return new WaitForSeconds(0.1f);
		
		gameObject.renderer.material.mainTexture = startburn1;
		yield return new WaitForSeconds(0.1f);
		
		
		gameObject.renderer.material.mainTexture = startburn2;
		yield return new WaitForSeconds(0.1f);
		
		
		
		gameObject.renderer.material.mainTexture = burn1;
		yield return new WaitForSeconds(0.1f);
		
		
		
		gameObject.renderer.material.mainTexture = burn2;
		yield return new WaitForSeconds(0.1f);
		
		
		gameObject.renderer.material.mainTexture = burnt1;
		yield return new WaitForSeconds(0.1f);
		
		
		gameObject.renderer.material.mainTexture = burnt2;
		yield return new WaitForSeconds(0.1f);
		
		call = true;
	
	}
}
