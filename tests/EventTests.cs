/// <summary>
/// Drives the roadside question events with the pad. StartEvent puts the menu on code 2 and calls
/// the world's private EventGeneration until the manager's current event is the wanted kind. It
/// then confirms the fuzz screen and returns that kind's entry from eventList. Select moves the
/// answer highlight one press at a time and confirms it. The test reads each quiz's itemCode and
/// correctAnswers to pick answers, then checks the player's money after each answer.
/// </summary>
public class EventTests
{
    /// <summary>
    /// Starts an event of the given kind the way the league screen does, in the trial, where one
    /// always follows.
    /// </summary>
    private static Events StartEvent(World world, int kind)
    {
        EventManager manager = world.Get<EventManager>("gameEvents");
        // Menu code 2 is the code RaceTests finds on the leagueScore screen, so generation runs as
        // it would from the league table.
        world.Get<Menu>("gameMenu").SetMenuCode(2);
        // Each call can draw a different event, so this loop has no bound: it ends only when the
        // wanted kind comes up.
        do
        {
            world.Call("EventGeneration");
        }
        while (manager.GetCurrentEvent() != kind);
        Assert.Equal(World.gameStates.eventFuzz, Harness.State);
        // A leaves the eventFuzz screen and opens the event itself.
        world.Press(1, "A");
        return manager.Get<Events[]>("eventList")[kind];
    }

    private static void Select(World world, Events quiz, int answer)
    {
        // Each press is expected to move selected by exactly one, so walking in both directions
        // reaches answer from any starting row.
        while (quiz.Get<int>("selected") < answer)
        {
            world.Press(1, "DPadDown");
        }
        while (quiz.Get<int>("selected") > answer)
        {
            world.Press(1, "DPadUp");
        }
        world.Press(1, "A");
    }

    [Fact]
    public void AWrongAnswerFinesThePlayerAndASponsorsFullRunPays()
    {
        Harness.Play(1, world =>
        {
            world.ToRace();
            Car player = world.Get<Car[]>("carList")[0];
            // Police, licensing and environment questions fine a first wrong answer 5000.
            for (int kind = 0; kind < 3; kind++)
            {
                // Bonus adds the difference, so money becomes exactly 10000 whatever it was: at
                // 3200, Bonus(6800).
                player.Bonus(10000 - player.GetMoney());
                Events quiz = StartEvent(world, kind);
                int question = quiz.Get<int>("itemCode");
                // Answers are numbered 0 to 2, and adding one mod 3 always picks a wrong one: a
                // correct answer of 2 gives 0.
                Select(world, quiz, (quiz.Get<int[]>("correctAnswers")[question] + 1) % 3);
                Assert.Equal(5000, player.GetMoney());
                world.Press(1, "A");
                Assert.Equal(World.gameStates.repair, Harness.State);
            }
            // Money starts at 0 here, so the later 5000 is the sponsor's payment alone.
            player.Bonus(-player.GetMoney());
            Events sponsor = StartEvent(world, 3);
            // Each correct answer moves itemCode on, and the loop stops once it reaches 10.
            while (sponsor.Get<int>("itemCode") < 10)
            {
                Select(world, sponsor, sponsor.Get<int[]>("correctAnswers")[sponsor.Get<int>("itemCode")]);
            }
            world.Press(1, "A");
            Assert.Equal(5000, player.GetMoney());
        });
    }
}
