// Stand-in for the SpriteBatchExt helper library, which no registry serves: the one extension
// the game calls, drawing a whole number as text.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SpriteBatchExt
{
    public static class SpriteBatchExtensions
    {
        /// <summary>
        /// Draws the decimal digits of value with font at position in color, padded with leading
        /// zeros to at least minDigits digits.
        /// </summary>
        public static void DrawInt32(this SpriteBatch spriteBatch, SpriteFont font, int minDigits, int value, Vector2 position, Color color)
        {
            string digits = System.Math.Abs((long)value).ToString().PadLeft(minDigits, '0');
            spriteBatch.DrawString(font, value < 0 ? "-" + digits : digits, position, color);
        }
    }
}
