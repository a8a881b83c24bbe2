using UnityEngine;
[System.Serializable]
public class backTut : MonoBehaviour {


void Update () {

if(Input.GetKeyDown(KeyCode.Escape)){
// Tutorial progress is never saved, so leaving the tutorial just returns to the title screen.
Application.LoadLevel(0);}
}
}
