using UnityEngine;

public class NeverDestroy : MonoBehaviour {

	public float showTime;
	// Use this for initialization
	void Awake(){
		DontDestroyOnLoad(this.gameObject);
	}
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("giftready")==0){
			showTime-=1*Time.deltaTime;

			if((int)showTime==0){
				PlayerPrefs.SetInt("giftready",1);
				showTime = 300;
			}

		}
	}
}
