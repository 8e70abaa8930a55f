/*
 * Extends the ladder path whenever the player's tap or up flag is set. It clears both flags and
 * picks one of three ladder prefabs. It then places one to four copies, each one step further
 * along x and y than the last.
 */
using UnityEngine;

public class LevelGeneration : MonoBehaviour {
	public GameObject Ladder;
	public GameObject Ladder1;
	public GameObject Ladder2;
	public cubamove cubaM;
	int ladderKind;
	int ladderCount;
	/// <summary>
	/// Both counters start at 13 and always advance together, so every piece lies on the line where
	/// x equals y.
	/// </summary>
	int distPlayer=13;
	int heightPlayer=13;
	Vector3 intPos=new Vector3(0,0,0);
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (cubaM.tap==true || cubaM.up == true) {
			cubaM.tap=false;
			cubaM.up=false;
			ladderKind=Random.Range (1,4);
			
			if(ladderKind==1){
				ladderCount=Random.Range (1,5);
          
				// For example, a first tap that rolls 3 places pieces at (13,13), (14,14) and
				// (15,15) and leaves the next start at 16.
				for(int i=0;i<ladderCount;i++){
					intPos= new Vector3 (distPlayer, heightPlayer,0);
					distPlayer++;
					heightPlayer++;
					GameObject ladderClone= Instantiate(Ladder)as GameObject;
					ladderClone.transform.position=intPos;
				}
			}
			
			if(ladderKind==2){
				ladderCount=Random.Range (1,5);
         
				for(int i=0;i<ladderCount;i++){
					intPos= new Vector3 (distPlayer, heightPlayer,0);
					distPlayer++;
					heightPlayer++;
					GameObject ladderClone= Instantiate(Ladder1)as GameObject;
					ladderClone.transform.position=intPos;
				}
			}
			
			if(ladderKind==3){
				ladderCount=Random.Range (1,5);
        
				for(int i=0;i<ladderCount;i++){
					intPos= new Vector3 (distPlayer, heightPlayer,0);
					distPlayer++;
					heightPlayer++;
					GameObject ladderClone= Instantiate(Ladder2)as GameObject;
					ladderClone.transform.position=intPos;
				}
			}
		}
	}
}
