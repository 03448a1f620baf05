using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
namespace BurningRubber
{
    /// <summary>
    /// Base car: movement, weapons, equipment, damage and collision logic shared by player and computer cars
    /// </summary>
    public class Car
    {
        /// <summary>
        /// Position is the sprite centre, because origin is half the source size and the corner
        /// helpers offset from it.
        /// </summary>
        protected Vector2 carPosition;
        protected Vector2 crashPositionTest;
        protected Vector2 previousPosition;
        protected Vector2 origin;
        protected Vector2 spawnLocation;
        protected List<WayPoint> wayPoints;
        protected bool collisionLock, active, lockHeading, computerControlled, jumpLock, midJump, bounceLock, fallLock,
            forceDraw, allowJump, handBreak, trainImmunity, handBreakReverse, ramImmunity, fireLock, splitRoute,
            overTheLine, activateMoveTimer, crashImmune, preJump, tempActive, spawnImmune, blueSpawn, slowDown, find;

        public float lockedRotation;
        public float lockedAcceleration;
        public float maxSpeed;
        public float acceleration;
        public float carRotation;
        public float collisionRotation;
        public float spawnRotation;
        public float compAccel;
        public float playerAccel;
        public float permMaxSpeed;
        protected int collisionCounter, accelerationCounter, dropOffCounter, health, frontWeaponKey, rearWeaponKey, forceDrawCounter,
            entityID, currentWayPoint, totalWayPoints, carID, fireLockCount, racePosition, routePoints, ramImmunityCounter, moveTimer,
            money, healthOffset, leaguePoints, leaguePosition, crashImmuneCounter, nextWayPoint, tempTotal, rndTemp,
            spawnImmuneCounter, slowDownCounter, homingWayPoint, difficulty, startImmunity, stearing;
        private double percent;
        /// <summary>
        /// Each row is one damageable item: column 0 holds its base repair price and column 1 its
        /// current repair cost, where 0 means undamaged.
        /// </summary>
        protected int[,] items = new int[8, 2];
        protected EventQue itemEventQue;
        protected Rectangle source;
        protected Projectile[] projectileList;
        protected int lapCounter;
        protected Random rnd;
        /// <summary>
        /// Equipment counts are indexed by the keys used in GetWeaponAmount, BuyWeapon and
        /// SellWeapon, from 0 (front missiles) to 9 (stearing).
        /// </summary>
        protected int frontMissiles, rearMissiles, mine, homingMissiles, superMines, ram, nitro, armour, engine;

        /// <summary>
        /// Initalise all of the internal used variables
        /// </summary>
        public Car()
        {
            stearing = 0;
            leaguePoints = 0;
            healthOffset = 0;
            // Base repair prices here hold only until NewGameReset overwrites them with its own
            // table.
            items[0, 0] = 700;
            items[0, 1] = 0;
            items[1, 0] = 700;
            items[1, 1] = 0;
            items[2, 0] = 600;
            items[2, 1] = 0;
            items[3, 0] = 1000;
            items[3, 1] = 0;
            items[4, 0] = 850;
            items[4, 1] = 0;
            items[5, 0] = 450;
            items[5, 1] = 0;
            items[6, 0] = 350;
            items[6, 1] = 0;
            items[7, 0] = 150;
            items[7, 1] = 0;
            money = 0;
            activateMoveTimer = false;
            moveTimer = 0;
            spawnRotation = 0f;
            spawnLocation = new Vector2(0, 0);
            routePoints = 0;
            racePosition = 0;
            frontMissiles = rearMissiles = mine = ram = homingMissiles = superMines = nitro = armour = engine = 0;
            wayPoints = new List<WayPoint>();
            lapCounter = 0;
            currentWayPoint = 0;
            totalWayPoints = 0;
            entityID = -1;
            handBreakReverse = false;
            trainImmunity = false;
            forceDraw = false;
            // The two slot keys must never be equal, because SetFrontWeapon and SetRearWeapon
            // refuse to duplicate a key.
            frontWeaponKey = 2;
            rearWeaponKey = 1;
            nitro = 40;
            frontMissiles = 3;
            rearMissiles = 3;
            homingMissiles = 1;
            superMines = 2;
            mine = 3;
            source = new Rectangle();
            fallLock = false;
            bounceLock = false;
            source.X = 0;
            source.Y = 0;
            source.Width = 53;
            source.Height = 25;
            // This is integer division, so 53x25 gives an origin of (26, 12) rather than (26.5,
            // 12.5).
            origin = new Vector2(source.Width / 2, source.Height / 2);
            midJump = false;
            jumpLock = false;
            collisionCounter = accelerationCounter = dropOffCounter = 0;
            previousPosition = new Vector2();
            lockedAcceleration = lockedRotation = 0;
            lockHeading = false;
            active = false;
            carPosition = new Vector2(0, 0);
            carRotation = 0;
            acceleration = 0;
            collisionLock = false;
            // With engine 1 this gives 14 + 0.3 = 14.3. FullReset later replaces the value with a
            // much smaller one before any race.
            maxSpeed = 14f;
            engine = 1;
            maxSpeed += engine * 0.3f;
        }

        /// <summary>
        /// Take money off the car
        /// </summary>
        /// <param name="value">How much money is being taken off the car</param>
        public void Fine(int value)
        {
            // The balance is floored at zero, so a fine larger than the balance only empties it.
            money -= value;
            if (money < 0)
                money = 0;
        }

        /// <summary>
        /// Adds money to the car
        /// </summary>
        /// <param name="value">How much money to add to the car</param>
        public void Bonus(int value)
        {
            money += value;
        }

        /// <summary>
        /// Virtual, Gets a reference to the car's hud (does not work in cpu version)
        /// </summary>
        /// <returns>A reference to the car's HUD</returns>
        public virtual HUD GetCarHUD()
        {
            return null;
        }

        /// <summary>
        /// Virtual, Sets the scale of the car sprite (some cars are bigger than others)
        /// </summary>
        /// <param name="x">The X scale value</param>
        /// <param name="y">The Y scale value</param>
        /// <param name="players">Number of players</param>
        public virtual void SetScale(float x, float y, int players)
        {
        }

        /// <summary>
        /// Virtual, Renders the HUD for the car
        /// </summary>
        /// <param name="spriteBatch"></param>
        /// <param name="font"></param>
        public virtual void RenderHUD(SpriteBatch spriteBatch, SpriteFont font)
        {
        }

        /// <summary>
        /// Resets the money value after the player dies (reset so the league is more belevable)
        /// </summary>
        public void DeathCash()
        {
            // This sets a minimum balance only, so a car already holding 1500 or more keeps what
            // it has.
            if (money < 1500)
                money = 1500;
        }

        /// <summary>
        /// Gets the amount of a certian weapon/item the car has
        /// </summary>
        /// <param name="key">A value to be translated to an equipment type</param>
        /// <returns>The amount of a certian weapon/item the car has</returns>
        public int GetWeaponAmount(int key)
        {
            // Keys 0 to 9 match the equipment indices of BuyWeapon and SellWeapon. Any other key
            // reports zero.
            switch (key)
            {
                case 0: return frontMissiles;
                case 1: return rearMissiles;
                case 2: return homingMissiles;
                case 3: return mine;
                case 4: return superMines;
                case 5: return nitro;
                case 6: return armour;
                case 7: return ram;
                case 8: return engine;
                case 9: return stearing;
                default: return 0;

            }
        }

        /// <summary>
        /// Gets or sets the amount of league points for the car
        /// </summary>
        public int IsLeaguePoints { get { return leaguePoints; } set { leaguePoints += value; } }

        /// <summary>
        /// Gets or sets the league position for the car
        /// </summary>
        public int IsLeaguePosition { get { return leaguePosition; } set { leaguePosition = value; } }

        /// <summary>
        /// What is the weapon in the front slot?
        /// </summary>
        /// <returns>A number representing the equipment type that is in the face slot</returns>
        public int GetFrontWeaponCode()
        {
            return frontWeaponKey;
        }

        /// <summary>
        /// What is the weapon in the back slot?
        /// </summary>
        /// <returns>A number representing the equipment type that is in the back slot</returns>
        public int GetRearWeaponCode()
        {
            return rearWeaponKey;
        }

        /// <summary>
        /// Selects a weapon for slot 2 (rear slot)
        /// </summary>
        /// <param name="key">A number representing a equipment type</param>
        public void SetRearWeapon(int key)
        {
            // Shop keys 16 to 21 are turned into slot keys. 18 maps to 3 and 19 maps to 2, so the
            // order is not a plain offset. A choice that matches the front slot is ignored, so
            // both slots never hold the same weapon.
            switch (key)
            {
                case 16:
                    if (frontWeaponKey != 0)
                        rearWeaponKey = 0;
                    break;

                case 17:
                    if (frontWeaponKey != 1)
                        rearWeaponKey = 1;
                    break;

                case 18:
                    if (frontWeaponKey != 3)
                        rearWeaponKey = 3;
                    break;
                case 19:
                    if (frontWeaponKey != 2)
                        rearWeaponKey = 2;
                    break;

                case 20:
                    if (frontWeaponKey != 4)
                        rearWeaponKey = 4;
                    break;

                case 21:
                    if (frontWeaponKey != 5)
                        rearWeaponKey = 5;
                    break;

            }
        }

        /// <summary>
        /// Selects a weapon for slot 1 (front slot)
        /// </summary>
        /// <param name="key">A number representing a equipment type</param>
        public void SetFrontWeapon(int key)
        {
            // This is the mirror of SetRearWeapon: a choice already held by the rear slot is
            // ignored and the front slot keeps its old key.
            switch (key)
            {
                case 16:
                    if (rearWeaponKey != 0)
                        frontWeaponKey = 0;
                    break;
                case 17:
                    if (rearWeaponKey != 1)
                        frontWeaponKey = 1;
                    break;
                case 18:
                    if (rearWeaponKey != 3)
                        frontWeaponKey = 3;
                    break;
                case 19:
                    if (rearWeaponKey != 2)
                        frontWeaponKey = 2;
                    break;
                case 20:
                    if (rearWeaponKey != 4)
                        frontWeaponKey = 4;
                    break;
                case 21:
                    if (rearWeaponKey != 5)
                        frontWeaponKey = 5;
                    break;

            }
        }

        /// <summary>
        /// Buys an item/weapon for the car
        /// </summary>
        /// <param name="key">A number representing a equipment type</param>
        /// <param name="equipmentCost">A double array referencing the equipment cost list to calculate the cost of items</param>
        /// <param name="gameAudio">A reference to the audio class</param>
        public void BuyWeapon(int key, float[,] equipmentCost, Audio gameAudio)
        {
            // Ammunition stacks up to 99. Armour, ram, engine and stearing are upgrade levels
            // capped at 3. The purchase is skipped silently when money is short or the cap is
            // reached.
            switch (key)
            {
                case 0:
                    if (frontMissiles < 99 && money >= equipmentCost[0, 0])
                    {
                        gameAudio.PlayClick();
                        frontMissiles++;
                        // The float price is truncated to an int, so a price of 99.9 costs 99
                        // while the affordability check compared against 99.9.
                        money -= (int)equipmentCost[0, 0];
                    }
                    break;
                case 1:
                    if (rearMissiles < 99 && money >= equipmentCost[1, 0])
                    {
                        gameAudio.PlayClick();
                        rearMissiles++;
                        money -= (int)equipmentCost[1, 0];
                    }
                    break;
                case 2:
                    if (homingMissiles < 99 && money >= equipmentCost[2, 0])
                    {
                        gameAudio.PlayClick();
                        homingMissiles++;
                        money -= (int)equipmentCost[2, 0];
                    }
                    break;
                case 3:
                    if (mine < 99 && money >= equipmentCost[3, 0])
                    {
                        gameAudio.PlayClick();
                        mine++;
                        money -= (int)equipmentCost[3, 0];
                    }
                    break;
                case 4:
                    if (superMines < 99 && money >= equipmentCost[4, 0])
                    {
                        gameAudio.PlayClick();
                        superMines++;
                        money -= (int)equipmentCost[4, 0];
                    }
                    break;
                case 5:
                    if (nitro < 99 && money >= equipmentCost[5, 0])
                    {
                        gameAudio.PlayClick();
                        nitro++;
                        money -= (int)equipmentCost[5, 0];
                    }
                    break;
                case 6:
                    if (armour < 3 && money >= equipmentCost[6, 0])
                    {
                        gameAudio.PlayClick();
                        armour++;
                        money -= (int)equipmentCost[6, 0];
                    }
                    break;
                case 7:
                    if (ram < 3 && money >= equipmentCost[7, 0])
                    {
                        gameAudio.PlayClick();
                        ram++;
                        money -= (int)equipmentCost[7, 0];
                    }
                    break;
                case 8:
                    if (engine < 3 && money >= equipmentCost[8, 0])
                    {
                        gameAudio.PlayClick();
                        engine++;
                        money -= (int)equipmentCost[8, 0];
                    }
                    break;
                case 9:
                    if (stearing < 3 && money >= equipmentCost[9, 0])
                    {
                        gameAudio.PlayClick();
                        stearing++;
                        money -= (int)equipmentCost[9, 0];
                    }
                    break;
            }
        }

        /// <summary>
        /// Sells a weapon in the shop
        /// </summary>
        /// <param name="key">A number representing a equipment type</param>
        /// <param name="equipmentCost">A double array referencing the equipment cost list to calculate the cost of items</param>
        /// <param name="gameAudio">A reference to the audio class</param>
        public void SellWeapon(int key, float[,] equipmentCost, Audio gameAudio)
        {
            // Selling pays the column 1 (resale) price and has no upper bound on money.
            switch (key)
            {
                case 0:
                    if (frontMissiles > 0)
                    {
                        gameAudio.PlayClick();
                        frontMissiles--;
                        money += (int)equipmentCost[0, 1];
                    }
                    break;
                case 1:
                    if (rearMissiles > 0)
                    {
                        gameAudio.PlayClick();
                        rearMissiles--;
                        money += (int)equipmentCost[1, 1];
                    }
                    break;
                case 2:
                    if (homingMissiles > 0)
                    {
                        gameAudio.PlayClick();
                        homingMissiles--;
                        money += (int)equipmentCost[2, 1];
                    }
                    break;
                case 3:
                    if (mine > 0)
                    {
                        gameAudio.PlayClick();
                        mine--;
                        money += (int)equipmentCost[3, 1];
                    }
                    break;
                case 4:
                    if (superMines > 0)
                    {
                        gameAudio.PlayClick();
                        superMines--;
                        money += (int)equipmentCost[4, 1];
                    }
                    break;
                case 5:
                    if (nitro > 0)
                    {
                        gameAudio.PlayClick();
                        nitro--;
                        money += (int)equipmentCost[5, 1];
                    }
                    break;
                case 6:
                    if (armour > 0)
                    {
                        gameAudio.PlayClick();
                        armour--;
                        money += (int)equipmentCost[6, 1];
                    }
                    break;
                case 7:
                    if (ram > 0)
                    {
                        gameAudio.PlayClick();
                        ram--;
                        money += (int)equipmentCost[7, 1];
                    }
                    break;
                case 8:
                    if (engine > 0)
                    {
                        gameAudio.PlayClick();
                        engine--;
                        money += (int)equipmentCost[8, 1];
                    }
                    break;
                case 9:
                    if (stearing > 0)
                    {
                        gameAudio.PlayClick();
                        stearing--;
                        money += (int)equipmentCost[9, 1];
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets the car's random seed
        /// </summary>
        /// <param name="gt">The current time</param>
        /// <param name="off">An offset so each car gets a different seed</param>
        public void SetSeed(DateTime gt, int off)
        {
            // Only the millisecond part of the time is used, so seeds fall in 0 to 999 plus the
            // offset. The offset keeps cars seeded in the same millisecond from sharing a
            // sequence.
            rnd = new Random(gt.Millisecond + off);
        }

        /// <summary>
        /// What cost will the fix all cost
        /// </summary>
        /// <returns>An int array referecnce of the costs of each item needing repaired</returns>
        public int[,] GetCostOfDamage()
        {
            // The live array is returned, so a caller that writes to it changes this car's damage
            // state.
            return items;
        }

        /// <summary>
        /// What is the car's current money
        /// </summary>
        /// <returns>The car's current money</returns>
        public int GetMoney()
        {
            return money;
        }

        /// <summary>
        /// Repairs all damaged items if there is enough money to cover the total
        /// </summary>
        /// <param name="gameAudio">A reference to the audio class</param>
        public void FixAll(Audio gameAudio)
        {
            // The total is the sum of current repair costs (column 1), not base prices. Nothing
            // damaged means nothing is charged and no sound plays.
            tempTotal = 0;
            for (int i = 0; i < 8; i++)
                tempTotal += items[i, 1];
            if (tempTotal == 0)
                return;

            // Repair is all or nothing. If the total cannot be covered, no item is repaired.
            if (money >= tempTotal)
            {
                // Health is restored to exactly 100 however many items were damaged.
                gameAudio.PlayReapirAll();
                for (int i = 0; i < 8; i++)
                    items[i, 1] = 0;
                money -= tempTotal;
                health = 100;
            }
        }

        /// <summary>
        /// Fixes a single bit of damaged equipment
        /// check to see if theres anything damaged, then deduct money, fix the item and incriment health
        /// </summary>
        /// <param name="itemFixed">A number repersenting an item for repair</param>
        /// <param name="gameAudio">A reference to the audio class</param>
        public void FixDamage(int itemFixed, Audio gameAudio)
        {
            //if theres something to fix
            if (items[itemFixed, 1] > 0)
            {
                gameAudio.PlayReapir();

                // Unlike FixAll, this repair does not check that money covers the cost, so the
                // balance can go negative.
                money -= items[itemFixed, 1];
                items[itemFixed, 1] = 0;

                // Each repaired item is worth 13 health, which matches the 13-point step
                // CalculateDamage uses when it turns lost health into damaged items.
                health += 13;

                if (health > 100)
                    health = 100;

            }
        }

        /// <summary>
        /// Calculates the offset for the car's health for damages items
        /// </summary>
        public void FinaliseHealth()
        {
            // healthOffset counts items that are already damaged. CalculateDamage subtracts it so
            // earlier damage is not charged again.
            healthOffset = 0;
            for (int i = 0; i < 8; i++)
                if (items[i, 1] > 0)
                    healthOffset++;
        }

        /// <summary>
        /// Calculate some of the damage after a player dies
        /// </summary>
        public void CalculateDamage()
        {
            //work out the health percentage and store it somewhere
            //work out the real health percentage from the amount of items damaged
            //deduct it : thats the number of random items killed

            //work out a possible damage range for each item
            //make sure to do a range check on the random damage lost for an item to keep the value positive

            percent = 100 - health;
            // A car at full health gets no item damage.
            if (percent == 0)
                return;

            tempActive = false;

            // If every item is already damaged there is nothing left to pick, and the random loop
            // below could not finish.
            for (int i = 0; i < 8; i++)
            {
                if (items[i, 1] == 0)
                {
                    tempActive = true;
                    break;
                }
            }

            if (tempActive == false)
                return;

            // Each 13 health lost damages one item, rounded up. For example, health 60 gives 40
            // lost, and ceil(40 / 13) = 4 items.
            percent = Math.Ceiling(percent / 13);

            // Continuing the example, with 1 item already damaged only 4 - 1 = 3 new items are
            // picked.
            percent -= healthOffset;

            if (percent <= 0)
                return;

            for (int i = 0; i < percent; i++)
            {
                rndTemp = rnd.Next(8);

                // The repair cost is the base price minus up to a quarter of it. With base 700 the
                // quarter is 175, so the cost is 700 + Next(175) - 175, which falls between 525
                // and 699.
                if (items[rndTemp, 1] == 0)
                    items[rndTemp, 1] = items[rndTemp, 0] + rnd.Next((int)(items[rndTemp, 0] * 0.25)) - (int)(items[rndTemp, 0] * 0.25);
                else
                {
                    // Hitting an already damaged item does not count as a pick, so the loop
                    // retries. The scan below stops the retries once every item is damaged.
                    i--;
                    tempActive = false;
                    for (int c = 0; c < 8; c++)
                    {
                        if (items[c, 1] == 0)
                        {
                            tempActive = true;
                            break;
                        }
                    }

                    if (tempActive == false)
                        return;
                }
            }


        }

        /// <summary>
        /// Sets the lap counter for the car
        /// </summary>
        /// <param name="numLaps">The number of laps for the race</param>
        public void SetLaps(int numLaps)
        {
            lapCounter = numLaps;
        }

        /// <summary>
        /// Sets the amount of points for the car
        /// </summary>
        /// <param name="value">What to incriment the truck's points count by</param>
        public void SetPoints(int value)
        {
            leaguePoints += value;

            // The points value also fixes the race position, from 5 points for 1st down to 1 point
            // for 5th. Any other value leaves racePosition unchanged.
            switch (value)
            {
                case 5:
                    racePosition = 1;
                    break;
                case 4:
                    racePosition = 2;
                    break;
                case 3:
                    racePosition = 3;
                    break;
                case 2:
                    racePosition = 4;
                    break;
                case 1:
                    racePosition = 5;
                    break;
            }
        }

        /// <summary>
        /// Reset the league place position for the car
        /// </summary>
        public void ResetLeaguePosition()
        {
            // 11 sits outside the placings the league hands out, so this car sorts behind any car
            // that has been placed.
            leaguePosition = 11;
        }

        /// <summary>
        /// Awards league points and prize money from the car's race position
        /// </summary>
        public void SetPoints()
        {
            // Prize money is 1000 for each league point awarded, for example 2nd place gives 4
            // points and 4000. Positions beyond 5th get nothing.
            switch (racePosition)
            {
                case 1:
                    leaguePoints += 5;
                    money += 5000;
                    break;
                case 2:
                    leaguePoints += 4;
                    money += 4000;
                    break;
                case 3:
                    leaguePoints += 3;
                    money += 3000;
                    break;
                case 4:
                    leaguePoints += 2;
                    money += 2000;
                    break;
                case 5:
                    leaguePoints += 1;
                    money += 1000;
                    break;
            }
        }

        /// <summary>
        /// The car's place in the race
        /// </summary>
        public int IsRacePosition { get { return racePosition; } set { racePosition = value; } }

        /// <summary>
        /// Gets the waypoint that the car is currently proceeding on
        /// </summary>
        /// <param name="racePos">Passes in the car's over the start line state</param>
        /// <returns></returns>
        public int GetCurrentWayPoint(bool racePos)
        {
            // Once a player car has crossed the line, race ordering uses the respawn waypoint set
            // by SetNextSpawn instead of the route counter.
            if (racePos && overTheLine)
                return nextWayPoint;
            return currentWayPoint;
        }

        /// <summary>
        /// Gets the ram level of the car
        /// </summary>
        /// <returns>The ram level</returns>
        public int GetRamValue()
        {
            return ram;
        }

        public int IsLapCounter { get { return lapCounter; } set { lapCounter = value; } }

        /// <summary>
        /// Performs the ram behavior on the car
        /// </summary>
        /// <param name="ramNum">The level of the ram being performed</param>
        /// <param name="comp">True when the ramming car is computer controlled</param>
        public void PerformRam(int ramNum, bool comp)
        {
            // A ram level of 0 never damages anything. Ram immunity and spawn immunity shield the
            // target completely.
            if (ramNum == 0 || ramImmunity || spawnImmune)
                return;

            // There is always a 1 in 9 chance that a ram destroys the target outright, whatever
            // its armour.
            rndTemp = rnd.Next(9);

            if (rndTemp == 0)
            {
                Explode();
                return;
            }

            // A player's armour level raises this roll, which lowers the chance that the ram
            // thresholds below are met.
            if (!computerControlled)
                rndTemp += armour;

            if (comp)
            {
                // When a computer car rams, armour above the ram level widens the roll. For
                // example, armour 3 against ram 1 gives (3 - 1) * 10 = 20, so the roll is
                // Next(30). A player target then explodes on 0 or 1 (2 in 30) and a computer
                // target on 0 to 6.
                tempTotal = (armour - ramNum) * 10;
                if (tempTotal > 0)
                    rndTemp = rnd.Next(tempTotal + 10);
                else
                    rndTemp = rnd.Next(10);

                if ((rndTemp <= 1 && !computerControlled) || (rndTemp <= 6 && computerControlled))
                    Explode();
            }
            else
            {
                // When a player rams, a higher ram level raises the explode threshold (2, 3, then
                // 5) against the armour-adjusted roll.
                switch (ramNum)
                {
                    case 1:
                        if (rndTemp <= 2)
                        {
                            Explode();
                            return;
                        }
                        break;

                    case 2:
                        if (rndTemp <= 3)
                        {
                            Explode();
                            return;
                        }
                        break;

                    case 3:
                        if (rndTemp <= 5)
                        {
                            Explode();
                            return;
                        }
                        break;
                }

                // A target that survives a player ram gets 15 updates of ram immunity (see
                // Update), so one contact is not counted again on every frame.
                ramImmunity = true;

            }
        }

        /// <summary>
        /// Gets the car's forced draw state (set from an explosion
        /// car stays stationary until death timer is complete (1.5 seconds)
        /// </summary>
        public bool IsForceDraw
        {
            get { return forceDraw; }
        }

        /// <summary>
        /// Gets the mid jump state of the car
        /// </summary>
        public bool IsMidJump
        {
            get { return midJump; }
        }

        /// <summary>
        /// Gets the sourceRectangle of the car's current sprite
        /// </summary>
        /// <returns>The car sprite's source rectangle</returns>
        public Rectangle GetSourceRect()
        {
            return source;
        }

        /// <summary>
        /// Gets or sets the car's health
        /// </summary>
        public int IsHealth
        {
            get { return health; }
            set
            {
                health = value;
                // A computer car's health never falls below 1. It is reset to 10, so computer cars
                // cannot be eliminated by health loss.
                if (computerControlled && health < 1)
                    health = 10;

            if (health <= 0 && computerControlled == false)
                {
                    // Explode itself lowers health through this setter, so the active check stops
                    // a second explosion from re-entering here. The death event 202 is still
                    // queued every time health is set at or below zero.
                    if (active)
                        Explode();
                    active = false;
                    itemEventQue.AddItem(202);
                    //plyer has died
                }
            }
        }

        /// <summary>
        /// Sets the initial position of the car and faces it toward the current waypoint
        /// </summary>
        /// <param name="pos">The starting Vector2 point for the car on the first lap (before overtheline)</param>
        public void SetStartingPosition(Vector2 pos)
        {
            //placed at start position
            carPosition = pos;

            // The car faces the current waypoint. Atan2 takes y before x, and the result is in
            // radians.
            carRotation = (float)Math.Atan2((wayPoints[(currentWayPoint)].IsPoint.Y - carPosition.Y),
                (float)(wayPoints[(currentWayPoint)].IsPoint.X - carPosition.X));
        }

        /// <summary>
        /// Gets the amount of engines on the car
        /// </summary>
        /// <returns>The amount of engines the car has</returns>
        public int GetNumberOfEngines()
        {
            return engine;
        }

        /// <summary>
        /// Helper method that fires of weapons (includes all the weapon logic)
        /// </summary>
        /// <param name="key">The equipment type to spawn</param>
        /// <param name="proj">A local projectile reference from the projectile list</param>
        public void FireWeaponHelper(int key, Projectile proj)
        {
            switch (key)
            {
                case 0: //front missile
                    if (frontMissiles > 0)
                    {
                        // A missile fired while blueSpawn is set outside a pre-jump is spawned
                        // with the final flag true. The homing branch below does the same.
                        if (blueSpawn && !preJump)
                            proj.Spawn(key, carRotation, acceleration, GetFrontCentre(), preJump, true);
                        else
                            proj.Spawn(key, carRotation, acceleration, GetFrontCentre(), preJump, false);

                        itemEventQue.AddItem(10002 + entityID); //weapon_fired_sound
                        frontMissiles--;
                    }
                    break;

                case 1: //rear missile
                    if (rearMissiles > 0)
                    {
                        if (blueSpawn && !preJump)
                            proj.Spawn(key, carRotation, acceleration, GetRearCentre(), preJump, true);
                        else
                            proj.Spawn(key, carRotation, acceleration, GetRearCentre(), preJump, false);

                        itemEventQue.AddItem(10002 + entityID); //weapon_fired_sound
                        rearMissiles--;
                    }
                    break;



                case 2: //mine
                    // Mines cannot be dropped mid-jump. Key 2 here is the mine, although
                    // GetWeaponAmount uses key 2 for homing missiles, so slot keys and shop keys
                    // are different code sets.
                    if (!midJump && mine > 0)
                    {
                        proj.Spawn(key, carRotation, acceleration, GetRearCentre(), preJump, false);
                        itemEventQue.AddItem(10012 + entityID); //weapon_fired_sound
                        mine--;
                    }
                    break;

                case 3: //homing
                    if (homingMissiles > 0)
                    {
                        if (blueSpawn && !preJump)
                        {
                            proj.Spawn(key, carRotation, acceleration, GetFrontCentre(), preJump, true);
                        }
                        else
                        {
                            // A player homing missile follows the route from the recorded
                            // homingWayPoint. One waypoint further is used once a split path has
                            // been found by AtWayPoint. Computer cars use their own current
                            // waypoint.
                            if (!computerControlled && overTheLine && find)
                            {
                                proj.Spawn(key, carRotation, acceleration, GetFrontCentre(), preJump, false);
                                proj.SetWayPoints(wayPoints, homingWayPoint + 1, true);
                            }
                            else if (!computerControlled && overTheLine)
                            {
                                proj.Spawn(key, carRotation, acceleration, GetFrontCentre(), preJump, false);
                                proj.SetWayPoints(wayPoints, homingWayPoint, true);
                            }
                            else
                            {
                                proj.Spawn(key, carRotation, acceleration, GetFrontCentre(), preJump, false);
                                proj.SetWayPoints(wayPoints, currentWayPoint, false);
                            }
                        }
                        itemEventQue.AddItem(10002 + entityID); //weapon_fired_sound


                        homingMissiles--;

                    }
                    break;

                case 4: //super
                    if (superMines > 0)
                    {
                        // Super mines are placed a full car length ahead (GetFrontOuterCentre),
                        // not behind the car.
                        proj.SpawnSuperMine(this, GetFrontOuterCentre(), preJump);
                        itemEventQue.AddItem(10002 + entityID); //weapon_fired_sound

                        superMines--;
                    }
                    break;

                case 5: //nitro
                    if (nitro > 0 && collisionLock == false)
                    {
                        // Nitro adds 4 speed capped at 12, well above the normal maxSpeed values
                        // near 6. Update then trims the excess by 0.03 per frame. Nitro cannot be
                        // used during a wall-collision lock.
                        acceleration += 4;
                        if (acceleration > 12)
                            acceleration = 12;
                        nitro--;
                        itemEventQue.AddItem(10022 + entityID); //weapon_fired_sound
                    }
                    break;
            }
        }

        /// <summary>
        /// Fires a weapon AI or Player
        /// </summary>
        /// <param name="front">Fire front or back weapon</param>
        public void FireWeapon(bool front)
        {
            if (active == false)
                return;

            // Weapons stay disabled for the first 300 active updates of a race. Update counts
            // startImmunity up to 301.
            if (startImmunity < 300)
                return;

            for (int i = 0; i < projectileList.Length; i++)
            {
                // The first free projectile is used. A projectile still flagged as collided is not
                // reused yet. If the pool is full the shot is dropped without any effect.
                if (projectileList[i].GetActive() == false && projectileList[i].GetCollided() == false)
                {

                    if (front == true)
                        FireWeaponHelper(frontWeaponKey, projectileList[i]);
                    else
                        FireWeaponHelper(rearWeaponKey, projectileList[i]);
                    return;
                }
            }

        }

        /// <summary>
        /// Sets up the computer's route
        /// </summary>
        public void SetRoute()
        {
            if (computerControlled == true)
            {
                // Computer cars with entity IDs 0 to 3 take path 1 at route splits, and the rest
                // take path 2.
                if (entityID < 4)
                    routePoints = 1;
                else
                    routePoints = 2;
            }
        }

        /// <summary>
        /// This method allows the AI to perform a random weapon fire from the front or rear slot
        /// </summary>
        public void ComputerFire()
        {
            if (fireLock == true)
                return;

            // The chance to fire is 3 in 10 per call, and the slot is front or rear at even odds.
            // A successful attempt locks firing for 300 updates, even if FireWeapon fired nothing.
            rndTemp = rnd.Next(10);
            tempActive = false;

            if (rnd.Next(2) == 0)
                tempActive = true;

            if (rndTemp <= 2)
            {
                FireWeapon(tempActive);
                fireLock = true;
            }
        }

        /// <summary>
        /// Sets the players spawn X position
        /// </summary>
        /// <param name="x">The X position</param>
        public void SetPlayerSpawnX(float x)
        {
            // Setting a spawn X also sets splitRoute, so the X setter must be called for a spawn
            // to count as set.
            splitRoute = true;
            spawnLocation.X = x;
        }

        /// <summary>
        /// Sets the players spawn Y position
        /// </summary>
        /// <param name="y">The Y position</param>
        public void SetPlayerSpawnY(float y)
        {
            spawnLocation.Y = y;
        }

        /// <summary>
        /// Set the player's spawn rotation
        /// </summary>
        /// <param name="rot">A rotation value to offset the car to</param>
        public void SetPlayerSpawnRotation(float rot)
        {
            spawnRotation = rot;
        }

        /// <summary>
        /// Resets the variabes for a complete race restart (does not spawn car back to the originall position)
        /// </summary>
        /// <param name="trackNumber">The current number of race being undertaken</param>
        public void NewGameReset(int trackNumber)
        {
            preJump = false;
            money = 0;
            // The race order starts from slot order: entity 0 is 1st.
            racePosition = entityID + 1;
            leaguePoints = 0;
            leaguePosition = 0;
            health = 100;
            // These counts are the opening loadout for a new game, and they replace the values
            // from the constructor.
            frontWeaponKey = 0;
            rearWeaponKey = 1;
            frontMissiles = 3;
            rearMissiles = 3;
            engine = 0;
            armour = 0;
            nitro = 0;
            mine = 0;
            superMines = 0;
            ram = 0;
            homingMissiles = 0;
            stearing = 0;

            healthOffset = 0;
            // The new game prices replace the constructor's repair table and every item is marked
            // undamaged.
            items[0, 0] = 500;
            items[0, 1] = 0;
            items[1, 0] = 250;
            items[1, 1] = 0;
            items[2, 0] = 400;
            items[2, 1] = 0;
            items[3, 0] = 650;
            items[3, 1] = 0;
            items[4, 0] = 650;
            items[4, 1] = 0;
            items[5, 0] = 500;
            items[5, 1] = 0;
            items[6, 0] = 400;
            items[6, 1] = 0;
            items[7, 0] = 150;
            items[7, 1] = 0;

        }

        /// <summary>
        /// Short reset, used for when player explodes, reactivates the car with spawn immunity
        /// </summary>
        public void StartFromExplode()
        {
            active = true;
            spawnImmune = true;
            // The car is active again but immune to projectiles and rams for 90 updates.
            spawnImmuneCounter = 0;
        }

        /// <summary>
        /// Fully resets the car, called at the start of a new race
        /// </summary>
        /// <param name="map">The number of the map being used for the race</param>
        public void FullReset(int map, int singelPlayer, int engines)
        {
            // On maps 1, 9 and 17 the player's money, health and weapon loadout are reset.
            if (map == 1 || map == 17 || map == 9)
            {
                if (!computerControlled)
                {
                    money = 0;
                    health = 100;
                    frontWeaponKey = 0;
                    rearWeaponKey = 1;
                    frontMissiles = 4;
                    rearMissiles = 4;
                }
            }

            // Maps 1 to 8 are difficulty 0, 9 to 16 are 1, and 17 and above are 2. Difficulty sets
            // the explosion penalty and the leader slowdown.
            if (map <= 8)
                difficulty = 0;
            else if (map <= 16)
                difficulty = 1;
            else
                difficulty = 2;

            startImmunity = 0;

            find = false;
            homingWayPoint = 0;

            bounceLock = false;
            blueSpawn = false;
            spawnImmune = false;
            spawnImmuneCounter = 0;
            preJump = false;
            activateMoveTimer = false;

            crashImmune = false;
            crashImmuneCounter = 0;

            overTheLine = false;
            splitRoute = false;
            ramImmunity = false;
            ramImmunityCounter = 0;
            routePoints = 0;
            fireLockCount = 0;
            fireLock = false;
            active = true;
            midJump = false;
            currentWayPoint = 0;
            acceleration = 0;
            lockHeading = false;
            lockedRotation = 0;
            lockedAcceleration = 0;
            forceDraw = false;
            jumpLock = false;
            source.X = 0;
            compAccel = 0.108f;
            playerAccel = 0.12f;
            slowDownCounter = 0;
            slowDown = false;

            if (computerControlled)
            {
                health = 100;
                // This is the fallback top speed for maps with no case below. Each case also sets
                // this opponent's equipment for that map.
                maxSpeed = 5.8f;
                switch (map)
                {
                    case 1:
                    case 2:
                        if (singelPlayer == 1)
                        {
                            maxSpeed = 5.8f;
                            compAccel = 0.12f;
                        }
                        else
                        {
                            maxSpeed = 5.8f;
                            compAccel = 0.12f;
                        }
                        ram = 1;
                        engine = 0;
                        armour = 0;
                        frontWeaponKey = 0;
                        rearWeaponKey = 1;
                        frontMissiles = 10;
                        rearMissiles = 10;
                        break;
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:

                        if (singelPlayer == 1)
                        {
                            maxSpeed = 6.0f;
                            compAccel = 0.12f;
                        }
                        else
                        {
                            maxSpeed = 5.8f;
                            compAccel = 0.12f;
                        }
                        ram = 1;
                        engine = 0;
                        armour = 0;
                        frontWeaponKey = 0;
                        rearWeaponKey = 1;
                        frontMissiles = 10;
                        rearMissiles = 10;
                        break;
                    case 9:
                    case 10:
                        if (singelPlayer == 1)
                        {
                            maxSpeed = 6.0f;
                            compAccel = 0.12f;
                        }
                        else
                        {
                            maxSpeed = 6.0f;
                            compAccel = 0.105f;
                        }
                        ram = 1;
                        engine = 0;
                        armour = 0;
                        frontWeaponKey = 0;
                        rearWeaponKey = 1;
                        frontMissiles = 10;
                        rearMissiles = 10;
                        break;
                    case 11:
                    case 12:
                        if (singelPlayer == 1)
                        {
                            maxSpeed = 6.0f;
                            compAccel = 0.12f;
                        }
                        else
                        {
                            maxSpeed = 6.0f;
                            compAccel = 0.110f;
                        }
                        ram = 2;
                        engine = 1;
                        armour = 1;
                        frontWeaponKey = 0;
                        rearWeaponKey = 1;
                        frontMissiles = 10;
                        rearMissiles = 10;
                        break;
                    case 13:
                    case 14:
                    case 15:
                        if (singelPlayer == 1)
                        {
                            maxSpeed = 6.0f;
                            compAccel = 0.12f;
                        }
                        else
                        {
                            maxSpeed = 6.0f;
                            compAccel = 0.135f;
                        }
                        engine = 1;
                        armour = 1;
                        ram = 2;
                        frontWeaponKey = 0;
                        // From here on, computer cars carry mines in the rear slot (slot key 2)
                        // and no rear missiles.
                        rearWeaponKey = 2;
                        frontMissiles = 10;
                        rearMissiles = 0;
                        mine = 10;
                        break;
                    case 16:
                        if (singelPlayer == 1)
                        {
                            maxSpeed = 6.0f;
                            compAccel = 0.13f;
                        }
                        else
                        {
                            maxSpeed = 6.0f;
                            compAccel = 0.135f;
                        }
                        engine = 2;
                        armour = 2;
                        ram = 2;
                        frontWeaponKey = 3;
                        rearWeaponKey = 2;
                        frontMissiles = 0;
                        homingMissiles = 10;
                        rearMissiles = 0;
                        mine = 10;
                        break;
                    case 17:
                        if (singelPlayer == 1)
                        {
                            maxSpeed = 6.1f;
                            compAccel = 0.12f;
                        }
                        else
                        {
                            maxSpeed = 6.1f;
                            compAccel = 0.12f;
                        }
                        engine = 1;
                        armour = 1;
                        ram = 2;
                        frontWeaponKey = 3;
                        rearWeaponKey = 2;
                        frontMissiles = 0;
                        homingMissiles = 10;
                        rearMissiles = 0;
                        mine = 10;
                        break;
                    case 18:
                        if (singelPlayer == 1)
                        {
                            maxSpeed = 6.0f;
                            compAccel = 0.12f;
                        }
                        else
                        {
                            maxSpeed = 6.0f;
                            compAccel = 0.12f;
                        }
                        engine = 2;
                        armour = 2;
                        ram = 2;
                        frontWeaponKey = 3;
                        rearWeaponKey = 2;
                        frontMissiles = 0;
                        homingMissiles = 10;
                        rearMissiles = 0;
                        mine = 10;
                        break;
                    case 19:
                    case 20:
                    case 21:
                        if (singelPlayer == 1)
                        {
                            maxSpeed = 6.1f;
                            compAccel = 0.12f;
                        }
                        else
                        {
                            maxSpeed = 6.1f;
                            compAccel = 0.12f;
                        }
                        engine = 2;
                        armour = 2;
                        ram = 2;
                        frontWeaponKey = 3;
                        rearWeaponKey = 2;
                        frontMissiles = 0;
                        homingMissiles = 10;
                        rearMissiles = 0;
                        mine = 10;
                        break;
                    case 22:
                        if (singelPlayer == 1)
                        {
                            maxSpeed = 6.2f;
                            compAccel = 0.12f;
                        }
                        else
                        {
                            maxSpeed = 6.2f;
                            compAccel = 0.12f;
                        }
                        engine = 3;
                        armour = 2;
                        ram = 3;
                        frontWeaponKey = 3;
                        rearWeaponKey = 4;
                        frontMissiles = 0;
                        homingMissiles = 10;
                        rearMissiles = 0;
                        superMines = 2;
                        break;
                    case 23:
                    case 24:
                        if (singelPlayer == 1)
                        {
                            maxSpeed = 6.1f;
                            compAccel = 0.12f;
                        }
                        else
                        {
                            maxSpeed = 6.1f;
                            compAccel = 0.12f;
                        }
                        engine = 3;
                        armour = 2;
                        ram = 3;
                        frontWeaponKey = 3;
                        rearWeaponKey = 4;
                        frontMissiles = 0;
                        homingMissiles = 10;
                        rearMissiles = 0;
                        superMines = 2;
                        break;
                }
                // On difficulty 1 and above, entities 0 to 5 are raised to at least the given
                // engine level so they keep pace with upgraded players.
                if (entityID <= 5 && engine < engines && difficulty > 0)
                    engine = engines;
            }
            else
                maxSpeed = 6.0f;


            // Each engine level adds 0.2 to top speed. For example, 6.2 with engine 3 becomes 6.8.
            // permMaxSpeed keeps this value so Accelerate can restore it every time.
            maxSpeed += (engine * 0.2f);
            permMaxSpeed = maxSpeed;

            trainImmunity = false;
        }

        /// <summary>
        /// Gets the car's ID so we can search all the cars and apply the correct ID to each on in the array group
        /// </summary>
        /// <returns>The car's ID</returns>
        public int GetCarID()
        {
            return entityID;
        }

        /// <summary>
        /// Sets the next waypoint for the car's respawn
        /// </summary>
        /// <param name="num">The way point position choice (in the array out of count)</param>
        public void SetNextSpawn(int num)
        {
            nextWayPoint = num;
        }

        /// <summary>
        /// Resets the cars position back to its last waypoint
        /// </summary>
        public void Reset()
        {
            preJump = false;

            // A crash event is queued only while the car still has health.
            if (health > 0)
                itemEventQue.AddCrashedCar(this);


            // A player car that has crossed the line respawns at the start-line spawn. The route
            // then resumes from the waypoint stored by SetNextSpawn.
            if (overTheLine == true && !computerControlled)
            {
                //spawn back at the start line!
                carPosition = spawnLocation;
                carRotation = spawnRotation;

                if (!computerControlled)
                    currentWayPoint = nextWayPoint;

                acceleration = 0;
                lockHeading = false;
                lockedRotation = lockedAcceleration = 0;
                midJump = false;
                forceDraw = false;
                jumpLock = false;
            }
            else
            {
                // Respawning onto waypoint 0 counts as passing it, so the lap counter drops just
                // as AtWayPoint would.
                if (currentWayPoint == 0)
                    IsLapCounter -= 1;

                // The car is placed on the waypoint it was heading for, and then aims at the next
                // one.
                carPosition = wayPoints[currentWayPoint].IsPoint;
                currentWayPoint++;
                if (currentWayPoint == totalWayPoints)
                    currentWayPoint = 0;

                if (computerControlled == true)
                {
                    //Comp Only
                    if (wayPoints[currentWayPoint].IsPath != 0)
                    {
                        // A computer car skips waypoints that belong to the other split path and
                        // stops at a shared point (path 0) or one on its own route.
                        while (wayPoints[currentWayPoint].IsPath != routePoints && wayPoints[currentWayPoint].IsPath != 0)
                        {
                            currentWayPoint = (currentWayPoint + 1) % totalWayPoints;
                        }
                    }

                }

                // At waypoint 0 the car is placed on a waypoint and would face a zero-length
                // vector, so it aims at waypoint 1 instead.
                if (currentWayPoint == 0)
                    carRotation = (float)Math.Atan2((wayPoints[currentWayPoint + 1].IsPoint.Y - carPosition.Y),
                    (float)(wayPoints[currentWayPoint + 1].IsPoint.X - carPosition.X));
                else
                    carRotation = (float)Math.Atan2((wayPoints[currentWayPoint].IsPoint.Y - carPosition.Y),
                    (float)(wayPoints[currentWayPoint].IsPoint.X - carPosition.X));

                if (!computerControlled)
                {
                    // A player car never targets split-path waypoints. It skips ahead to the next
                    // shared waypoint.
                    while (wayPoints[currentWayPoint].IsPath != 0)
                    {
                        currentWayPoint = (currentWayPoint + 1) % totalWayPoints;
                    }
                }

                acceleration = 0;
                lockHeading = false;
                lockedRotation = lockedAcceleration = 0;
                midJump = false;
                forceDraw = false;
                jumpLock = false;
            }
        }

        /// <summary>
        /// The active state of the car (does it update and can it be drawn)
        /// </summary>
        public bool IsActive { get { return active; } set { active = value; acceleration = 0; } }

        /// <summary>
        /// Gets the car's ID (what car from the library is being used)
        /// </summary>
        public int IsCarID { get { return carID; } }

        /// <summary>
        /// Sets up the car after it is instantiated (assigns an ID and seeds the random number generator)
        /// </summary>
        /// <param name="cID">The desired car ID</param>
        /// <param name="nID">The entity ID (is it in slot 1 or 8 for example)</param>
        /// <param name="pos">The race position of the car (when setup fresh)</param>
        public void LoadData(int cID, int nID, int pos)
        {
            // The seed is the slot number plus the current millisecond, so cars loaded in the same
            // millisecond still get different sequences.
            rnd = new Random(nID + DateTime.Now.Millisecond);

            carID = cID;
            entityID = nID;
            // The pos argument is not used. The race position is taken from the slot, with slot 0
            // as 1st.
            racePosition = nID + 1;
        }

        /// <summary>
        /// Gets the entity ID (placed slot of the 0-7 car array)
        /// </summary>
        /// <returns>The entity ID of the car</returns>
        public int GetEntityID()
        {
            return entityID;
        }

        /// <summary>
        /// Sets the way points list reference for all the cars
        /// </summary>
        /// <param name="wp">A copy reference of the way points list used by each entity</param>
        public void LoadWayPoints(List<WayPoint> wp)
        {
            totalWayPoints = wp.Count;
            // The list is shared by reference, and totalWayPoints is cached here. Changes to the
            // list afterwards leave the count out of step.
            wayPoints = wp;
        }

        /// <summary>
        /// Gets the current position fo the car
        /// </summary>
        /// <returns>The cars X and Y position</returns>
        public Vector2 GetPosition()
        {
            return carPosition;
        }

        /// <summary>
        /// Gets the source rectangle for the car (bounds of the car sprite)
        /// </summary>
        /// <returns></returns>
        public Rectangle GetCarBounds()
        {
            return source;
        }
        /// <summary>
        /// Gets the current acceleration the car is moving at
        /// </summary>
        /// <returns></returns>
        public float GetAcceleration()
        {
            return acceleration;
        }

        /// <summary>
        /// Gets or sets the cars rotation to drive the car left and right
        /// </summary>
        public float IsCarRotation
        {
            get { return carRotation; }
            set
            {
                // Steering is ignored while inactive or airborne. The property adds the value to
                // the current heading instead of setting it.
                if (!active || midJump)
                    return;

                if (computerControlled == false)
                {
                    // Each stearing level adds 0.002 radians in the direction being turned. For
                    // example, a 0.05 turn at level 3 becomes 0.056. Computer cars get no bonus.
                    if (value > 0)
                        value += stearing * 0.002f;
                    else if (value < 0)
                        value -= stearing * 0.002f;
                }

                carRotation += value;
            }
        }

        /// <summary>
        ///  Sets the way point that the car starts from
        /// </summary>
        /// <param name="offset">How many waypoints back from the end of the list the car starts</param>
        public void SetWayPointOffset(float offset)
        {
            if (offset > 0)
            {
                // An offset of 2 on a 30-point list starts the car at waypoint 28. Offsets of 0 or
                // below leave the waypoint unchanged.
                currentWayPoint = wayPoints.Count - (int)offset;
                carRotation = (float)Math.Atan2((wayPoints[currentWayPoint].IsPoint.Y - carPosition.Y),
                    (float)(wayPoints[currentWayPoint].IsPoint.X - carPosition.X));
            }
        }

        /// <summary>
        /// Accelerates the car
        /// </summary>
        public void Accelerate()
        {
            if (midJump || bounceLock || collisionLock || handBreak || !active)
                return; //dont want to throttle in middle of air

            // Acceleration only changes once accelerationCounter, which Update raises every frame,
            // passes 2. This rate-limits throttle input to about every third update.
            if (accelerationCounter > 2)
            {
                accelerationCounter = 0;
                if (acceleration < 0)
                {
                    // While reversing, the throttle first brakes by 0.4 a step and clamps at 0.1
                    // as it crosses zero, so one press never flips straight to high forward speed.
                    acceleration += 0.4f;
                    if (acceleration > 0.1f)
                        acceleration = 0.1f;
                }
                else
                {
                    maxSpeed = permMaxSpeed;
                    // Lower places get a higher temporary cap, 0.05 per place minus 0.05. For
                    // example, 5th gets +0.2 and 1st gets +0. Line 1706 undoes this so maxSpeed
                    // returns to permMaxSpeed.
                    maxSpeed += (racePosition / 20.0f) - 0.05f;
                    // After 1200 updates the race leader is held back to a lower cap on every
                    // difficulty.
                    if (racePosition == 1 && slowDown == true)
                    {
                        switch (difficulty)
                        {
                            case 0:
                                acceleration -= 0.015f;
                                maxSpeed = permMaxSpeed - 0.5f;
                                break;
                            case 1:
                                acceleration -= 0.015f;
                                maxSpeed = permMaxSpeed - 0.75f;
                                break;
                            case 2:
                                acceleration -= 0.015f;
                                maxSpeed = permMaxSpeed - 0.75f;
                                break;
                        }
                    }



                    if (!computerControlled && acceleration < maxSpeed)
                        acceleration += playerAccel;
                    else if (computerControlled && acceleration < maxSpeed)
                        acceleration += compAccel;

                    // Below half of top speed an extra 0.05 is added for a quicker start.
                    if (acceleration < (maxSpeed / 2))
                        acceleration += 0.05f;

                    if (engine == 1 && acceleration < maxSpeed)
                        acceleration += 0.01f;
                    else if (engine == 2 && acceleration < maxSpeed)
                        acceleration += 0.02f;
                    else if (engine == 3 && acceleration < maxSpeed)
                        acceleration += 0.03f;

                    maxSpeed -= (racePosition / 20.0f) - 0.05f;
                }
            }
        }

        /// <summary>
        /// This method checks to make sure the computer is on the correct route and not hopping between a path
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int ValidateWayPointNumber(int value)
        {
            // Index 0 (or below) maps to the last waypoint. Waypoints on the other split path are
            // stepped back two places.
            if (value > 0)
            {
                if (wayPoints[value].IsPath != 0)
                {
                    if (wayPoints[value].IsPath != routePoints)
                    {
                        value -= 2;
                        return value;
                    }
                }
                return value;
            }
            else
                return (wayPoints.Count - 1);
        }

        /// <summary>
        /// This method is called when the car has passed through a waypoint
        /// Used to increment the way point counter so the car knows what route to take
        /// </summary>
        public void AtWayPoint()
        {
            if (active == false)
                return;

            // Passing waypoint 0 completes a lap. The counter runs down from SetLaps, and Update
            // reports the finish when it reaches 0.
            if (currentWayPoint == 0)
                IsLapCounter -= 1;

            currentWayPoint++;
            if (currentWayPoint == totalWayPoints)
                currentWayPoint = 0;

            if (computerControlled == false)
            {
                // On entering a split, the player car records the waypoint before it for homing
                // missiles and then jumps past the split-path points.
                if (wayPoints[currentWayPoint].IsPath != 0)
                {
                    find = true;
                    homingWayPoint = currentWayPoint - 1;
                    while (wayPoints[currentWayPoint].IsPath != 0)
                    {
                        currentWayPoint = (currentWayPoint + 1) % totalWayPoints;
                    }
                }
            }

            if (computerControlled == true)
            {
                if (wayPoints[currentWayPoint].IsPath != 0 && routePoints != 0)
                {
                    // The previous point is kept so a computer car also skips any following
                    // waypoint at the same coordinates, so the same point is never targeted twice.
                    int previous = currentWayPoint > 0 ? currentWayPoint - 1 : totalWayPoints - 1;
                    Vector2 temp = new Vector2(wayPoints[previous].IsPoint.X, wayPoints[previous].IsPoint.Y);

                    while ((wayPoints[currentWayPoint].IsPath != routePoints && wayPoints[currentWayPoint].IsPath != 0) ||
                        (wayPoints[currentWayPoint].IsPoint.X == temp.X && wayPoints[currentWayPoint].IsPoint.Y == temp.Y))
                        currentWayPoint = (currentWayPoint + 1) % totalWayPoints;
                }
            }





        }

        /// <summary>
        /// Decelerate the acceleration value for the car
        /// </summary>
        public void Decelerate()
        {
            // Reverse speed is limited to 4. The maxSpeed check stops further braking, and line
            // 1804 clamps the value itself.
            if (midJump == true || acceleration <= -maxSpeed)
                return; //dont want to mess with acceleration when car is in the air

            if (accelerationCounter > 2)
            {
                accelerationCounter = 0;
                if (collisionLock == false)
                {
                    if (acceleration > 0)
                    {
                        // Braking while moving forward takes 0.4 a step and clamps at -0.1 once
                        // the car passes through zero.
                        acceleration -= 0.4f;
                        if (acceleration < -0.1f)
                            acceleration = -0.1f;
                    }
                    else
                        acceleration -= 0.1f;
                }
            }
            if (acceleration < -4f)
                acceleration = -4f;

        }

        /// <summary>
        /// Gets the local origin of the car
        /// </summary>
        /// <returns>The origin of the car</returns>
        public Vector2 GetOrigin()
        {
            return origin;
        }

        /// <summary>
        /// Performs the hand brake maneuver
        /// </summary>
        /// <param name="hardRotation">Must pass in a harder rotation value to perform the handbrake properly</param>
        /// <param name="on">on or off</param>
        public void HandBreak(float hardRotation, bool on)
        {

            if (on)
            {
                if (acceleration != 0 && collisionLock == false && midJump == false)
                {

                    // Speed and heading are latched only on the first call while held, so later
                    // calls keep turning without resetting the slide.
                    if (lockHeading == false)
                    {
                        if (acceleration < 0)
                            handBreakReverse = true;
                        else
                            handBreakReverse = false;


                        lockedAcceleration = acceleration;
                        // The heading at the start is saved, so Update moves the car along this
                        // locked direction while the body rotates.
                        lockedRotation = IsCarRotation;
                        lockHeading = true;
                        handBreak = true;
                    }

                    if (acceleration > 1)
                        IsCarRotation = hardRotation;
                    else
                        IsCarRotation = hardRotation;
                }
                else if (acceleration == 0)
                    IsCarRotation = hardRotation / 2;
                else if (collisionLock == true)
                    IsCarRotation = hardRotation / 2;
            }
            else
            {
                lockHeading = false;
                // On release, forward speed becomes the locked speed minus 0.4, then loses a
                // further 20%. For example, 6 becomes 5.6 and then 4.48.
                if (acceleration > 0)
                    acceleration = lockedAcceleration - 0.4f;
                handBreak = false;
                lockedAcceleration = 0;

                if (acceleration > 0)
                    acceleration *= 0.8f;


            }
        }

        /// <summary>
        /// Causes the car to explode, takes health off and starts the respawn timer
        /// </summary>
        public void Explode()
        {
            forceDraw = true;
            midJump = false;
            active = false;

            // Each explosion costs 4 health on difficulty 2 and 6 otherwise.
            if (difficulty == 2)
                IsHealth -= 4;
            else
                IsHealth -= 6;

            // The position is rounded to whole pixels before the explosion event is queued.
            carPosition.X = (float)Math.Round(carPosition.X);
            carPosition.Y = (float)Math.Round(carPosition.Y);
            if (health > 0)
                itemEventQue.AddExplodion(carPosition);
            else
                itemEventQue.AddExplodion(carPosition);

            // Update counts moveTimer and calls Reset after 90 updates, which respawns the car.
            activateMoveTimer = true;
            bounceLock = false;

        }

        /// <summary>
        /// A small function incase some checks need to be performed on the car (eg: armour upgrades)
        /// before the car self destructs
        /// </summary>
        public void HitByProjectile()
        {
            if (spawnImmune == true)
                return;

            if (armour > 0)
            {
                // The roll is 1 to 9. Armour 1 survives only on a 9 (1 in 9), armour 2 on 7 to 9
                // (3 in 9), and armour 3 on 4 to 9 (6 in 9).
                int rndTemp = rnd.Next(9) + 1;

                if (armour == 1 && rndTemp > 8)
                    return;
                if (armour == 2 && rndTemp > 6)
                    return;
                if (armour == 3 && rndTemp >= 4)
                    return;
            }
            Explode();
        }

        /// <summary>
        /// Bounces the car away from the jump in the correst direction
        /// </summary>
        public void BounceOff()
        {
            collisionRotation = carRotation;

            // A bounce always throws the car backwards at speed 4. Update eases the speed toward
            // zero and explodes the car when it gets there.
            acceleration = -4;
            source.X = 110;
            bounceLock = true;

        }

        /// <summary>
        /// Drops the car down off a ledge, limiting its speed
        /// </summary>
        public void DropDown()
        {
            // The collisionRotation stored here is the negated heading, so the bounce branch in
            // Update treats a drop and a bounce differently.
            collisionRotation = -carRotation;
            // Landing speed is clamped to the range -4 to 4.
            if (acceleration > 4)
                acceleration = 4;
            else if (acceleration < -4)
                acceleration = -4;

            source.X = 110;
            bounceLock = true;
        }

        /// <summary>
        /// Sets the car ID for the second player
        /// </summary>
        /// <param name="value"></param>
        public void SetSecondPlayer(int value)
        {
            carID = value;
        }

        /// <summary>
        /// Unlocks the handbreak
        /// </summary>
        public void UnlockHandBreak()
        {
            handBreak = false;
        }

        /// <summary>
        /// Gets the pre jump state of the car
        /// </summary>
        /// <returns>True if the car has pressed a time panel (preparing for a jump)</returns>
        public bool GetPreJump()
        {
            return preJump;
        }

        /// <summary>
        /// Virtual, For each car to update its status
        /// </summary>
        /// <param name="track">A reference to the track the car is currently on, used for collision detection (eg: jumps and cliff drops)</param>
        public virtual void Update(BackGround track)
        {

            if (active)
            {
                slowDownCounter++;
                // After 1200 active updates slowDown is switched on, which Accelerate then applies
                // only to the race leader.
                if (slowDownCounter > 1200)
                    slowDown = true;

                // The finish event is queued on every active update while the lap counter is 0,
                // not just once.
                if (lapCounter == 0)
                    itemEventQue.AddItem(200); //add player_finished

                if (startImmunity < 301)
                    startImmunity++;
            }

            if (ramImmunity && active)
            {
                ramImmunityCounter++;
                // Ram immunity lasts 15 active updates.
                if (ramImmunityCounter >= 15)
                {
                    ramImmunityCounter = 0;
                    ramImmunity = false;
                }
            }

            if (spawnImmune == true)
            {
                spawnImmuneCounter++;
                // Spawn immunity lasts 90 updates and counts even while the car is inactive.
                if (spawnImmuneCounter >= 90)
                    spawnImmune = false;
            }

            if (crashImmune && active)
            {
                crashImmuneCounter++;
                if (crashImmuneCounter >= 30)
                {
                    crashImmuneCounter = 0;
                    crashImmune = false;
                }
            }

            if (activateMoveTimer)
            {
                moveTimer++;
                // About 90 updates after an explosion, the car respawns through Reset.
                if (moveTimer > 89)
                {
                    activateMoveTimer = false;
                    moveTimer = 0;
                    Reset();
                }
            }

            if (fireLock == true)
            {
                fireLockCount++;
                // The computer fire lock lasts 300 updates.
                if (fireLockCount >= 300)
                {
                    fireLock = false;
                    fireLockCount = 0;
                }
            }

            // This counter sets the rate of Accelerate and Decelerate, and it runs whether or not
            // the car is active.
            accelerationCounter++;

            //hide the car for a while after an explosion!!!
            if (forceDraw)
            {
                // An exploded car stays drawn in place for 90 updates.
                forceDrawCounter++;
                if (forceDrawCounter > 90)
                {
                    forceDrawCounter = 0;
                    forceDraw = false;
                }
            }

            if (active == false)
                return;

            // Speed above the cap is bled off by 0.03 per update rather than cut at once, so a
            // nitro burst fades gradually. The cap includes the race-position bonus.
            if (acceleration > maxSpeed + ((racePosition / 20.0f) - 0.05f))
            {
                if (computerControlled)
                    acceleration -= 0.03f;
                else
                    acceleration -= 0.03f;
            }
            trainImmunity = false;

            // While bouncing, the track is not checked. The car drifts at its bounce speed until
            // that speed reaches zero, and then it explodes.
            if (bounceLock == true)
            {
                // For a drop, collisionRotation no longer matches the heading, so speed in either
                // direction decays by 0.1. For a bounce, the only way out is rising back to zero.
                if (collisionRotation != carRotation)
                {
                    if (acceleration > 0)
                    {
                        acceleration -= 0.1f;
                        if (acceleration <= 0)
                        {
                            Explode();
                            return;
                        }
                    }
                    else if (acceleration < 0)
                    {
                        acceleration += 0.1f;
                        if (acceleration >= 0)
                        {
                            Explode();
                            return;
                        }
                    }
                    else
                    {
                        Explode();
                        return;
                    }

                    previousPosition = carPosition;
                    carPosition.X += (float)(Math.Cos(carRotation) * (acceleration * 1.0f));
                    carPosition.Y += (float)(Math.Sin(carRotation) * (acceleration * 1.0f));
                }
                else
                {
                    acceleration += 0.1f;
                    if (acceleration >= 0)
                    {
                        Explode();
                        return;
                    }

                    previousPosition = carPosition;
                    carPosition.X += (float)(Math.Cos(carRotation) * (acceleration * 1.0f));
                    carPosition.Y += (float)(Math.Sin(carRotation) * (acceleration * 1.0f));
                }
                return;
            }

            // The track code at the car centre sets the sprite frame (source.X 0, 55 or 110) and
            // the jump state.
            switch (track.Collision(carPosition))
            {
                case 0:
                    blueSpawn = false;
                    allowJump = false;
                    preJump = false;
                    source.X = 0;
                    // Surface code 0 ends a jump. If this comes while still mid-jump, the landing
                    // missed and the car explodes.
                    if (jumpLock && !midJump)
                        jumpLock = false;
                    else if (jumpLock && midJump)
                    {
                        Explode();
                        return;
                    }
                    if (fallLock)
                        fallLock = false;
                    break;
                case 1:
                    Explode();
                    return;

                case 2:
                    source.X = 55;
                    if (computerControlled == false)
                        acceleration -= 0.02f;
                    // On surface 2, speed never drops below 0.5, even when reversing.
                    if (acceleration < 0.5f)
                        acceleration = 0.5f;
                    break;
                case 3:
                    source.X = 110;
                    acceleration += 0.025f;
                    break;
                case 4:
                    source.X = 55;
                    // Surface 4 arms a jump. Reaching it while blueSpawn is set destroys the car.
                    allowJump = true;
                    jumpLock = true;
                    preJump = true;
                    if (blueSpawn)
                    {
                        Explode();
                        return;
                    }
                    break;
                case 6:
                    trainImmunity = true;
                    source.X = 0;

                    if (preJump == false)
                        blueSpawn = true;

                    // When a jump is armed, a slow approach (between -4.5 and 3) drops down
                    // instead of flying. In both cases the car becomes airborne.
                    if (jumpLock && !bounceLock)
                    {
                        if (acceleration < 3f && acceleration > -4.5f)
                            DropDown();
                        midJump = true;
                    }
                    else if (fallLock && !bounceLock)
                    {
                        DropDown();
                    }
                    break;

                case 5:
                    if (blueSpawn)
                    {
                        Explode();
                        return;
                    }
                    source.X = 110;
                    if (midJump)
                    {
                        // Mid-jump over surface 5 with neither left corner over surface 6, a slow
                        // car bounces off. A fast enough car clears the jump and lands.
                        if (track.Collision(GetBottomLeft()) != 6 && track.Collision(GetTopLeft()) != 6)
                        {
                            if (acceleration < 3f && acceleration > -5f)
                            {
                                BounceOff();
                                return;
                            }
                            else
                            {
                                midJump = false;
                                jumpLock = false;
                            }
                        }
                    }
                    else
                    {
                        // Crossing surface 5 on the ground arms a fall, which surface 6 turns into
                        // a DropDown.
                        preJump = true;
                        fallLock = true;

                    }
                    break;
                case 7:
                    trainImmunity = true;
                    break;

                case 8:

                    // Codes 8 and 9 track the start line. Crossing onto 9 also resets the homing
                    // waypoint.
                    overTheLine = true;
                    break;
                case 9:
                    homingWayPoint = 0;
                    overTheLine = false;
                    break;
            }
            if (lockHeading == true)
            {
                previousPosition = carPosition;
                // While the heading is locked, the car travels along the locked direction at 5%
                // above the locked speed. Steering does not affect the path.
                carPosition.X += (float)(Math.Cos(lockedRotation) * (lockedAcceleration * 1.05f));
                carPosition.Y += (float)(Math.Sin(lockedRotation) * (lockedAcceleration * 1.05f));

                if (handBreak == true)
                {
                    // The handbrake slide bleeds 0.06 per update toward zero from either
                    // direction. Speed follows the locked value.
                    if (handBreakReverse == false)
                        lockedAcceleration -= 0.06f;
                    else
                        lockedAcceleration += 0.06f;
                    acceleration = lockedAcceleration;
                }
                else if (collisionLock == true)
                    lockedAcceleration -= 0.2f;
                else
                    lockedAcceleration -= 0.2f;

                // The lock ends below speed 2 when sliding forward free, or below 1 during a wall
                // lock. A reverse slide ends at line 2275 instead.
                if ((lockedAcceleration < 2f && handBreakReverse == false && collisionLock == false) ||
                    (lockedAcceleration < 1f && collisionLock == true))
                {
                    if (handBreak == true)
                    {
                        acceleration = lockedAcceleration;
                        // Leaving a handbrake slide costs 0.5 speed, and the car never drops into
                        // reverse from it.
                        acceleration -= 0.5f;


                        handBreak = false;

                        if (lockedAcceleration <= 0 || acceleration <= 0)
                        {
                            lockedAcceleration = 0;
                            acceleration = 0;
                        }

                    }
                    else if (collisionLock == false)
                    {
                        acceleration = lockedAcceleration;
                        if (lockedAcceleration <= 0 || acceleration <= 0)
                        {
                            lockedAcceleration = 0;
                            acceleration = 0;
                        }
                    }
                    else
                    {
                        // Leaving a wall lock takes off 0.1 speed, floored at zero.
                        acceleration -= 0.1f;
                        if (acceleration < 0)
                            acceleration = 0;
                    }
                    lockHeading = false;
                }


                // A reverse slide ends once the locked speed climbs back to zero.
                if (handBreakReverse == true && lockedAcceleration >= 0)
                {
                    acceleration = lockedAcceleration;
                    handBreak = false;
                    handBreakReverse = false;
                }
            }
            else
            {



                dropOffCounter++;
                // Friction takes 0.2 toward zero every 11 updates and never crosses zero.
                if (dropOffCounter > 10)
                {
                    dropOffCounter = 0;
                    if (acceleration > 0)
                    {
                        acceleration -= 0.2f;
                        if (acceleration < 0)
                            acceleration = 0;
                    }
                    else if (acceleration < 0)
                    {
                        acceleration += 0.2f;
                        if (acceleration > 0)
                            acceleration = 0;
                    }
                }


                if (collisionLock)
                {
                    collisionCounter++;
                    // The wall collision lock lasts 31 updates.
                    if (collisionCounter > 30)
                    {
                        collisionCounter = 0;
                        collisionLock = false;
                    }
                }


                // Leftover locked momentum is blended in: 60% along the current heading and 40%
                // along the locked one. This keeps the exit from a slide or a hit smooth.
                if (lockedAcceleration > 1)
                {
                    previousPosition = carPosition;
                    carPosition.X += (float)(Math.Cos(IsCarRotation) * (acceleration * 0.6f));
                    carPosition.Y += (float)(Math.Sin(IsCarRotation) * (acceleration * 0.6f));

                    carPosition.X += (float)(Math.Cos(lockedRotation) * (lockedAcceleration * 0.4f));
                    carPosition.Y += (float)(Math.Sin(lockedRotation) * (lockedAcceleration * 0.4f));

                    if (handBreak == false)
                    {

                        lockedAcceleration -= 0.1f;

                        acceleration -= 0.1f;
                    }
                    else
                    {
                        lockedAcceleration -= 0.4f;
                    }
                }
                else
                {
                    previousPosition = carPosition;
                    carPosition.X += (float)(Math.Cos(IsCarRotation) * acceleration);
                    carPosition.Y += (float)(Math.Sin(IsCarRotation) * acceleration);
                }
            }
        }

        /// <summary>
        /// Work out if the car is immune to train collisions
        /// </summary>
        /// <returns>The train immunity state</returns>
        public bool IsTrainImmunity
        {
            get { return trainImmunity; }
        }

        /// <summary>
        /// This forces a car to explode when this car spawns on the same spot as it
        /// </summary>
        /// <param name="carList">Reference to all the cars to loop trhough with a for loop</param>
        public void ForceValidatePosition(Car[] carList)
        {
            for (int i = 0; i < carList.Length; i++)
            {
                // Only cars on the same jump layer (both pre-jump, or both not) are compared.
                if ((preJump == false && carList[i].GetPreJump() == false) || (preJump == true && carList[i].GetPreJump() == true))
                    if (carList[i] != this && carList[i].IsActive == true)
                    {
                        // This car's centre is tested against each other car's box. Any car the
                        // new spawn lands inside explodes.
                        if (CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, carPosition))
                            carList[i].Explode();
                    }
            }
        }

        /// <summary>
        /// Gets the top right corner vector of the car
        /// </summary>
        /// <returns>The top right corner vector</returns>
        public Vector2 GetTopRight()
        {
            // The corner is half the length along the heading plus half the width sideways, added
            // to the centre. With 53x25 those halves are 26 and 12 after integer division.
            crashPositionTest.X = ((GetCarBounds().Width / 2) * (float)Math.Cos(IsCarRotation)) +
                (((GetCarBounds().Height / 2) * (float)Math.Sin(IsCarRotation)) + GetPosition().X);

            crashPositionTest.Y = ((GetCarBounds().Width / 2) * (float)Math.Sin(IsCarRotation)) -
                (((GetCarBounds().Height / 2) * (float)Math.Cos(IsCarRotation))) + GetPosition().Y;

            return crashPositionTest;
        }

        /// <summary>
        /// Gets the bottom right corner vector of the car
        /// </summary>
        /// <returns>The bottom right corner vector</returns>
        public Vector2 GetBottomRight()
        {
            crashPositionTest.X = ((GetCarBounds().Width / 2) * (float)Math.Cos(IsCarRotation)) -
                ((GetCarBounds().Height / 2) * (float)Math.Sin(IsCarRotation)) + GetPosition().X;

            crashPositionTest.Y = ((GetCarBounds().Width / 2) * (float)Math.Sin(IsCarRotation)) +
                (((GetCarBounds().Height / 2) * (float)Math.Cos(IsCarRotation))) + GetPosition().Y;

            return crashPositionTest;
        }

        /// <summary>
        /// Gets the bottom left corner vector of the car
        /// </summary>
        /// <returns>The bottom left corner vector</returns>
        public Vector2 GetBottomLeft()
        {
            crashPositionTest.X = -(((GetCarBounds().Width / 2) * (float)Math.Cos(IsCarRotation)) +
                ((GetCarBounds().Height / 2) * (float)Math.Sin(IsCarRotation))) + GetPosition().X;

            crashPositionTest.Y = -(((GetCarBounds().Width / 2) * (float)Math.Sin(IsCarRotation)) -
                ((GetCarBounds().Height / 2) * (float)Math.Cos(IsCarRotation))) + GetPosition().Y;

            return crashPositionTest;
        }

        /// <summary>
        /// Gets the top left corner vector of the car
        /// </summary>
        /// <returns>The top left corner vector</returns>
        public Vector2 GetTopLeft()
        {
            crashPositionTest.X = -(((GetCarBounds().Width / 2) * (float)Math.Cos(IsCarRotation)) -
                (((GetCarBounds().Height) / 2) * (float)Math.Sin(IsCarRotation))) + GetPosition().X;

            crashPositionTest.Y = -(((GetCarBounds().Width / 2) * (float)Math.Sin(IsCarRotation)) +
                (((GetCarBounds().Height) / 2) * (float)Math.Cos(IsCarRotation))) + GetPosition().Y;

            return crashPositionTest;
        }

        /// <summary>
        /// Gets the front centre vector of the car
        /// </summary>
        /// <returns>The front centre vector</returns>
        public Vector2 GetFrontCentre()
        {
            // This point is 0.75 of a car length ahead of the centre, just beyond the front
            // bumper. Missiles spawn here so they do not hit the firing car.
            crashPositionTest.X = ((GetCarBounds().Width * 0.75f) * (float)Math.Cos(IsCarRotation)) +
                (((GetCarBounds().Height * 0) * (float)Math.Sin(IsCarRotation)) + GetPosition().X);

            crashPositionTest.Y = ((GetCarBounds().Width * 0.75f) * (float)Math.Sin(IsCarRotation)) -
                (((GetCarBounds().Height * 0) * (float)Math.Cos(IsCarRotation))) + GetPosition().Y;

            return crashPositionTest;
        }

        /// <summary>
        /// Gets the front outer centre vector of the car
        /// </summary>
        /// <returns>The front outer centre vector</returns>
        public Vector2 GetFrontOuterCentre()
        {
            crashPositionTest.X = ((GetCarBounds().Width * 1) * (float)Math.Cos(IsCarRotation)) +
                (((GetCarBounds().Height * 0) * (float)Math.Sin(IsCarRotation)) + GetPosition().X);

            crashPositionTest.Y = ((GetCarBounds().Width * 1) * (float)Math.Sin(IsCarRotation)) -
                (((GetCarBounds().Height * 0) * (float)Math.Cos(IsCarRotation))) + GetPosition().Y;

            return crashPositionTest;
        }

        /// <summary>
        /// Gets the rear centre vector of the car
        /// </summary>
        /// <returns>The rear centre vector</returns>
        public Vector2 GetRearCentre()
        {
            // Rear missiles and mines spawn 0.75 of a length behind the centre.
            crashPositionTest.X = -(((GetCarBounds().Width * 0.75f) * (float)Math.Cos(IsCarRotation)) -
                ((GetCarBounds().Height * 0) * (float)Math.Sin(IsCarRotation))) + GetPosition().X;

            crashPositionTest.Y = -(((GetCarBounds().Width * 0.75f) * (float)Math.Sin(IsCarRotation)) +
                ((GetCarBounds().Height * 0) * (float)Math.Cos(IsCarRotation))) + GetPosition().Y;

            return crashPositionTest;
        }

        /// <summary>
        /// Advanced matrix collision check - world space is translated into local spaace of the controlled entity and compared with its local (centered) spwace
        /// </summary>
        /// <param name="targetCarPos">The position of the target car</param>
        /// <param name="targetcarrot">The rotation of the target car</param>
        /// <param name="point">A point on the sprite - top left, right ect.</param>
        /// <returns>True if a collision point was inside the sprite boundaries of the target car</returns>
        public bool CollisionHelper(Vector2 targetCarPos, float targetcarrot, Vector2 point)
        {
            // The point is rotated by minus the target's heading about the target centre. Its box
            // can then be tested axis-aligned. The box uses this car's source size, so all cars
            // share one footprint.
            crashPositionTest.X = ((float)(Math.Cos(-targetcarrot) * (point.X - targetCarPos.X) -
                (Math.Sin(-targetcarrot) * (point.Y - targetCarPos.Y)))) + targetCarPos.X;

            crashPositionTest.Y = ((float)(Math.Sin(-targetcarrot) * (point.X - targetCarPos.X) +
                ((Math.Cos(-targetcarrot) * (point.Y - targetCarPos.Y))))) + targetCarPos.Y;

            if ((crashPositionTest.X >= targetCarPos.X - (source.Width / 2)) && (crashPositionTest.X <=
                targetCarPos.X + (source.Width / 2)))
                if (crashPositionTest.Y >= targetCarPos.Y - (source.Height / 2) && crashPositionTest.Y <=
                    targetCarPos.Y + (source.Height / 2))
                    return true;
            return false;
        }

        /// <summary>
        /// Checks whether this car overlaps another car (used to validate a spawn)
        /// </summary>
        /// <param name="tempCar">The other car to test against</param>
        /// <param name="loop">If true, the other car is also tested against this car</param>
        /// <returns>True, if collided with another car (i.e: bad spawn)</returns>
        public bool SpawnValidation(Car tempCar, bool loop)
        {

            // Only this car's corners are tested. With loop set, the other car's corners are
            // tested against this car too, which catches overlaps where neither corner lies inside
            // the other.
            if (CollisionHelper(tempCar.GetPosition(), tempCar.IsCarRotation, GetTopRight()))
                return true;

            if (CollisionHelper(tempCar.GetPosition(), tempCar.IsCarRotation, GetTopLeft()))
                return true;

            if (CollisionHelper(tempCar.GetPosition(), tempCar.IsCarRotation, GetBottomRight()))
                return true;

            if (CollisionHelper(tempCar.GetPosition(), tempCar.IsCarRotation, GetBottomLeft()))
                return true;

            if (loop)
                if (tempCar.SpawnValidation(this, false))
                    return true;

            return false;
        }

        /// <summary>
        /// Performs a generic collision check on all the car's corners
        /// </summary>
        /// <param name="collisionCar">A reference to the car that is currently having its collision tested</param>
        public void CheckVehicalCollision(Car collisionCar)
        {
            // A car preparing a jump ignores cars on the ground. A grounded car still tests
            // against jumping cars.
            if (preJump == true && collisionCar.GetPreJump() == false)
                return;

            //up right
            if (CollisionHelper(collisionCar.GetPosition(), collisionCar.IsCarRotation, GetTopRight()))
            {
                itemEventQue.AddItem(entityID + 10050);
                // A stopped car, such as one held by a lock, pushes with twice its locked speed.
                // The target is still hit again with the real speed, and the target's own
                // lockHeading check keeps only the first of the two calls.
                if (acceleration == 0)
                    collisionCar.CollisionWithCar(IsCarRotation, lockedAcceleration * 2f);
                collisionCar.CollisionWithCar(IsCarRotation, acceleration);
                // This car is moved back to its last position so the two boxes separate.
                carPosition = previousPosition;

                // A player rams at speed 1 or more. Computer cars need about 5 plus 0.1 per race
                // place. Against another computer car the threshold is 0.5 lower.
                if ((!computerControlled && acceleration >= 1) ||
                    (computerControlled && (acceleration >= 5.0f + (0.1f * racePosition))) ||
                    ((computerControlled && collisionCar.IsComputer) && (acceleration >= 4.5f + (0.1f * racePosition))))
                    collisionCar.PerformRam(ram, computerControlled);

                // After the hit a computer car stops dead and a player loses half its speed.
                if (computerControlled)
                    acceleration = 0;
                else
                    acceleration /= 2;
            }
            else if (CollisionHelper(collisionCar.GetPosition(), collisionCar.IsCarRotation, GetBottomRight()))
            {
                itemEventQue.AddItem(entityID + 10050);
                if (acceleration == 0)
                    collisionCar.CollisionWithCar(IsCarRotation, lockedAcceleration * 2f);
                collisionCar.CollisionWithCar(IsCarRotation, acceleration);
                carPosition = previousPosition;

                // The bottom-right corner uses a smaller place factor of 0.05 in these thresholds.
                if ((!computerControlled && acceleration >= 1) ||
                    (computerControlled && (acceleration >= 5.0f + (0.05f * racePosition))) ||
                    ((computerControlled && collisionCar.IsComputer) && (acceleration >= 4.5f + (0.05f * racePosition))))
                    collisionCar.PerformRam(ram, computerControlled);

                if (computerControlled)
                    acceleration = 0;
                else
                    acceleration /= 2;
            }
            else if (CollisionHelper(collisionCar.GetPosition(), collisionCar.IsCarRotation, GetTopLeft()))
            {
                // Contact on the left corners is left for the other car's own check against this
                // one, so this side does not apply it.
                return;
            }
            else if (CollisionHelper(collisionCar.GetPosition(), collisionCar.IsCarRotation, GetBottomLeft()))
            {
                return;
            }
        }

        /// <summary>
        /// Gets whether the car is controlled by the computer
        /// </summary>
        public bool IsComputer
        {
            get { return computerControlled; }
        }

        /// <summary>
        /// Actaully handle the collision between cars
        /// </summary>
        /// <param name="impactRotation">The calculated collision rotation between the two cars</param>
        /// <param name="imapctAcceleration">The new acceleration to be applied to the car</param>
        public void CollisionWithCar(float impactRotation, float imapctAcceleration)
        {
            // A car that is already locked ignores further impacts until its lock ends.
            if (lockHeading == false)
            {

                if (computerControlled == true)
                    ComputerFire();


                lockHeading = true;
                if (acceleration < 0)
                    acceleration = 0;

                if (!computerControlled)
                {
                    // Players are knocked along the impact direction at a locked speed held
                    // between 4 and 6. Computer cars are held between 3 and 4. Both keep at least
                    // speed 2.
                    if (lockedAcceleration < 4f)
                        lockedAcceleration = 4f;
                    else if (lockedAcceleration > 6f)
                        lockedAcceleration = 6f;

                    if (acceleration < 2)
                        acceleration = 2;
                }
                else
                {
                    if (lockedAcceleration < 3f)
                        lockedAcceleration = 3f;
                    else if (lockedAcceleration > 4f)
                        lockedAcceleration = 4f;

                    if (acceleration < 2)
                        acceleration = 2;
                }

                collisionCounter = 0;
                lockedRotation = impactRotation;
            }
        }

        /// <summary>
        /// Virtual - Performs a collision test with the track and the current position of the car
        /// </summary>
        /// <param name="track">A reference to the current track</param>
        public virtual void CheckTrackCollision(BackGround track)
        {
            // Walls are not checked during a bounce, and Update drives that motion.
            if (bounceLock)
                return;

            crashPositionTest.X = ((GetCarBounds().Width / 2) * (float)Math.Cos(IsCarRotation)) +
                (((GetCarBounds().Height / 2) * (float)Math.Sin(IsCarRotation)) + GetPosition().X);

            crashPositionTest.Y = ((GetCarBounds().Width / 2) * (float)Math.Sin(IsCarRotation)) -
                (((GetCarBounds().Height / 2) * (float)Math.Cos(IsCarRotation))) + GetPosition().Y;

            // A corner hits when it lands on code 1. It also hits when the centre is on 6 without
            // a jump allowed and the corner reaches a 4 or 5 edge.
            if ((track.Collision(crashPositionTest) == 1) || ((track.Collision(carPosition) == 6)
                && (allowJump == false) && (track.Collision(crashPositionTest) == 4 ||
                track.Collision(crashPositionTest) == 5)))
            {
                itemEventQue.AddItem(10060 + entityID);
                // Mid-jump, any corner hit becomes a bounce.
                if (midJump)
                {
                    BounceOff();
                }
                else
                {
                    // This probe is a full length behind, on the right side. If it is also in a
                    // wall, the car is deflected sideways.
                    crashPositionTest.X = -((GetCarBounds().Width) * (float)Math.Cos(IsCarRotation)) +
                    (((GetCarBounds().Height / 2) * (float)Math.Sin(IsCarRotation)) + GetPosition().X);

                    crashPositionTest.Y = -((GetCarBounds().Width) * (float)Math.Sin(IsCarRotation)) -
                        (((GetCarBounds().Height / 2) * (float)Math.Cos(IsCarRotation))) + GetPosition().Y;
                    //turn left

                    if (track.Collision(crashPositionTest) == 1)
                    {
                        // crashImmune limits wall damage to 1 health per 30 updates, so scraping
                        // along a wall does not drain health every frame.
                        if (crashImmune == false)
                        {
                            IsHealth -= 1;
                            crashImmune = true;
                        }

                        lockHeading = true;
                        lockedAcceleration = acceleration / 2;
                        collisionLock = true;
                        collisionCounter = 0;

                        // Deflection is about 1.75 radians off the heading, roughly a right angle,
                        // at half speed but never below 2.
                        lockedRotation = IsCarRotation + 1.75f;

                        if (lockedAcceleration < 2.0f)
                            lockedAcceleration = 2.0f;
                    }
                    else if (collisionLock == true)
                    {
                        if (crashImmune == false)
                        {
                            IsHealth -= 1;
                            crashImmune = true;
                        }

                        lockHeading = true;
                        lockedAcceleration = acceleration / 2;
                        collisionCounter = 0;
                        collisionLock = true;
                        lockedRotation = IsCarRotation + 1.75f;
                        if (lockedAcceleration < 2.0f)
                            lockedAcceleration = 2.0f;
                    }
                    else
                    {
                        // For a glancing hit the car only nudges its heading 0.01 and halves its
                        // speed, floored at zero.
                        IsCarRotation = 0.01f;
                        acceleration = acceleration / 2;

                        if (acceleration < 0)
                            acceleration = 0;

                        collisionLock = true;
                        collisionCounter = 0;
                    }
                }
                return;
            }

            //bottom right collision point
            crashPositionTest.X = ((GetCarBounds().Width / 2) * (float)Math.Cos(IsCarRotation)) -
                ((GetCarBounds().Height / 2) * (float)Math.Sin(IsCarRotation)) + GetPosition().X;

            crashPositionTest.Y = ((GetCarBounds().Width / 2) * (float)Math.Sin(IsCarRotation)) +
                (((GetCarBounds().Height / 2) * (float)Math.Cos(IsCarRotation))) + GetPosition().Y;

            if ((track.Collision(crashPositionTest) == 1) || ((track.Collision(carPosition) == 6)
                && (allowJump == false) && (track.Collision(crashPositionTest) == 4 ||
                track.Collision(crashPositionTest) == 5)))
            {
                itemEventQue.AddItem(10060 + entityID);
                if (midJump)
                {
                    BounceOff();
                }
                else
                {
                    // The bottom-right hit mirrors the top-right one. The probe sits behind on the
                    // opposite side and the deflection turns the other way.
                    crashPositionTest.X = -((GetCarBounds().Width) * (float)Math.Cos(IsCarRotation)) -
                        ((GetCarBounds().Height / 2) * (float)Math.Sin(IsCarRotation)) + GetPosition().X;

                    crashPositionTest.Y = -((GetCarBounds().Width) * (float)Math.Sin(IsCarRotation)) +
                        ((GetCarBounds().Height / 2) * (float)Math.Cos(IsCarRotation)) + GetPosition().Y;

                    //turn right
                    if (track.Collision(crashPositionTest) == 1)
                    {

                        if (crashImmune == false)
                        {
                            IsHealth -= 1;
                            crashImmune = true;
                        }

                        lockHeading = true;
                        collisionCounter = 0;
                        lockedAcceleration = acceleration / 2;
                        collisionLock = true;
                        lockedRotation = IsCarRotation - 1.75f;
                        if (lockedAcceleration < 2)
                            lockedAcceleration = 2;
                    }
                    else if (collisionLock == true)
                    {
                        if (crashImmune == false)
                        {
                            IsHealth -= 1;
                            crashImmune = true;
                        }

                        collisionCounter = 0;
                        lockHeading = true;
                        lockedAcceleration = acceleration / 2;
                        collisionLock = true;
                        lockedRotation = IsCarRotation - 1.75f;
                        if (lockedAcceleration < 2.0f)
                            lockedAcceleration = 2.0f;
                    }

                    else
                    {
                        collisionCounter = 0;
                        IsCarRotation = -0.01f;
                        acceleration = acceleration / 2;
                        // Unlike the top-right case, this glancing hit keeps at least speed 1.
                        if (acceleration < 1)
                            acceleration = 1;
                        collisionLock = true;

                    }
                }
                return;
            }

            //bottom left collision point
            crashPositionTest.X = -((GetCarBounds().Width / 2) * (float)Math.Cos(IsCarRotation)) -
                ((GetCarBounds().Height / 2) * (float)Math.Sin(IsCarRotation)) + GetPosition().X;

            crashPositionTest.Y = -((GetCarBounds().Width / 2) * (float)Math.Sin(IsCarRotation)) +
                ((GetCarBounds().Height / 2) * (float)Math.Cos(IsCarRotation)) + GetPosition().Y;


            if ((track.Collision(crashPositionTest) == 1) || ((track.Collision(carPosition) == 6)
                && (allowJump == false) && (track.Collision(crashPositionTest) == 4 ||
                track.Collision(crashPositionTest) == 5)))
            {
                // Rear-corner hits stop any reverse motion by setting forward speed 1, so the car
                // leaves the wall.
                if (acceleration < 0)
                    acceleration = 1;
                itemEventQue.AddItem(10060 + entityID);
                if (midJump)
                {
                    BounceOff();
                }
                else
                {
                    if (track.Collision(crashPositionTest) == 1)
                    {
                        // A second probe a full length ahead decides whether the car is deflected
                        // or only nudged.
                        crashPositionTest.X = (GetCarBounds().Width) * (float)Math.Cos(IsCarRotation) -
                            ((GetCarBounds().Height / 2) * ((float)Math.Sin(IsCarRotation) * 1)) + GetPosition().X;

                        crashPositionTest.Y = (GetCarBounds().Width) * (float)Math.Sin(IsCarRotation) +
                            ((GetCarBounds().Height / 2) * ((float)Math.Cos(IsCarRotation) * 1)) + GetPosition().Y;

                        if (track.Collision(crashPositionTest) == 1)
                        {

                            if (crashImmune == false)
                            {
                                IsHealth -= 1;
                                crashImmune = true;
                            }

                            lockHeading = true;
                            lockedAcceleration = acceleration / 2;
                            collisionLock = true;
                            lockedRotation = IsCarRotation - 1.75f;
                            collisionCounter = 0;

                            if (lockedAcceleration < 2)
                                lockedAcceleration = 2;
                            return;
                        }
                    }

                    if (collisionLock == true)
                    {
                        if (crashImmune == false)
                        {
                            IsHealth -= 1;
                            crashImmune = true;
                        }


                        lockHeading = true;
                        lockedAcceleration = acceleration / 2;
                        collisionLock = true;
                        collisionCounter = 0;
                        lockedRotation = IsCarRotation - 1.75f;
                        if (lockedAcceleration < 2.0f)
                            lockedAcceleration = 2.0f;
                    }
                    else
                    {
                        IsCarRotation = 0.01f;
                        collisionCounter = 0;
                        collisionLock = true;
                    }
                }
                return;
            }

            //top left collision point
            crashPositionTest.X = -((GetCarBounds().Width / 2) * (float)Math.Cos(IsCarRotation)) +
                ((GetCarBounds().Height / 2) * (float)Math.Sin(IsCarRotation)) + GetPosition().X;

            crashPositionTest.Y = -((GetCarBounds().Width / 2) * (float)Math.Sin(IsCarRotation)) -
                ((GetCarBounds().Height / 2) * (float)Math.Cos(IsCarRotation)) + GetPosition().Y;

            if ((track.Collision(crashPositionTest) == 1) || ((track.Collision(carPosition) == 6)
                && (allowJump == false) && (track.Collision(crashPositionTest) == 4 ||
                track.Collision(crashPositionTest) == 5)))
            {
                // This is the same rear-corner rule as the bottom-left case: reversing into a wall
                // is turned into speed 1 forward.
                if (acceleration < 0)
                    acceleration = 1;
                itemEventQue.AddItem(10060 + entityID);
                if (midJump)
                {
                    BounceOff();
                }
                else
                {
                    crashPositionTest.X = ((GetCarBounds().Width) * (float)Math.Cos(IsCarRotation)) +
                        ((GetCarBounds().Height / 2) * ((float)Math.Sin(IsCarRotation) * 1)) + GetPosition().X;

                    crashPositionTest.Y = ((GetCarBounds().Width) * (float)Math.Sin(IsCarRotation)) -
                        ((GetCarBounds().Height / 2) * ((float)Math.Cos(IsCarRotation) * 1)) + GetPosition().Y;

                    if (track.Collision(crashPositionTest) == 1)
                    {
                        if (crashImmune == false)
                        {
                            IsHealth -= 1;
                            crashImmune = true;
                        }


                        lockHeading = true;
                        lockedAcceleration = acceleration / 2;
                        collisionLock = true;
                        collisionCounter = 0;
                        lockedRotation = IsCarRotation + 1.75f;
                        if (lockedAcceleration < 2.0f)
                            lockedAcceleration = 2.0f;
                    }
                    else if (collisionLock == true)
                    {
                        if (crashImmune == false)
                        {
                            IsHealth -= 1;
                            crashImmune = true;
                        }

                        lockHeading = true;
                        lockedAcceleration = acceleration / 2;
                        collisionLock = true;
                        collisionCounter = 0;
                        lockedRotation = IsCarRotation + 1.75f;
                        if (lockedAcceleration < 2.0f)
                            lockedAcceleration = 2.0f;
                    }
                    else
                    {
                        IsCarRotation = -0.01f;
                        collisionCounter = 0;
                        collisionLock = true;
                    }
                }
            }
        }
    }
}
