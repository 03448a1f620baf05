/*
 * Draws the end-of-race screen: a full-screen background picked by finishing position, with a
 * player banner on top. LoadImages must run before either DrawBackGround overload, since the
 * textures are set only there. SetScale fits the fixed 1280x1024 layout to the screen. Both draw
 * methods issue SpriteBatch.Draw calls, so they must run between the batch's Begin and End.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BurningRubber
{
    class EndGameScreens
    {
        private Texture2D backgroundOne;
        private Texture2D backgroundTwo;
        private Texture2D backgroundThree;
        private Texture2D backgroundLose;

        private Rectangle backGroundSource;
        private Rectangle backGroundDestination;

        private Texture2D playerOne;
        private Texture2D playerTwo;

        private Rectangle playerSource;
        private Rectangle playerDestination;

        private float tempStorage;

        public EndGameScreens()
        {
            backGroundSource = new Rectangle(0, 0, 1280, 1024);
            backGroundDestination = new Rectangle(0, 0, 1280, 1024);
            // The banner's texture region is 880x52. Only destinations are scaled, so the source
            // rectangles keep pointing at the texture's own pixels.
            playerSource = new Rectangle(0, 0, 880, 52);
            playerDestination = new Rectangle(200, 202, 880, 52);
        }

        /// <summary>
        /// Scales the position and size of both destinations by the screen factors and truncates to
        /// int. For example, x = 1.5 moves the banner from X 200 to 300 and widens it from 880 to
        /// 1320. It works on the current values, so calling it twice compounds the scale.
        /// </summary>
        public void SetScale(float x, float y)
        {
            tempStorage = this.backGroundDestination.Width * x;
            this.backGroundDestination.Width = (int)tempStorage;
            tempStorage = this.backGroundDestination.Height * y;
            this.backGroundDestination.Height = (int)tempStorage;
            tempStorage = this.backGroundDestination.X * x;
            this.backGroundDestination.X = (int)tempStorage;
            tempStorage = this.backGroundDestination.Y * y;
            this.backGroundDestination.Y = (int)tempStorage;
            tempStorage = this.playerDestination.Width * x;
            this.playerDestination.Width = (int)tempStorage;
            tempStorage = this.playerDestination.Height * y;
            this.playerDestination.Height = (int)tempStorage;
            tempStorage = this.playerDestination.X * x;
            this.playerDestination.X = (int)tempStorage;
            tempStorage = this.playerDestination.Y * y;
            this.playerDestination.Y = (int)tempStorage;
        }

        /// <summary>
        /// Expects at least six textures, in this order: the first, second and third place
        /// backgrounds, the losing background, then the player one and player two banners.
        /// </summary>
        public void LoadImages(Texture2D[] backGround)
        {
            backgroundOne = backGround[0];
            backgroundTwo = backGround[1];
            backgroundThree = backGround[2];
            backgroundLose = backGround[3];

            playerOne = backGround[4];
            playerTwo = backGround[5];
        }

        /// <summary>
        /// Positions 1 to 3 pick their own background, and every other value, 0 included, falls
        /// through to the losing background. p1Active chooses which player's banner is drawn over
        /// it.
        /// </summary>
        public void DrawBackGround(SpriteBatch spriteBatch, bool p1Active, int pos)
        {
            switch (pos)
            {
                case 1:
                    spriteBatch.Draw(backgroundOne, backGroundDestination, backGroundSource, Color.White);
                    break;
                case 2:
                    spriteBatch.Draw(backgroundTwo, backGroundDestination, backGroundSource, Color.White);
                    break;
                case 3:
                    spriteBatch.Draw(backgroundThree, backGroundDestination, backGroundSource, Color.White);
                    break;
                default:
                    spriteBatch.Draw(backgroundLose, backGroundDestination, backGroundSource, Color.White);
                    break;
            }
            if (p1Active)
            {
                spriteBatch.Draw(playerOne, playerDestination, playerSource, Color.White);
            }
            else
            {
                spriteBatch.Draw(playerTwo, playerDestination, playerSource, Color.White);
            }
        }

        /// <summary>
        /// Picks the background the same way as the overload above, but always draws the player one
        /// banner.
        /// </summary>
        public void DrawBackGround(SpriteBatch spriteBatch, int pos)
        {
            switch (pos)
            {
                case 1:
                    spriteBatch.Draw(backgroundOne, backGroundDestination, backGroundSource, Color.White);
                    break;
                case 2:
                    spriteBatch.Draw(backgroundTwo, backGroundDestination, backGroundSource, Color.White);
                    break;
                case 3:
                    spriteBatch.Draw(backgroundThree, backGroundDestination, backGroundSource, Color.White);
                    break;
                default:
                    spriteBatch.Draw(backgroundLose, backGroundDestination, backGroundSource, Color.White);
                    break;
            }
            spriteBatch.Draw(playerOne, playerDestination, playerSource, Color.White);
        }
    }
}
