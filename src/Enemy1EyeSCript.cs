using UnityEngine;

public class Enemy1EyeSCript : MonoBehaviour {
	public GameObject cuba;
	// Use this for initialization
	void Start () {
		cuba = GameObject.FindGameObjectWithTag ("cuba");
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt (new Vector3(cuba.transform.position.x, cuba.transform.position.y + 3, cuba.transform.position.z));
	}
}
