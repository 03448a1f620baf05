/// <summary>
/// Plays through real key and mouse events sent by xdotool instead of the pads. It steps the menu,
/// confirms with Return, drives with w, fires with the left button and pauses with Escape, checking
/// the state after each step.
/// </summary>
public class KeyboardTests
{
    [Fact]
    public void KeysMoveOneStepAPressAndDriveAndTheMouseFires()
    {
        Harness.Play(1, world =>
        {
            world.ToMainMenu();
            Menu menu = world.Get<Menu>("gameMenu");
            world.Input("keydown", "Down");
            // Down stays held for ten more frames and must still move the selection only once, to
            // button 2.
            world.Frames(10);
            world.Input("keyup", "Down");
            Assert.Equal(2, menu.GetSelectedButton());
            world.Key("Return");
            Assert.Equal(World.gameStates.gameInfo, Harness.State);
            world.Key("Return");
            world.Key("Return");
            world.RunWhile(World.gameStates.gameRace, 400, () => world.Get<bool>("countDown"));
            Car player = world.Get<Car[]>("carList")[0];
            world.Input("keydown", "w");
            world.Frames(30);
            Assert.True(player.GetAcceleration() > 0);
            world.Input("keyup", "w");
            world.WeaponsFree(player);
            world.Input("mousedown", "1");
            world.Input("mouseup", "1");
            // Waits until code 11 has left the event queue before the missile count is read.
            world.Settle(11);
            Assert.Equal(3, player.Get<int>("frontMissiles"));
            world.Key("Escape");
            world.Settle(8012);
            Assert.Equal(World.gameStates.paused, Harness.State);
        });
    }
}
