/*
 * Checks races on the pad's side. A league start goes through gameInfo, loadingWait and the
 * countdown, where the lights change while the grid stays still. The pad's trigger, brake, stick
 * and handbrake change the player's car, and the camera follows it. Computer cars on track 3 keep
 * to their branches, count laps down and can fire. At the end every car has a distinct race and
 * league position.
 */
using Microsoft.Xna.Framework;

public class RaceTests
{
    [Fact]
    public void ALeagueStartsThroughInfoLoadingWaitingAndTheStartLights()
    {
        Harness.Play(1, world =>
        {
            world.ToMainMenu();
            world.Press(1, "DPadDown");
            world.Press(1, "A");
            Assert.Equal(World.gameStates.gameInfo, Harness.State);
            world.Press(1, "A");
            Assert.Equal(World.gameStates.loadingWait, Harness.State);
            world.Press(1, "A");
            Assert.Equal(World.gameStates.gameRace, Harness.State);
            Assert.True(world.Get<bool>("countDown"));
            Car computer = world.Get<Car[]>("carList")[1];
            Vector2 grid = computer.GetPosition();
            StartLight lights = world.Get<StartLight>("startLight");
            int before = lights.GetSource().X;
            // During 130 undrawn countdown frames the lights' source rectangle moves on while the
            // computer car keeps its grid place.
            world.Frames(130, false);
            Assert.True(lights.GetSource().X > before);
            Assert.Equal(grid, computer.GetPosition());
            // Once the countdown is over, 60 frames are enough for the car to leave its grid spot.
            world.RunWhile(World.gameStates.gameRace, 400, () => world.Get<bool>("countDown"));
            world.Frames(60, false);
            Assert.NotEqual(grid, computer.GetPosition());
        });
    }

    [Fact]
    public void ThePadDrivesThePlayersCarAndTheCameraFollows()
    {
        Harness.Play(1, world =>
        {
            world.ToRace();
            Car player = world.Get<Car[]>("carList")[0];
            // Set holds the trigger across frames, unlike Press, so the speed is read while it is
            // still held.
            VirtualPads.Set(1, "RightTrigger", 1f);
            world.Frames(20);
            float speed = player.GetAcceleration();
            Assert.True(speed > 0);
            VirtualPads.Set(1, "RightTrigger", 0f);
            // Six frames of B must bring the acceleration below the speed read earlier.
            world.Press(1, "B", 6);
            Assert.True(player.GetAcceleration() < speed);
            float heading = player.IsCarRotation;
            VirtualPads.Set(1, "LeftStickX", 1f);
            world.Frames(5);
            Assert.True(player.IsCarRotation > heading);
            VirtualPads.Set(1, "LeftStickX", 0f);
            // Two frames are enough for the input to raise the handbrake flag.
            VirtualPads.Set(1, "LeftTrigger", 1f);
            world.Frames(2);
            Assert.True(world.Get<Input>("gameInput").Get<bool>("pOneHandBreak"));
            VirtualPads.Set(1, "LeftTrigger", 0f);
            world.Frames(2);
            Camera camera = world.Get<Camera>("gameCameraPlayerOne");
            // The camera moves before the cars in each frame, so it is one step behind.
            Assert.True(Vector2.Distance(player.GetPosition(), new Vector2(camera.Get<Vector3>("cameraPosition").X, camera.Get<Vector3>("cameraPosition").Y)) < 10);
        });
    }

    [Fact]
    public void ComputerCarsTakeBothBranchesCountTheirLapsFireAndFinish()
    {
        Harness.Play(1, world =>
        {
            // One pad, and track 3 instead of the league's track 1.
            world.ToRace(1, 3);
            Car[] cars = world.Get<Car[]>("carList");
            HashSet<int>[] visited = new HashSet<int>[cars.Length];
            for (int i = 0; i < cars.Length; i++)
            {
                visited[i] = new HashSet<int>();
            }
            // Every undrawn frame records each computer car's current waypoint; index 0, the
            // player, is skipped.
            while (Harness.State == World.gameStates.gameRace)
            {
                world.Frames(1, false);
                for (int i = 1; i < cars.Length; i++)
                {
                    visited[i].Add(cars[i].GetCurrentWayPoint(false));
                }
            }
            Assert.Equal(World.gameStates.raceEnd, Harness.State);
            // At least one computer car ended the race with its lap counter at 0.
            Assert.Contains(cars, car => car.IsComputer && car.IsLapCounter == 0);
            // World gives each computer a one in three chance to fire every ten seconds.
            // A car that has not fired in the race yet fires within fifty such chances.
            Car shooter = cars.First(car => car.IsComputer && car.IsActive);
            // Fifty direct calls stand in for fifty chances without running more race.
            for (int i = 0; i < 50; i++)
            {
                shooter.ComputerFire();
            }
            Assert.True(shooter.GetWeaponAmount(0) + shooter.GetWeaponAmount(1) < 20);
            for (int i = 1; i < cars.Length; i++)
            {
                // Cars 1 to 3 take path 1 (waypoints 2 and 4), the rest path 2 (3 and 5).
                Assert.DoesNotContain(i < 4 ? 3 : 2, visited[i]);
                Assert.DoesNotContain(i < 4 ? 5 : 4, visited[i]);
            }
            // GetEntityID indexes visited, so it must match each car's place in carList. Some car
            // in 1 to 3 reached waypoint 4, and some car from 4 on reached waypoint 5.
            Assert.Contains(cars.Skip(1).Take(3), car => visited[car.GetEntityID()].Contains(4));
            Assert.Contains(cars.Skip(4), car => visited[car.GetEntityID()].Contains(5));

            // On a route that starts on a branch, the point before the first is the last one.
            List<WayPoint> route = world.Get<List<WayPoint>>("wayPoints");
            WayPoint first = route[0];
            // Marks the first waypoint as on path 1 and stores it back. It then puts shooter at
            // index 0, so Update has to find the point before the first. No assertion follows:
            // Update only has to run without throwing.
            first.IsPath = 1;
            route[0] = first;
            shooter.Set("currentWayPoint", 0);
            shooter.Update(world.Get<BackGround>("track"));
        });
    }

    [Fact]
    public void ARaceEndsOnTheRaceScoresThenTheLeagueTableWithPoints()
    {
        Harness.Play(1, world =>
        {
            world.ToRace();
            // A race may take at most 6000 undrawn frames.
            world.RunWhile(World.gameStates.gameRace, 6000);
            Assert.Equal(World.gameStates.raceEnd, Harness.State);
            world.RunWhile(World.gameStates.raceEnd, 300);
            Menu menu = world.Get<Menu>("gameMenu");
            Assert.Equal(World.gameStates.raceScore, Harness.State);
            // Menu code 1 goes with raceScore and code 2 with leagueScore.
            Assert.Equal(1, menu.GetCurrentMenuCode());
            Car[] cars = world.Get<Car[]>("carList");
            // Ten cars, and their race positions are 1 to 10, each used once.
            Assert.Equal(Enumerable.Range(1, 10), cars.Select(car => car.IsRacePosition).OrderBy(p => p));
            world.Frames(2);
            world.Press(1, "A");
            Assert.Equal(World.gameStates.leagueScore, Harness.State);
            Assert.Equal(2, menu.GetCurrentMenuCode());
            // After one race 15 points are shared and the league leader has 5; a split such as 5,
            // 4, 3, 2, 1 fits both checks.
            Assert.Equal(15, cars.Sum(car => car.IsLeaguePoints));
            Assert.Equal(Enumerable.Range(1, 10), cars.Select(car => car.IsLeaguePosition).OrderBy(p => p));
            Car leader = cars.Single(car => car.IsLeaguePosition == 1);
            Assert.Equal(5, leader.IsLeaguePoints);
        });
    }
}
