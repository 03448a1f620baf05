/// <summary>
/// Plays whole leagues with one pad. FinishRace runs a race to its end and presses through the
/// score screens, any event screens, the repair screen and the shop. StartNextRace passes jumpHelp
/// if it is showing, then starts the next race from loadingWait and runs past the countdown. One
/// test checks the trial's three tracks and the thank-you screen, the other the full game's eight
/// tracks.
/// </summary>
public class LeagueTests
{
    /// <summary>
    /// Runs the race under way to its end and goes on through the scores, any roadside event,
    /// the repair screen and the shop.
    /// </summary>
    private static void FinishRace(World world)
    {
        // 8000 undrawn frames is the most a race may take, and 300 the most the race-end pause may
        // take, before the raceScore check.
        world.RunWhile(World.gameStates.gameRace, 8000);
        world.RunWhile(World.gameStates.raceEnd, 300);
        Assert.Equal(World.gameStates.raceScore, Harness.State);
        // Two presses: one from race scores to the league table, one from the table onward.
        world.Press(1, "A");
        world.Press(1, "A");
        // Presses through up to 40 event screens; the loop does nothing when no event came up.
        for (int i = 0; i < 40 && Harness.State == World.gameStates.eventFuzz; i++)
        {
            world.Press(1, "A");
        }
        if (Harness.State == World.gameStates.repair)
        {
            // Two Starts leave the repair screen and then the shop.
            world.Press(1, "Start");
            world.Press(1, "Start");
        }
    }

    private static void StartNextRace(World world)
    {
        // jumpHelp shows in the trial after the first race, and this lets either path reach
        // loadingWait.
        if (Harness.State == World.gameStates.jumpHelp)
        {
            world.Press(1, "A");
        }
        Assert.Equal(World.gameStates.loadingWait, Harness.State);
        world.Press(1, "A");
        world.RunWhile(World.gameStates.gameRace, 400, () => world.Get<bool>("countDown"));
    }

    [Fact]
    public void TheTrialRunsTracksOneToThreeThenEndsOnTheThankYouScreen()
    {
        Harness.Play(1, world =>
        {
            Menu menu = world.Get<Menu>("gameMenu");
            world.ToRace();
            FinishRace(world);
            Assert.Equal(World.gameStates.jumpHelp, Harness.State);
            StartNextRace(world);
            Assert.Equal(2, menu.GetTrackNumber());
            FinishRace(world);
            StartNextRace(world);
            Assert.Equal(3, menu.GetTrackNumber());
            // Track 3 is the one that has the train.
            Assert.True(world.Get<bool>("hasTrain"));
            FinishRace(world);
            Assert.Equal(World.gameStates.endGame, Harness.State);
            world.Press(1, "A");
            Assert.Equal(World.gameStates.thanks, Harness.State);
            world.Press(1, "A");
            Assert.Equal(World.gameStates.mainMenu, Harness.State);
        });
    }

    [Fact]
    public void TheFullGamesLeagueEndsOnThePlacingScreenAfterEightTracks()
    {
        Harness.FullGame(() => Harness.Play(1, world =>
        {
            Menu menu = world.Get<Menu>("gameMenu");
            world.ToRace();
            // Seven rounds finish tracks 1 to 7 and check that tracks 2 to 8 follow; the eighth
            // race is finished after the loop.
            for (int track = 1; track < 8; track++)
            {
                FinishRace(world);
                StartNextRace(world);
                Assert.Equal(track + 1, menu.GetTrackNumber());
            }
            FinishRace(world);
            Assert.Equal(World.gameStates.endGame, Harness.State);
            world.Press(1, "A");
            // Unlike the trial, endGame leads straight to the main menu, with no thanks screen.
            Assert.Equal(World.gameStates.mainMenu, Harness.State);
        }));
    }
}
