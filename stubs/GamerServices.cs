// Stand-in for the Xbox marketplace services (Microsoft.Xna.Framework.GamerServices), which
// MonoGame does not have and no registry serves. It holds only what the game calls.
using Microsoft.Xna.Framework;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// The component the game adds to reach the marketplace services. Nothing is there to reach,
    /// so it does nothing.
    /// </summary>
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }

    /// <summary>
    /// The purchase check. With no marketplace nothing has been bought, so the game is always in
    /// trial mode. Only a test's own call may set it to false to reach the full game.
    /// </summary>
    public static class Guide
    {
        private static bool isTrialMode = true;

        public static bool IsTrialMode { get { return isTrialMode; } internal set { isTrialMode = value; } }
    }
}
