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
    /// Six fixed icon slots sharing one 21 by 20 source cell; two textures, index 0 front and index
    /// 1 rear.
    /// </summary>
    class EquipSymbols
    {
        // for holding textures
        private Texture2D[] textures; 
        // where in the file to draw from
        private Rectangle source; 
        // where on the screen to draw it and how big
        private Rectangle[] destination;
        // floating point hold for scaling
        float tempStorage;

        /*                      P U B L I C                     */
        public EquipSymbols() 
        {
            // Six slots: five in a row at Y 483 and one at Y 811, in an unscaled 1280 by 1024
            // layout.
            destination = new Rectangle[6];
            // Starts as two nulls; LoadTexture hands out this array so the caller fills it in
            // place.
            textures = new Texture2D[2];
            // where in the initial to grab from
            source = new Rectangle(0, 0, 21, 20);
            // where on the screen to draw it
            destination[0].X = 240;
            destination[0].Y = 483;
            destination[0].Width = source.Width;
            destination[0].Height = source.Height;
            // where on the screen to draw it
            destination[1].X = 465;
            destination[1].Y = 483;
            destination[1].Width = source.Width;
            destination[1].Height = source.Height;
            // where on the screen to draw it
            destination[2].X = 915;
            destination[2].Y = 483;
            destination[2].Width = source.Width;
            destination[2].Height = source.Height;
            // where on the screen to draw it
            destination[3].X = 690;
            destination[3].Y = 483;
            destination[3].Width = source.Width;
            destination[3].Height = source.Height;
            // where on the screen to draw it
            destination[4].X = 1140;
            destination[4].Y = 483;
            destination[4].Width = source.Width;
            destination[4].Height = source.Height;
            // where on the screen to draw it
            destination[5].X = 240;
            destination[5].Y = 811;
            destination[5].Width = source.Width;
            destination[5].Height = source.Height;
        }

        /// <summary>
        /// Scales from the current rectangles, so it must run exactly once after construction; a
        /// second call compounds. At X = 0.5, slot 0 goes from X 240 to 120 and width 21 to 10
        /// after truncation.
        /// </summary>
        public void ApplyScaling(float X, float Y) 
        {
            for (int a = 0; a < destination.Length; a++)
            {
                // unscaled width * desired scale
                tempStorage = destination[a].Width * X;
                // store the results into the object
                destination[a].Width = (int)tempStorage;
                // unscaled height * desired scale
                tempStorage = destination[a].Height * Y;
                // store the results into the object
                destination[a].Height = (int)tempStorage;
                // unscaled X * desired scale
                tempStorage = destination[a].X * X;
                // store results into the object
                destination[a].X = (int)tempStorage;
                // unscaled Y * desired scale
                tempStorage = destination[a].Y * Y;
                // store results into the object
                destination[a].Y = (int)tempStorage;
            }
        }

        public Texture2D GetFrontTexture() { return textures[0]; }

        /// <summary>
        /// Returns the internal array itself; textures assigned into it become the front and rear
        /// icons.
        /// </summary>
        public Texture2D[] LoadTexture() { return textures; }

        public Texture2D GetRearTexture() { return textures[1]; }

        public Rectangle GetSource() { return source; }

        /// <summary>
        /// pos must be 0 to 5 or the array access throws.
        /// </summary>
        public Rectangle GetDestination(int pos) { return destination[pos]; }
    }
}
