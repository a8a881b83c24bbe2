/*
 * When this object is disabled, it spawns explosion and blast prefabs at its position. It picks
 * one of three prefab sets by JoyMove.NBRange, and one or both directions by flags on child bomb1
 * and bomb2 components. Start caches those components, so it must run before the object is
 * disabled.
 */
using UnityEngine;

[System.Serializable]
public class Blast1 : MonoBehaviour
{
	#region Declarations
	public Transform Hexplosion1;
	public Transform Hexplosion2;
	public Transform Hexplosion3;
	public Transform Vexplosion1;
	public Transform Vexplosion2;
	public Transform Vexplosion3;
	public Transform blastH1;
	public Transform blastH2;
	public Transform blastH3;
	public Transform blastV1;
	public Transform blastV2;
	public Transform blastV3;
	public bomb1 b1;
	public bomb2 b2;
	#endregion

	public virtual void Start ()
	{
		// GetComponentInChildren also checks this object itself.
		b1 = (bomb1) GetComponentInChildren (typeof(bomb1));
		b2 = (bomb2) GetComponentInChildren (typeof(bomb2));
	}

	public virtual void OnDisable ()
	{
		// Only the blastV prefabs get this 90-degree turn about Y, while Vexplosion prefabs spawn
		// unrotated.
		Quaternion vertical = Quaternion.Euler (0, 90, 0);
		// This decrement runs on every disable, even when no prefab is spawned.
		DropBombs.totalbombs--;

		// A range other than 1, 2 or 3 spawns nothing.
		int bombradius = JoyMove.NBRange;

		if (bombradius == 1) {
			if (b1.horizon) {
				Instantiate (Hexplosion1, transform.position, Quaternion.identity);
				Instantiate (blastH1, transform.position, Quaternion.identity);
			}
			if (b2.vertical) {
				Instantiate (blastV1, transform.position, vertical);
				Instantiate (Vexplosion1, transform.position, Quaternion.identity);
			}
		} else if (bombradius == 2) {
			if (b1.horizon) {
				Instantiate (Hexplosion2, transform.position, Quaternion.identity);
				Instantiate (blastH2, transform.position, Quaternion.identity);
			}
			if (b2.vertical) {
				Instantiate (blastV2, transform.position, vertical);
				Instantiate (Vexplosion2, transform.position, Quaternion.identity);
			}
		} else if (bombradius == 3) {
			if (b1.horizon) {
				Instantiate (Hexplosion3, transform.position, Quaternion.identity);
				Instantiate (blastH3, transform.position, Quaternion.identity);
			}
			if (b2.vertical) {
				Instantiate (blastV3, transform.position, vertical);
				Instantiate (Vexplosion3, transform.position, Quaternion.identity);
			}
		}
	}
	
	public virtual void Main ()
	{
	}
}
