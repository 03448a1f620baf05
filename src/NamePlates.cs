/*
 * Holds eleven name plate textures and ten fixed 330x55 screen slots arranged in two columns of
 * five, scaled once to the screen. The caller fills the texture array through LoadNamePlates.
 * GetTexture then picks a plate by car id, with car 1 having one plate for a player and another
 * for everyone else.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BurningRubber
{
    class NamePlates
    {
        // texture holders
        Texture2D[] namePlates;
        Rectangle[] destination;
        Rectangle source;

        float tempStorage;


        public NamePlates()
        {
            // There are eleven entries because index 10 holds the non-player plate for car 1.
            namePlates = new Texture2D[11];

            // Slots 0–4 sit in the left column at X 192 and slots 5–9 in the right column at X
            // 736. Rows are 95 pixels apart, starting at Y 327.
            destination = new Rectangle[10];

            destination[0].X = 192;
            destination[0].Y = 327;
            destination[0].Width = 330;
            destination[0].Height = 55;
            destination[1].X = 192;
            destination[1].Y = 422;
            destination[1].Width = 330;
            destination[1].Height = 55;
            destination[2].X = 192;
            destination[2].Y = 517;
            destination[2].Width = 330;
            destination[2].Height = 55;
            destination[3].X = 192;
            destination[3].Y = 612;
            destination[3].Width = 330;
            destination[3].Height = 55;
            destination[4].X = 192;
            destination[4].Y = 707;
            destination[4].Width = 330;
            destination[4].Height = 55;
            destination[5].X = 736;
            destination[5].Y = 327;
            destination[5].Width = 330;
            destination[5].Height = 55;
            destination[6].X = 736;
            destination[6].Y = 422;
            destination[6].Width = 330;
            destination[6].Height = 55;
            destination[7].X = 736;
            destination[7].Y = 517;
            destination[7].Width = 330;
            destination[7].Height = 55;
            destination[8].X = 736;
            destination[8].Y = 612;
            destination[8].Width = 330;
            destination[8].Height = 55;
            destination[9].X = 736;
            destination[9].Y = 707;
            destination[9].Width = 330;
            destination[9].Height = 55;

            source = new Rectangle(0, 0, 330, 55);
        }

        /// <summary>
        /// This returns the array itself, not a copy, so the caller fills this object's plates by
        /// assigning elements.
        /// </summary>
        public Texture2D[] LoadNamePlates()
        {
            return namePlates;
        }

        /// <summary>
        /// Car 0 always uses plate 0, and car 1 uses plate 1 for a player or plate 10 otherwise.
        /// Any other id indexes the array directly, so an id of 11 or more is out of range.
        /// </summary>
        public Texture2D GetTexture(bool player, int carID)
        {
            if (carID == 0)
            {
                return namePlates[0];
            }
            else if (carID == 1)
            {
                if (player)
                {
                    return namePlates[1];
                }
                else
                {
                    return namePlates[10];
                }
            }
            else
            {
                return namePlates[carID];
            }
            
        }

        public Rectangle GetSource()
        {
            return source;
        }

        /// <summary>
        /// pos must be between 0 and 9.
        /// </summary>
        public Rectangle GetDestination(int pos)
        {
            return destination[pos];
        }

        /// <summary>
        /// This multiplies the current values, so repeated calls compound. For example, slot 5's X
        /// of 736 with X scale 0.75 becomes 552.
        /// </summary>
        public void ApplyScaling(float X, float Y)
        {
            for (int a = 0; a < destination.Length; a++)
            {

                tempStorage = destination[a].Width * X;
                destination[a].Width = (int)tempStorage;

                tempStorage = destination[a].Height * Y;
                destination[a].Height = (int)tempStorage;

                tempStorage = destination[a].X * X;
                destination[a].X = (int)tempStorage;

                tempStorage = destination[a].Y * Y;
                destination[a].Y = (int)tempStorage;
            }
        }
    }
}
