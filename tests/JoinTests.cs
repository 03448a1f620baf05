/// <summary>
/// Checks how pads join on the splash screen. In the first play both pads join and the main menu
/// counts two players. The second play shows what the assertions imply: the pad that joins first
/// holds player one, and only that pad's Start leaves the splash screen.
/// </summary>
public class JoinTests
{
    [Fact]
    public void OnePadGivesOnePlayerAndTwoGiveTwo()
    {
        Harness.Play(2, world =>
        {
            Input input = world.Get<Input>("gameInput");
            world.Press(1, "A");
            world.Press(2, "A");
            Assert.True(input.GetPlayerOneAssign() && input.GetPlayerTwoAssign());
            world.Press(1, "Start");
            Assert.Equal(World.gameStates.mainMenu, Harness.State);
            Assert.Equal(2, world.Get<Menu>("gameMenu").GetPlayers());
        });
        Harness.Play(2, world =>
        {
            Input input = world.Get<Input>("gameInput");
            // No one has joined yet, so Start does nothing.
            world.Press(2, "Start");
            Assert.Equal(World.gameStates.splashScreen, Harness.State);
            world.Press(2, "A");
            world.Press(1, "A");
            // After this B, player two's slot is empty again and player one's slot stays taken.
            world.Press(1, "B");
            Assert.True(input.GetPlayerOneAssign());
            Assert.False(input.GetPlayerTwoAssign());
            world.Press(1, "Start");
            Assert.Equal(World.gameStates.splashScreen, Harness.State);
            world.Press(2, "Start");
            Assert.Equal(World.gameStates.mainMenu, Harness.State);
            Assert.Equal(1, world.Get<Menu>("gameMenu").GetPlayers());
        });
    }
}
