using UnityEngine;

public class resetScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void click() {
		Application.LoadLevel(Application.loadedLevelName);
	}
}
