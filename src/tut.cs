/*
 * Click handler that loads the scene named Tutorial Level.
 */
using UnityEngine;

[System.Serializable]
public class tut : MonoBehaviour {
	public virtual void OnClick (){
		Application.LoadLevel ("Tutorial Level");
	}
}
