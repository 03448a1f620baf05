using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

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

    [Fact]
    public void TheTrainIsHiddenWhereTheTrackCoversItAndHitsOnlyWhereItIs()
    {
        Harness.Play(1, world =>
        {
            world.ToRace();
            // The track covers the train from x = 60 to the right of each quadrant.
            Color[] pixels = Enumerable.Range(0, 100 * 100).Select(i => i % 100 >= 60 ? new Color(0, 255, 125) : Color.Black).ToArray();
            Texture2D quadrant = new Texture2D(world.GraphicsDevice, 100, 100);
            quadrant.SetData(pixels);
            BackGround ground = new BackGround();
            ground.LoadBackgorund(Enumerable.Repeat(quadrant, 8).ToArray());
            Texture2D sprite = new Texture2D(world.GraphicsDevice, 40, 60);

            // Heading down and wholly covered after its first step: nothing is drawn.
            Train down = new Train(sprite);
            down.SetRotation(1.57f);
            down.SetPositionX(80);
            down.SetPositionY(50);
            down.Update(ground);
            Assert.Equal(0, down.GetSource().Width);

            // Heading left out of the cover, centred at x = 54: the front 26 of its 40 are drawn,
            // placed where they are.
            Train left = new Train(sprite);
            left.SetRotation(3.14f);
            left.SetPositionX(60);
            left.SetPositionY(50);
            left.Update(ground);
            Assert.InRange(left.GetSource().Width, 25, 27);
            Assert.InRange(left.GetPosition().X, 39, 41);

            // Its front is at x = 34: a car whose nose stops short of it is missed, one reaching
            // past it is wrecked.
            Car car = world.Get<Car[]>("carList")[1];
            int half = car.GetCarBounds().Width / 2;
            car.Set("carRotation", 0f);
            car.Set("carPosition", new Vector2(30 - half, 50));
            left.CheckCollision(new[] { car });
            Assert.True(car.IsActive);
            car.Set("carPosition", new Vector2(40 - half, 50));
            left.CheckCollision(new[] { car });
            Assert.False(car.IsActive);
        });
    }
}
