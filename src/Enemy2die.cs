/*
 * Plays the skater clip every 10 real seconds. Like the other enemy death triggers, it stops and
 * flattens a player tagged cuba that touches it, then sets gameMAn.cubadie so GameManager shows
 * the death screen.
 */
using UnityEngine;
using System.Collections;

public class Enemy2die : MonoBehaviour {
	public cubamove cubaM;
	public CameraFollow cam;
	public Animation camAnim;
	public GameManager gameMAn;
    public AudioSource camAudio;
    public AudioSource audio;
    public AudioClip die2;
    public AudioClip skater;
	// Use this for initialization
	void Start () {
		cam=GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CameraFollow> ();
		camAnim = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Animation> ();
		gameMAn = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager> ();
        audio = GetComponent<AudioSource>();
        camAudio = cam.GetComponent<AudioSource>();
        soundgo();
	}
    void soundgo()
    {
        StartCoroutine(again());
    }
    // Update is called once per frame
    void Update () {
	
	}

    IEnumerator again()
    {
        // realtimeSinceStartup keeps the interval running even while Time.timeScale is 0.
        float showTime = Time.realtimeSinceStartup + 10f;
        while (Time.realtimeSinceStartup < showTime)
        {
            yield return 0;
        }
        audio.PlayOneShot(skater); 
        soundgo();
    }
   
	void OnTriggerEnter(Collider other){
		if (other.tag == "cuba") {
            camAudio.PlayOneShot(die2);
            camAnim.Play("camerashake");
			cubaM=other.gameObject.GetComponent<cubamove>();
			cubaM.donotmove=true;
			cam.dir=0f;
            // Unlike Enem1die, this flattens the player wider in z and moves it onto this enemy's
            // position.
            other.transform.localScale = new Vector3(1, 0.1f , 2);
            other.transform.position = transform.position;
			gameMAn.cubadie=true;
			
		}
	}

}
