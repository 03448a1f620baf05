using Microsoft.Xna.Framework;

public class TrainTests
{
    [Fact]
    public void TheTrainCrossesTrackThreeWrecksACarInItsWayAndComesBack()
    {
        Harness.Play(1, world =>
        {
            world.ToRace(1, 3);
            Assert.True(world.Get<bool>("hasTrain"));
            Train train = world.Get<Train>("train");
            Car[] cars = world.Get<Car[]>("carList");
            Vector2 start = train.Get<Vector2>("startPosition");

            // The train runs down x = 384: its centre passes the ring road at the top of the map,
            // between Y 40 and 250, and stands inside the ring.
            world.RunWhile(World.gameStates.gameRace, 500, () => !(train.IsActive && train.GetPosition().Y > 384 && train.GetPosition().Y < 420));
            Assert.True(train.IsActive);
            Assert.InRange(train.GetPosition().Y, 384, 420);

            // A car on the road at the bottom of the ring, in the train's path, is wrecked when
            // the train arrives.
            Car victim = cars.First(car => car.IsComputer && car.IsActive);
            Vector2 onTheRoad = new Vector2(384, 620);
            int health = victim.IsHealth;
            for (int i = 0; i < 60 && victim.IsActive; i++)
            {
                victim.Set("carPosition", onTheRoad);
                world.Frames(1, false);
            }
            Assert.False(victim.IsActive);
            Assert.True(victim.IsHealth < health);

            world.RunWhile(World.gameStates.gameRace, 400, () => train.IsActive);
            Assert.False(train.IsActive);
            world.RunWhile(World.gameStates.gameRace, 200, () => !train.IsActive);
            Assert.True(train.IsActive);
            Assert.Equal(start, train.GetPosition());
        });
    }
}
