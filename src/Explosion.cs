/*
 * A sprite-sheet explosion animation. Spawn activates it at a position on frame 0 with a 75x75
 * source rectangle and a centred origin. Update then steps one frame every 10 calls through frames
 * 0 to 15 and deactivates it after the last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BurningRubber
{
    class Explosion
    {
        Vector2 position;
        Vector2 origin;

        int frame;

        Rectangle source;

        /// <summary>
        /// This counts Update calls since the last frame change.
        /// </summary>
        int timer;

        bool active;

        public Explosion()
        {
            active = false;
            timer = 0;
            frame = 0;
            source = new Rectangle();
            position = new Vector2(0,0);
        }

        public void Spawn(Vector2 pos)
        {
            active = true;
            position = pos;
            source.X = 0;
            source.Y = 0;
            source.Width = 75;
            source.Height = 75;
            // Integer division gives an origin of (37, 37) for a 75-pixel frame.
            origin = new Vector2((source.Width / 2), (source.Height / 2));
            timer = 0;
            frame = 0;
        }

        public Vector2 GetOrigin()
        {
            return origin;
        }

        public bool IsActive
        {
            get { return active; }
            set { active = value; }
        }

        public Rectangle GetSource()
        {
            return source;
        }

        public Vector2 GetPosition()
        {
            return position;
        }


        /// <summary>
        /// Each frame lasts 10 updates, so the animation runs 160 updates. The frames sit side by
        /// side, for example frame 3 at source X 225, so the sheet needs at least 1200 pixels of
        /// width.
        /// </summary>
        public void Update()
        {
            timer++;
            if (timer >= 10)
            {
                timer = 0;
                frame++;
                // Frame 16 does not exist, so the explosion switches off instead of moving the
                // source.
                if (frame > 15)
                {
                    active = false;
                }
                else
                {
                    source.X = 75 * frame;
                }
            }
        }
    }
}
