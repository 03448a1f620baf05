/*
 * Stores one waypoint as a value type that bundles a Vector2 position, an orientation flag and a
 * path number; InitSet fills all three at once, and afterwards single coordinates, the flag or the
 * path can be changed separately.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace BurningRubber
{
    public struct WayPoint
    {
        Vector2 point;
        bool orientationY;
        int pathOne;

        public void InitSet(Vector2 p, bool o, int path)
        {
            point = p;
            orientationY = o;
            pathOne = path;
        }

        /// <summary>
        /// Since WayPoint is a struct, this changes only the instance it is called on; calling it
        /// on a copy, such as one returned by a property or a List indexer, leaves the stored
        /// waypoint unchanged.
        /// </summary>
        public void SetPointX(float x)
        {
            point.X = x;
        }

        public void SetPointY(float y)
        {
            point.Y = y;
        }

        public Vector2 IsPoint
        {
            get { return point; }
        }

        public bool IsOrientation
        {
            get { return orientationY; }
            set { orientationY = value; }
        }

        public int IsPath
        {
            get { return pathOne; }
            set { pathOne = value; }
        }
    }
}
