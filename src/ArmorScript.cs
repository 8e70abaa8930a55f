/*
 * Keeps a protective object pinned to the object tagged cuba each frame, destroys any enemy that
 * touches it with a sound and blast effect, and removes itself after a lifetime in seconds read
 * from preferences.
 */
using UnityEngine;

public class ArmorScript : MonoBehaviour {

	[HideInInspector]
	public GameObject cuba;
	public AudioSource camAudio;
	public AudioClip bombClip;

	// Use this for initialization
	void Start () {
		cuba = GameObject.FindGameObjectWithTag("cuba");
		timer = 0;
		camAudio = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
	}
	float timer;
	public GameObject blast1;
	// Update is called once per frame
	void Update () {

		transform.position = cuba.gameObject.transform.position;
		timer+= 1*Time.deltaTime;
		
		// The cast truncates, so with powerdef2 at 3 this fires once timer passes 3.0, and with 0
		// it fires on the first frame.
		if((int)timer==PlayerPrefs.GetInt("powerdef2")){
			
			timer = 0;
			Destroy(this.gameObject);
		}
	}

	void OnTriggerEnter(Collider other) 
	{
		if(other.tag=="enemy1" || other.tag=="enemy"){
			camAudio.PlayOneShot(bombClip);
			Destroy(other.gameObject);
			Instantiate(blast1,other.transform.position,Quaternion.identity);
		}
	}
}
