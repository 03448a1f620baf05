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
    /// Start-light animation drawn from a strip of 225 by 84 frames; the source rectangle slides
    /// along the strip one frame per step.
    /// </summary>
    class StartLight
    {
        // for storing the start light texture
        Texture2D startLightTexture;
        // where in the file to draw from
        Rectangle source;
        // where on the screen to draw it and how big
        Rectangle destination;
        // floating point hold for scaling
        float tempStorage;

        /*                      P U B L I C                     */
        public StartLight() 
        {
            // where in the initial to grab from
            source = new Rectangle(0, 0, 225, 84);
            // where on the screen to draw it
            destination = new Rectangle(528, 100, 225, 84);
        }

        /// <summary>
        /// Multiplies the current destination, not a stored original, so calling this twice
        /// compounds the scale. With x = 0.5, width 225 becomes 112 and X 528 becomes 264. Casts
        /// truncate toward zero.
        /// </summary>
        public void SetScale(float x, float y) 
        {
            tempStorage = destination.Width * x;
            destination.Width = (int)tempStorage;
            tempStorage = destination.Height * y;
            destination.Height = (int)tempStorage;
            tempStorage = destination.X * x;
            destination.X = (int)tempStorage;
            tempStorage = destination.Y * y;
            destination.Y = (int)tempStorage;
        }

        public void Reset() 
        {
            // Only the frame offset is rewound; the destination keeps any scaling already applied.
            source.X = 0;
        }

        /// <summary>
        /// Steps through frames at X = 0, 225, 450 and 675. Returns true while more lights remain,
        /// false on reaching the last frame and on every call after it, so callers can stop at the
        /// first false.
        /// </summary>
        public bool Increment()
        {
            if (source.X == 0) { source.X = 225; return true; }
            else if (source.X == 225) { source.X = 450; return true; }
            else if (source.X == 450) { source.X = 675; return false; }
            else { return false; }                  
        }

        public Rectangle GetSource() { return source; }
        public Rectangle GetDestination() { return destination; }
        public Texture2D GetTexture() { return startLightTexture; }
        public void LoadTexture(Texture2D tex) { startLightTexture = tex; }
    }
}
