/*
 * Builds a level when its scene starts. Start shuffles the Bricks and randomly activates some of
 * them. Activated bricks become PowerSpawns and the rest become enemySpawns. Mother then spawns
 * eight enemies at enemySpawns, choosing the enemy types and an optional tip from the static
 * level. PowerPlacements puts the door at the first power spawn and chains up to three random
 * power-ups onto the next ones. Because level and TotalEnemies are static and shared with other
 * scripts, setting level before the scene loads decides which layout is built.
 */
using UnityEngine;
	
[System.Serializable]	
public class LevelControl : MonoBehaviour {
	public GameObject[] Bricks;	
	public int enemyNumber=15;
	public Transform[] enemySpawns;
	/// <summary>
	/// Static, so it keeps its value across scene loads. Mother branches on values 1 to 20 and
	/// spawns no enemies for any other value.
	/// </summary>
	static public int level = 1;
	/// <summary>
	/// Reset to 8 in Start and lowered to 7 on levels 16 and 20, where one enemy8 is spawned at the
	/// last spawn point.
	/// </summary>
	static public int TotalEnemies;
	/// <summary>
	/// Number of enemySpawns slots filled so far in Start. It stops at 8 because Mother reads slots
	/// 0 to 7.
	/// </summary>
	private int num=0;
		
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;
	public GameObject enemy5;
	public GameObject enemy6;
	public GameObject enemy7;
	public GameObject enemy8;
	public GameObject enemy11;
	public GameObject dinamite;
	
	/// <summary>
	/// randy holds a draw from 1 to 110 that picks a power-up; randy2 holds a draw from 0 to 4 that
	/// chains the next placement when it equals 1.
	/// </summary>
	int randy;
	int randy2;
	/// <summary>
	/// Loop counters reused by the branches of Mother.
	/// </summary>
	int a;
	int b;
	int c;
	/// <summary>
	/// Number of PowerSpawns slots filled in Start, capped at 4 to match slots 0 to 3 read by the
	/// placement methods.
	/// </summary>
	int n;
	/// <summary>
	/// The placement methods use indices 0 to 9, and index 9 only while dinamite is active.
	/// </summary>
	public GameObject[] PowerUps;
	
	[HideInInspector]
	public Transform[] PowerSpawns; //four
	
	public GameObject door;
	public TextMesh levelnum;
	public virtual void Start(){
		// Reset here because the static value survives scene loads and Mother may lower it.
		TotalEnemies=8;
		// Shuffling first means the bricks that become spawn points vary from run to run.
		shuffle(Bricks);
		for(int i=0; i<Bricks.Length; i++){
			// The integer Random.Range excludes its upper bound, so randef is 0, 1 or 2 and a
			// brick is activated with a one in three chance; the other two outcomes offer its
			// position to an enemy instead.
			int randef=Random.Range(0,3);
			if(randef==1){
				Bricks[i].SetActive(true);
				if(n<4){
					PowerSpawns[n]=Bricks[i].transform;
					n++;
				}
			}else{
				// Enemies only take positions from bricks that were not activated here, so enemies
				// and power-ups start at different bricks.
				if(num<8){
					enemySpawns[num]=Bricks[i].transform;
					num++;
				}
			}
		}
		// Both calls read the spawn arrays filled by the loop above, so they must run after it.
		Mother();
		PowerPlacements();
		// For level 3 this shows "Level:3".
		levelnum.text="Level:"+level;
	}
	public virtual void  shuffle( GameObject[] arr){
		// Walks from the last index down to 1, swapping each element with one drawn from 0 to i-1.
		// For three bricks, index 2 swaps with 0 or 1, then index 1 always swaps with 0. The array
		// is changed in place.
		for(int i=(arr.Length-1); i>0; i--){
			int rando=Random.Range(0,i);
			GameObject temp=arr[i];
			arr[i]=arr[rando];
			arr[rando]=temp;
		}
	}
	/// <summary>
	/// Every branch spawns exactly eight enemies at enemySpawns 0 to 7, split between two or three
	/// prefabs, and levels 1 to 8 also show a tip through notify. For example, level 2 puts enemy1
	/// at slots 0 to 4 and enemy11 at slots 5 to 7.
	/// </summary>
	public virtual void Mother(){
		if(level==1){
			notify.notifyins.displayMessage("There are total 8 enemies in every level");
			for(int i=0; i<8; i++) Instantiate(enemy1, enemySpawns[i].position, Quaternion.identity);
		}else if(level==2){
			notify.notifyins.displayMessage("One powerup is common every level. 2 rare. 3 even rarer");
			for(a=0; a<5; a++) Instantiate(enemy1, enemySpawns[a].position, Quaternion.identity);
			for(b=5; b<8; b++) Instantiate(enemy11, enemySpawns[b].position, Quaternion.identity);
		}else if(level==3){
			notify.notifyins.displayMessage("All powerups are lost after losing a health");
			for(a=0; a<5; a++) Instantiate(enemy11, enemySpawns[a].position, Quaternion.identity);
			for(b=5; b<8; b++) Instantiate(enemy1, enemySpawns[b].position, Quaternion.identity);
		}else if(level==4){
			notify.notifyins.displayMessage("Watch out for new enemy types in every level");
			for(a=0; a<5; a++) Instantiate(enemy1, enemySpawns[a].position, Quaternion.identity);
			for(b=5; b<8; b++) Instantiate(enemy2, enemySpawns[b].position, Quaternion.identity);
		}else if(level==5){
			notify.notifyins.displayMessage("You can exit the game any time. \n Your progress is always saved");
			for(a=0; a<5; a++) Instantiate(enemy11, enemySpawns[a].position, Quaternion.identity);
			for(b=5; b<8; b++) Instantiate(enemy2, enemySpawns[b].position, Quaternion.identity);
		}else if(level==6){
			notify.notifyins.displayMessage("Keep an eye on the time. Running out of time is an instant Game Over");
			for(a=0; a<5; a++) Instantiate(enemy2, enemySpawns[a].position, Quaternion.identity);
			for(b=5; b<8; b++) Instantiate(enemy11, enemySpawns[b].position, Quaternion.identity);
		}else if(level==7){
			notify.notifyins.displayMessage("There are totally 20 levels in this game");
			for(a=0; a<4; a++) Instantiate(enemy1, enemySpawns[a].position, Quaternion.identity);
			for(b=4; b<8; b++) Instantiate(enemy3, enemySpawns[b].position, Quaternion.identity);
		}else if(level==8){
			notify.notifyins.displayMessage("Pausing the game will pan the camera");
			for(a=0; a<4; a++) Instantiate(enemy11, enemySpawns[a].position, Quaternion.identity);
			for(b=4; b<8; b++) Instantiate(enemy3, enemySpawns[b].position, Quaternion.identity);	
		}else if(level==9){
			for(a=0; a<5; a++) Instantiate(enemy2, enemySpawns[a].position, Quaternion.identity);
			for(b=5; b<8; b++) Instantiate(enemy3, enemySpawns[b].position, Quaternion.identity);		
		}else if(level==10){
			for(a=0; a<5; a++) Instantiate(enemy3, enemySpawns[a].position, Quaternion.identity);
			for(b=5; b<8; b++) Instantiate(enemy11, enemySpawns[b].position, Quaternion.identity);	
		}else if(level==11){
			for(a=0; a<5; a++) Instantiate(enemy3, enemySpawns[a].position, Quaternion.identity);
			for(b=5; b<8; b++) Instantiate(enemy2, enemySpawns[b].position, Quaternion.identity);	
		}else if(level==12){
			for(a=0; a<4; a++) Instantiate(enemy3, enemySpawns[a].position, Quaternion.identity);
			for(b=4; b<8; b++) Instantiate(enemy2, enemySpawns[b].position, Quaternion.identity);	
		}else if(level==13){
			for(a=0; a<5; a++) Instantiate(enemy11, enemySpawns[a].position, Quaternion.identity);
			for(b=5; b<8; b++) Instantiate(enemy4, enemySpawns[b].position, Quaternion.identity);
		}else if(level==14){
			for(a=0; a<4; a++) Instantiate(enemy11, enemySpawns[a].position, Quaternion.identity);
			for(b=4; b<8; b++) Instantiate(enemy4, enemySpawns[b].position, Quaternion.identity);
		}else if(level==15){
			for(a=0; a<5; a++) Instantiate(enemy2, enemySpawns[a].position, Quaternion.identity);
			for(b=5; b<8; b++) Instantiate(enemy4, enemySpawns[b].position, Quaternion.identity);
		}else if(level==16){
			for(a=0; a<4; a++) Instantiate(enemy11, enemySpawns[a].position, Quaternion.identity);
			for(b=4; b<7; b++) Instantiate(enemy3, enemySpawns[b].position, Quaternion.identity);
			// This enemy8 is taken off TotalEnemies, leaving 7 for the level.
			for(c=7; c<8; c++) {Instantiate(enemy8, enemySpawns[c].position, Quaternion.identity);TotalEnemies--;}
		}else if(level==17){
			for(a=0; a<4; a++) Instantiate(enemy7, enemySpawns[a].position, Quaternion.identity);
			for(b=4; b<7; b++) Instantiate(enemy2, enemySpawns[b].position, Quaternion.identity);
			for(c=7; c<8; c++) Instantiate(enemy3, enemySpawns[c].position, Quaternion.identity);
		}else if(level==18){
			for(a=0; a<4; a++) Instantiate(enemy7, enemySpawns[a].position, Quaternion.identity);
			for(b=4; b<7; b++) Instantiate(enemy3, enemySpawns[b].position, Quaternion.identity);
			for(c=7; c<8; c++) Instantiate(enemy6, enemySpawns[c].position, Quaternion.identity);
		}else if(level==19){
			for(a=0; a<4; a++) Instantiate(enemy4, enemySpawns[a].position, Quaternion.identity);
			for(b=4; b<7; b++) Instantiate(enemy6, enemySpawns[b].position, Quaternion.identity);
			for(c=7; c<8; c++) Instantiate(enemy5, enemySpawns[c].position, Quaternion.identity);
		}else if(level==20){
			for(a=0; a<4; a++) Instantiate(enemy7, enemySpawns[a].position, Quaternion.identity);
			for(b=4; b<7; b++) Instantiate(enemy6, enemySpawns[b].position, Quaternion.identity);
			// As on level 16, the enemy8 lowers TotalEnemies to 7.
			for(c=7; c<8; c++) {Instantiate(enemy8, enemySpawns[c].position, Quaternion.identity);TotalEnemies--;}
		}
	}
	/// <summary>
	/// Places the door at the first power spawn with its height forced to 0. It then draws randy
	/// from 1 to 110: values 1 to 20 give PowerUps[0] (20 in 110), and each later band of ten gives
	/// the next index. A one in five chance (randy2 equal to 1 out of 0 to 4) calls
	/// PowerPlacements2 for a second power-up.
	/// </summary>
	public virtual void PowerPlacements(){
		Instantiate(door, new Vector3(PowerSpawns[0].position.x,0,PowerSpawns[0].position.z), Quaternion.identity);
		randy=Random.Range(1,111);
		if(randy<21){
			Instantiate(PowerUps[0], PowerSpawns[1].position, Quaternion.identity);	
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements2();
		} else if(randy>20 && randy<31){
			Instantiate(PowerUps[1], PowerSpawns[1].position, Quaternion.identity);
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements2();
		} else if(randy>30 && randy<41){
			Instantiate(PowerUps[2], PowerSpawns[1].position, Quaternion.identity);
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements2();
		}else if(randy>40 && randy<51){
			Instantiate(PowerUps[3], PowerSpawns[1].position, Quaternion.identity);
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements2();
		} else if(randy>50 && randy<61){
			Instantiate(PowerUps[4], PowerSpawns[1].position, Quaternion.identity);
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements2();
		} else if(randy>60 && randy<71){
			Instantiate(PowerUps[5], PowerSpawns[1].position, Quaternion.identity);
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements2();
		} else if(randy>70 && randy<81){
			Instantiate(PowerUps[6], PowerSpawns[1].position, Quaternion.identity);	
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements2();
		} else if(randy>80 && randy<91){	
			Instantiate(PowerUps[7], PowerSpawns[1].position, Quaternion.identity);
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements2();
		} else if(randy>90 && randy<101){	
			Instantiate(PowerUps[8], PowerSpawns[1].position, Quaternion.identity);
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements2();
		} else if(randy>100 && randy<111){
			// The last band, 101 to 110, yields PowerUps[9] only while dinamite is active.
			// Otherwise it falls back to PowerUps[2], which raises that item's odds to 20 in 110.
			if(dinamite.active)
			Instantiate(PowerUps[9], PowerSpawns[1].position, Quaternion.identity);
			else
			Instantiate(PowerUps[2], PowerSpawns[1].position, Quaternion.identity);
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements2();
		}
	}
	/// <summary>
	/// Same bands as PowerPlacements but placed at PowerSpawns[2]. It is reached with a 1 in 5
	/// chance and chains to PowerPlacements3 with another 1 in 5, so a third power-up appears with
	/// a 1 in 25 chance overall.
	/// </summary>
	public virtual void PowerPlacements2(){
		randy=Random.Range(1,111);
		if(randy<21){
			Instantiate(PowerUps[0], PowerSpawns[2].position, Quaternion.identity);	
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements3();
		} else if(randy>20 && randy<31){
			Instantiate(PowerUps[1], PowerSpawns[2].position, Quaternion.identity);
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements3();
		} else if(randy>30 && randy<41){
			Instantiate(PowerUps[2], PowerSpawns[2].position, Quaternion.identity);
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements3();
		}else if(randy>40 && randy<51){
			Instantiate(PowerUps[3], PowerSpawns[2].position, Quaternion.identity);
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements3();
		} else if(randy>50 && randy<61){
			Instantiate(PowerUps[4], PowerSpawns[2].position, Quaternion.identity);
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements3();
		} else if(randy>60 && randy<71){
			Instantiate(PowerUps[5], PowerSpawns[2].position, Quaternion.identity);
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements3();
		} else if(randy>70 && randy<81){
			Instantiate(PowerUps[6], PowerSpawns[2].position, Quaternion.identity);	
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements3();
		} else if(randy>80 && randy<91){	
			Instantiate(PowerUps[7], PowerSpawns[2].position, Quaternion.identity);
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements3();
		} else if(randy>90 && randy<101){	
			Instantiate(PowerUps[8], PowerSpawns[2].position, Quaternion.identity);
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements3();
		} else if(randy>100 && randy<111){
			if(dinamite.active)
			Instantiate(PowerUps[9], PowerSpawns[2].position, Quaternion.identity);
			else
			Instantiate(PowerUps[2], PowerSpawns[2].position, Quaternion.identity);
			randy2=Random.Range(0,5);
			if(randy2==1) PowerPlacements3();
		}
	}
	/// <summary>
	/// End of the chain: places one power-up at PowerSpawns[3] with the same bands and makes no
	/// further call.
	/// </summary>
	public virtual void PowerPlacements3(){
		randy=Random.Range(1,111);
		if(randy<21){
			Instantiate(PowerUps[0], PowerSpawns[3].position, Quaternion.identity);	
		} else if(randy>20 && randy<31){
			Instantiate(PowerUps[1], PowerSpawns[3].position, Quaternion.identity);
		} else if(randy>30 && randy<41){
			Instantiate(PowerUps[2], PowerSpawns[3].position, Quaternion.identity);
		} else if(randy>40 && randy<51){
			Instantiate(PowerUps[3], PowerSpawns[3].position, Quaternion.identity);
		} else if(randy>50 && randy<61){
			Instantiate(PowerUps[4], PowerSpawns[3].position, Quaternion.identity);
		} else if(randy>60 && randy<71){
			Instantiate(PowerUps[5], PowerSpawns[3].position, Quaternion.identity);	
		} else if(randy>70 && randy<81){
			Instantiate(PowerUps[6], PowerSpawns[3].position, Quaternion.identity);	
		} else if(randy>80 && randy<91){	
			Instantiate(PowerUps[7], PowerSpawns[3].position, Quaternion.identity);
		} else if(randy>90 && randy<101){	
			Instantiate(PowerUps[8], PowerSpawns[3].position, Quaternion.identity);
		} else if(randy>100 && randy<111){
			if(dinamite.active)
			Instantiate(PowerUps[9], PowerSpawns[3].position, Quaternion.identity);
			else
			Instantiate(PowerUps[2], PowerSpawns[3].position, Quaternion.identity);
		}
	}
	public virtual void Main(){
	}
}
