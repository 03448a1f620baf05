public class RaceTests
{
    [Fact]
    public void ARaceOnTrackOneRunsToTheRaceScore()
    {
        Harness.Play(1, world =>
        {
            world.Press(1, "A");
            world.Press(1, "Start");
            Assert.Equal(World.gameStates.mainMenu, Harness.State);
            world.Press(1, "DPadDown");
            world.Press(1, "A");
            Assert.Equal(World.gameStates.gameInfo, Harness.State);
            world.Press(1, "A");
            Assert.Equal(World.gameStates.loadingWait, Harness.State);
            world.Press(1, "A");
            Assert.Equal(World.gameStates.gameRace, Harness.State);
            Car[] cars = world.Get<Car[]>("carList");
            var sw = System.Diagnostics.Stopwatch.StartNew();
            int frames = 0;
            while (Harness.State == World.gameStates.gameRace && frames < 4000)
            {
                world.Frames(1, false);
                frames++;
                if (frames % 100 == 0 || Harness.State != World.gameStates.gameRace)
                {
                    Console.WriteLine(frames + " " + sw.ElapsedMilliseconds + " " + string.Join(",", cars.Select(c => c.IsLapCounter + ":" + c.GetCurrentWayPoint(false) + ":" + (int)c.GetPosition().X + "/" + (int)c.GetPosition().Y + (c.IsActive ? "" : "x") + c.IsHealth)));
                }
            }
            Console.WriteLine(frames + " frames " + sw.ElapsedMilliseconds);
            Assert.Equal(World.gameStates.raceEnd, Harness.State);
        });
    }
}
