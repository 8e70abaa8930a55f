using UnityEngine;

public class LevelGeneration : MonoBehaviour {
	public GameObject Ladder;
	public GameObject Ladder1;
	public GameObject Ladder2;
	public cubamove cubaM;
	int firstRand;
	int secondRand;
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
			firstRand=Random.Range (1,4);
			
			if(firstRand==1){
				secondRand=Random.Range (1,5);
          
				for(int i=0;i<secondRand;i++){
					intPos= new Vector3 (distPlayer, heightPlayer,0);
					distPlayer++;
					heightPlayer++;
					GameObject ladderClone;
					ladderClone= Instantiate(Ladder)as GameObject;
					ladderClone.transform.position=intPos;
				}
			}
			
			if(firstRand==2){
				secondRand=Random.Range (1,5);
         
				for(int i=0;i<secondRand;i++){
					intPos= new Vector3 (distPlayer, heightPlayer,0);
					distPlayer++;
					heightPlayer++;
					GameObject ladderClone;
					ladderClone= Instantiate(Ladder1)as GameObject;
					ladderClone.transform.position=intPos;
				}
			}
			
			if(firstRand==3){
				secondRand=Random.Range (1,5);
        
				for(int i=0;i<secondRand;i++){
					intPos= new Vector3 (distPlayer, heightPlayer,0);
					distPlayer++;
					heightPlayer++;
					GameObject ladderClone;
					ladderClone= Instantiate(Ladder2)as GameObject;
					ladderClone.transform.position=intPos;
				}
			}
		}
	}
}
