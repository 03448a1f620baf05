/// <summary>
/// Walks the main menu with one pad. The trial reaches Controls and comes back, returns to the
/// splash screen, and starts the league on track 1. A second play picks Exit. In the full game the
/// same first button, with a DPadDown, starts a league on track 9.
/// </summary>
public class MenuTests
{
    [Fact]
    public void TheMainMenuReachesControlsAssignAndExitAndTheTrialStaysEasy()
    {
        Harness.Play(1, world =>
        {
            Menu menu = world.Get<Menu>("gameMenu");
            world.ToMainMenu();
            world.Press(1, "A");
            // In the trial this A leaves the highlight's Y at 0, and the league that follows
            // starts on track 1.
            Assert.Equal(0, menu.Get<Microsoft.Xna.Framework.Vector2>("hButton").Y);
            world.Press(1, "DPadDown");
            world.Press(1, "DPadDown");
            world.Press(1, "A");
            Assert.Equal(World.gameStates.controles, Harness.State);
            world.Press(1, "B");
            Assert.Equal(World.gameStates.mainMenu, Harness.State);
            // Four steps down reach Exit, as the second play shows, and one step up lands on the
            // button that returns to the splash screen.
            for (int i = 0; i < 4; i++)
            {
                world.Press(1, "DPadDown");
            }
            world.Press(1, "DPadUp");
            world.Press(1, "A");
            Assert.Equal(World.gameStates.splashScreen, Harness.State);
            // The pad is still joined, so Start alone goes back to the main menu.
            world.Press(1, "Start");
            world.Press(1, "DPadDown");
            world.Press(1, "A");
            Assert.Equal(1, menu.GetTrackNumber());
            Assert.Equal(World.gameStates.gameInfo, Harness.State);
        });
        Harness.Play(1, world =>
        {
            world.ToMainMenu();
            for (int i = 0; i < 4; i++)
            {
                world.Press(1, "DPadDown");
            }
            world.Press(1, "A");
            // Frame-by-frame running has no loop to stop, so the platform's exit flag is checked
            // instead.
            Assert.True(Harness.Exiting(world));
        });
    }

    [Fact]
    public void TheFullGameStartsTheLeagueOfTheChosenDifficulty()
    {
        Harness.FullGame(() => Harness.Play(1, world =>
        {
            world.ToMainMenu();
            world.Press(1, "A");
            world.Press(1, "DPadDown");
            world.Press(1, "A");
            Assert.Equal(9, world.Get<Menu>("gameMenu").GetTrackNumber());
            Assert.Equal(World.gameStates.loadingWait, Harness.State);
        }));
    }
}
