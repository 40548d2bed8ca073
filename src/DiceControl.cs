/*
 * Animates and resolves the die: a tap or roll() starts the animation only while a roll is needed,
 * Update flips random faces at a fixed interval, then finishRoll picks the real result, shows its
 * face and raises OnClicked so GameControl can read rollResult.
 */
using UnityEngine;

public class DiceControl : MonoBehaviour {

    public int rollResult;
	private SpriteRenderer spr;
	private Sprite[] imgs;
    public GameControl gc;
    public bool isRollNeeded = false;
    public bool wasThrowFinished= false;
    private float timeNow;
    public bool shouldCheat = false;
    private bool isSprRend = true;
    public bool animateRoll = false;

	//animation
	public float deltaTime = 0.05f;
	public int changes = 8;
    public delegate void ClickAction();
    /// <summary>
    /// Raised when a roll finishes, not when the die is clicked.
    /// </summary>
    public event ClickAction OnClicked;

    // Use this for initialization
    void Start () {
        gc = GameObject.Find("GameControl").GetComponent<GameControl>();
		spr = this.gameObject.GetComponent<SpriteRenderer>();
        imgs = new Sprite[6];
        for(int i =0;i<6; i++)
        {
            // Face n is stored at index n - 1, which every imgs[result - 1] lookup relies on.
            imgs[i] = Resources.Load<Sprite>("PNG/Dice/dieWhite" + (i + 1));
        }
    }
	
	// Update is called once per frame
	void Update () {
		if(animateRoll){
    		timeNow += Time.deltaTime;
            if (timeNow > deltaTime)
            {
    			timeNow = 0f;
                changes --;
                changeSprite(imgs[randomRoll()-1]);
    				// With the defaults, eight faces change at 0.05 s steps, about 0.4 s, before
    				// the result; changes is reset for the next roll.
    				if(changes ==0 ){
    					changes = 8;
    					animateRoll = false;
    					finishRoll();
        			}
            }
    	}
	}

    private void changeSprite(Sprite s)
    {
        spr.sprite = s;
    }

	private void finishRoll(){
		// The biased roll applies to one roll only, since shouldCheat is cleared right after.
		if(!shouldCheat)
        {
            rollResult = randomRoll();
        }
        else
        {
            rollResult = cheatRoll();
        }
        changeSprite(imgs[rollResult - 1]);
        isRollNeeded = false;
        shouldCheat = false;
        if (OnClicked != null)
        {
            OnClicked();
        }
    }

    public int rollDice()
    {
        int rollResult = randomRoll();
        spr.sprite = imgs[rollResult - 1];
        return rollResult;
    }

    public int randomRoll()
    {
        return UnityEngine.Random.Range(1, 7);
    }

    public int cheatRoll()
    {
        // Range(1, 10) yields 1 to 9 and 7, 8 and 9 all become 6, so a six comes up with
        // probability 4/9 against 1/9 for each other face.
        int rollResult =UnityEngine.Random.Range(1, 10);
        if(rollResult > 6)
        {
            rollResult = 6; 
        }
        return rollResult;
    }
    public int rollDiceCheat()
    {
        int rollResult = UnityEngine.Random.Range(1, 10);
        if (rollResult >6)
        {
            rollResult = 6;
        }
        spr.sprite = imgs[rollResult - 1];
        return rollResult;
    }

    public void roll()
    {
        // isRollNeeded stays true until finishRoll, so extra taps during the animation only set
        // the same flag again.
        if (isRollNeeded)
        {
            animateRoll = true;
        }
    }
    private void OnMouseDown()
    {
        if (isRollNeeded)
        {
            animateRoll = true;
        }
    }
}
