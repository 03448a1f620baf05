public class RaceTests
{
    [Fact]
    public void ARaceOnTrackOneRunsToTheRaceScore()
    {
        using (World world = Harness.Start())
        {
            EventQue que = world.Get<EventQue>("itemEventQue");
            que.AddItem(2);
            world.Frames(2);
            Assert.Equal(World.gameStates.mainMenu, Harness.State);
            que.AddItem(8002);
            que.AddItem(8001);
            world.Frames(3);
            Assert.Equal(World.gameStates.gameInfo, Harness.State);
            que.AddItem(8001);
            world.Frames(3);
            Assert.Equal(World.gameStates.loadingWait, Harness.State);
            que.AddItem(8001);
            world.Frames(2);
            Assert.Equal(World.gameStates.gameRace, Harness.State);
            Car[] cars = world.Get<Car[]>("carList");
            var sw = System.Diagnostics.Stopwatch.StartNew();
            int frames = 0;
            while (Harness.State == World.gameStates.gameRace && frames < 4000)
            {
                world.SuppressDraw();
                world.RunOneFrame();
                frames++;
                if (frames % 100 == 0)
                {
                    Console.WriteLine(frames + " " + sw.ElapsedMilliseconds + " " + string.Join(",", cars.Select(c => c.IsLapCounter + ":" + c.GetCurrentWayPoint(false) + ":" + (int)c.GetPosition().X + "/" + (int)c.GetPosition().Y + (c.IsActive ? "" : "x"))));
                }
            }
            Console.WriteLine(frames + " frames " + sw.ElapsedMilliseconds);
            Assert.Equal(World.gameStates.raceEnd, Harness.State);
        }
    }
}
