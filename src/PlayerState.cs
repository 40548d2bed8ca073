/*
 * Tracks one player's four pawns and applies the move rules for the current dice roll, read from
 * GameControl. Start finds the child objects Pawn1 to Pawn4, places them at startingPoints and
 * records those as each pawn's start position. canPawnFromPositionMove and movePawn share the same
 * rule branches: the first only answers whether a move exists, and the second applies it, so a
 * change to one must be mirrored in the other. Both act only while isMyMove and wasRolled are set,
 * and movePawn sets wasMoved when a pawn actually moves.
 */
using UnityEngine;

public class PlayerState : MonoBehaviour {
	public int startPoint;
	public int maxPoint;
	public int[] startingPoints;
	public int[] endingPoints;

	public Color playerColor;
	GameObject[] pawns;

	public PawnControl[] pawnsControl;
	GameControl gc;

	public bool isMyMove;
	public bool wasRolled;
	public bool wasMoved;

	public bool finishedGame;
	public bool isComputerAi;
	
	// Use this for initialization
	void Start () {
		// Needs an object named GameControl in the scene, because pawn placement and every move
		// rule read its roll and board size.
		gc= GameObject.Find("GameControl").GetComponent<GameControl>();
	
		pawns= new GameObject[4];
		pawnsControl= new PawnControl[4];

		//seting the pawn positions
		for(int i=0; i<pawns.Length; i++) {
			pawns[i]= transform.Find("Pawn"+(i+1)).gameObject;
			setPawnPosition (i, startingPoints[i]);
			pawnsControl[i]= pawns[i].GetComponent<PawnControl>();
			pawnsControl[i].startPosition= startingPoints[i];
			pawnsControl[i].position= startingPoints[i];
		}
	}

	/// <summary>
	/// Marks the player as computer controlled only when a ComputerAi component sits on the same
	/// object.
	/// </summary>
	public void setComputerAi() {
		if(gameObject.GetComponent<ComputerAi>()) {
			isComputerAi= true;
		}
		else {
			isComputerAi= false;
		}
	}
	void setPawnPosition(int pawnId, int position) {
		pawns [pawnId].transform.position = gc.getPointPosition (position);
	}

	//returns the pawn control on a given position
	PawnControl getPawnControlForPosition(int position) {
		for(int i=0; i<4; i++) {
			if(pawnsControl[i].position == position) {
				return pawnsControl[i];
			}
		}
		return null;
	}

	//setting the position to start if pawn got beat
	public void beatPawn(int pawnId) {
		// Sends the pawn back to its own start slot and clears crossedPointZero, so it must wrap
		// past zero again before it can enter the ending points.
		pawnsControl[pawnId].position= pawnsControl [pawnId].startPosition;
		pawnsControl[pawnId].crossedPointZero= false;
		setPawnPosition(pawnId, pawnsControl[pawnId].position);
	}


	/// <summary>
	/// Returns true when at least one pawn has a legal move for the current roll, and false
	/// whenever it is not this player's turn or the die has not been rolled.
	/// </summary>
	public bool canPlayerMove() {
		foreach (PawnControl pawnControl in pawnsControl) {
				if(canPawnFromPositionMove(pawnControl.position)) {
				return true;
			}
		}
		return false;
	}

	public bool areAllPawnsAtHome() {
		foreach(PawnControl pc in pawnsControl) {
			// Pawns off the board hold negative positions, so any position of zero or more counts
			// as on the track or in the ending points.
			if(pc.position >= 0) {
				return false;
			}
		}

		return true;
	}
	/// <summary>
	/// Answers without changing state. A pawn at home (negative position) needs a 6 and a free
	/// startPoint, a track pawn advances by the roll, and a pawn at 100 or more may only land on
	/// another ending point. Only this player's own pawns block a target.
	/// </summary>
	public bool canPawnFromPositionMove(int position) {
		if(isMyMove && wasRolled) {
				int pawnControlId= getPawnControlIdByPos(position);
			if(pawnControlId >= 0) {
				PawnControl pawnController= pawnsControl[pawnControlId];

				//stepping out of starting position
				if(pawnController.position < 0 && gc.rollResult == 6) {
					//check if home point is free
					if(getPawnControlIdByPos(startPoint) == -1)
						return true;


				//beging moved at the standard way
				}else if(pawnController.position >=0 && pawnController.position < 99) {
					int newPosition= pawnController.position + gc.rollResult;

					//get around
						if(maxPoint != gc.boardSize-1 && newPosition > gc.boardSize-1) {
						// Wraps past the last track index unless this player's lane ends there;
						// for example, boardSize 40, position 38 and roll 5 give 43, which becomes
						// 3.
						newPosition= newPosition - (gc.boardSize);
					}

					// While a player that does not start at zero has not crossed zero, any free
					// track square is accepted and the ending points cannot be entered.
					if(startPoint != 0 && !pawnController.crossedPointZero) {
						if(getPawnControlIdByPos(newPosition) == -1)
							return true;
					//competitor	
					}else {
						if(newPosition <= maxPoint) {
							if(getPawnControlIdByPos(newPosition) == -1)
							return true;
						}else {
							//moving to ending point
							int endingPointId= (newPosition-maxPoint) -1;
							// Overshooting maxPoint enters the ending points; for example,
							// maxPoint 9 and newPosition 11 give index 11-9-1 = 1, and indices of
							// 4 or more are rejected.
							if(endingPointId < 4) {
								if(getPawnControlIdByPos(endingPoints[endingPointId]) == -1) {
									return true;
								}
							}
						}
					}
				}else if(pawnController.position >= 100) {
					int newPosition= pawnController.position + gc.rollResult;
					//check if pawn can move
					int endingId= getEndingpointId(newPosition);
					// Inside the ending points the roll must land exactly on another ending point,
					// so a roll past the last one gives no move.
					if(endingId != -1) {
						 	if(getPawnControlIdByPos(newPosition) == -1)
							return true;
					}
				}

			}
		
		}

		return false;
	}

	/// <summary>
	/// Returns the index of pos in endingPoints, or -1 when pos is not an ending point.
	/// </summary>
	public int getEndingpointId( int pos) {
		for(int i=0; i<endingPoints.Length; i++) {
			if(endingPoints[i] == pos)
				return i;
		}
		return -1;
	}

		/// <summary>
		/// Uses the same rules as canPawnFromPositionMove for the pawn at position; if no rule
		/// matches, the pawn stays and wasMoved is left as it was.
		/// </summary>
		public void movePawn(int position) {
		if(isMyMove && wasRolled) {
			int pawnControlId= getPawnControlIdByPos(position);
			if(pawnControlId >= 0) {
				PawnControl pawnController= pawnsControl[pawnControlId];

				//stepping out of starting position
				if(pawnController.position < 0 && gc.rollResult == 6) {
					//check if home point is free
					if(getPawnControlIdByPos(startPoint) == -1) {
						pawnController.position= startPoint;
						setPawnPosition(pawnControlId, pawnController.position);
						wasMoved= true;
						// Each landing on the track is passed to GameControl.beatPawn after the
						// pawn is placed, but landings in the ending points are not.
						gc.beatPawn(pawnController.position);

					}
					

				//beging moved at the standard way
				}else if(pawnController.position >=0 && pawnController.position < 99) {
					int newPosition= pawnController.position + gc.rollResult;

					//get around
						if(maxPoint != gc.boardSize-1 && newPosition > gc.boardSize-1) {
						newPosition= newPosition - (gc.boardSize);
					}

					if(startPoint != 0 && !pawnController.crossedPointZero) {
						if(getPawnControlIdByPos(newPosition) == -1) {
							pawnController.position= newPosition;
							setPawnPosition(pawnControlId, pawnController.position);
							wasMoved= true;
							gc.beatPawn(pawnController.position);
							// Once the pawn lands below maxPoint it is marked as having crossed
							// zero, so its later moves take the branch that can enter the ending
							// points.
							if(pawnController.position >= 0 && pawnController.position < maxPoint) {
								pawnController.crossedPointZero= true;
							}


						}
					//competitor	
					}else {
						if(newPosition <= maxPoint) {
							if(getPawnControlIdByPos(newPosition) == -1) {
								pawnController.position= newPosition;
								setPawnPosition(pawnControlId, pawnController.position);
								wasMoved= true;
								gc.beatPawn(pawnController.position);
							}
						}else {
							//moving to ending point
							int endingPointId= (newPosition-maxPoint) -1;
							if(endingPointId < 4) {
								if(getPawnControlIdByPos(endingPoints[endingPointId]) == -1) {
									pawnController.position= endingPoints[endingPointId];
									setPawnPosition(pawnControlId, pawnController.position);
									wasMoved= true;
								}
							}
						}
					}
				}
				//moving in ending way
				else if(pawnController.position >= 100) {
					int newPosition= pawnController.position + gc.rollResult;
					//check if pawn can move
					int endingId= getEndingpointId(newPosition);
					if(endingId != -1) {
						if(getPawnControlIdByPos(newPosition) == -1) {
							pawnController.position= newPosition;
							setPawnPosition(pawnControlId, pawnController.position);
							wasMoved= true;
						}
					}

				}

			}
		
		}

		// finishedGame makes this player report to GameControl, under its object name, only once;
		// the check runs even when no pawn moved.
		if(!finishedGame && isGameFinished()) {
			finishedGame= true;
			gc.finishGame(gameObject.name);
		}
	}
	bool isGameFinished() {
		for(int i=0; i<4; i++) {
			// All four pawns must be at 100 or more, the range this class treats as ending points.
			if(pawnsControl[i].position < 100) {
				return false;
			}
		}
		return true;
	}

	//returns the pawn control id at given position,returns -1 when not found
	public int getPawnControlIdByPos(int pos) {
		// Searches only this player's pawns and returns the first match.
		for(int i=0; i<(pawnsControl.Length); i++) {
			if(pawnsControl[i].position == pos) {
				return i;
			}
		}
		return -1;
	}
}
