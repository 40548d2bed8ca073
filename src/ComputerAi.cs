/*
 * Plays computer turns: each frame while this player holds the move and hasn't moved yet, it tries
 * one of its four pawns chosen at random.
 */
using UnityEngine;

public class ComputerAi : MonoBehaviour {

    // Use this for initialization
    private PlayerState ps;
    void Start () {
        ps = this.gameObject.GetComponent<PlayerState>();
    }
	
	// Update is called once per frame
	void Update () {
        if (ps.isMyMove && !ps.wasMoved)
        {
            // With int bounds the maximum is excluded, giving 0 to 3.
            int randomId = Random.Range(0, 4);
            ps.movePawn(ps.pawnsControl[randomId].position);
        }
    }
}
