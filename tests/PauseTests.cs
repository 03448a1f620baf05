/// <summary>
/// Checks the ways a race can pause. The first test holds Start in a race, then resumes and pauses
/// again to quit to the main menu. The second holds Start during the countdown. The third detaches
/// the only virtual pad through SDL. Menu code 5 goes with the paused screen.
/// </summary>
public class PauseTests
{
    [Fact]
    public void StartHeldInARacePausesOnceAndResumeAndQuitWork()
    {
        Harness.Play(1, world =>
        {
            world.ToRace();
            Menu menu = world.Get<Menu>("gameMenu");
            // Start stays down for 8 frames and must pause only once, not toggle back to racing.
            world.Press(1, "Start", 8);
            // Waits for code 8012 to leave the event queue, then runs ten more frames to show the
            // pause holds.
            world.Settle(8012);
            world.Frames(10);
            Assert.Equal(World.gameStates.paused, Harness.State);
            Assert.Equal(5, menu.GetCurrentMenuCode());
            world.Press(1, "A");
            Assert.Equal(World.gameStates.gameRace, Harness.State);
            world.Press(1, "Start");
            world.Settle(8012);
            // The second pause item quits to the main menu.
            world.Press(1, "DPadDown");
            world.Press(1, "A");
            Assert.Equal(World.gameStates.mainMenu, Harness.State);
        });
    }

    [Fact]
    public void StartHeldInTheCountdownPausesTheRace()
    {
        Harness.Play(1, world =>
        {
            world.ToMainMenu();
            world.Press(1, "DPadDown");
            world.Press(1, "A");
            world.Press(1, "A");
            world.Press(1, "A");
            Assert.True(world.Get<bool>("countDown"));
            // Start is held 20 frames while the countdown lights still run.
            world.Press(1, "Start", 20);
            world.Frames(10);
            Assert.Equal(World.gameStates.paused, Harness.State);
        });
    }

    [Fact]
    public void AnUnpluggedPadPausesTheRace()
    {
        Harness.Play(1, world =>
        {
            world.ToRace();
            Harness.ForgetPads();
            // Device index 0 is the one pad attached for this play.
            SDL_JoystickDetachVirtual(0);
            world.Frames(3);
            Assert.Equal(World.gameStates.paused, Harness.State);
            Assert.Equal(5, world.Get<Menu>("gameMenu").GetCurrentMenuCode());
        });
    }

    [System.Runtime.InteropServices.DllImport("libSDL2-2.0.so.0")]
    private static extern int SDL_JoystickDetachVirtual(int deviceIndex);
}
