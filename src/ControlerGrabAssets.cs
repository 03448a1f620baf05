/*
 * Draws the controller-assignment screen: a background plus one overlay per player, each image
 * picked by whether that player is assigned. LoadImages must fill the six texture fields before
 * DrawBackGround runs, because until then they are null. SetScale resizes only the destination
 * rectangles, so source rectangles keep sampling the full image and the art is stretched to fit
 * the screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace BurningRubber
{
    class ControlerGrabAssets
    {

        Texture2D backgroundGet;
        Texture2D backgroundPlay;
        Rectangle backGroundSource;
        Rectangle backGroundDestination;
        Texture2D playerOneGet;
        Texture2D playerTwoGet;
        Rectangle playerOneSource;
        Rectangle playerOneDestination;
        Texture2D playerOneReset;
        Texture2D playerTwoReset;
        Rectangle playerTwoSource;
        Rectangle playerTwoDestination;
        float tempStorage;
        

        public ControlerGrabAssets()
        {
            // Source and destination start equal at a fixed reference size; only the destinations
            // change later.
            backGroundSource = new Rectangle(0, 0, 1280, 1024);
            backGroundDestination = new Rectangle(0, 0, 1280, 1024);
            playerOneSource = new Rectangle(0, 0, 1280, 1280);
            playerOneDestination = new Rectangle(0, 0, 1280, 1280);
            playerTwoSource = new Rectangle(0, 0, 1280, 1280);
            playerTwoDestination = new Rectangle(0, 0, 1280, 1280);   
        }

        /// <summary>
        /// The background depends only on p1Assign, so the play background appears once player one
        /// is assigned. Each player overlay shows its reset image when assigned and its get image
        /// otherwise. The background is drawn first so the overlays land on top of it.
        /// </summary>
        public void DrawBackGround(SpriteBatch spriteBatch,bool p1Assign, bool p2Assign) {
            if (p1Assign == false)
                { spriteBatch.Draw(backgroundGet, backGroundDestination, backGroundSource, Color.White); }
            else
            { spriteBatch.Draw(backgroundPlay, backGroundDestination, backGroundSource, Color.White); }

            if (p1Assign == true)
            { spriteBatch.Draw(playerOneReset, playerOneDestination, playerOneSource, Color.White); }
            else
            { spriteBatch.Draw(playerOneGet, playerOneDestination, playerOneSource, Color.White); }

            if (p2Assign == true)
            { spriteBatch.Draw(playerTwoReset, playerTwoDestination, playerTwoSource, Color.White); }
            else
            { spriteBatch.Draw(playerTwoGet, playerTwoDestination, playerTwoSource, Color.White); }
            }

        /// <summary>
        /// Width and X are multiplied by x, and height and Y by y, with the int cast truncating
        /// toward zero. For example, x = 0.625 turns a width of 1280 into 800. The change is made
        /// in place, so repeated calls compound: calling SetScale(0.5f, 0.5f) twice takes 1280 to
        /// 640 and then to 320.
        /// </summary>
        public void SetScale(float x, float y) {
            tempStorage = backGroundDestination.Width * x;
            backGroundDestination.Width = (int)tempStorage;
            tempStorage= backGroundDestination.Height *y;
            backGroundDestination.Height = (int)tempStorage;
            tempStorage = backGroundDestination.X *x;
            backGroundDestination.X = (int)tempStorage;
            tempStorage = backGroundDestination.Y *y;
            backGroundDestination.Y = (int)tempStorage;

            tempStorage = playerOneDestination.Width * x;
            playerOneDestination.Width = (int)tempStorage;
            tempStorage = playerOneDestination.Height * y;
            playerOneDestination.Height = (int)tempStorage;
            tempStorage = playerOneDestination.X * x;
            playerOneDestination.X = (int)tempStorage;
            tempStorage = playerOneDestination.Y * y;
            playerOneDestination.Y = (int)tempStorage;

            tempStorage = playerTwoDestination.Width * x;
            playerTwoDestination.Width =(int) tempStorage;
            tempStorage = playerTwoDestination.Height * y;
            playerTwoDestination.Height = (int)tempStorage;
            tempStorage = playerTwoDestination.X * x;
            playerTwoDestination.X = (int)tempStorage;
            tempStorage = playerTwoDestination.Y * y;
            playerTwoDestination.Y = (int)tempStorage;
        }
        /// <summary>
        /// The array must hold at least six textures in this fixed order: background get,
        /// background play, player one get, player one reset, player two get, player two reset. A
        /// shorter array throws IndexOutOfRangeException.
        /// </summary>
        public void LoadImages(Texture2D[] backGround) 
        { backgroundGet = backGround[0]; backgroundPlay = backGround[1]; playerOneGet = backGround[2]; playerOneReset = backGround[3];
        playerTwoGet= backGround[4]; playerTwoReset= backGround[5];
        }
    }
}
