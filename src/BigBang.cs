/*
 * Turns this object into a trigger bomb: an entering "enemy" or "enemy1" collider is destroyed
 * with a sound and a blast spawned at its position, and parentu is destroyed about 0.7 seconds
 * later.
 */
using UnityEngine;
using UnityEngine.UI; 
public class BigBang : MonoBehaviour
{
    public GameObject blast1;
    public GameObject parentu;
    public AudioSource camAudio;
    public AudioClip bombClip;
    bool counting;
    float timer;
    // Use this for initialization
    void Start()
    {
     timer = 0;
        camAudio = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
    }
    // Update is called once per frame
   void Update()
    {
        if (counting)
        {
            timer += 1 * Time.deltaTime;
            // Timer sums deltaTime seconds, so parentu goes on the first frame past 0.7 s.
            if (timer > 0.7f)
            {
                timer = 0;
                counting = false;
                Destroy(parentu);
            }
        }
    }
   void OnTriggerEnter(Collider other)
    {
        if (other.tag == "enemy1" || other.tag == "enemy")
        {
            camAudio.PlayOneShot(bombClip);
            Destroy(other.gameObject);
            // Later hits before then keep the running timer rather than restarting it.
            counting = true;
            Instantiate(blast1, other.transform.position, Quaternion.identity);

        }
    }
}
