using UnityEngine;

[System.Serializable]
public class DetonateButton : MonoBehaviour {
	
	
	public GameObject dropBombButton;
	private DropBombs dropbombs;
	
	/// <summary>
	/// Walks the same four-slot ring that DropBombs fills, so the oldest remote bomb is detonated
	/// first.
	/// </summary>
	private int i;
	
	public virtual void OnClick (){
		
		// Looked up on every click, so swapping the drop button's component at runtime is picked
		// up.
		dropbombs = (DropBombs) dropBombButton.GetComponent(typeof(DropBombs)); 
		//detonate the first bomb dropped and not the one just dropped by the time bomb counter
		if(dropbombs.bombs[i] != null){
			Destroy(dropbombs.bombs[i]);
			dropbombs.bombs[i] = null;
			// Advances only when the slot held a bomb, so an empty slot leaves the index where it
			// is.
			i++;
			// Wraps at 4; DropBombs.bombs must therefore hold at least four slots.
			if(i == 4)
				i = 0;
		}			

		
	}	
}
