/*
 * Stores a single projectile texture, which SetModel writes and GetTexture reads back.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BurningRubber
{
    class ProjectileAssets
    {
        Texture2D projectileModel;

        public ProjectileAssets()
        {

        }
        public Texture2D GetTexture()
        {
            return projectileModel;
        }
        /// <summary>
        /// Replaces the stored texture. Until this runs, GetTexture returns null, because the field
        /// keeps its default value.
        /// </summary>
        public void SetModel(Texture2D m)
        {
            projectileModel = m;
        }
    }
}
