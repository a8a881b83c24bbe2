/*
 * Sets horizon when a 4-unit raycast along +x, which ignores layer 12, either hits nothing or hits
 * an object not named Blocks.
 */
using UnityEngine;
[System.Serializable]
public class bomb1 : MonoBehaviour {

private bool call = true;
private int layerMask = ~(1 << 12);								//Layermask improves raycast performance
private RaycastHit hit;

void Start (){
Vector3 dirr = new Vector3(1, 0, 0);

if (Physics.Raycast(transform.position, dirr, out hit, 4, layerMask)){
if(hit.collider.gameObject.name != "Blocks"){
horizon = true;
}
}
else{
horizon = true;
}

}

public bool horizon;
}
