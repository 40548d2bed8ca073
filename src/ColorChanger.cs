/*
 * Tints the attached UI Image every frame with the colour of the player holding the current move,
 * reading the players from the GameControl object found by name at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorChanger : MonoBehaviour {
    private Image img;
    private GameControl gc;

    // Use this for initialization
    void Start () {
        img = this.gameObject.GetComponent<Image>();
        gc = GameObject.Find("GameControl").GetComponent<GameControl>();
    }
	// Update is called once per frame
	void Update () {
        foreach (PlayerState p in gc.players)
        {
            if (p != null && p.isMyMove)
            {
                img.color = p.playerColor;
            }
        }
	}
}
