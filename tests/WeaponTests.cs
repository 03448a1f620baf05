/*
 * Fires each weapon, wrecks a computer car with a missile, waits for it to respawn, and then ends
 * the race by wrecking the player.
 */
using Microsoft.Xna.Framework;

public class WeaponTests
{
    [Fact]
    public void EveryWeaponFiresAHitWrecksACarThatRespawnsAndAWreckedPlayerEndsTheRace()
    {
        Harness.Play(1, world =>
        {
            world.ToRace();
            Car[] cars = world.Get<Car[]>("carList");
            Car player = cars[0];
            world.WeaponsFree(player);
            Audio audio = world.Get<Audio>("gameAudio");
            float[,] prices = world.Get<float[,]>("equipmentCost");
            // Items 2 to 5 are bought at the current prices.
            for (int item = 2; item <= 5; item++)
            {
                player.BuyWeapon(item, prices, audio);
            }
            // The shoulder buttons fire weapon slots 0 and 1, leaving 3 units in each.
            world.Press(1, "RightShoulder");
            world.Settle(11);
            Assert.Equal(3, player.GetWeaponAmount(0));
            world.Press(1, "LeftShoulder");
            world.Settle(12);
            Assert.Equal(3, player.GetWeaponAmount(1));
            // Shop keys 18 to 21 put homing missiles, mines, super mines and turbo up front.
            for (int shopKey = 18; shopKey <= 21; shopKey++)
            {
                player.SetFrontWeapon(shopKey);
                world.Press(1, "RightShoulder");
                world.Settle(11);
            }
            // Each of items 2 to 5 is used up after one press.
            for (int item = 2; item <= 5; item++)
            {
                Assert.Equal(0, player.GetWeaponAmount(item));
            }
            Assert.Contains(world.Get<Projectile[]>("projectileList"), projectile => projectile.GetActive());

            // A missile fired straight at a car wrecks it; the wreck comes back later.
            player.SetFrontWeapon(16);
            // A spawn-immune car is skipped so that the hits count.
            Car target = cars.First(car => car.IsComputer && car.IsActive && !car.Get<bool>("spawnImmune"));
            int health = target.IsHealth;
            for (int shot = 0; shot < 3 && target.IsActive; shot++)
            {
                player.FireWeapon(true);
                for (int i = 0; i < 15 && target.IsActive; i++)
                {
                    // Each frame the target is placed 100 units ahead along the player's heading,
                    // so the missile meets it; up to three shots of 15 frames are tried.
                    target.Set("carPosition", player.GetPosition() + 100 * new Vector2((float)Math.Cos(player.IsCarRotation), (float)Math.Sin(player.IsCarRotation)));
                    world.Frames(1, false);
                }
            }
            Assert.False(target.IsActive);
            Assert.True(target.IsHealth < health);
            // A wrecked computer car comes back within 400 frames.
            world.RunWhile(World.gameStates.gameRace, 400, () => !target.IsActive);
            Assert.True(target.IsActive);

            // Negating the health makes it negative, and within three frames the race ends.
            player.IsHealth = -player.IsHealth;
            world.Frames(3, false);
            Assert.Equal(World.gameStates.raceEnd, Harness.State);
        });
    }
}
