/*
 * Acts as a bomb on touching a player tagged cuba. It plays bombClip with a camera shake, stops
 * the player and removes itself. It then spawns the blast prefab at the player and shrinks and
 * blackens the player before flagging gameMAn.cubadie.
 */
using UnityEngine;

public class Enemy5Die : MonoBehaviour {
	public GameObject blast;
	public cubamove cubaM;
	public CameraFollow cam;
	public Animation camAnim;
	public GameManager gameMAn;
    public AudioSource camAudio;
    public AudioClip bombClip;
	// Use this for initialization
	void Start () {
		cam=GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CameraFollow> ();
		camAnim = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Animation> ();
		gameMAn = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager> ();
        camAudio = cam.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		if (other.tag == "cuba") {
            camAudio.PlayOneShot(bombClip);
			camAnim.Play("camerashake");
			cubaM=other.gameObject.GetComponent<cubamove>();
            cubaM.donotmove = true;
			// Destroy is deferred to the end of the frame, so the remaining lines of this method
			// still run.
			Destroy(gameObject);
			cam.dir=0f;
			Instantiate(blast,other.transform.position,Quaternion.identity);
			other.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
            other.transform.gameObject.GetComponentInChildren<Renderer>().material.color = Color.black;
			gameMAn.cubadie=true;
			
		}
	}
}
