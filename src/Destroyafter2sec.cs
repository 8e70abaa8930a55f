using UnityEngine;
using System.Collections;

public class Destroyafter2sec : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(Destroy2Sec());	

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator Destroy2Sec()
	{
		float showTime = Time.realtimeSinceStartup + 2;
		while(Time.realtimeSinceStartup < showTime)
		{
			yield return 0;
		}
		
		Destroy(this.gameObject);

	}
}
