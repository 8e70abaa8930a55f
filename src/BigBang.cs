using UnityEngine;
using UnityEngine.UI; 
public class BigBang : MonoBehaviour
{
    public GameObject blast1;
    public GameObject parentu;
    public AudioSource camAudio;
    public AudioClip bombClip;
    bool count;
    float n;
    // Use this for initialization
    void Start()
    {
     n = 0;
        camAudio = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
    }
    // Update is called once per frame
   void Update()
    {
        if (count)
        {
            n += 1 * Time.deltaTime;
            if (n > 0.7f)
            {
                n = 0;
                count = false;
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
            count = true;
            Instantiate(blast1, other.transform.position, Quaternion.identity);

        }
    }
}
