/*
 * Destroys any object tagged enemy, enemy1, enemy2, enemy5, ladder or coins that enters this
 * trigger; objects with any other tag pass through untouched.
 */
using UnityEngine;

public class DestroyerLadderScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
		if (other.tag == "enemy") {
			Destroy (other.gameObject);
		}
		if (other.tag == "ladder") {
			Destroy (other.gameObject);
		}
		if (other.tag == "enemy2") {
			Destroy (other.gameObject);
		}
		if (other.tag == "enemy1") {
			Destroy (other.gameObject);
		}
		if (other.tag == "enemy5") {
			Destroy (other.gameObject);
		}

		if (other.tag == "coins") {
			Destroy (other.gameObject);
		}
	}
}
