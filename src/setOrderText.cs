/*
 * After the game is over, shows the player at one place of GameControl's finishedOrder, turning
 * each control object name into a color name and matching text color. Any name it does not know
 * leaves the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class setOrderText : MonoBehaviour {
	public int position;
	GameControl gc;
	Text t;

	// Use this for initialization
	void Start () {
		gc= GameObject.Find("GameControl").GetComponent<GameControl>();
		t= gameObject.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		if(gc.isGameOver) {
			string buf= gc.finishedOrder[position];
			if(buf == "YellowControl") {
				t.text = "Yellow";
				t.color= Color.yellow;
			}else if(buf == "RedControl") {
				t.text = "Red";
				t.color= Color.red;
			}
			else if(buf == "GreenControl") {
				t.text = "Green";
				t.color= Color.green;
			}
			else if(buf == "BlueControl") {
				t.text = "Blue";
				t.color= Color.blue;
			}
		}

	}
}
