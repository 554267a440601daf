using System;

using Microsoft.Xna.Framework;

namespace YEngine
{
	/// <summary>
	/// Basic In-Path movement component class.
	/// Uses the "Logical Tiles" to store path way positions.
	/// </summary>
    public class BasicInPathMovement : Component
    {
		/// <summary>
		/// A position on the path with the choices of positions reachable from it.
		/// </summary>
        public struct LogicalPositions
        {
            /// <summary>
            /// World position of this path point.
            /// </summary>
            public Vector3 position;
            /// <summary>
            /// Indices into logicalPositions for the points directly reachable from this one.
            /// </summary>
            public int[] choices;
            public int currentChoice;
        }
        
		public GameObject SceneObject {
			get { return sceneObject; }
			set { sceneObject = value; }
		}
		private GameObject sceneObject;
		
		public BasicInPathMovementTypes SelfBasicInPathMovementType {
			get { return selfBIPMType; }
			set { selfBIPMType = value; }
		}
		private BasicInPathMovementTypes selfBIPMType;
		
		internal GameObject targetObject;
		
		public Vector3 MoveOutPosition {
			get { return moveOutPosition; }
			set { moveOutPosition = value; }
		}
		private Vector3 moveOutPosition;
		
		public bool MoveOutActive {
			get { return moveOutActive; }
		}
		private bool moveOutActive;
		
		public float MoveOutIncrement {
			get { return moveOutIncrement; }
			set { moveOutIncrement = value; }
		}
		/// <summary>
		/// Distance stepped per Update, and also the distance at which arrival is accepted.
		/// </summary>
		private float moveOutIncrement = 0.01f;
		
		/// <summary>
		/// Getter and Setter for the behaviour the enemy uses to change path
		/// </summary>
		public MoveInPathBehaviour MoveInPathBehaviour {
			get { return moveInPathBehaviour; }
			set { moveInPathBehaviour = value; }
		}
		private MoveInPathBehaviour moveInPathBehaviour = MoveInPathBehaviour.Chase;
		
		//======================[ In path Movement ]====================
        private int moveInPathIndex;		//the position number to move to in the array
        private int newChoice;                            
        private bool moveInPathActive;
		
		private LogicalPositions[] logicalPositions;
        /// <summary>
        /// Next free slot for AddLogicalPositions. It is reset by InitializeLogicalPositions.
        /// </summary>
        private int lpIndex;
        private float minDistance;
        private float maxDistance;
        private Vector3 inDirection;
        private int inputChoice;
        private int choicesSize;
        //===================[ End - In path Movement ]=================

        private Vector3 tempPosition;
		
		//===============[ Constructor(s) ]===================
		public BasicInPathMovement(GameObject sceneObject, GameObject targetObject, BasicInPathMovementTypes selfBIPMType) : base(sceneObject.parent)
		{
			SetUp(sceneObject, targetObject, selfBIPMType);
		}

        public BasicInPathMovement(GameObject sceneObject, GameObject targetObject, BasicInPathMovementTypes selfBIPMType, GameScreen parent)
            : base(parent)
        {
            SetUp(sceneObject, targetObject, selfBIPMType);
        }
		
		private void SetUp(GameObject sceneObject, GameObject targetObject, BasicInPathMovementTypes selfBIPMType)
		{ 
			this.sceneObject = sceneObject;
			this.targetObject = targetObject;
			this.selfBIPMType = selfBIPMType;
		}
		//===============[ End - Constructor(s) ]===================
		
		/// <summary>
		/// This component method allows the enemy to move back from the previous path that it is in,
		/// to the next position.
		/// </summary>
		/// <example>
		/// This method sets the moveOutActive boolean then waits for the 
		/// Update function to finish moving the enemy object the rest of the way
		/// into the next position, to prevent a visual break, or staccato movement.
		/// </example>
        public void MoveOutReset()
        {
            moveOutActive = true;
        }
		
		/// <summary>
		/// This function resets the path back to start
		/// </summary>
        public void MoveInPathReset()
        {
            moveInPathIndex = 0;
            // Needs logicalPositions filled with at least one point first. Sets the enemy to head
            // for point 0 before path choice resumes.
            moveOutPosition = logicalPositions[moveInPathIndex].position;
            moveOutActive = true;
            moveInPathActive = true;
        }
		
		/// <summary>
		/// This method is used to initialize the logicalpositions array.
		/// Generally most of the levels use "Tiles" to construct the enviroment of the game
		/// </summary>
        public void InitializeLogicalPositions(int noPositions)
        {
            // Sizes the path. It must be followed by exactly noPositions calls to
            // AddLogicalPositions, or later calls throw out of range.
            logicalPositions = new LogicalPositions[noPositions];
            lpIndex = 0;
        }
		
		/// <summary>
		/// This method is used to store all logical positions into the array,
		/// to allow the enemy know where to move in the screenspace path
		/// </summary>
		/// <param name="position">Postion's x,y,z float/double figures</param>
		/// <param name="choicesList">Available choices for what direction the enemy is allowed to move</param>
		/// <example>
		/// AddLogicalPositions(new Vector3(432, 400, 0), new int[] {1, 3});
		/// </example>
        public void AddLogicalPositions(Vector3 position, int[] choicesList)
        {
            logicalPositions[lpIndex].position = position;
            // The choices are copied, so later changes to the caller's array do not affect the
            // path.
            logicalPositions[lpIndex].choices = new int[choicesList.Length];

            for (int i = 0, l = choicesList.Length; i < l; ++i)
            {
                logicalPositions[lpIndex].choices[i] = choicesList[i];
            }

            logicalPositions[lpIndex].currentChoice = 0;
            ++lpIndex;
        }
		
		/// <summary>
		/// Sets the variable for enemy newchoice
		/// </summary>
		/// <param name="n"></param>
        public void UpdateNewChoice(int n)
        {
            inputChoice = n;
        }

        public override void Update()
        {
			//start moving the enemy in path if the selfbasicInpathmovementypes is moving in path
            if (selfBIPMType == BasicInPathMovementTypes.MoveInPath)
            {
                tempPosition = sceneObject.Position;
				//if the enemy is able to move in path
                if (moveInPathActive)
                {
					//if the enemy is still moving out to the next position
                    if (moveOutActive)
                    {
						//get the actual moving direction for the enemy to move to the next tile position using the vector3 method 
                        tempPosition = MathUtil.NewPositionInDirection(tempPosition, moveOutPosition, moveOutIncrement);
						
                        // Arrival counts once the enemy is within one step of the target. The
                        // position is not snapped to the point, so a small gap of up to
                        // moveOutIncrement can remain.
                        if (Vector3.Distance(tempPosition, moveOutPosition) <= moveOutIncrement)
                        {
                            moveOutActive = false;
                        }
                    }
                    else
                    {
						//move to the path with the behaviour of chasing
                        if (logicalPositions[moveInPathIndex].choices != null)
                        {
                            if (moveInPathBehaviour == MoveInPathBehaviour.Chase)
                            {
                                // Starts unbounded, so the choice whose probe point lies nearest
                                // the target always replaces newChoice.
                                minDistance = float.MaxValue;

                                choicesSize = logicalPositions[moveInPathIndex].choices.Length;
                                for (int i = 0; i < choicesSize; ++i)
                                {
                                    inDirection = Vector3.Normalize(logicalPositions[logicalPositions[moveInPathIndex].choices[i]].position -
                                        logicalPositions[moveInPathIndex].position);

                                    // Each probe point lies 10 units from the current point toward
                                    // the neighbour. For example, current (0,0,0) with neighbour
                                    // (0,50,0) gives probe (0,10,0).
                                    inDirection *= 10;
                                    inDirection += logicalPositions[moveInPathIndex].position;

                                    // >= means that among equally close probes the later choice
                                    // wins.
                                    if (minDistance >= Vector3.Distance(targetObject.Position, inDirection))
                                    {
                                        minDistance = Vector3.Distance(targetObject.Position, inDirection);
                                        newChoice = logicalPositions[moveInPathIndex].choices[i];
                                    }
                                }
                            }
							//prepare to move to the path with the behavious of evading
							else
                            {
								//reset the max distance to 0
								maxDistance = 0;
                                choicesSize = logicalPositions[moveInPathIndex].choices.Length;
								//loops through the size of available chosices
								for (int i = 0; i < choicesSize; ++i)
								{
									//find the position it wants to move to, in a vector direction. for example; up/down/left/right
                                    inDirection = Vector3.Normalize(logicalPositions[logicalPositions[moveInPathIndex].choices[i]].position -
                                        logicalPositions[moveInPathIndex].position);
									
									//times the input direction with 10, multiplier for the direction to go further away from the target
                                   inDirection *= 10;
									
									//add current position to the input direction to get the "total distance" (a bit vague) 
                                    inDirection += logicalPositions[moveInPathIndex].position;
									
									//check if the new input direction could give the max distance between the target and enemy
									if (maxDistance <= Vector3.Distance(targetObject.Position, inDirection))
									{
										// <= means that among equally distant probes the later
										// choice in the list wins.
										maxDistance = Vector3.Distance(targetObject.Position, inDirection);
										newChoice = logicalPositions[moveInPathIndex].choices[i];
									}
								}
                            }//end of else for evading logic

							//update the path position it wants to move in once the enemy finish moving, kind of a callback method to update next position
                            moveOutPosition = logicalPositions[newChoice].position;
							// The next point is always one of the current point's choices, so the
							// path indices set in AddLogicalPositions must be valid.
							moveInPathIndex = newChoice;
							MoveOutReset();
						}
					}//end of moving in path
				}//end of if moveInPathActive is true
	
				// Written back every frame while the type is MoveInPath, even when movement is
				// inactive.
				sceneObject.Position = tempPosition;
			}//end of moving in path behaviour
		}		

        /// <summary>
        /// Disposed the component object.
        /// </summary>
        public override void Dispose()
        {
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue 
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

		/// <summary>
		/// Calls the dispose method for this class. 
		/// This should never be called directly.
		/// </summary>
		/// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // If you need thread safety, use a lock around these  
            // operations, as well as in your methods that use the resource.
            lock (this)
                if (disposing)
                {
                    // References are dropped so the component no longer keeps the scene objects or
                    // the path alive.
                    sceneObject = null;
                    targetObject = null;
                    logicalPositions = null;
                }
        }
    }
}
