using UnityEngine;

public class StartGame : MonoBehaviour {
	public GameControl gc;
	public GameObject menu;
	AdsScript ads;

	// Use this for initialization
	void Start () {
		ads= GameObject.Find("AdObject").GetComponent<AdsScript>();
	}

	public void click() {
		gc.isGamePaused= false;
		menu.SetActive(false);
		gc.setAis();
		ads.showInter();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
