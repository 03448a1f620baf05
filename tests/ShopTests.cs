/// <summary>
/// Drives the repair and equipment screens with pad presses after a full race on track 1. ToRepair
/// sets the player's health, runs out the race and the results, and presses A twice to reach
/// repair. The repair test shows that one unit short of a price changes nothing, while the exact
/// sum mends one part or, with Y, every part. The equipment test buys and sells at the drawn
/// prices, sets the front and rear weapons, and walks to the info menu and back with B.
/// </summary>
public class ShopTests
{
    /// <summary>
    /// Races track 1 with the player's car knocked down to the given health, and goes on from the
    /// scores to the repair screen.
    /// </summary>
    private static Car ToRepair(World world, int health)
    {
        world.ToRace();
        Car player = world.Get<Car[]>("carList")[0];
        player.IsHealth = health;
        // The two numbers bound how many frames each state is run while the race and then its
        // results play out.
        world.RunWhile(World.gameStates.gameRace, 6000);
        world.RunWhile(World.gameStates.raceEnd, 300);
        world.Press(1, "A");
        world.Press(1, "A");
        Assert.Equal(World.gameStates.repair, Harness.State);
        return player;
    }

    [Fact]
    public void TheRepairShopMendsOnePartOrAllWhenTheMoneyIsThere()
    {
        Harness.Play(1, world =>
        {
            Car player = ToRepair(world, 40);
            int[,] damage = player.GetCostOfDamage();
            // With health at 40 at least one part has a repair cost, and the first one found is
            // used.
            int part = Enumerable.Range(0, 8).First(i => damage[i, 1] > 0);
            // The cursor is moved down once per entry from the top of the list to reach that part.
            for (int i = 0; i < part; i++)
            {
                world.Press(1, "DPadDown");
            }
            int cost = damage[part, 1];
            // Bonus with a negative amount lowers the money, here leaving exactly one unit less
            // than the cost.
            player.Bonus(cost - 1 - player.GetMoney());
            world.Press(1, "A");
            Assert.Equal(cost, damage[part, 1]);
            Assert.Equal(cost - 1, player.GetMoney());

            player.Bonus(1);
            int health = player.IsHealth;
            world.Press(1, "A");
            Assert.Equal(0, damage[part, 1]);
            Assert.Equal(0, player.GetMoney());
            // Mending this one part restores 13 health.
            Assert.Equal(health + 13, player.IsHealth);

            int rest = Enumerable.Range(0, 8).Sum(i => damage[i, 1]);
            Assert.True(rest > 0);
            // The money is 0 at this point, so this leaves the total repair bill minus one.
            player.Bonus(rest - 1);
            world.Press(1, "Y");
            Assert.Equal(rest, Enumerable.Range(0, 8).Sum(i => damage[i, 1]));
            player.Bonus(1);
            world.Press(1, "Y");
            Assert.Equal(0, Enumerable.Range(0, 8).Sum(i => damage[i, 1]));
            Assert.Equal(0, player.GetMoney());
            // A full repair brings health back to 100.
            Assert.Equal(100, player.IsHealth);
        });
    }

    [Fact]
    public void TheEquipmentShopBuysSellsAndSetsWeaponsAtTheDrawnPrices()
    {
        Harness.Play(1, world =>
        {
            Car player = ToRepair(world, 100);
            world.Press(1, "Start");
            Assert.Equal(World.gameStates.equipment, Harness.State);
            float[,] prices = world.Get<float[,]>("equipmentCost");
            // Money is set to exactly 10000 so each price can be checked against the balance.
            player.Bonus(10000 - player.GetMoney());
            world.Press(1, "A");
            // One purchase of item 0 gives 5 units.
            Assert.Equal(5, player.GetWeaponAmount(0));
            Assert.Equal(10000 - (int)prices[0, 0], player.GetMoney());
            world.Press(1, "Y");
            world.Press(1, "A");
            world.Press(1, "A");
            Assert.Equal(3, player.GetWeaponAmount(0));
            // After Y, each A sells one unit, so two presses take 5 units down to 3 and pay the
            // sell price twice.
            Assert.Equal(10000 - (int)prices[0, 0] + 2 * (int)prices[0, 1], player.GetMoney());

            // Homing missiles up front, front missiles behind.
            world.Press(1, "DPadRight");
            world.Press(1, "DPadRight");
            world.Press(1, "RightShoulder");
            Assert.Equal(3, player.GetFrontWeaponCode());
            world.Press(1, "DPadLeft");
            world.Press(1, "DPadLeft");
            world.Press(1, "LeftShoulder");
            Assert.Equal(0, player.GetRearWeaponCode());

            world.Press(1, "Back");
            Assert.Equal(World.gameStates.infoMenu, Harness.State);
            world.Press(1, "B");
            Assert.Equal(World.gameStates.equipment, Harness.State);
            world.Press(1, "B");
            Assert.Equal(World.gameStates.repair, Harness.State);
        });
    }
}
