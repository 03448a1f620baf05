/*
 * Races two players on track 1 with a split screen. Both pads accelerate, and player two also
 * steers and fires from the keyboard. After the race each player in turn passes through repair and
 * equipment, and the game only moves on to jumpHelp after player two's turn.
 */
using Microsoft.Xna.Framework;

public class TwoPlayerTests
{
    [Fact]
    public void TwoPlayersRaceOnASplitScreenAndTakeTurnsInEventsRepairAndShop()
    {
        Harness.Play(2, world =>
        {
            world.ToRace(2);
            Assert.Equal(2, world.Get<Menu>("gameMenu").GetPlayers());
            // The 1280-wide screen is split into two 640-wide halves.
            Assert.Equal(new Rectangle(0, 0, 640, 720), world.Get<Rectangle>("playerOneScreen"));
            Assert.Equal(new Rectangle(640, 0, 640, 720), world.Get<Rectangle>("playerTwoScreen"));
            int[] events = world.Get<int[]>("eventList");
            // The four events alternate between 0 and 1 from either start, such as 1, 0, 1, 0.
            Assert.Equal(new[] { events[0], 1 - events[0], events[0], 1 - events[0] }, events);

            Car[] cars = world.Get<Car[]>("carList");
            Assert.False(cars[1].IsComputer);
            VirtualPads.Set(1, "RightTrigger", 1f);
            VirtualPads.Set(2, "RightTrigger", 1f);
            world.Frames(10);
            Assert.True(cars[0].GetAcceleration() > 0);
            Assert.True(cars[1].GetAcceleration() > 0);
            VirtualPads.Set(1, "RightTrigger", 0f);
            VirtualPads.Set(2, "RightTrigger", 0f);
            float heading = cars[1].IsCarRotation;
            // Holding i and l for six frames turns player two's car and keeps it moving.
            world.Input("keydown", "i");
            world.Input("keydown", "l");
            world.Frames(6);
            world.Input("keyup", "l");
            world.Input("keyup", "i");
            Assert.True(cars[1].IsCarRotation > heading);
            Assert.True(cars[1].GetAcceleration() > 0);
            world.WeaponsFree(cars[1]);
            // The p key fires player two's second weapon slot, the one LeftShoulder uses for a pad
            // player, leaving 3 units.
            world.Key("p");
            world.Settle(14);
            Assert.Equal(3, cars[1].GetWeaponAmount(1));

            world.RunWhile(World.gameStates.gameRace, 8000);
            world.RunWhile(World.gameStates.raceEnd, 300);
            world.Press(1, "A");
            world.Press(1, "A");
            Assert.Equal(World.gameStates.repair, Harness.State);
            Assert.True(world.Get<bool>("playerOneActive"));
            world.Press(1, "Start");
            Assert.Equal(World.gameStates.equipment, Harness.State);
            world.Press(1, "Start");
            Assert.Equal(World.gameStates.repair, Harness.State);
            // Start in equipment returns to repair with player two's turn, so player one's Start
            // then changes nothing.
            Assert.False(world.Get<bool>("playerOneActive"));
            world.Press(1, "Start");
            Assert.Equal(World.gameStates.repair, Harness.State);
            world.Press(2, "Start");
            Assert.Equal(World.gameStates.equipment, Harness.State);
            world.Press(2, "Start");
            // Player two's Start from equipment ends the shopping and moves on to jumpHelp.
            Assert.Equal(World.gameStates.jumpHelp, Harness.State);
        });
    }
}
