/*
 * Draws a health bar from a 250x60 layout rectangle that is scaled once to the screen and then cut
 * to the health percentage on every request.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BurningRubber
{
    class DamageBar
    {
        // damage bar that tells player how much damage the car has taken

        Texture2D texture;
        /// <summary>
        /// source stays the full 250x60 image, so the texture is stretched into the shortened width
        /// rather than cropped.
        /// </summary>
        Rectangle source;
        Rectangle destination;

        Rectangle tempDestination;

        float tempWidth;

        public DamageBar()
        {
            source = new Rectangle(0, 0, 250, 60);
            destination = new Rectangle(351, 852, 250, 60);
        }

        public void LoadTexture(Texture2D tex)
        {
            texture = tex;
        }

        /// <summary>
        /// This multiplies the current values, so a second call compounds the scaling. For example,
        /// x 0.5 turns width 250 into 125 and X 351 into 175.
        /// </summary>
        public void SetScale(float x, float y)
        {
            destination.Width = (int)(destination.Width * x);
            destination.Height = (int)(destination.Height * y);
            destination.X = (int)(destination.X * x );
            destination.Y = (int)(destination.Y * y);
        }

        public Texture2D GetTexture()
        {
            return texture;
        }

        public Rectangle GetSource()
        {
            return source;
        }

        /// <summary>
        /// health is treated as a percentage of the scaled width, computed in float. For example,
        /// width 250 and health 40 gives 100. Values above 100 widen the bar, and negative values
        /// give a negative width.
        /// </summary>
        public Rectangle GetDestination(int health)
        {
            tempDestination = destination;
            tempWidth = destination.Width;
            tempWidth = tempWidth / 100;
            tempWidth = tempWidth * health;
            tempDestination.Width = (int)tempWidth;

            return tempDestination;
        }
    }
}
