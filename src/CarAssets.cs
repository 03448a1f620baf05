using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BurningRubber
{
    /// <summary>
    /// Holds one projectile texture that an individual car supplies through SetModel.
    /// </summary>
    class CarAssets
    {
        // Assets that are loaded by the car, articulated by individual cars

        Texture2D projectileModel;

        public CarAssets()
        {
        }

        public Texture2D GetTexture()
        {
            return projectileModel;
        }

        public void SetModel(Texture2D m)
        {
            projectileModel = m;
        }
    }
}
