/*
 * A coin that, when an object tagged "cuba" enters its trigger, plays the collect sound and adds
 * one to the saved coins. It then spawns chamak and destroys itself.
 */
using UnityEngine;

public class Coins : MonoBehaviour {

    public GameObject chamak;
    public AudioSource camAudio;
    public AudioClip coinscollect;

    // Use this for initialization
    void Start () {
        camAudio = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag== "cuba")
        {
            camAudio.PlayOneShot(coinscollect);
            // This uses the same "coins" key that the first-play gift sets.
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 1);
            Instantiate(chamak, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
   }
}
