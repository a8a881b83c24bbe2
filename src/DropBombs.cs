/*
 * Spawns bombs at the player's x and z, at height 2.5, when the drop button is clicked while
 * JoyMove.alive is true, with JoyMove.BNum setting how many bombs a burst allows. In normal mode
 * prefab is dropped, and after BNum drops a cooldown of nextBomb seconds starts. In remote mode
 * prefab2 is stored in bombs for the detonate button, and the static totalbombs caps how many are
 * placed. Start sets the static instance and finds Player, so it must run before any click.
 */
using UnityEngine;

[System.Serializable]
public class DropBombs : MonoBehaviour {
	
	public GameObject prefab;
	public GameObject prefab2;
	/// <summary>
	/// Game time in whole seconds before which no new burst may start; the int cast truncates, so
	/// with Time.time 7.8 and nextBomb 4 it is 11, a wait of 3.2 seconds.
	/// </summary>
	private int blast;
	public int nextBomb;
	public GameObject player;
	
	private int countBombs;
	/// <summary>
	/// Remote bombs, written at index i, which wraps from 3 back to 0, so the array needs at least
	/// four slots; DetonateButton clears the same slots in the same order.
	/// </summary>
	public GameObject[] bombs;
	/// <summary>
	/// Static, so remote mode lasts across the level's scenes; a death, the end of the tutorial
	/// and a new game turn it off.
	/// </summary>
	static public bool remote;
	static public int totalbombs;
	static public DropBombs instancedropbomb;
	
	private int i;
	
	
	public DropBombs()
	{
		nextBomb = 4;
	}
	
	
	public virtual void Start () {
		
		instancedropbomb = this;
		
		player = GameObject.Find("Player");
       
	}

	public virtual void OnClick () {
		if(JoyMove.alive == true)
		{
			
			if(JoyMove.BNum == 1){						
				if(remote == false){
					if(blast < Time.time)
					{			
						
						
						Instantiate(prefab, new Vector3(player.transform.position.x,2.5f,player.transform.position.z), Quaternion.identity);	
						audio.Play();
						
						blast = (int)(Time.time + nextBomb);				
					}
				}
				else if(totalbombs == 0)
				{
					audio.Play();
						
					bombs[i] = (GameObject)Instantiate(prefab2, new Vector3(player.transform.position.x,2.5f,player.transform.position.z), Quaternion.identity);	
						
					i ++;
					if(i == 4)
						i = 0;
					
					totalbombs ++;
				}
			}
			else if(JoyMove.BNum == 2){
				if(remote == false){
				if(blast < Time.time)
				{					
					// Counts drops in the current burst; on reaching BNum the cooldown starts and
					// the count resets, so BNum 2 allows two quick drops and then nextBomb seconds
					// of waiting.
					countBombs++;
					
						
					Instantiate(prefab, new Vector3(player.transform.position.x,2.5f,player.transform.position.z), Quaternion.identity);	
					audio.Play();
					if(countBombs == 2)
					{
						blast = (int)(Time.time + nextBomb);	
						countBombs = 0;
					}
					
					
				}}
				else if(totalbombs < 2)
				{
					audio.Play();
						
					bombs[i] = (GameObject)Instantiate(prefab2, new Vector3(player.transform.position.x,2.5f,player.transform.position.z), Quaternion.identity);	
						
					i ++;
					if(i == 4)
						i = 0;
					
					totalbombs ++;
				}
			}
			else if(JoyMove.BNum == 3){
				if(remote == false){
					if(blast < Time.time)
					{
					countBombs ++;
					audio.Play();
						
					Instantiate(prefab, new Vector3(player.transform.position.x,2.5f,player.transform.position.z), Quaternion.identity);	
						
						
						if(countBombs == 3)
					{
						blast = (int)(Time.time + nextBomb);	
						countBombs = 0;
					}
					}
				}
				else if(totalbombs < 3)
				{
					audio.Play();
						
					bombs[i] = (GameObject)Instantiate(prefab2, new Vector3(player.transform.position.x,2.5f,player.transform.position.z), Quaternion.identity);	
						
					i ++;
					if(i == 4)
						i = 0;
					
					totalbombs ++;
				}
			}
			else if(JoyMove.BNum == 4){
				if(remote == false){
					if(blast < Time.time)
					{
					audio.Play();
					countBombs ++;
						
					Instantiate(prefab, new Vector3(player.transform.position.x,2.5f,player.transform.position.z), Quaternion.identity);	
						
						if(countBombs == 4)
						{
							blast = (int)(Time.time + nextBomb);	
							countBombs = 0;
						}
					}
				}
				else if(totalbombs < 4)
				{
					audio.Play();
						
					bombs[i] = (GameObject)Instantiate(prefab2, new Vector3(player.transform.position.x,2.5f,player.transform.position.z), Quaternion.identity);	
						
					i ++;
					if(i == 4)
						i = 0;
					
					totalbombs ++;
				}
			}
			else{
					// Any BNum other than 1 to 4 behaves like 4.
					if(remote == false){
					if(blast < Time.time)
					{
					audio.Play();
					countBombs ++;
						
					Instantiate(prefab, new Vector3(player.transform.position.x,2.5f,player.transform.position.z), Quaternion.identity);	
						
						if(countBombs == 4)
						{
							blast = (int)(Time.time + nextBomb);	
							countBombs = 0;
						}
					}
				}
				else if(totalbombs < 4)
				{
					audio.Play();
						
					bombs[i] = (GameObject)Instantiate(prefab2, new Vector3(player.transform.position.x,2.5f,player.transform.position.z), Quaternion.identity);	
						
					i ++;
					if(i == 4)
						i = 0;
					
					totalbombs ++;
				}
			}
			
			
		}
	}
}
