using UnityEngine;

public class PawnControl : MonoBehaviour {
	public int position;
	public int startPosition;
	public bool crossedPointZero;

	GameControl gc;
	PlayerState ps;

	// Use this for initialization
	void Start () {
		gc= GameObject.Find("GameControl").GetComponent<GameControl>();
		ps= transform.parent.gameObject.GetComponent<PlayerState>();
	}

	//a tap on the pawn moves it while the turn is a human's
	void OnMouseDown() {
		if(gc.isHumanNow) {
			ps.movePawn(position);
		}
	}
}
