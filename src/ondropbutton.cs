/*
 * On click, hides the tutorial's pointer2 object.
 */
using UnityEngine;

[System.Serializable]
public class ondropbutton : MonoBehaviour {
	
	
	
	public virtual void OnClick (){
		tutorialManager.instancetut.pointer2.SetActive(false);
	}
	
}
