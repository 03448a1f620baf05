/*
 * Turns keyboard, mouse and up to two game pads into direct calls on a Car, skid calls on Audio,
 * or integer event codes added to the EventQue given at construction. AssignControlers binds pads
 * to player one and two, and every other method that reads a pad goes through the stored playerOne
 * and playerTwo indices. Countdown, menu and race handling are separate entry points, but they
 * share latch fields, so a press that one of them consumed does not count as a new press in
 * another. The cached padState1, padState2 and keyboardState are shared too: some methods test a
 * snapshot another method stored, so UpdateInput and UpdatePlayerTwoInput run the pad handler
 * before the keyboard handler.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace BurningRubber
{
    /// <summary>
    /// Keeps only pad bindings, latches and cached snapshots. The Car and Audio it drives are
    /// passed into each race call, while the event queue stays fixed for the object's life.
    /// </summary>
    class Input
    {
        /// <summary>
        /// Sole output for event codes; it is assigned only in the constructor.
        /// </summary>
        EventQue itemEventQue;
        /// <summary>
        /// Last keyboard snapshot taken by any method. UpdatePlayerOneController and
        /// UpdatePlayerTwoController test Space in it without reading the keyboard themselves, so
        /// they see the snapshot from whichever keyboard method ran last, not a fresh one.
        /// </summary>
        KeyboardState keyboardState;
        MouseState mouseStateCurrent;
        /// <summary>
        /// Player one's pad snapshot, refreshed by the countdown, menu, unplug and race methods.
        /// UpdateKeyBoard tests its left trigger without refreshing it, so within UpdateInput it
        /// relies on UpdatePlayerOneController having stored it just before.
        /// </summary>
        GamePadState padState1;
        /// <summary>
        /// Player two's pad snapshot. UpdatePlayerTwoKeyBoard tests its left trigger after
        /// UpdatePlayerTwoController has stored it.
        /// </summary>
        GamePadState padState2;
        /// <summary>
        /// Pad bound to player one by AssignControlers. Before any binding it holds the enum
        /// default PlayerIndex.One, and the countdown, menu, unplug and race methods read it
        /// without checking playerOneAssign.
        /// </summary>
        PlayerIndex playerOne;
        /// <summary>
        /// Pad bound to player two. It also starts as PlayerIndex.One, so it equals playerOne's
        /// default until A binds another pad, and several methods read it without checking
        /// playerTwoAssign.
        /// </summary>
        PlayerIndex playerTwo;

        /// <summary>
        /// Shared edge latch for the pads' menu and pause input. The first watched button sets it,
        /// and each method clears it only when all of its watched inputs are released. So only one
        /// event fires per press, even across pads. keyBoardLock does the same for the keys, so a
        /// pad left idle cannot clear it while a key is held.
        /// </summary>
        private bool KeyPressed, keyBoardLock;
        /// <summary>
        /// True while a car's handbrake is on from either the pad trigger or Space. Pad and
        /// keyboard handlers share it, and each releases the brake only when the trigger reads 0
        /// and Space is up, so letting go of one device while the other still holds keeps the brake
        /// on. Its change from false to true is also what starts the skid sound once.
        /// </summary>
        private bool pTwohandBreak, pOneHandBreak;
        /// <summary>
        /// One-shot locks for the mouse buttons and each pad's shoulder and Start buttons in a race.
        /// A new event is allowed only after all of them are released.
        /// </summary>
        private bool mouseLock, pOneLock, pTwoLock;
        /// <summary>
        /// Set by A and cleared by B in AssignControlers. Within this class playerOneAssign is read
        /// only there and by its getter; playerTwoAssign also decides whether CheckUnpluged tests
        /// player two and whether the both-players menu reads two pads.
        /// </summary>
        private bool playerOneAssign, playerTwoAssign;

        /// <summary>
        /// Only stores the queue and clears flags; keyBoardLock starts false as a field default.
        /// Pads are bound later by AssignControlers.
        /// </summary>
        public Input(EventQue que)
        {
            pTwohandBreak = false; pOneHandBreak = false;
            itemEventQue = que;
            KeyPressed = false;
            mouseLock = false;
            pOneLock = false;
            pTwoLock = false;

            playerOneAssign = false;
            playerTwoAssign = false;
        }
        /// <summary>
        /// check if player one is assigned.
        /// </summary>
        /// <returns>True or False</returns>
        public bool GetPlayerOneAssign()
        {
            return playerOneAssign;
        }
        /// <summary>
        /// Check if player Two is assigned.
        /// </summary>
        /// <returns>True or False</returns>
        public bool GetPlayerTwoAssign()
        {
            return playerTwoAssign;
        }
        /// <summary>
        /// During the first countdown check for connected controllers.
        /// When A is pressed on a controller player is added.
        /// When B is pressed on a controller player is removed.
        /// Player one has to be assigned.
        /// </summary>
        public void AssignControlers()
        {
            //Checks for pad connections from P1 to P4
            int player = 3;
            // PlayerIndex.Four has the value 3, so casting player covers all four pads. At most
            // one pad acts per call: the lowest-index pad with A or B down is handled and the
            // method returns, so the Start check below runs only on calls where no pad pressed A
            // or B. On each pad, A is tested before B.
            for (PlayerIndex i = PlayerIndex.One; i <= (PlayerIndex)player; i++)
            {
                GamePadState pad = GamePad.GetState(i);
                GamePadButtons button = pad.Buttons;
                if (button.A == ButtonState.Pressed)
                {
                    //Assigning P1
                    if (playerOneAssign == false)
                    {
                        // A pad already bound to player two cannot take player one. Example: pad
                        // One is player one and pad Two is player two. B on pad One frees player
                        // one. A on pad Two then returns here with nothing changed, and A on pad
                        // One or Three rebinds player one.
                        if (playerTwoAssign == true && i == playerTwo)
                        {
                            return;
                        }
                        else
                        {
                            playerOne = i;
                            playerOneAssign = true;
                        }
                    }
                    else //Assigning P2
                    {
                        // Any other pad takes player two, replacing a current binding. A on player
                        // one's own pad changes nothing but still ends the call.
                        if (i != playerOne)
                        {
                            playerTwo = i;
                            playerTwoAssign = true;
                        }
                    }
                    return;
                }
                else
                {
                    GamePadState pad2 = GamePad.GetState(i);
                    GamePadButtons button2 = pad2.Buttons;
                    // B unbinds whichever player this pad holds, testing playerOne first. Since
                    // playerOne and playerTwo keep old or default indices after unbinding, B can
                    // clear a flag that is already false, which leaves it false. Unbinding player
                    // one leaves player two bound.
                    if (button2.B == ButtonState.Pressed)
                    {
                        if (playerOne == i)
                        {
                            playerOneAssign = false;
                        }
                        else if (playerTwo == i)
                        {
                            playerTwoAssign = false;
                        }
                        // Returns for any pad with B down, bound or not, so a higher pad's A waits
                        // until this pad's B is up.
                        return;
                    }
                }
            }
            // Start on player one's pad queues 2. If it is up and player two is bound, player
            // two's Start does the same. No latch is used here, so each call made while Start is
            // held queues 2 again.
            if (playerOneAssign == true)
            {
                //Checking If Start on Controller one is pressed
                GamePadState pad = GamePad.GetState(playerOne);
                GamePadButtons buttons = pad.Buttons;
                if (buttons.Start == ButtonState.Pressed)
                {
                    itemEventQue.AddItem(2);
                }
                //Checking If Start on Controller two is pressed
                else if (playerTwoAssign == true)
                {
                    GamePadState pad2 = GamePad.GetState(playerTwo);
                    GamePadButtons buttons2 = pad2.Buttons;
                    if (buttons2.Start == ButtonState.Pressed)
                    {
                        itemEventQue.AddItem(2);
                    }
                }
            }
        }

        /// <summary>
        /// Pad first, then keyboard, then mouse. UpdateKeyBoard tests the padState1 trigger this
        /// pad call just stored, and a keyboard rotation replaces a pad rotation set in the same
        /// call. A handbrake return inside one handler does not stop the others, since each is its
        /// own call.
        /// </summary>
        public void UpdateInput(Car playerCar, Audio gameAudio)
        {
            UpdatePlayerOneController(playerCar, gameAudio);
            UpdateKeyBoard(playerCar, gameAudio);
            UpdateMouse(playerCar);
        }

        /// <summary>
        /// Same order for player two, so UpdatePlayerTwoKeyBoard sees the padState2 that
        /// UpdatePlayerTwoController has just stored. No mouse is read for player two.
        /// </summary>
        public void UpdatePlayerTwoInput(Car playerCar, Audio gameAudio)
        {
            UpdatePlayerTwoController(playerCar, gameAudio);
            UpdatePlayerTwoKeyBoard(playerCar, gameAudio);
        }

        /// <summary>
        /// key value : 0
        /// -GamepadControls Menu
        /// key value : 1
        /// -PlayerOneMenu
        /// key value : 2
        /// -PlayerTwoMenu
        /// </summary>
        public void UpdateMenuInput(int key)
        {
            // Any key other than 0, 1 or 2 reads nothing, so neither latch changes on that call.
            switch (key)
            {
                case 0:
                    UpdateMenuControllerBothPlayers();
                    break;
                case 1:
                    UpdateMenuControllerPlayerOne();
                    break;
                case 2:
                    UpdateMenuControllerPlayerTwo();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Queues 8012, the code Escape sends in UpdateKeyBoard, once per Start press, using the
        /// menu latch KeyPressed rather than the race locks. Any player count other than 1 or 2
        /// only refreshes padState1 and queues nothing.
        /// </summary>
        public void UpdateInCountDown(int players)
        {
            // Read for both player counts, because the two-player branch also tests player one's
            // Start.
            padState1 = GamePad.GetState(playerOne);
            if (players == 1)
            {
                if (padState1.Buttons.Start == ButtonState.Pressed && KeyPressed == false)
                {
                    itemEventQue.AddItem(8012);
                    KeyPressed = true;
                    // The race handler also runs in the countdown's last second: its lock keeps
                    // it from queueing this press again.
                    pOneLock = true;
                }
                if (padState1.Buttons.Start == ButtonState.Released)
                {
                    KeyPressed = false;
                }
            }
            if (players == 2)
            {
                padState2 = GamePad.GetState(playerTwo);
                // Player two's Start is tested first. When both pads press Start in the same
                // frame, one 8012 is queued and only pTwoLock is set.
                if (padState2.Buttons.Start == ButtonState.Pressed)
                {
                    if (KeyPressed == false)
                    {
                        itemEventQue.AddItem(8012);
                        KeyPressed = true;
                        pTwoLock = true;
                    }
                }
                else if (padState1.Buttons.Start == ButtonState.Pressed)
                {
                    if (KeyPressed == false)
                    {
                        itemEventQue.AddItem(8012);
                        KeyPressed = true;
                        pOneLock = true;
                    }
                }
                // Both Start buttons must be up to rearm, so a pad still holding Start keeps the
                // other pad from queueing.
                if (padState1.Buttons.Start == ButtonState.Released)
                {
                    if (padState2.Buttons.Start == ButtonState.Released)
                    {
                        KeyPressed = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when player one's pad, or player two's pad while bound, reports not
        /// connected, and true otherwise. Player one's pad is tested even when playerOneAssign is
        /// false. As a side effect it refreshes padState1, and padState2 when player two is bound.
        /// </summary>
        public bool CheckUnpluged()
        {
            padState1 = GamePad.GetState(playerOne);
            //Is player One conntected
            bool p1conntected = padState1.IsConnected;
            if (p1conntected == false)
            {
                return false;
            }
            if (playerTwoAssign == true)
            {
                padState2 = GamePad.GetState(playerTwo);
                bool p2conntected = padState2.IsConnected;
                if (p2conntected == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Menu keys map to the same event codes as the pad buttons: Enter 8001 like A, arrows
        /// 8002/8003/8006/8007 like the D-pad, and so on. When several keys go down in one frame,
        /// only the first in this order fires, because each sets keyBoardLock.
        /// </summary>
        public void UpdateMenuKeyBoard()
        {
            // Example of the order: Down and Up held together queue only 8002. Letting go of Down
            // alone does not rearm, because Up is still in the release test, so Up queues 8003
            // only after both keys are up and it is pressed again.
            keyboardState = Keyboard.GetState();
            if (keyboardState.IsKeyDown(Keys.Escape) && keyBoardLock == false)
            {
                keyBoardLock = true;
                itemEventQue.AddItem(8012);
            }
            // H queues 1 and S queues 8020, matching pad Back and pad Start in the menu handlers.
            // Escape's 8012 has no matching pad button in those handlers.
            if (keyboardState.IsKeyDown(Keys.H) && keyBoardLock == false)
            {
                keyBoardLock = true;
                itemEventQue.AddItem(1);
            }
            if (keyboardState.IsKeyDown(Keys.Enter) && keyBoardLock == false)
            {
                keyBoardLock = true;
                itemEventQue.AddItem(8001);
            }
            if (keyboardState.IsKeyDown(Keys.Down) && keyBoardLock == false)
            {
                keyBoardLock = true;
                itemEventQue.AddItem(8002);
            }
            if (keyboardState.IsKeyDown(Keys.Left) && keyBoardLock == false)
            {
                keyBoardLock = true;
                itemEventQue.AddItem(8006);
            }
            if (keyboardState.IsKeyDown(Keys.Right) && keyBoardLock == false)
            {
                keyBoardLock = true;
                itemEventQue.AddItem(8007);
            }
            if (keyboardState.IsKeyDown(Keys.Up) && keyBoardLock == false)
            {
                keyBoardLock = true;
                itemEventQue.AddItem(8003);
            }
            if (keyboardState.IsKeyDown(Keys.Y) && keyBoardLock == false)
            {
                keyBoardLock = true;
                itemEventQue.AddItem(8005);
            }
            if (keyboardState.IsKeyDown(Keys.X) && keyBoardLock == false)
            {
                keyBoardLock = true;
                itemEventQue.AddItem(8004);
            }
            if (keyboardState.IsKeyDown(Keys.B) && keyBoardLock == false)
            {
                keyBoardLock = true;
                itemEventQue.AddItem(8008);
            }
            if (keyboardState.IsKeyDown(Keys.K) && keyBoardLock == false)
            {
                keyBoardLock = true;
                itemEventQue.AddItem(8009);
            }
            if (keyboardState.IsKeyDown(Keys.L) && keyBoardLock == false)
            {
                keyBoardLock = true;
                itemEventQue.AddItem(8010);
            }
            if (keyboardState.IsKeyDown(Keys.S) && keyBoardLock == false)
            {
                keyBoardLock = true;
                itemEventQue.AddItem(8020);
            }
            // All thirteen watched keys must be up. The race keyboard handlers clear this same
            // lock when only Escape and P are up, but while this method runs, an Escape still held
            // from the race queues nothing here until every key is released.
            if (keyboardState.IsKeyUp(Keys.Escape) && keyboardState.IsKeyUp(Keys.Enter) && keyboardState.IsKeyUp(Keys.Up) && keyboardState.IsKeyUp(Keys.Down) 
                && keyboardState.IsKeyUp(Keys.Y) && keyboardState.IsKeyUp(Keys.X) && keyboardState.IsKeyUp(Keys.K) && keyboardState.IsKeyUp(Keys.L) 
                && keyboardState.IsKeyUp(Keys.Right) && keyboardState.IsKeyUp(Keys.Left) && keyboardState.IsKeyUp(Keys.B) && keyboardState.IsKeyUp(Keys.H)
                && keyboardState.IsKeyUp(Keys.S))
            {
                keyBoardLock = false;
            }

        }

        /// <summary>
        /// Left queues 11 and right queues 12 under one lock. Pressing both in one frame queues
        /// only 11, and neither queues again until both are up.
        /// </summary>
        public void UpdateMouse(Car playerCar)
        {
            mouseStateCurrent = Mouse.GetState();
            //Left Mouse Pressed
            if (mouseStateCurrent.LeftButton == ButtonState.Pressed && mouseLock == false)
            {
                itemEventQue.AddItem(11);
                mouseLock = true;
            }
            //Right Mouse Pressed
            if (mouseStateCurrent.RightButton == ButtonState.Pressed && mouseLock == false)
            {
                itemEventQue.AddItem(12);
                mouseLock = true;
            }
            if (mouseLock == true)
            {
                //Both buttons released, unlock
                if (mouseStateCurrent.LeftButton == ButtonState.Released && mouseStateCurrent.RightButton == ButtonState.Released)
                {
                    mouseLock = false;
                }
            }
        }

        /// <summary>
        /// Player one keyboard driving: D and A steer, W accelerates, S decelerates, Space is the
        /// handbrake and Escape pauses. Escape sends 8012 once per press through keyBoardLock.
        /// </summary>
        public void UpdateKeyBoard(Car playerCar, Audio gameAudio)
        {
            // The snapshot stored here is the one UpdatePlayerOneController tests Space in on its
            // next call.
            keyboardState = Keyboard.GetState();
            if (keyboardState.IsKeyDown(Keys.Escape) && keyBoardLock == false)
            {
                keyBoardLock = true;
                itemEventQue.AddItem(8012);
            }
            if (keyboardState.IsKeyDown(Keys.Space))
            {
                // The skid sound starts only on the frame the handbrake goes on with nonzero
                // acceleration. On later held frames it is stopped once acceleration is 0 or below
                // and left alone while positive. Example: acceleration 1.5 on the first Space
                // frame plays it, 1.5 on the next frame does nothing, and 0 after that ends it.
                if (playerCar.acceleration != 0f && pOneHandBreak == false)
                {
                    gameAudio.PlaySkidOne();
                }
                else if (playerCar.acceleration <= 0f)
                {
                    gameAudio.EndSkidOne();
                }
                pOneHandBreak = true;
                // D or A with Space gives a handbrake turn of ±0.04, twice the plain steering rate
                // below, and D wins when both are held. Every branch returns, so while Space is
                // down the steering, throttle, handbrake release and Escape unlock below are all
                // skipped.
                if (keyboardState.IsKeyDown(Keys.D))
                {
                    playerCar.HandBreak(0.04f, true);
                    return;
                }
                else if (keyboardState.IsKeyDown(Keys.A))
                {
                    playerCar.HandBreak(-0.04f, true);
                    return;
                }
                else
                {//player is braking in a straight line
                    playerCar.HandBreak(0f, true);
                    return;
                }
            }
            //Stops skid sound
            if (keyboardState.IsKeyUp(Keys.Space))
            {
                gameAudio.EndSkidOne();
            }
            if (keyboardState.IsKeyDown(Keys.D))
            {
                playerCar.IsCarRotation = 0.02f;
            }
            // Tested after D, so holding both leaves the rotation at -0.02.
            if (keyboardState.IsKeyDown(Keys.A))
            {
                playerCar.IsCarRotation = -0.02f;
            }
            // W and S are tested independently, so holding both calls Accelerate and then
            // Decelerate in the same frame.
            if (keyboardState.IsKeyDown(Keys.W))
            {
                playerCar.Accelerate();
            }
            if (keyboardState.IsKeyDown(Keys.S))
            {
                playerCar.Decelerate();
            }
            // The handbrake is released on the first frame Space and the pad's left trigger are
            // up. This is safe only because the Space branch above always returns before reaching
            // this line.
            if (pOneHandBreak == true && keyboardState.IsKeyUp(Keys.Space) && padState1.Triggers.Left <= 0)
            {
                pOneHandBreak = false;
                playerCar.HandBreak(0f, false);
            }
            // P belongs in this test because UpdatePlayerTwoKeyBoard sets the same lock on P. If
            // this method cleared the lock while P was held, the next player two call would queue
            // 14 again.
            if (keyboardState.IsKeyUp(Keys.Escape) && keyboardState.IsKeyUp(Keys.P))
            {
                keyBoardLock = false;
            }
        }

        /// <summary>
        /// Escape queues 8000 here, not 8012, and P queues 14, the code player two's left shoulder
        /// sends. This path makes no skid sound calls, and its handbrake turn and steering use the
        /// same ±0.04 and ±0.02 as player one's keyboard.
        /// </summary>
        public void UpdatePlayerTwoKeyBoard(Car playerCar, Audio gameAudio)
        {
            keyboardState = Keyboard.GetState();
            // Escape is tested before P under the shared lock, so holding both queues only 8000.
            // When UpdateKeyBoard runs in the same frame, whichever method first sees Escape with
            // the lock clear queues its code and the other queues nothing.
            if (keyboardState.IsKeyDown(Keys.Escape) && keyBoardLock == false)
            {
                keyBoardLock = true;
                itemEventQue.AddItem(8000);
            }
            if (keyboardState.IsKeyDown(Keys.P) && keyBoardLock == false)
            {
                keyBoardLock = true;
                itemEventQue.AddItem(14);
            }
            //***********************************************UPDATE CAR 2 **************************************************
            if (keyboardState.IsKeyDown(Keys.Space))
            {
                // As with player one, every Space branch returns, so steering, throttle, handbrake
                // release and the lock release below wait until Space is up.
                pTwohandBreak = true;
                if (keyboardState.IsKeyDown(Keys.D))
                {
                    playerCar.HandBreak(0.04f, true);
                    return;
                }
                else if (keyboardState.IsKeyDown(Keys.A))
                {
                    playerCar.HandBreak(-0.04f, true);
                    return;
                }
                else
                {//player is braking in a straight line
                    playerCar.HandBreak(0f, true);
                    return;
                }
            }
            if (keyboardState.IsKeyDown(Keys.L))
            {
                // L is tested before J, so holding both leaves the rotation at -0.02.
                playerCar.IsCarRotation = 0.02f;
            }
            if (keyboardState.IsKeyDown(Keys.J))
            {
                playerCar.IsCarRotation = -0.02f;
            }
            if (keyboardState.IsKeyDown(Keys.I))
            {
                playerCar.Accelerate();
            }
            if (keyboardState.IsKeyDown(Keys.K))
            {
                playerCar.Decelerate();
            }
            // The brake stays on until Space is up and player two's trigger reads 0 in the
            // snapshot the pad handler stored earlier in this call.
            if (pTwohandBreak == true && keyboardState.IsKeyUp(Keys.Space) && padState2.Triggers.Left <= 0)
            {
                pTwohandBreak = false;
                playerCar.HandBreak(0f, false);
            }
            if (keyboardState.IsKeyUp(Keys.Escape) && keyboardState.IsKeyUp(Keys.P))
            {
                keyBoardLock = false;
            }
        }

        /// <summary>
        /// The keyboard runs first under its own lock, independent of KeyPressed, so a key and a
        /// pad button in the same frame each queue their code. Pad inputs send the keyboard's
        /// codes: Back 1, A 8001, D-pad and stick 8002, 8003, 8006 and 8007, Y 8005, X 8004, B
        /// 8008, right shoulder 8009, left shoulder 8010 and Start 8020.
        /// </summary>
        public void UpdateMenuControllerPlayerOne()
        {
            UpdateMenuKeyBoard();
            padState1 = GamePad.GetState(playerOne);
            // Tested first, so the left shoulder wins when several watched inputs go down in the
            // same frame.
            if (padState1.Buttons.LeftShoulder == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8010);
            }
            if (padState1.Buttons.Back == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(1);
            }
            if (padState1.Buttons.RightShoulder == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8009);
            }
            if (padState1.Buttons.A == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8001);
            }
            if (padState1.DPad.Down == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8002);
            }
            if (padState1.DPad.Up == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8003);
            }
            if (padState1.DPad.Left == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8006);
            }
            if (padState1.DPad.Right == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8007);
            }
            // Fires past half deflection, with negative Y meaning down. D-pad and stick send the
            // same four codes, and the shared latch lets only one of them through per press.
            if (padState1.ThumbSticks.Left.Y < -0.5 && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8002);
            }
            if (padState1.ThumbSticks.Left.Y > 0.5 && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8003);
            }
            if (padState1.ThumbSticks.Left.X < -0.5 && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8006);
            }
            if (padState1.ThumbSticks.Left.X > 0.5 && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8007);
            }
            if (padState1.Buttons.Y == ButtonState.Pressed)
            {
                if (KeyPressed == false)
                {
                    KeyPressed = true;
                    itemEventQue.AddItem(8005);
                }
            }
            if (padState1.Buttons.X == ButtonState.Pressed)
            {
                if (KeyPressed == false)
                {
                    KeyPressed = true;
                    itemEventQue.AddItem(8004);
                }
            }
            if (padState1.Buttons.B == ButtonState.Pressed)
            {
                if (KeyPressed == false)
                {
                    KeyPressed = true;
                    itemEventQue.AddItem(8008);
                }
            }
            if (padState1.Buttons.Start == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8020);
            }
            // Every pad input tested above must be at rest before KeyPressed clears. Keyboard keys
            // play no part in this test.
            if (KeyPressed == true)
            {
                if (padState1.DPad.Up == ButtonState.Released)
                {
                    if (padState1.DPad.Down == ButtonState.Released)
                    {
                        if (padState1.DPad.Left == ButtonState.Released)
                        {
                            if (padState1.DPad.Right == ButtonState.Released)
                            {
                                if (padState1.Buttons.A == ButtonState.Released)
                                {
                                    if (padState1.Buttons.B == ButtonState.Released)
                                    {
                                        if (padState1.Buttons.Y == ButtonState.Released)
                                        {
                                            if (padState1.Buttons.X == ButtonState.Released)
                                            {
                                                if (padState1.Buttons.Back == ButtonState.Released)
                                                {
                                                    // The stick must return within ±0.1, well inside the
                                                    // ±0.5 firing threshold. Example: Y at -0.8 queues
                                                    // 8002. Easing back to -0.3 keeps the latch set, so
                                                    // -0.8 again queues nothing. Only after Y passes
                                                    // within ±0.1 does the next push fire.
                                                    if (padState1.ThumbSticks.Left.Y <= 0.1 && padState1.ThumbSticks.Left.Y >= -0.1)
                                                    {
                                                        if (padState1.ThumbSticks.Left.X <= 0.1 && padState1.ThumbSticks.Left.X >= -0.1)
                                                        {
                                                            if (padState1.Buttons.LeftShoulder == ButtonState.Released)
                                                            {
                                                                if (padState1.Buttons.RightShoulder == ButtonState.Released)
                                                                {
                                                                    if (padState1.Buttons.Start == ButtonState.Released)
                                                                    {
                                                                        KeyPressed = false;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same codes as player one's menu, tested in a different order: Back and A come first and
        /// the shoulders follow the D-pad. So the input that wins on a same-frame press can differ
        /// from player one's.
        /// </summary>
        public void UpdateMenuControllerPlayerTwo()
        {
            UpdateMenuKeyBoard();
            padState2 = GamePad.GetState(playerTwo);
            if (padState2.Buttons.Back == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(1);
            }
            if (padState2.Buttons.A == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8001);
            }
            if (padState2.DPad.Down == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8002);
            }
            if (padState2.DPad.Left == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8006);
            }
            if (padState2.DPad.Right == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8007);
            }
            if (padState2.DPad.Up == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8003);
            }
            if (padState2.Buttons.LeftShoulder == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8010);
            }
            if (padState2.Buttons.RightShoulder == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8009);
            }
            if (padState2.ThumbSticks.Left.Y < -0.5 && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8002);
            }
            if (padState2.ThumbSticks.Left.Y > 0.5 && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8003);
            }
            if (padState2.ThumbSticks.Left.X < -0.5 && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8006);
            }
            if (padState2.ThumbSticks.Left.X > 0.5 && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8007);
            }
            if (padState2.Buttons.Y == ButtonState.Pressed)
            {
                if (KeyPressed == false)
                {
                    KeyPressed = true;
                    itemEventQue.AddItem(8005);
                }
            }
            if (padState2.Buttons.X == ButtonState.Pressed)
            {
                if (KeyPressed == false)
                {
                    KeyPressed = true;
                    itemEventQue.AddItem(8004);
                }
            }
            if (padState2.Buttons.B == ButtonState.Pressed)
            {
                if (KeyPressed == false)
                {
                    KeyPressed = true;
                    itemEventQue.AddItem(8008);
                }
            }
            if (padState2.Buttons.Start == ButtonState.Pressed && KeyPressed == false)
            {
                KeyPressed = true;
                itemEventQue.AddItem(8020);
            }
            if (KeyPressed == true)
            {
                if (padState2.DPad.Up == ButtonState.Released)
                {
                    if (padState2.DPad.Down == ButtonState.Released)
                    {
                        if (padState2.DPad.Left == ButtonState.Released)
                        {
                            if (padState2.DPad.Right == ButtonState.Released)
                            {
                                if (padState2.Buttons.A == ButtonState.Released)
                                {
                                    if (padState2.Buttons.Back == ButtonState.Released)
                                    {
                                        if (padState2.Buttons.B == ButtonState.Released)
                                        {
                                            if (padState2.Buttons.Y == ButtonState.Released)
                                            {
                                                if (padState2.Buttons.X == ButtonState.Released)
                                                {
                                                    // Unlike player one's menu, the stick only has to
                                                    // fall back inside ±0.5 to rearm. Example: Y at -0.6
                                                    // queues 8002, -0.4 clears the latch and -0.6 queues
                                                    // again. At exactly ±0.5 the stick neither fires nor
                                                    // clears the latch.
                                                    if (padState2.ThumbSticks.Left.Y > -0.5)
                                                    {
                                                        if (padState2.ThumbSticks.Left.Y < 0.5)
                                                        {
                                                            if (padState2.ThumbSticks.Left.X > -0.5)
                                                            {
                                                                if (padState2.ThumbSticks.Left.X < 0.5)
                                                                {
                                                                    if (padState2.Buttons.LeftShoulder == ButtonState.Released)
                                                                    {
                                                                        if (padState2.Buttons.RightShoulder == ButtonState.Released)
                                                                        {
                                                                            if (padState2.Buttons.Start == ButtonState.Released)
                                                                            {
                                                                                KeyPressed = false;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// If Player Two isnt connected, then default controls to playerOneMenu.
        /// Menu input when both players need to use the same controls
        /// </summary>
        public void UpdateMenuControllerBothPlayers()
        {
            // With player two unbound this is exactly player one's menu, including its shoulder,
            // Back, D-pad left and right and Start codes. With both bound, only A, D-pad up and
            // down, the stick, Y, X and B queue codes, from either pad.
            if (playerTwoAssign == false)
            {
                UpdateMenuControllerPlayerOne();
            }
            else
            {
                // The keyboard is still read, so codes the pads cannot send in this mode, such as
                // 1, 8009, 8010 and 8020, stay reachable by key.
                UpdateMenuKeyBoard();
                padState1 = GamePad.GetState(playerOne);
                padState2 = GamePad.GetState(playerTwo);
                // Each test ORs the two pads under the one latch. Both pads pressing A together
                // queue 8001 once, and a pad held down blocks the other pad's presses until it is
                // released.
                if (padState1.Buttons.A == ButtonState.Pressed || padState2.Buttons.A == ButtonState.Pressed)
                {
                    if (KeyPressed == false)
                    {
                        KeyPressed = true;
                        itemEventQue.AddItem(8001);
                    }
                }
                if (padState1.DPad.Down == ButtonState.Pressed || padState2.DPad.Down == ButtonState.Pressed)
                {
                    if (KeyPressed == false)
                    {
                        KeyPressed = true;
                        itemEventQue.AddItem(8002);
                    }
                }
                if (padState1.DPad.Up == ButtonState.Pressed || padState2.DPad.Up == ButtonState.Pressed)
                {
                    if (KeyPressed == false)
                    {
                        KeyPressed = true;
                        itemEventQue.AddItem(8003);
                    }
                }
                // Either stick past half deflection counts. A stick on one pad and a D-pad on the
                // other, pushed together, still give a single event.
                if (padState1.ThumbSticks.Left.Y < -0.5 || padState2.ThumbSticks.Left.Y < -0.5)
                {
                    if (KeyPressed == false)
                    {
                        KeyPressed = true;
                        itemEventQue.AddItem(8002);
                    }
                }
                if (padState1.ThumbSticks.Left.Y > 0.5 || padState2.ThumbSticks.Left.Y > 0.5)
                {
                    if (KeyPressed == false)
                    {
                        KeyPressed = true;
                        itemEventQue.AddItem(8003);
                    }
                }
                if (padState1.ThumbSticks.Left.X < -0.5 || padState2.ThumbSticks.Left.X < -0.5)
                {
                    if (KeyPressed == false)
                    {
                        KeyPressed = true;
                        itemEventQue.AddItem(8006);
                    }
                }
                if (padState1.ThumbSticks.Left.X > 0.5 || padState2.ThumbSticks.Left.X > 0.5)
                {
                    if (KeyPressed == false)
                    {
                        KeyPressed = true;
                        itemEventQue.AddItem(8007);
                    }
                }
                if (padState1.Buttons.Y == ButtonState.Pressed || padState2.Buttons.Y == ButtonState.Pressed)
                {
                    if (KeyPressed == false)
                    {
                        KeyPressed = true;
                        itemEventQue.AddItem(8005);
                    }
                }
                if (padState1.Buttons.X == ButtonState.Pressed || padState2.Buttons.X == ButtonState.Pressed)
                {
                    if (KeyPressed == false)
                    {
                        KeyPressed = true;
                        itemEventQue.AddItem(8004);
                    }
                }
                if (padState1.Buttons.B == ButtonState.Pressed || padState2.Buttons.B == ButtonState.Pressed)
                {
                    if (KeyPressed == false)
                    {
                        KeyPressed = true;
                        itemEventQue.AddItem(8008);
                    }
                }

                // Both pads must be at rest, including Start, which queues nothing in this mode
                // but keeps the latch set while held. D-pad left and right, Back and the shoulders
                // are not tested, and each stick must return within ±0.1.
                if (KeyPressed == true)
                {
                    if (padState1.DPad.Up == ButtonState.Released)
                    {
                        if (padState1.DPad.Down == ButtonState.Released)
                        {
                            if (padState1.Buttons.A == ButtonState.Released)
                            {
                                if (padState1.Buttons.B == ButtonState.Released)
                                {
                                    if (padState1.Buttons.Y == ButtonState.Released)
                                    {
                                        if (padState1.Buttons.X == ButtonState.Released)
                                        {
                                            if (padState1.Buttons.Start == ButtonState.Released)
                                            {
                                                if (padState1.ThumbSticks.Left.Y <= 0.1 && padState1.ThumbSticks.Left.Y >= -0.1)
                                                {
                                                    if (padState1.ThumbSticks.Left.X <= 0.1 && padState1.ThumbSticks.Left.X >= -0.1)
                                                    {
                                                        if (padState2.DPad.Up == ButtonState.Released)
                                                        {
                                                            if (padState2.DPad.Down == ButtonState.Released)
                                                            {
                                                                if (padState2.Buttons.A == ButtonState.Released)
                                                                {
                                                                    if (padState2.Buttons.B == ButtonState.Released)
                                                                    {
                                                                        if (padState2.Buttons.Y == ButtonState.Released)
                                                                        {
                                                                            if (padState2.Buttons.X == ButtonState.Released)
                                                                            {
                                                                                if (padState2.ThumbSticks.Left.Y <= 0.1 && padState2.ThumbSticks.Left.Y >= -0.1)
                                                                                {
                                                                                    if (padState2.ThumbSticks.Left.X <= 0.1 && padState2.ThumbSticks.Left.X >= -0.1)
                                                                                    {
                                                                                        if (padState2.Buttons.Start == ButtonState.Released)
                                                                                        {
                                                                                            KeyPressed = false;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Player one's race pad: left stick or D-pad steers at ±0.015, right trigger or D-pad up
        /// accelerates, D-pad down or B decelerates, and the left trigger is the handbrake. These
        /// rates are lower than the keyboard's ±0.02 steering and ±0.04 handbrake turn.
        /// </summary>
        public void UpdatePlayerOneController(Car playerCar, Audio gameAudio)
        {
            // Stored first, because UpdateKeyBoard later tests the trigger in this snapshot
            // instead of reading the pad again.
            padState1 = GamePad.GetState(playerOne);
            // Start shares the shoulders' lock, so one press queues 8012 once.
            if (padState1.Buttons.Start == ButtonState.Pressed && pOneLock == false)
            {
                itemEventQue.AddItem(8012);
                pOneLock = true;
            }
            //Hand Brake
            if (padState1.Triggers.Left > 0)
            {
                // Any trigger value above 0 engages the handbrake. The skid sound follows the same
                // rule as the Space path in UpdateKeyBoard, and the two devices share one
                // first-frame test through pOneHandBreak.
                if (playerCar.acceleration != 0f && pOneHandBreak == false)
                {
                    gameAudio.PlaySkidOne();
                }
                else if (playerCar.acceleration <= 0f)
                {
                    gameAudio.EndSkidOne();
                }
                pOneHandBreak = true;
                // Any stick X above 0, or D-pad right, turns at 0.03 and wins over left. Each
                // branch returns, so while the trigger is held the shoulders queue nothing,
                // pOneLock cannot clear and this pad neither accelerates nor brakes.
                if (padState1.ThumbSticks.Left.X > 0f || padState1.DPad.Right == ButtonState.Pressed)
                {
                    playerCar.HandBreak(0.03f, true);
                    return;
                }
                else if (padState1.ThumbSticks.Left.X < 0f || padState1.DPad.Left == ButtonState.Pressed)
                {
                    playerCar.HandBreak(-0.03f, true);
                    return;
                }
                else
                {//player is braking in a straight line
                    playerCar.HandBreak(0f, true);
                    return;
                }
            }
            //Stops Skid Sound
            if (padState1.Buttons.B == ButtonState.Released)
            {
                // Called on every frame the trigger reads 0 and B is up.
                gameAudio.EndSkidOne();
            }
            //Turn Left
            if (padState1.ThumbSticks.Left.X < 0f || padState1.DPad.Left == ButtonState.Pressed)
            {
                playerCar.IsCarRotation = -0.015f;
            }
            //Turn Right
            if (padState1.ThumbSticks.Left.X > 0f || padState1.DPad.Right == ButtonState.Pressed)
            {
                // Tested after left, so when the stick and D-pad point opposite ways the car turns
                // right. Any nonzero stick X counts, however small.
                playerCar.IsCarRotation = 0.015f;
            }
            //Left Wheel Fix
            mouseStateCurrent = Mouse.GetState();
            // Left shoulder queues 12 and right queues 11, the codes the mouse's right and left
            // buttons send in UpdateMouse. The left is tested first, so pressing both queues only
            // 12.
            if (padState1.Buttons.LeftShoulder == ButtonState.Pressed && pOneLock == false)
            {
                itemEventQue.AddItem(12);
                pOneLock = true;
            }
            //Right Wheel Fix
            if (padState1.Buttons.RightShoulder == ButtonState.Pressed && pOneLock == false)
            {
                itemEventQue.AddItem(11);
                pOneLock = true;
            }
            //Lock Wheel Fix
            if (pOneLock == true)
            {
                //Left and right control lock
                if (padState1.Buttons.LeftShoulder == ButtonState.Released && padState1.Buttons.RightShoulder == ButtonState.Released && padState1.Buttons.Start == ButtonState.Released)
                {
                    // Because the handbrake branch returns earlier, this release happens only on
                    // frames the trigger reads 0.
                    pOneLock = false;
                }
            }
            //Accelerate
            if (padState1.Triggers.Right > 0 || padState1.DPad.Up == ButtonState.Pressed)
            {
                // Accelerate runs before the brake test, so trigger and B together call Accelerate
                // and then Decelerate in one frame.
                playerCar.Accelerate();
            }
            //Brake
            if (padState1.DPad.Down == ButtonState.Pressed || padState1.Buttons.B == ButtonState.Pressed)
            {
                playerCar.Decelerate(); 
                // The return skips the handbrake release below, so the handbrake stays on while
                // this pad brakes, even with the trigger and Space up.
                return;
            }
            if (pOneHandBreak == true)
            {
                // keyboardState is the snapshot from the last keyboard read; within UpdateInput,
                // UpdateKeyBoard refreshes it only after this method.
                if (padState1.Triggers.Left <= 0 && keyboardState.IsKeyUp(Keys.Space))
                {
                    pOneHandBreak = false;
                    //Stop Spinning
                    playerCar.HandBreak(0f, false);
                }
            }
        }

        /// <summary>
        /// Player two's race pad works like player one's, with its own lock, flag and skid calls:
        /// Start queues 8012, the left shoulder 14 and the right shoulder 13. Unlike player one,
        /// braking is tested before accelerating and returns, so B or D-pad down overrides the
        /// throttle.
        /// </summary>
        public void UpdatePlayerTwoController(Car playerCar, Audio gameAudio)
        {
            padState2 = GamePad.GetState(playerTwo);
            if (padState2.Buttons.Start == ButtonState.Pressed && pTwoLock == false)
            {
                itemEventQue.AddItem(8012);
                pTwoLock = true;
            }
            //Hand Brake
            if (padState2.Triggers.Left > 0)
            {
                // Same first-frame skid rule as player one, using pTwohandBreak and the second
                // skid sound.
                if (playerCar.acceleration != 0f && pTwohandBreak == false)
                {
                    gameAudio.PlaySkidTwo();
                }
                else if (playerCar.acceleration <= 0f)
                {
                    gameAudio.EndSkidTwo();
                }
                pTwohandBreak = true;
                // Each branch returns, so the trigger also blocks shoulder codes, the pTwoLock
                // release and the throttle for this frame.
                if (padState2.ThumbSticks.Left.X > 0f || padState2.DPad.Right == ButtonState.Pressed)
                {
                    playerCar.HandBreak(0.03f, true);
                    return;
                }
                else if (padState2.ThumbSticks.Left.X < 0f || padState2.DPad.Left == ButtonState.Pressed)
                {
                    playerCar.HandBreak(-0.03f, true);
                    return;
                }
                else
                {//player is braking in a straight line
                    playerCar.HandBreak(0f, true);
                    return;
                }
            }
            //Stops Skid Sound
            if (padState2.Buttons.B == ButtonState.Released)
            {
                gameAudio.EndSkidTwo();
            }
            //Turn Left
            if (padState2.ThumbSticks.Left.X < 0f || padState2.DPad.Left == ButtonState.Pressed)
            {
                playerCar.IsCarRotation = -0.015f;
            }
            //Turn Right
            if (padState2.ThumbSticks.Left.X > 0f || padState2.DPad.Right == ButtonState.Pressed)
            {
                playerCar.IsCarRotation = 0.015f;
            }

            //Left Wheel Fix
            if (padState2.Buttons.LeftShoulder == ButtonState.Pressed && pTwoLock == false)
            {
                // 14 is also what P queues in UpdatePlayerTwoKeyBoard, so the queue cannot tell
                // the two sources apart.
                itemEventQue.AddItem(14);
                pTwoLock = true;
            }
            //Right Wheel Fix
            if (padState2.Buttons.RightShoulder == ButtonState.Pressed && pTwoLock == false)
            {
                itemEventQue.AddItem(13);
                pTwoLock = true;
            }
            //Lock Wheel Fix
            if (pTwoLock == true)
            {
                //Left and right control lock
                if (padState2.Buttons.LeftShoulder == ButtonState.Released && padState2.Buttons.RightShoulder == ButtonState.Released && padState2.Buttons.Start == ButtonState.Released)
                {
                    // As for player one, this release runs only on frames the trigger reads 0,
                    // because the handbrake branch returns earlier.
                    pTwoLock = false;
                }
            }
            //Brake
            if (padState2.DPad.Down == ButtonState.Pressed || padState2.Buttons.B == ButtonState.Pressed)
            {
                // The return skips both the throttle and the handbrake release below for as long
                // as the brake is held.
                playerCar.Decelerate();
                return;
            }

            //Accelerate
            else if (padState2.Triggers.Right > 0 || padState2.DPad.Up == ButtonState.Pressed)
            {
                playerCar.Accelerate();
            }
            // Reached only without brake input, because the brake branch returns. The handbrake is
            // then released on the first frame the trigger reads 0 and Space is up.
            if (pTwohandBreak == true)
            {
                if (padState2.Triggers.Left <= 0 && keyboardState.IsKeyUp(Keys.Space))
                {
                    pTwohandBreak = false;
                    //Stop Spinning
                    playerCar.HandBreak(0f, false);
                }
            }
        }
    }
}
