/*
 * A camera that drifts up and along x by dir on every physics step while easing its z toward the
 * cube. If it falls more than 15 units behind, it speeds up. If it comes within 9 units, it ends
 * the run. On start it also grants the first-play gift once and shows an ad after one second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CameraFollow : MonoBehaviour
{

    public GameObject cuba;
    public cubamove cubaM;
    public GameObject blast;
    public Animation camAnim;
    public GameManager gameMAn;
    public Transform target;

    float zVelocity;
    float newPosition;
    public Animator gotcoins;
    public Text gotText;

    public float dir = 0.02f;
    public float smoothTime = 0.3f;

    public Advertisement ads;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(DelayedStartAd());

        // GetInt returns 0 for a missing key, so this branch runs only until "virgin" is set to 1.
        // It sets coins to 500 rather than adding to them.
        if (PlayerPrefs.GetInt("virgin") == 0)
        {

            PlayerPrefs.SetInt("coins", 500);
            PlayerPrefs.SetInt("powerdef1", 5);
            PlayerPrefs.SetInt("powerdef2", 5);
            PlayerPrefs.SetInt("bombcount", 1);
            PlayerPrefs.SetInt("timercount", 1);
            gotText.text = "First Time Play GIft $500.";
            gotcoins.Play("earncoinscomengo");
            PlayerPrefs.SetInt("virgin", 1);
        }
        cubaM = cuba.GetComponentInParent<cubamove>();
        cuba.SetActive(true);
        gameMAn = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        newPosition = Mathf.SmoothDamp(transform.position.z, cuba.transform.position.z + 8, ref zVelocity, smoothTime);

    }
    void Update()
    {

        // The z target is refreshed only while the cube's z lies strictly between -4 and 4.
        // Outside that band the camera keeps the last value.
        if (cuba.transform.position.z > -4)
        {
            if (cuba.transform.position.z < 4)
            {
                newPosition = Mathf.SmoothDamp(transform.position.z, cuba.transform.position.z + 8, ref zVelocity, smoothTime);

            }
        }

    }

    private void FixedUpdate()
    {
        transform.position = new Vector3(transform.position.x + dir, transform.position.y + dir, newPosition);

        // Example: with the camera at x 0 and the cube at x 20, 0 + 15 < 20, so the camera moves
        // an extra 0.05 this step.
        if ((transform.position.x + 15) < cuba.transform.position.x)
        {
            transform.position = new Vector3(transform.position.x + 0.05f, transform.position.y + 0.05f, newPosition);

        }

        // Example: with the camera at x 0 and the cube at x 8, 0 + 9 > 8, so the cube is caught.
        if ((transform.position.x + 9) > cuba.transform.position.x && !cubaM.donotmove)
        {
            camAnim.Play("camerashake");
            Instantiate(blast, cuba.transform.position, Quaternion.identity);

            cuba.transform.parent.localScale = new Vector3(0.1f, 0.1f, 0.1f);

            cuba.transform.parent.position = new Vector3(cuba.transform.parent.position.x + 0.01f, cuba.transform.parent.position.y, cuba.transform.parent.position.z);

            cubaM.donotmove = true;
            // Setting dir to 0 stops the drift, and cubadie tells GameManager the run is over.
            dir = 0;
            gameMAn.cubadie = true;

        }


    }


    IEnumerator DelayedStartAd()
    {
        // Real time ignores Time.timeScale, so the ad comes one real second after start. Each
        // yield waits one frame.
        float showTime = Time.realtimeSinceStartup + 1;
        while (Time.realtimeSinceStartup < showTime)
        {
            yield return 0;
        }

        ads.AdShowstart();

    }
}
