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
            Assert.Equal(new Vector2(384, -1000), start);
            world.RunWhile(World.gameStates.gameRace, 300, () => train.GetPosition().Y < 60);
            Assert.True(train.GetPosition().Y > start.Y);

            // A car parked on the line ahead of the train is wrecked when it arrives.
            Car victim = cars.First(car => car.IsComputer && car.IsActive);
            Vector2 onTheLine = new Vector2(384, train.GetPosition().Y + 150);
            int health = victim.IsHealth;
            for (int i = 0; i < 40 && victim.IsActive; i++)
            {
                victim.Set("carPosition", onTheLine);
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
