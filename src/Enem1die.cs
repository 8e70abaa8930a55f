/*
 * Kills the player on contact. When a collider tagged cuba enters the trigger, it plays a sound
 * and a camera shake and stops the player's movement and the camera drift. It then squashes the
 * player flat and raises gameMAn.cubadie, which GameManager's Update turns into the death screen.
 */
using UnityEngine;

public class Enem1die : MonoBehaviour {
	public cubamove cubaM;
	public CameraFollow cam;
	public Animation camAnim;
	public GameManager gameMAn;
    public AudioSource camAudio;
    public AudioClip die2;
     
	// Use this for initialization
	void Start () {
		// Start needs objects tagged MainCamera and GameManager in the scene.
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
            camAudio.PlayOneShot(die2);
			camAnim.Play("camerashake");
			cubaM=other.gameObject.GetComponent<cubamove>();
			cubaM.donotmove=true;
			cam.dir=0f;
            other.transform.localScale = new Vector3(1, 0.2f, 1);
            other.transform.position = new Vector3(other.transform.position.x, other.transform.position.y+0.2f, other.transform.position.z);
			gameMAn.cubadie=true;

		}
	}
}
