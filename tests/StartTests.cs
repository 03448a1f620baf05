/*
 * Checks start-up: after three frames the game shows the splash screen in a 1280 by 720 viewport,
 * with a font and a texture loaded and the menu music playing.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

public class StartTests
{
    [Fact]
    public void WorldLoadsItsContentShowsTheSplashScreenAndPlaysTheMenuMusic()
    {
        Harness.Play(1, world =>
        {
            world.Frames(3);
            Assert.Equal(World.gameStates.splashScreen, Harness.State);
            Assert.Equal(1280, world.GraphicsDevice.Viewport.Width);
            Assert.Equal(720, world.GraphicsDevice.Viewport.Height);
            Assert.NotNull(world.Get<SpriteFont>("poundFont"));
            Assert.NotNull(world.Get<Texture2D>("divide"));
            Audio audio = world.Get<Audio>("gameAudio");
            Assert.Equal(SoundState.Playing, audio.Get<SoundEffectInstance>("menuBackgroundMusic").State);
        });
    }
}
