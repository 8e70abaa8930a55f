/*
 * Destroys an enemy that touches the bomb, plays the bomb clip on the main camera's audio source,
 * and spawns a flash and a blast; Update destroys the bomb 10 seconds after counting is set.
 */
using UnityEngine;

public class bomb : MonoBehaviour {
	public GameObject blast1;
	bool counting;
	float timer;
	public AudioSource camAudio;
	public AudioClip bombClip;
	public GameObject flash;
	// Use this for initialization
	void Start () {
		timer = 0;
		camAudio=GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		if (counting) {
			timer += 1 * Time.deltaTime;
			if (timer > 10) {
				timer = 0;
				counting=false;
				Destroy(this.gameObject);
			}
		}
	}
	void OnTriggerEnter(Collider other){
		if (other.tag == "enemy1" || other.tag == "enemy") {
			camAudio.PlayOneShot(bombClip);
			Destroy (other.gameObject);
			Destroy (this.gameObject);
			counting = true;
			Instantiate (flash, this.transform.position, Quaternion.identity);
			// The blast appears where the enemy was, while the flash appears at the bomb.
			Instantiate (blast1, other.transform.position, Quaternion.identity);
		}

	}
}
