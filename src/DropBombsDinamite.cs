/*
 * Drops prefab at the player's x and z, at height 2.5, on click while JoyMove.alive is true, in
 * bursts of JoyMove.BNum drops, with any value outside 1 to 4 treated as 4. After the last drop of
 * a burst, blast is set to the current time plus nextBomb, cut to whole seconds, and clicks are
 * ignored until Time.time passes it. Start must find the object named Player before the first
 * click.
 */
using UnityEngine;

[System.Serializable]
public class DropBombsDinamite : MonoBehaviour {
	
	public GameObject prefab;
	private int blast;
	public int nextBomb;
	public GameObject player;
	private int countBombs;
	
	int i;
	
	public DropBombsDinamite()
	{
		nextBomb = 4;
	}
	
	
	public virtual void Start () {
		
		
		
		player = GameObject.Find("Player");
       
	}

	public virtual void OnClick () {
		if(JoyMove.alive == true)
		{
			if(JoyMove.BNum == 1){						
				if(blast < Time.time)
				{			
					
					
					
					Instantiate(prefab, new Vector3(player.transform.position.x,2.5f,player.transform.position.z), Quaternion.identity);				
					blast = (int)(Time.time + nextBomb);				
				}
			}
			else if(JoyMove.BNum == 2){
				
				if(blast < Time.time)
				{					
					countBombs ++;					
					
					
						
					Instantiate(prefab, new Vector3(player.transform.position.x,2.5f,player.transform.position.z), Quaternion.identity);	
					// With BNum 2, the first click drops and leaves countBombs at 1 with no wait;
					// the second drops, starts the cooldown and resets the count.
					if(countBombs == 2)
					{
						blast = (int)(Time.time + nextBomb);	
						countBombs = 0;
					}
					
					
				}
				
			}
			else if(JoyMove.BNum == 3){
				
				if(blast < Time.time)
				{
					countBombs ++;
					
						
					Instantiate(prefab, new Vector3(player.transform.position.x,2.5f,player.transform.position.z), Quaternion.identity);	
						
						
						if(countBombs == 3)
					{
						blast = (int)(Time.time + nextBomb);	
						countBombs = 0;
					}
					
				}
				
			}
			else if(JoyMove.BNum == 4){
					
				if(blast < Time.time)
				{
					
					countBombs ++;
						
					Instantiate(prefab, new Vector3(player.transform.position.x,2.5f,player.transform.position.z), Quaternion.identity);	
						
						if(countBombs == 4)
						{
							blast = (int)(Time.time + nextBomb);	
							countBombs = 0;
						}
					
				}
				
			}
			else{
					
				if(blast < Time.time)
				{
					countBombs ++;
						
					Instantiate(prefab, new Vector3(player.transform.position.x,2.5f,player.transform.position.z), Quaternion.identity);	
						
						if(countBombs == 4)
						{
							blast = (int)(Time.time + nextBomb);	
							countBombs = 0;
						}
					}
					
				
			}
			
			
		}
	}
}
