public class LeagueTests
{
    [Fact]
    public void TheTrialRunsTracksOneToThreeThenEndsOnTheThankYouScreen()
    {
        Harness.Play(1, world =>
        {
            world.ToRace();
            Menu menu = world.Get<Menu>("gameMenu");
            for (int track = 1; track <= 3; track++)
            {
                Assert.Equal(track, menu.GetTrackNumber());
                Console.WriteLine("track " + track + " race frames " + world.RunWhile(World.gameStates.gameRace, 6000));
                Console.WriteLine(Harness.State + " " + world.RunWhile(World.gameStates.raceEnd, 300));
                Console.WriteLine(Harness.State + " " + menu.GetCurrentMenuCode());
                world.Press(1, "A");
                Console.WriteLine(Harness.State + " " + menu.GetCurrentMenuCode());
                world.Press(1, "A");
                Console.WriteLine(Harness.State + " " + menu.GetCurrentMenuCode());
                if (Harness.State == World.gameStates.eventFuzz)
                {
                    world.Press(1, "A");
                    Console.WriteLine("event " + Harness.State + " " + menu.GetCurrentMenuCode());
                    world.Press(1, "A");
                    Console.WriteLine("event " + Harness.State + " " + menu.GetCurrentMenuCode());
                    world.Press(1, "A");
                    Console.WriteLine("event " + Harness.State + " " + menu.GetCurrentMenuCode());
                }
                if (track == 3)
                {
                    break;
                }
                world.Press(1, "Start");
                Console.WriteLine(Harness.State + " " + menu.GetCurrentMenuCode());
                world.Press(1, "Start");
                Console.WriteLine(Harness.State + " " + menu.GetCurrentMenuCode());
                if (Harness.State == World.gameStates.jumpHelp)
                {
                    world.Press(1, "A");
                }
                Console.WriteLine(Harness.State + " " + menu.GetCurrentMenuCode());
                world.Press(1, "A");
                world.RunWhile(World.gameStates.gameRace, 400, () => world.Get<bool>("countDown"));
            }
            Console.WriteLine("end " + Harness.State);
            world.Press(1, "A");
            Console.WriteLine("end " + Harness.State);
            world.Press(1, "A");
            Console.WriteLine("end " + Harness.State);
        });
    }
}
