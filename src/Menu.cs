#region Using Statements
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
#endregion

namespace BurningRubber
{
    /// <summary>
    /// Button grid indexed [column, row]; hButton.X picks the column and hButton.Y the row, so X is
    /// read as the first index despite the names. Each menu screen owns a band of columns: main 0
    /// to 5, track select 6 to 13, player toggle 14 and 15, shop wizard 16 to 25, and 26 and 27 for
    /// menu 5.
    /// </summary>
    class Menu
    {
        private Texture2D[] menuScreens;
        private int currentMenu;
        private Vector2 drawPosition;
        private Rectangle source;
        private MenuButton[,] menuButtons;
        private Vector2 hButton; // hilighted button x,y 
        private EventQue itemEventQue;
        private int players; // 0 is 1player - 1 is 2 players
        private int trackNumber;
        private int maxHeight;
        private int maxLength;

        public Menu(EventQue item)
        {
            // Indices 0 to 14 are screen textures; 6 and 10 to 14 also have dedicated getters.
            menuScreens = new Texture2D[15];
            maxHeight = 35;
            maxLength = 3;
            players = 0;
            trackNumber = 0;
            itemEventQue = item;
            // 35 columns by 3 rows; slots stay null unless filled by the caller through
            // LoadMenuButtons.
            menuButtons = new MenuButton[maxHeight, maxLength];
            currentMenu = 0;
            drawPosition = new Vector2(0, 0);
            // Full-screen source in the 1280 by 1024 layout that every scale factor is measured
            // against.
            source = new Rectangle(0, 0, 1280, 1024);
            hButton = new Vector2(0, 0);
        }
        public int GetPlayers() { return players; }

        public void SetPlayers(int value) { players = value; }

        public int GetTrackNumber()
        {
            return trackNumber;
        }

        public void CalculateScaleOffset(float x, float y)
        {
            for (int a = 0; a < maxHeight; a++)
            {
                for (int b = 0; b < maxLength; b++)
                {
                    if (menuButtons[a, b] != null)
                    {
                        // Converts the screen size into a fraction of 1280 by 1024. For x = 640,
                        // 640 / 12.8 / 100 = 0.5. Null slots are skipped, so sparse columns are
                        // fine.
                        menuButtons[a, b].SetScale(
                            ((x / 12.80f) / 100), ((y / 10.24f) / 100));
                    }
                }
            }
        }

        public Texture2D[] LoadMenuScreens() { return menuScreens; }

        // sets the inital selected button
        public void SetInitialHilightedButton()
        {
            // Throws if the slot under hButton is still null, so buttons must be loaded first.
            menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = true;
        }

        public Rectangle GetSource() { return source; }

        public MenuButton[,] LoadMenuButtons() { return menuButtons; }

        public void DrawButtons(SpriteBatch spriteBatch)
        {
            // loop through array
            for (int a = 0; a < maxHeight; a++)
            {
                for (int b = 0; b < maxLength; b++)
                {
                    // if the button is active and is a member of the 
                    // menu currently being drawn
                    if (menuButtons[a, b] != null &&
                        menuButtons[a, b].GetMenuCode() == currentMenu &&
                        menuButtons[a, b].IsActive)
                    {
                        spriteBatch.Draw(menuButtons[a, b].GetTexture(),
                            menuButtons[a, b].GetDestination(),
                            menuButtons[a, b].GetSource(),
                            Color.White);
                    }
                }
            }
        }

        // player pressed the info menu back button
        public int BackInfoPressed()
        {
            // Maps button ids 17 to 26 to values 0 to 9 in order; any other id gives 10.
            switch (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId())
            {
                case 17:
                    {
                        return 0;
                    }
                case 18:
                    {
                        return 1;
                    }
                case 19:
                    {
                        return 2;
                    }
                case 20:
                    {
                        return 3;
                    }
                case 21:
                    {
                        return 4;
                    }
                case 22:
                    {
                        return 5;
                    }
                case 23:
                    {
                        return 6;
                    }
                case 24:
                    {
                        return 7;
                    }
                case 25:
                    {
                        return 8;
                    }
                case 26:
                    {
                        return 9;
                    }
                default: return 10;
            }
        }

        /// <summary>
        /// Buy handler for ids 7 to 14. Each id n checks column 1 of costList row n - 7 and queues
        /// event 9001 + (n - 7) only when the money covers it; other ids do nothing.
        /// </summary>
        public void EnterOnSelectedButton(int playerMoney, int[,] costList)
        {
            switch (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId())
            {
                case 7:
                    {
                        if (playerMoney >= costList[0, 1])
                            itemEventQue.AddItem(9001);
                        break;
                    }
                case 8:
                    {
                        if (playerMoney >= costList[1, 1])
                            itemEventQue.AddItem(9002);
                        break;
                    }
                case 9:
                    {
                        if (playerMoney >= costList[2, 1])
                            itemEventQue.AddItem(9003);
                        break;
                    }
                case 10:
                    {
                        if (playerMoney >= costList[3, 1])
                            itemEventQue.AddItem(9004);
                        break;
                    }
                case 11:
                    {
                        if (playerMoney >= costList[4, 1])
                            itemEventQue.AddItem(9005);
                        break;
                    }
                case 12:
                    {
                        if (playerMoney >= costList[5, 1])
                            itemEventQue.AddItem(9006);
                        break;
                    }
                case 13:
                    {
                        if (playerMoney >= costList[6, 1])
                            itemEventQue.AddItem(9007);
                        break;
                    }
                case 14:
                    {
                        if (playerMoney >= costList[7, 1])
                            itemEventQue.AddItem(9008);
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns false when the track number reaches 9, 17 or 25, which are the starts of the
        /// groups chosen in the track-select branch, so true means still inside the current group
        /// of eight.
        /// </summary>
        public bool IncreaseMapNumber()
        {
            trackNumber++;
            if (trackNumber == 9 || trackNumber == 17 || trackNumber == 25)
                return false;
            return true;
        }

        public void SellOnSelectedButton()
        {
            // Sell ids 17 to 26 queue events 9019 to 9028, one per id; only one can match because
            // the id is fixed.
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 17)
            {
                itemEventQue.AddItem(9019);
            }
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 18)
            {
                itemEventQue.AddItem(9020);
            }
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 19)
            {
                itemEventQue.AddItem(9021);
            }
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 20)
            {
                itemEventQue.AddItem(9022);
            }
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 21)
            {
                itemEventQue.AddItem(9023);
            }
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 22)
            {
                itemEventQue.AddItem(9024);
            }
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 23)
            {
                itemEventQue.AddItem(9025);
            }
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 24)
            {
                itemEventQue.AddItem(9026);
            }
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 25)
            {
                itemEventQue.AddItem(9027);
            }
            if (menuButtons[(int)hButton.X, 
                (int)hButton.Y].GetButtonId() == 26)
            {
                itemEventQue.AddItem(9028);
            }         
        }

        /// <summary>
        /// General press handler. Order matters: the availability guards, then the click, then
        /// info-menu exit, then id dispatch, and finally the fall-through that cycles the selected
        /// row.
        /// </summary>
        public void EnterOnSelectedButton(Audio gameAudio, bool p2, bool isTrial)
        {
            // if player2 isn't available and the first column is selected
            if (p2 == false && (int)hButton.X == 0) { return; }

            // if it's a trial and player2 was selected
            if (isTrial && (int)hButton.X == 1) { return; }

            // don't click for the menu types below
            // there will be a song playing and/or clicking from the menu
            // is terrible
            if (currentMenu != 1 && currentMenu != 2 && currentMenu != 4)
            {
                gameAudio.PlayClick();
            }

            // On menus 1 and 2 any press just queues event 100 and returns before the id checks.
            if (currentMenu == 1 || currentMenu == 2)
            {
                // move into the options menu
                // player was just getting info
                // give them the ability to play again
                itemEventQue.AddItem(100);
                return;
            }

            // move into car purchase confirm
            if (menuButtons[(int)hButton.X, (int)hButton.Y].GetButtonId() == 31)
            {
                itemEventQue.AddItem(8100);
            }
            else
            // purchase front rubber
            if (menuButtons[(int)hButton.X, (int)hButton.Y].GetButtonId() == 30)
            {
                // Ids 17 to 26 here queue 9009 to 9018 as purchase confirmations, unlike the sell
                // handler which maps them to 9019 to 9028.
                itemEventQue.AddItem(8101);
            }
            else            
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 6)
            {
                itemEventQue.AddItem(8000);
            }
            else

            // Show car selection info
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 28)
            {
                // sets the menu code to the current car info
                // player shouldn't be able to go back to this point
                itemEventQue.AddItem(9050);
            }
            else
            // Show track selection info
            if (menuButtons[(int)hButton.X,
               (int)hButton.Y].GetButtonId() == 29)
            {
                // sets the menu code to the current track info
                // player shouldn't be able to go back to this point
                itemEventQue.AddItem(9051);
            }
            else
            // purchase confirm - sets the special needed item to buy
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 17)
            {
                itemEventQue.AddItem(9009);
            }
            else
            // purchase confirm - sets the special needed item to buy
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 18)
            {
                itemEventQue.AddItem(9010);
            }
            else
            // purchase confirm - sets the special needed item to buy
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 19)
            {
                itemEventQue.AddItem(9011);
            }
            else
            // purchase confirm - sets the special needed item to buy
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 20)
            {
                itemEventQue.AddItem(9012);
            }
            else
            // purchase confirm - sets the special needed item to buy
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 21)
            {
                itemEventQue.AddItem(9013);
            }
            else
            // purchase confirm - sets the special needed item to buy
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 22)
            {
                itemEventQue.AddItem(9014);
            }
            else
            // purchase confirm - sets the special needed item to buy
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 23)
            {
                itemEventQue.AddItem(9015);
            }
            else
            // purchase confirm - sets the special needed item to buy
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 24)
            {
                itemEventQue.AddItem(9016);
            }
            else
            // purchase confirm - sets the special needed item to buy
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 25)
            {
                itemEventQue.AddItem(9017);
            }
            else
            // purchase confirm - sets the special needed item to buy
            if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 26)
            {
                itemEventQue.AddItem(9018);
            }
            // track selection
            else if (menuButtons[(int)hButton.X,
                (int)hButton.Y].GetButtonId() == 5)
            {
                // set the current button off
                menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = false;
                // figure out what map was selected and why
                if (menuButtons[1, 0].IsActive == true)
                {
                    trackNumber = 1;
                }
                else if (menuButtons[1, 1].IsActive == true)
                {
                    trackNumber = 9;
                }
                else
                {
                    trackNumber = 17;
                }
                // Column 2 with the first group queues 7000 instead of 100; both paths return so
                // the row cycling below never runs.
                if ((int)hButton.X == 2 && trackNumber == 1)
                {
                    itemEventQue.AddItem(7000);
                    return;
                }
                else
                    itemEventQue.AddItem(100);
                return;
            }

            // if the Y position is maxed move down one
            if (hButton.Y == 2)
            {
                menuButtons[(int)hButton.X, (int)hButton.Y].IsActive = false;
                menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = false;
                // move back to the column
                hButton.Y = 0;
                menuButtons[(int)hButton.X, (int)hButton.Y].IsActive = true;
                menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = true;

            }
            // else move down one item in the column
            else
            {
                // Deactivates before the null check so the old button is hidden in both branches.
                menuButtons[(int)hButton.X, (int)hButton.Y].IsActive = false;
                // if the next item is something valid
                if (menuButtons[(int)hButton.X,
                    (int)hButton.Y + 1] != null)
                {
                    menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = false;
                    hButton.Y++;
                    menuButtons[(int)hButton.X, (int)hButton.Y].IsActive = true;
                    menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = true;
                }
                // we reached the bottom of the available items go back to top
                else
                {
                    menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = false;
                    hButton.Y = 0;
                    menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = true;
                    menuButtons[(int)hButton.X, (int)hButton.Y].IsActive = true;
                }
            }
        }

        /// <summary>
        /// Shop columns start at 16, so code 0 selects column 16. The row is kept.
        /// </summary>
        public void SetSelectedItem(int code)
        {
            menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = false;
            hButton.X = code + 16;
            menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = true;
        }

        public Texture2D GetGameInfo() { return menuScreens[10]; }

        public Texture2D GetLoadWiat() { return menuScreens[11]; }

        public Texture2D GetJumpHelpForTards() { return menuScreens[12]; }

        public Texture2D GetP1Menu() { return menuScreens[13]; }

        public Texture2D GetP2Menu() { return menuScreens[14]; }

        /// <summary>
        /// Moves the highlight to the next column. Each menu has its own column limits, and the
        /// active row is looked up in the new column.
        /// </summary>
        public void DownOnSelectedButton(Audio gameAudio)
        {
            switch (currentMenu)
            {
                // main menu
                case 0:
                    {
                        // if the new position is not outside the 
                        // array indexing
                        if (hButton.X + 1 < 6)
                        {
                            gameAudio.PlayScroll();

                            // if the new position isn't empty and movement
                            // is allowed
                            if (menuButtons[(int)hButton.X + 1, 0] != null &&
                                menuButtons[(int)hButton.X + 1, 0].GetMenuCode()
                                == currentMenu)
                            {
                                menuButtons[(int)hButton.X, 
                                    (int)hButton.Y].IsSelected = false;
                                hButton.X++;

                                // reposition the Y column to where the next
                                // one active is
                                for (int a = 0; a < maxHeight; a++)
                                {
                                    if (menuButtons[(int)hButton.X, 
                                        a] == null)
                                        break;

                                    if (menuButtons[(int)hButton.X, 
                                        a].IsActive)
                                    {
                                        hButton.Y = a;
                                        break;
                                    }
                                }
                                // set the new button
                                menuButtons[(int)hButton.X, 
                                    (int)hButton.Y].IsSelected = true;
                            }
                        }
                        break;
                    }
                // track select
                case 3:
                    {
                        // if the X column isn't going to pass the num of 
                        // columns in the array, otherwise wrap around
                        if (hButton.X + 1 < 14)
                        {
                            gameAudio.PlayScroll();

                            if (menuButtons[(int)hButton.X + 1, 0] != null &&
                                menuButtons[(int)hButton.X + 1, 0].GetMenuCode()
                                == currentMenu)
                            {
                                menuButtons[(int)hButton.X, 
                                    (int)hButton.Y].IsSelected = false;
                                hButton.X++;

                                // reposition the Y column to where the next
                                // one active is
                                for (int a = 0; a < maxHeight; a++)
                                {
                                    if (menuButtons[(int)hButton.X, 
                                        a] == null)
                                        break;

                                    if (menuButtons[(int)hButton.X, 
                                        a].IsActive)
                                    {
                                        hButton.Y = a;
                                        break;
                                    }
                                }
                                // set the new button
                                menuButtons[(int)hButton.X, 
                                    (int)hButton.Y].IsSelected = true;
                            }
                        }
                        break;
                    }
                // shop wizard
                case 4:
                    {
                        menuButtons[(int)hButton.X, 
                            (int)hButton.Y].IsSelected = false;
                        // Shop columns 16 to 20 are the top row; down jumps five to the matching
                        // column 21 to 25. From the lower row the position is unchanged and the
                        // same button is reselected.
                        switch ((int)hButton.X)
                        {
                            // car
                            case 16:
                                {
                                    gameAudio.PlayScroll();

                                    hButton.X = 21;
                                    break;
                                }
                            // track  
                            case 17:
                                {
                                    gameAudio.PlayScroll();

                                    hButton.X = 22;
                                    break;
                                }
                            // rubber  
                            case 18:
                                {
                                    gameAudio.PlayScroll();

                                    hButton.X = 23;
                                    break;
                                }
                            // aero  
                            case 19:
                                {
                                    gameAudio.PlayScroll();

                                    hButton.X = 24;
                                    break;
                                }
                            // suspension  
                            case 20:
                                {
                                    gameAudio.PlayScroll();

                                    hButton.X = 25;
                                    break;
                                }
                        }
                        // reset the current button to the new position
                        menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = true;
                        break;
                    }
                case 5:
                    {
                        // if the button selected is the back button
                        // to the main menu and not the enter track select
                        // button
                        if (hButton.X == 26)
                        {
                            gameAudio.PlayScroll();
                            menuButtons[(int)hButton.X, 
                                (int)hButton.Y].IsSelected = false;
                            hButton.X = 27;
                            menuButtons[(int)hButton.X, 
                                (int)hButton.Y].IsSelected = true;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Toggles which of columns 14 and 15 is shown. The old highlight is cleared but no new one
        /// is set here.
        /// </summary>
        public void ChangePlayer(bool flag)
        {
            // means player two wasn't active
            if (flag == false)
            {
                menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = false;
                menuButtons[14, 0].IsActive = false;
                menuButtons[15, 0].IsActive = true;
            }
            // means player one was active
            else
            {
                menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = false;
                menuButtons[14, 0].IsActive = true;
                menuButtons[15, 0].IsActive = false;
            }
        }

        public void LeftOnSelectedButton(Audio gameAudio)
        {
            switch (currentMenu)
            {
                // shop wizard
                case 4:
                    {
                        // if the new position is not an unspecified 
                        // space on the screen
                        if (hButton.X - 1 != 15 && hButton.X - 1 != 20)
                        {
                            gameAudio.PlayScroll();

                            menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = false;
                            hButton.X--;
                            menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = true;
                        }
                        break;
                    }
            }
        }

        public void RightOnSelectedButton(Audio gameAudio)
        {
            switch (currentMenu)
            {
                // shop wizard
                case 4:
                    {
                        // if the new position is not an unspecified 
                        // space on the screen
                        if (hButton.X + 1 != 21 && hButton.X + 1 != 26)
                        {
                            gameAudio.PlayScroll();

                            menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = false;
                            hButton.X++;
                            menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = true;
                        }
                        break;
                    }
            }
        }

        // moves selected button to N (N & S)
        public void UpOnSelectedButton(Audio gameAudio)
        {
            switch (currentMenu)
            {
                // main menu
                case 0:
                    {
                        // if the left most button is not beyond the 
                        // indices of the button array
                        if (hButton.X - 1 >= 1)
                        {
                            gameAudio.PlayScroll();

                            // if the next column of buttons isn't null
                            // and the menu code is the same as the current
                            // menu being displayed (ie. the menu buttons
                            // are interchangable), then move to the next
                            // N column of buttons
                                if (menuButtons[(int)hButton.X - 1, 0] != null &&
                                menuButtons[(int)hButton.X - 1, 0].GetMenuCode()
                                == currentMenu)
                                {
                                    menuButtons[(int)hButton.X, 
                                        (int)hButton.Y].IsSelected = false;
                                    hButton.X--;
                                    // reposition the Y column to where the next
                                    // one active is
                                    for (int a = 0; a < 10; a++)
                                    {
                                        if (menuButtons[(int)hButton.X, 
                                            a] == null)
                                            break;

                                        if (menuButtons[(int)hButton.X, 
                                            a].IsActive)
                                        {
                                            hButton.Y = a;
                                            break;
                                        }
                                    }
                                    // set the new button
                                    menuButtons[(int)hButton.X, 
                                        (int)hButton.Y].IsSelected = true;
                                }
                            
                        }
                        break;
                    }
                // track select
                case 3:
                    {
                        // if it won't run off the maximum indecies
                        if (hButton.X - 1 >= 6)
                        {
                            gameAudio.PlayScroll();

                            // if the next button isn't empty and we're
                            // supposed to be moving around the same
                            // menu screen
                            if (menuButtons[(int)hButton.X - 1, 0] != null &&
                                menuButtons[(int)hButton.X - 1, 0].GetMenuCode()
                                == currentMenu)
                            {
                                menuButtons[(int)hButton.X, 
                                    (int)hButton.Y].IsSelected = false;
                                hButton.X--;

                                // reposition the Y column to where the next
                                // one active is
                                for (int a = 0; a < maxHeight; a++)
                                {
                                    if (menuButtons[(int)hButton.X, 
                                        a] == null)
                                        break;

                                    if (menuButtons[(int)hButton.X, 
                                        a].IsActive)
                                    {
                                        hButton.Y = a;
                                        break;
                                    }
                                }
                                // set the new button
                                menuButtons[(int)hButton.X, 
                                    (int)hButton.Y].IsSelected = true;
                            }
                        }
                        break;
                    }
                // shop wizard
                case 4:
                    {
                        menuButtons[(int)hButton.X, 
                            (int)hButton.Y].IsSelected = false;
                        // Reverse of the down mapping: 21 to 25 go back to 16 to 20.
                        switch ((int)hButton.X)
                        {
                            // car
                            case 21:
                                {
                                    gameAudio.PlayScroll();

                                    hButton.X = 16;
                                    break;
                                }
                            // track  
                            case 22:
                                {
                                    gameAudio.PlayScroll();

                                    hButton.X = 17;
                                    break;
                                }
                            // rubber  
                            case 23:
                                {
                                    gameAudio.PlayScroll();

                                    hButton.X = 18;
                                    break;
                                }
                            // aero  
                            case 24:
                                {
                                    gameAudio.PlayScroll();

                                    hButton.X = 19;
                                    break;
                                }
                            // suspension  
                            case 25:
                                {
                                    gameAudio.PlayScroll();

                                    hButton.X = 20;
                                    break;
                                }
                        }
                        // reset the current button to the new position
                        menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = true;
                        break;
                    }
                case 5:
                    {
                        // if the button selected is the back button
                        // to the main menu and not the enter track select
                        // button
                        if (hButton.X == 27)
                        {
                            gameAudio.PlayScroll();
                            menuButtons[(int)hButton.X, 
                                (int)hButton.Y].IsSelected = false;
                            hButton.X = 26;
                            menuButtons[(int)hButton.X, 
                                (int)hButton.Y].IsSelected = true;
                        }
                        break;
                    }
            }
        }

        public Texture2D GetCurrentMenu() { return menuScreens[currentMenu]; }

        public Texture2D GetSellMenu() { return menuScreens[6]; }

        public int GetCurrentMenuCode() { return currentMenu; }

        public int GetSelectedButton() { return (int)hButton.X; }

        public Vector2 GetPosition() { return drawPosition; }

        /// <summary>
        /// The old highlight is cleared after the code changes but before hButton moves, so it
        /// clears the button from the previous menu. Menus without a case keep the old position
        /// unselected.
        /// </summary>
        public void SetMenuCode(int code)
        {
            currentMenu = code;
            menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = false;
            switch (currentMenu)
            {
                // main menu
                case 0:
                    {
                        // reset all button states
                        menuButtons[0, 1].IsActive = false;
                        menuButtons[0, 1].IsSelected = false;
                        menuButtons[0, 0].IsActive = false;
                        // set the first button to active
                        menuButtons[1, 0].IsActive = true;
                        menuButtons[1, 0].IsSelected = true;
                        menuButtons[1, 1].IsActive = false;
                        menuButtons[1, 1].IsSelected = false;
                        menuButtons[1, 2].IsActive = false;
                        menuButtons[1, 2].IsSelected = false;
                        // set the position of the hilighted button
                        hButton.X = 1;
                        hButton.Y = 0;
                        // set the initial hilighted button to active
                        menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = 
                            true;
                        break;
                    }
                // track select menu
                case 3:
                    {
                        hButton.X = 6;
                        hButton.Y = 0;
                        // set the initial hilighted button to active
                        menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = 
                            true;
                        break;
                    }
                // shop wizard
                case 4:
                    {
                        hButton.X = 16;
                        hButton.Y = 0;
                        // set the initial hilighted button to active
                        menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = 
                            true;
                        break;
                    }
                case 5:
                    {
                        menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = false;
                        hButton.X = 26;
                        hButton.Y = 0;
                        // set the initial hilighted button to active
                        menuButtons[(int)hButton.X, (int)hButton.Y].IsSelected = 
                            true;
                        // reset the enter track selection button
                        menuButtons[27, (int)hButton.Y].IsSelected = false;
                        break;
                    }
            }
        }
    }
}
