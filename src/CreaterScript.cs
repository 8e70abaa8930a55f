/*
 * Spawns coins and enemies when this object's trigger meets a spawn marker, choosing the prefab by
 * a roll per marker tag. Each of the three tag checks rolls its own int from 1 to 4 and places the
 * result at the marker's x and y. What appears therefore depends on both the marker kind and
 * chance.
 */
using UnityEngine;

public class CreaterScript : MonoBehaviour {
	public GameObject coins;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	public GameObject Enemy5;
	public GameObject Enemy1;
	public GameObject Enemy1_1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
		if (other.tag == "GreenCreate") {
			// The int overload of Random.Range excludes its upper bound, so roll is 1 to 4: coins
			// on 1, Enemy1 on 2, and Enemy5 on both 3 and 4, which gives Enemy5 half of the green
			// spawns.
			int roll =Random.Range (1, 5);
			if(roll==1){
				// Range(-10, 11) gives an integer z from -10 to 10, scattering coins along z.
				Instantiate (coins, new Vector3 (other.transform.position.x, other.transform.position.y, Random.Range (-10, 11)), Quaternion.identity);
			}
			
			if(roll==2){
				Instantiate (Enemy1, new Vector3 (other.transform.position.x, other.transform.position.y-1, Random.Range (-10, 11)), Quaternion.identity);
			}
			if(roll>2){
                Instantiate (Enemy5, new Vector3 (other.transform.position.x, other.transform.position.y , 0), Quaternion.identity);
			}
		}

		if (other.tag == "SkyCreate") {
			int roll =Random.Range (1, 5);
			if(roll==1){
				Instantiate (coins, new Vector3 (other.transform.position.x, other.transform.position.y, Random.Range (-10, 11)), Quaternion.identity);
			}
			
			if(roll==2){
				// Sky enemies all go one unit ahead in x, 0.3 below the marker and at z 0; rolls
				// 2, 3 and 4 pick Enemy2, Enemy3 and Enemy4.
				Instantiate (Enemy2, new Vector3 (other.transform.position.x+1, other.transform.position.y-0.3f, 0), Quaternion.identity);
			}
			if(roll==3){
				Instantiate (Enemy3, new Vector3 (other.transform.position.x+1, other.transform.position.y-0.3f, 0), Quaternion.identity);
			}
			if(roll>3){
				Instantiate (Enemy4, new Vector3 (other.transform.position.x+1, other.transform.position.y-0.3f, 0), Quaternion.identity);
			}
		}
		if (other.tag == "YellowCreate") {
			int roll =Random.Range (1, 5);
			if(roll==1){
				Instantiate (coins, new Vector3 (other.transform.position.x, other.transform.position.y, Random.Range (-10, 11)), Quaternion.identity);
			}
			
			if(roll==2){
				Instantiate (Enemy1, new Vector3 (other.transform.position.x, other.transform.position.y-1, Random.Range (-10, 11)), Quaternion.identity);
			}
			if(roll==3){
				Instantiate (Enemy1_1, new Vector3 (other.transform.position.x, other.transform.position.y-1, Random.Range (-10, 11)), Quaternion.identity);
			}
			if(roll>3){
				Instantiate (Enemy5, new Vector3 (other.transform.position.x, other.transform.position.y , 0), Quaternion.identity);
			}
		}
	}
}
