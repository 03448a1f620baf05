/*
 * Checks game rules on a World run through Harness.Play. It loads every track number, then reads
 * track three's route, train and grid records. It maps track colours to BackGround surface codes,
 * drains EventQue codes in order, gives league points and positions after a race, and keeps
 * randomised shop prices within their ranges. Many fields are reached by string name through Get,
 * Set and Call, so those strings must follow any rename.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

public class RulesTests
{
    /// <summary>
    /// Loads the menu's track as the loading screen does.
    /// </summary>
    private static void LoadTrack(World world)
    {
        // The state is set to loading first so that LoadContent runs as it would from that screen;
        // every caller then expects the state to have moved on to loadingWait.
        StateMachine.Instance.SetState((int)World.gameStates.loading);
        world.Call("LoadContent");
    }

    [Fact]
    public void EveryTrackLoadsAndTrackThreesTrainAndRouteBlocksAreRead()
    {
        Harness.Play(1, world =>
        {
            world.ToRace();
            Menu menu = world.Get<Menu>("gameMenu");
            // Each of the 24 track numbers must load into loadingWait with a 384 by 384 background
            // and a lap counter of 3 on every car, and only track 3 may report a train.
            for (int number = 1; number <= 24; number++)
            {
                menu.Set("trackNumber", number);
                LoadTrack(world);
                Assert.Equal(World.gameStates.loadingWait, Harness.State);
                Assert.Equal(number == 3, world.Get<bool>("hasTrain"));
                Assert.Equal(new Rectangle(0, 0, 384, 384), world.Get<BackGround>("track").GetDimentions());
                Assert.All(world.Get<Car[]>("carList"), car => Assert.Equal(3, car.IsLapCounter));
            }

            // The loop leaves track 24 loaded, so track 3 is loaded again before its route, train
            // and grid fields are read.
            menu.Set("trackNumber", 3);
            LoadTrack(world);
            List<WayPoint> route = world.Get<List<WayPoint>>("wayPoints");
            // Each of the ten waypoints carries an IsPath value; only the third to sixth are
            // non-zero, alternating 1 and 2.
            Assert.Equal(new[] { 0, 0, 1, 2, 1, 2, 0, 0, 0, 0 }, route.Select(point => point.IsPath));
            Assert.Equal(new Vector2(144, 384), route[0].IsPoint);
            Assert.False(route[0].IsOrientation);
            Assert.True(route[2].IsOrientation);
            Train train = world.Get<Train>("train");
            Assert.Equal(new Vector2(384, -150), train.Get<Vector2>("position"));
            Assert.Equal(1.57f, train.GetRotaion());
            Car player = world.Get<Car[]>("carList")[0];
            // The player spawns at (149, 432), below the first waypoint at (144, 384), and heads
            // for waypoint 1 next rather than waypoint 0.
            Assert.Equal(new Vector2(149, 432), player.Get<Vector2>("spawnLocation"));
            Assert.Equal(1, player.Get<int>("nextWayPoint"));
            Assert.Equal(1.57f, player.Get<float>("spawnRotation"));
            // The grid's last record is pole, for the car placed first.
            Car pole = world.Get<Car[]>("carList").Single(car => car.IsRacePosition == 1);
            Assert.Equal(new Vector2(190, 335), pole.GetPosition());
        });
    }

    [Fact]
    public void TheTrackColoursGiveTheirSurfaceCodes()
    {
        Harness.Play(1, world =>
        {
            // Eleven colours, one per pixel of a single-row texture, so pixel x holds colour x.
            Color[] colours =
            {
                new Color(0, 255, 0), new Color(255, 0, 0), new Color(255, 255, 0), new Color(0, 255, 255),
                new Color(255, 0, 255), new Color(255, 100, 0), new Color(0, 0, 255), new Color(0, 255, 100),
                new Color(255, 255, 255), new Color(0, 100, 100), new Color(0, 0, 0),
            };
            Texture2D quadrant = new Texture2D(world.GraphicsDevice, colours.Length, 1);
            quadrant.SetData(colours);
            BackGround ground = new BackGround();
            // The same texture serves as all eight quadrants.
            ground.LoadBackgorund(Enumerable.Repeat(quadrant, 8).ToArray());
            int[] codes = Enumerable.Range(0, colours.Length).Select(x => ground.Collision(new Vector2(x, 0))).ToArray();
            // The first ten colours give codes 0 to 9 by position, and black gives -1.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, -1 }, codes);
            // The second quadrant starts past the first one's width.
            Assert.Equal(1, ground.Collision(new Vector2(colours.Length + 1, 0)));
            // A point one column past the first quadrant's width is expected in section 4.
            Assert.Equal(4, ground.GetTrackSection(new Vector2(colours.Length, 1)));
            // A point left of the map reads as code 1, the same code the red pixel gives.
            Assert.Equal(1, ground.Collision(new Vector2(-1, 0)));
            // A point on the far edge of the map lies outside the right-hand quadrants' textures.
            Assert.Equal(1, ground.Collision(new Vector2(2 * colours.Length, 0)));
            // Row 2 lies below the one-row texture, so it also reads as code 1.
            Assert.Equal(1, ground.Collision(new Vector2(2 * colours.Length, 2)));
        });
    }

    [Fact]
    public void TheEventQueueGivesItsCodesInOrderThenZero()
    {
        // Codes come out first in first out. An explosion queues code 10 and stores its position,
        // which is read right after that code. An empty queue gives 0, and ClearStoredCars also
        // drops the pending 5.
        EventQue que = new EventQue();
        que.AddItem(8001);
        que.AddExplodion(new Vector2(3, 4));
        que.AddItem(200);
        Assert.Equal(8001, que.GetEvent());
        Assert.Equal(10, que.GetEvent());
        Assert.Equal(new Vector2(3, 4), que.GetExplosionPosition());
        Assert.Equal(200, que.GetEvent());
        Assert.Equal(0, que.GetEvent());
        que.AddItem(5);
        que.ClearStoredCars();
        Assert.Equal(0, que.GetEvent());
    }

    [Fact]
    public void PointsSkipThePlayersPlaceAndTheLeagueRanksByPoints()
    {
        Harness.Play(1, world =>
        {
            world.ToRace();
            Car[] cars = world.Get<Car[]>("carList");
            // The player is placed second, so the computer cars share 5, 3, 2 and 1 and leave
            // second place's points unused.
            cars[0].IsRacePosition = 2;
            world.EndRaceComputerPoints();
            Assert.Equal(new[] { 5, 3, 2, 1 }, cars.Skip(1).Select(car => car.IsLeaguePoints).Where(p => p > 0).OrderByDescending(p => p));
            int money = cars[0].GetMoney();
            // SetPoints gives the player second place's 4 points and, here, 4000 money with them.
            cars[0].SetPoints();
            Assert.Equal(4, cars[0].IsLeaguePoints);
            Assert.Equal(money + 4000, cars[0].GetMoney());
            // Positions are reset first so that SetLeaguePositions ranks every car afresh.
            foreach (Car car in cars)
            {
                car.ResetLeaguePosition();
            }
            world.SetLeaguePositions();
            Assert.Equal(1, cars.Single(car => car.IsLeaguePoints == 5).IsLeaguePosition);
            Assert.Equal(2, cars[0].IsLeaguePosition);
            // The ten cars take each position from 1 to 10 exactly once.
            Assert.Equal(Enumerable.Range(1, 10), cars.Select(car => car.IsLeaguePosition).OrderBy(p => p));
        });
    }

    [Fact]
    public void ShopPricesVaryAroundTheirBaseAndSellForThreeQuarters()
    {
        Harness.Play(1, world =>
        {
            world.ToRace();
            int[] bases = { 200, 200, 500, 400, 550, 400, 2400, 1050, 3000, 1800 };
            // The array is fetched once and read after each recalculation, so
            // CalculateEquipmentCost must fill this same array in place.
            float[,] prices = world.Get<float[,]>("equipmentCost");
            // Prices are random, so twenty rounds give each range several draws.
            for (int round = 0; round < 20; round++)
            {
                world.CalculateEquipmentCost();
                for (int item = 0; item < bases.Length; item++)
                {
                    // The range is base ± (base / 2 - 1) with integer halving; for base 200 that
                    // is 101 to 299.
                    Assert.InRange(prices[item, 0], bases[item] - bases[item] / 2 + 1, bases[item] + bases[item] / 2 - 1);
                    // The sell price is the buy price times 0.75, rounded down.
                    Assert.Equal((float)Math.Floor(prices[item, 0] * 0.75f), prices[item, 1]);
                }
            }
            world.Get<Menu>("gameMenu").Set("trackNumber", 17);
            world.CalculateEquipmentCost();
            // On track 17 item 8 ranges from 1101 to 3299, which matches a base of 2200 instead of
            // 3000.
            Assert.InRange(prices[8, 0], 1101, 3299);
        });
    }
}
