using UnityEngine;
[System.Serializable]
public class backTut : MonoBehaviour {


void Update () {

if(Input.GetKeyDown(KeyCode.Escape)){
// Tutorial progress is never saved; the tutorial's remote mode is turned off before the title.
DropBombs.remote = false;
Application.LoadLevel(0);}
}
}
