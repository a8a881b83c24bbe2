/*
 * Does the same check as bomb1 but along +z: vertical becomes true unless a 4-unit ray that
 * ignores layer 12 hits an object named Blocks.
 */
using UnityEngine;
[System.Serializable]
public class bomb2 : MonoBehaviour {

private bool call = true;
private int layerMask = ~(1 << 12);
private RaycastHit hit;

void Start (){

Vector3 dirr = new Vector3(0, 0, 1);

if (Physics.Raycast(transform.position, dirr, out hit, 4, layerMask)){
if(hit.collider.gameObject.name != "Blocks"){
vertical = true;
}
}
else{
vertical = true;
}

}

public bool vertical;
}
