using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace BurningRubber
{
    class InfoMenu
    {
        Texture2D[] textures;
        private Rectangle source, destination;
        private float tempStorage;
        public InfoMenu()
        {
            textures = new Texture2D[10];
            source = new Rectangle(0, 0, 1280, 1024);
            destination = new Rectangle(0, 0, 1280, 1024);
        }
        public void SetScale(float X, float Y) //This function adjusts the scale of the destination rectangle
        {

        
        // Scales the current rectangle, not the original, so calls compound: X of 0.5 twice gives
        // widths 1280, 640, then 320. Each cast truncates toward zero.
        tempStorage = destination.Width * X;
        destination.Width = (int)tempStorage;
        tempStorage = destination.Height * Y;
        destination.Height = (int)tempStorage;
        tempStorage = destination.X * X;
        destination.X = (int)tempStorage;
        tempStorage = destination.Y * Y;
        destination.Y = (int)tempStorage;
        }
        public Texture2D[] LoadTextures() //This function returns an array of textures
        {
            // Returns the array itself, so the caller fills its ten slots.
            return textures;
        }
        public Texture2D GetTexture(int key) //This function returns a texture
        {
            return textures[key];
        }
        public Rectangle GetSource() //This function returns the source rectangle
        {
            return source;
        }
        public Rectangle GetDestination() //This function returns the destination rectangle
        {
            return destination;
        }
    }
}
