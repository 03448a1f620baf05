/*
 * Stores the HUD textures. The background, health bar and speed bar are set through Load methods.
 * The fixed arrays of 10 position, 9 lap and 12 weapon textures are handed out by reference so the
 * caller fills them in place, and they are read back by index when drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BurningRubber
{
    public class HUD
    {
        private Texture2D backGround;
        private Texture2D healthBar;
        private Texture2D speedBar;
        private Texture2D[] position;
        private Texture2D[] laps;
        private Texture2D[] weapons;

        public HUD()
        {
            position = new Texture2D[10];
            laps = new Texture2D[9];
            weapons = new Texture2D[12];
        }

        public void LoadBackGround(Texture2D tex)
        {
            backGround = tex;
        }

        public Texture2D[] LoadWeaopns()
        {
            return weapons;
        }

        public void LoadHealthBar(Texture2D tex)
        {
            healthBar = tex;
        }

        public void LoadSpeedBar(Texture2D tex)
        {
            speedBar = tex;
        }

        public Texture2D GetBackGround()
        {
            return backGround;
        }

        public Texture2D GetHealthBar()
        {
            return healthBar;
        }

        public Texture2D GetSpeedBar()
        {
            return speedBar;
        }

        public Texture2D[] LoadPositions()
        {
            return position;
        }

        public Texture2D[] LoadLaps()
        {
            return laps;
        }

        /// <summary>
        /// Negative lap keys fall back to index 0; keys must stay below 9.
        /// </summary>
        public Texture2D GetLap(int key)
        {
            if (key <= -1)
            {
                key = 0;
            }
            return this.laps[key];
        }

        /// <summary>
        /// Positions are one-based, so position 3 reads index 2. 0 is also mapped to index 0
        /// instead of reading index -1.
        /// </summary>
        public Texture2D GetPosition(int key)
        {
            if (key == 0)
            {
                return this.position[key];
            }
            return this.position[key - 1];
        }

        public Texture2D GetRightWeapon(int key)
        {
            return this.weapons[key];
        }

        /// <summary>
        /// Left and right weapons read the same array, so one key gives the same texture on both
        /// sides.
        /// </summary>
        public Texture2D GetLeftWeapon(int key)
        {
            return this.weapons[key];
        }
    }
}
