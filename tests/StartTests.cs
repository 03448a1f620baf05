using Microsoft.Xna.Framework.Graphics;

public class StartTests
{
    [Fact]
    public void WorldLoadsItsContentAndShowsTheSplashScreen()
    {
        Harness.Play(1, world =>
        {
            world.Frames(3);
            Assert.Equal(World.gameStates.splashScreen, Harness.State);
            Assert.Equal(1280, world.GraphicsDevice.Viewport.Width);
            Assert.NotNull(world.Get<SpriteFont>("poundFont"));
            Assert.NotNull(world.Get<Texture2D>("divide"));
        });
    }
}
