using UnityEngine;
[System.Serializable]
public class destroybricks : MonoBehaviour {

private bool call = true;



void Start () {

}

void Update () {
// A brick moving faster than 10 is set to be destroyed 3 seconds later.
if(rigidbody.velocity.magnitude > 10 && call == true)										//if brick has high velocity it will dissapear after 3 seconds
vanish();
}

public void vanish(){

Destroy(gameObject , 3);
}

}
