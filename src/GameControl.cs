/*
 * Runs the turn loop: Start collects up to four player objects found by name and subscribes to the
 * die's result event. Update, at most once per move delay, starts the current player's turn,
 * passes it when the roll allows no move, or ends it after a move, keeping the same player on a
 * six. setNextPlayer rotates to the next active, unfinished player and shows the end panel once
 * none remain, while finishGame records the finishing order.
 */
using UnityEngine;

/*
 * In GameControl we coordinate game process.
 * We recognize which player turnId is now, who can roll or move peasants,
 * if game is over, check equality of player places, etc
*/
public class GameControl : MonoBehaviour {
    //dice reference
    private DiceControl dc;

    /*
     * fields array is full of 0 and other numbers
     * 0 signs that this place (~actual vector3 position of peasant) is free
     * and other numbers show number of player occupying this place
     * for example, values of fields array [1,2,0,1,0,0,0,2,3]
     * shows that 0,3 and 7 places are occuppied by 1 player,
     * 1 and 8 by 2 player and 2 by 3 player
     * 4 - 6 are free (0)
    */
    private int[] fields;

    /*
     * starting points for each player
     * on top of it is finishing way
     */
    private int yellowStart;
    private int redStart = 10;
    private int blueStart = 20;
    private int greenStart = 30;

    /*
     * endGamePanel visible on end of game
     * isGameOver var to trigger end of game
     * isHumanNow shows if current turn belongs to a human player
     */
    public GameObject endGamePanel;
    public bool isGameOver = false;
    public bool isHumanNow;

    //array of player states
    public PlayerState[] players;

    //array of players
    public GameObject[] playersGO;

    /*
     * turnId to distinguish now move "turn"
     * rollResult to get how many steps can player make
     */
    private int playerTurnId;
    public int rollResult;

    //isGamePaused, checking if player tap on play/pause button
    public bool isGamePaused = true;

    //size of borderpoints on board
    public int boardSize = 40;

    //to set delay on move
    private float moveTime = 0.3f;
    /// <summary>
    /// Accumulates frame time and is reset each time Update acts, so turns advance at most once per
    /// moveTime.
    /// </summary>
    private float deltaMove;

    public Vector3 getPointPosition(int point)
    {
        // Looks up the board point object named by the number on every call; an object with
        // exactly that name must exist or reading its transform throws.
        return GameObject.Find(point.ToString()).transform.position;
    }


    // Use this for initialization
    void Start()
    {
        //initialize finishedOrder with empty string, later when game is over we will know who took which place
        finishedOrder = new string[4]  { string.Empty, string.Empty, string.Empty, string.Empty};

        //get reference on dice
        dc = GameObject.Find("Dice").GetComponent<DiceControl>();

        //initialize players declared at editor with their playerstate components
        int playerCount = 0;
        // Slots fill in the order yellow, red, blue, green, but only for objects found, so with
        // only yellow and blue present they land in slots 0 and 1 and slots 2 and 3 stay null.
        players = new PlayerState[4];
        playersGO = new GameObject[4];
        GameObject tmp = GameObject.Find("YellowControl");
        if (tmp)
        {
            players[playerCount] = tmp.GetComponent<PlayerState>();
            playersGO[playerCount] = tmp;
            playerCount++;
        }
        tmp = GameObject.Find("RedControl");
        if (tmp)
        {
            players[playerCount] = tmp.GetComponent<PlayerState>();
            playersGO[playerCount] = tmp;
            playerCount++;
        }
        tmp = GameObject.Find("BlueControl");
        if (tmp)
        {
            players[playerCount] = tmp.GetComponent<PlayerState>();
            playersGO[playerCount] = tmp;
            playerCount++;
        }
        tmp = GameObject.Find("GreenControl");
        if (tmp)
        {
            players[playerCount] = tmp.GetComponent<PlayerState>();
            playersGO[playerCount] = tmp;
            playerCount++;
        }

        //initialize special event on dice clicking, this methods will set roll for player
        dc.OnClicked += new DiceControl.ClickAction(setNewRollResult);
    }

    /*
     * call this each time player roll dice
     */
    public void setNewRollResult()
    {
        //first check if player rolled results wasn't taken
        if (!players[playerTurnId].wasRolled)
        {
            // Only the first result of a turn is taken; wasRolled stays true until Update ends the
            // turn, so later die events can't overwrite it.
            rollResult = dc.rollResult;
            players[playerTurnId].wasRolled = true;
        }
    }

    //set all computer players ai
    //some of the players can be not include at game or they can be human
    public void setAis()
    {
        for (int i = 0; i < 4; i++)
        {
            // Every filled, active slot is passed to setComputerAi; empty slots are skipped.
            if (players[i] != null && playersGO[i].activeSelf)
            {
                players[i].setComputerAi();
            }
        }
    }

    /*
     * each time time for move player check, roll is needed or not
     * if his turn still active and wasn't rolled before return true else false
    */
    public bool shouldRoll()
    {
        return !players[playerTurnId].wasRolled;
    }

    /*
     * set roll for ai players
     */
    public void setRoll(int rollRes)
    {
        players[playerTurnId].wasRolled = true;
        rollResult = rollRes;
    }

    //to control player stat board
    public string[] finishedOrder;

    /*
     * place player at the end of finishedOrder array
     * when game is over in finishedOrder will be players with order of place they got
     */
    public void finishGame(string player)
    {
        bool isLocked = true;
        int it = 0;
        while (isLocked)
        {
            // Fills the first empty slot, so the first finisher gets index 0; with ["Red", "", "",
            // ""], finishGame("Blue") writes index 1. A fifth call runs past the array and throws
            // IndexOutOfRangeException.
            if (finishedOrder[it] == string.Empty)
            {
                isLocked = false;
                finishedOrder[it] = player;
            }
            it++;
        }
    }

    //main control function
    //acts once per move delay
    private void Update()
    {
        //speed up the game when only computer players are left
        if (!checkHumanPlayersStillHere())
        {
            // Once no active, unfinished human remains, moves, die frames and the roll animation
            // all speed up; these values are set every frame and never restored.
            moveTime = 0.003f;
            dc.deltaTime = 0.001f;
            dc.changes = 1;
        }

        //move delay check
        deltaMove += Time.deltaTime;
        // isGamePaused starts true, so no turn runs until something clears it.
        if (!isGamePaused && !isGameOver && deltaMove > moveTime)
        {
            deltaMove = 0f;
            if (players[playerTurnId] != null)
            {
                //start player turn, we set dice we wanna throw
                if (!players[playerTurnId].isMyMove) {
                    players[playerTurnId].isMyMove = true;
                    dc.isRollNeeded = true;
                    // A human with every pawn at home gets the biased roll, raising the chance of
                    // a six to 4/9.
                    if (!players[playerTurnId].isComputerAi && players[playerTurnId].areAllPawnsAtHome())
                    {
                        dc.shouldCheat = true;
                    }
                    // Computer rolls start on their own; a human must tap the die.
                    if (players[playerTurnId].isComputerAi)
                    {
                        dc.animateRoll = true;
                    }
                    if (players[playerTurnId].isComputerAi)
                    {
                        isHumanNow = false;
                    }
                    else
                    {
                        isHumanNow = true;
                    }
                } 
                //player can't move, loose 1 turn
                else if(!players[playerTurnId].canPlayerMove() && players[playerTurnId].wasRolled) {
                    players[playerTurnId].wasMoved = false;
                    players[playerTurnId].wasRolled = false;
                    players[playerTurnId].isMyMove = false;
                    setNextPlayer();
                }
                //player stop move
                else if(players[playerTurnId].wasMoved) {
                    players[playerTurnId].wasMoved = false;
                    players[playerTurnId].wasRolled = false;
                    players[playerTurnId].isMyMove = false;

                    //on our couch nice player get +1 turn :)
                    if (rollResult != 6) {
                        setNextPlayer();
                    }
                }
            }
            else
            {
                // An empty slot is skipped by moving the turn on.
                setNextPlayer();
            }
        }
    }

    /*
     * check if there are still alive human players
     */
    private bool checkHumanPlayersStillHere()
    {
        for(int i = 0; i < 4; i++)
        {
            // Counts only active, non-computer players who haven't finished; when none are left
            // Update switches to the fast timings.
            if (players[i] != null && playersGO[i].activeSelf && !(players[i].isComputerAi)
                && !players[i].finishedGame)
            {
                return true;
            }
        }
        return false;
    }

    /*
     * check if opponent on this field
     * if yes, expel it from occupied place
     */
    public void beatPawn(int position)
    {
        foreach (PlayerState ps in players)
        {
            // The mover is skipped because its isMyMove is true; every other filled slot is asked
            // whether it has a pawn on position, and that pawn is handed to its beatPawn.
            if (ps != null && !ps.isMyMove)
            {
                int pawnId = ps.getPawnControlIdByPos(position);
                if (pawnId != -1)
                {
                    ps.beatPawn(pawnId);
                }
            }
        }
    }

    //change turnId
    private void setNextPlayer()
    {
        // The game ends only when no active player is unfinished, so a single remaining player
        // still gets turns.
        bool isGameOver = true;
        for(int i = 0; i < 4; i++)
        {
            if(players[i] != null && !players[i].finishedGame && playersGO[i].activeSelf)
            {
                isGameOver = false;
            }
        }

        if (!isGameOver)
        {
            playerTurnId++;
            if (playerTurnId > 3)
            {
                playerTurnId = 0;
            }
            // Skips an inactive or finished slot by recursing; from slot 2 with slot 3 finished
            // the turn lands on slot 0, and recursion stops because the check above found an
            // active, unfinished slot.
            if (players[playerTurnId] == null || !playersGO[playerTurnId].activeSelf || players[playerTurnId].finishedGame)
            {
                setNextPlayer();
            }
        }
        else
        {
            // Sets the field, not the local of the same name, which stops Update's turn loop.
            this.isGameOver = true;
            //enable Game Over panel
            endGamePanel.SetActive(true);
        }
    }
}
