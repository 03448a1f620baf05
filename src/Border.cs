/*
 * Holds a full-screen 1280x1024 border texture and its source and destination rectangles, which
 * callers fetch to draw it, optionally after scaling the destination to the real screen size.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BurningRubber
{
    class Border
    {
        private Texture2D borderTexture;
        private Rectangle source;
        private Rectangle destination;

        private float tempStorage;

        public Border()
        {
            source = new Rectangle(0, 0, 1280, 1024);
            destination = new Rectangle(0, 0, 1280, 1024);
        }

        /// <summary>
        /// Scales only width and height, because the destination sits at the origin. It multiplies
        /// the current size, so a second call compounds: 1280 scaled by 1.5 twice gives 2880.
        /// </summary>
        public void SetScale(float x, float y)
        {
            tempStorage = this.destination.Width * x;
            this.destination.Width = (int)tempStorage;
            tempStorage = this.destination.Height * y;
            this.destination.Height = (int)tempStorage;
        }

        public Rectangle GetSource()
        {
            return source;
        }

        public Rectangle GetDestination()
        {
            return destination;
        }

        public Texture2D GetTexture()
        {
            return borderTexture;
        }

        public void LoadTexture(Texture2D tex)
        {
            this.borderTexture = tex;
        }
    }
}
