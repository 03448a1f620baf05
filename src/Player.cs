/*
 * Player is the human-driven car: it draws a heads-up display for its own stats and decides when
 * it has passed its next waypoint before handing the rest of the frame to the base Car.Update.
 * SetScale must run before RenderHUD, because only SetScale fills the destination rectangles and
 * the text anchors that RenderHUD draws into. The fields temp and tempRect are scratch values
 * shared by both methods, and each method resets them before use. Update tracks two things: the
 * normal waypoint through AtWayPoint, and a separate homingWayPoint index that moves only while
 * overTheLine holds and the car is not computer controlled.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SpriteBatchExt;
#endregion

namespace BurningRubber
{
    /// <summary>
    /// The base class for all HUMAN player controlled cars.
    /// </summary>
    class Player : Car
    {
        #region Member Variables

        /// <summary>
        /// Holds the textures for the HUD. RenderHUD draws from it, and GetCarHUD hands the same
        /// instance to callers.
        /// </summary>
        private HUD carHud;

        /// <summary>
        /// Each Source rectangle is set once in the constructor to a texture size, and each
        /// Destination is rebuilt on every SetScale call. tempRect is a working copy used to
        /// shorten the speed and health bars.
        /// </summary>
        private Rectangle HUDSource,
                          HUDDestination,
                          HUDLapSource,
                          HUDLapDestination,
                          HUDPositionSource,
                          HUDPositionDestination,
                          HUDHealthSource,
                          HUDHealthDestination,
                          HUDSpeedSource,
                          HUDSpeedDestination,
                          tempRect,
                          HUDRightDestination,
                          HUDLeftDestination,
                          HUDWeaponSource;

        /// <summary>
        /// Scratch float that holds each product before it is truncated to an int. RenderHUD and
        /// SetScale both overwrite it, so it carries no value from one call to the next.
        /// </summary>
        private float temp;
        /// <summary>
        /// Anchors for the ammo numbers on the right and left weapon icons. The Second variants sit
        /// 10 pixels further left for counts of 10 or more.
        /// </summary>
        private Vector2  rightDrawLocation, leftDrawLocation, rightSecondDrawLocation, leftSecondDrawLocation;

        #endregion
   

        /// <summary>
        /// Construct a new Player class based on the EventQue and list of projectiles passed into it.
        /// </summary>
        /// <param name="e">Pointer to the EventQue for communication.</param>
        /// <param name="projList">The list of Projectiles currently in the game.</param>
        public Player(EventQue e, ref Projectile[] projList)
        {
            // The source sizes match the unscaled destination sizes in SetScale, for example
            // 576x240 for the background, so at a scale of 1 each texture is drawn pixel for
            // pixel.
            HUDSource = new Rectangle(0, 0, 576, 240);
            HUDLapSource = new Rectangle(0, 0, 120, 120);
            HUDPositionSource = new Rectangle(0, 0, 120, 120);
            HUDHealthSource = new Rectangle(0, 0, 238, 42);
            HUDSpeedSource = new Rectangle(0, 0, 238, 42);
            // The 123x120 weapon icon source is shared by both the right and left weapon
            // destinations.
            HUDWeaponSource = new Rectangle(0, 0, 123, 120);

            carHud = new HUD();

            // Every player starts a race with no money. The projectile array and the event queue
            // are kept as the references that were passed in.
            money = 0;
            projectileList = projList;
            itemEventQue = e;

            carPosition = new Vector2(0f, 0f);

            active = true;
            // The base top speed is 6. RenderHUD divides by maxSpeed + 4 to size the speed bar, so
            // this value also sets how fast the bar fills.
            maxSpeed = 6;

            computerControlled = false;
            // Upgrades and ammo all start at zero, so both weapon slots show 0 until the counts
            // are raised elsewhere.
            carRotation = 0.0f;
            //defaults to nothing selected

            engine = 0;
            armour = 0;
            ram = 0;


            frontMissiles = 0;
            rearMissiles = 0;
            homingMissiles = 0;
            mine = 0;
            superMines = 0;
            nitro = 0;

            // Each engine level adds 0.3 to maxSpeed. For example, engine 2 would give 6.6. Here
            // engine is still 0, so maxSpeed stays at 6.
            maxSpeed += engine * 0.3f;

            // Lap counting starts at 1. RenderHUD asks the HUD for lap lapCounter - 1, so the
            // first lap requests image 0.
            lapCounter = 1;
        }



        #region HUD Methods

        /// <summary>
        /// Render the HUD for the player at the default location.
        /// </summary>
        /// <param name="spriteBatch">The SpriteBatch to use for rendering.</param>
        /// <param name="font">Font to use for text.</param>
        public override void RenderHUD(SpriteBatch spriteBatch, SpriteFont font)
        {
            // Rectangle is a struct, so this copies HUDSpeedDestination. Shrinking tempRect's
            // width below leaves the stored destination unchanged for the next frame.
            tempRect = HUDSpeedDestination;
            temp = 0f;
         
            // The background is drawn first so that the lap, position, weapon and bar images drawn
            // after it land on top.
            spriteBatch.Draw(carHud.GetBackGround(), HUDDestination, HUDSource, Color.White);
            spriteBatch.Draw(carHud.GetLap(lapCounter - 1), HUDLapDestination, HUDLapSource, Color.White);
            spriteBatch.Draw(carHud.GetPosition(racePosition), HUDPositionDestination, HUDPositionSource, Color.White);
            // The right slot looks up its icon at frontWeaponKey + 6. The left slot uses
            // rearWeaponKey with no offset.
            spriteBatch.Draw(carHud.GetRightWeapon(frontWeaponKey + 6), HUDRightDestination, HUDWeaponSource, Color.White);

            // Keys 0 to 5 each select an ammo count to print over the right icon. For any other
            // key the icon is still drawn, but no number is.
            switch (frontWeaponKey)
            {
                case 0:
                    // A count below 10 is drawn at the single-digit anchor. At 10 or more it moves
                    // to the anchor 10 pixels left. For example, 12 front missiles are drawn at
                    // rightSecondDrawLocation.
                    if (frontMissiles < 10)
                    {
                        spriteBatch.DrawInt32(font, 1, frontMissiles, rightDrawLocation, Color.White);
                    }
                    else
                    {
                        spriteBatch.DrawInt32(font, 1, frontMissiles, rightSecondDrawLocation, Color.White);
                    }
                    break;
                case 1:
                    // Same layout rule, applied to the rear missile count.
                    if (rearMissiles < 10)
                    {
                        spriteBatch.DrawInt32(font, 1, rearMissiles, rightDrawLocation, Color.White);
                    }
                    else
                    {
                        spriteBatch.DrawInt32(font, 1, rearMissiles, rightSecondDrawLocation, Color.White);
                    }
                    break;
                case 2:
                    // Same layout rule, applied to the mine count.
                    if (mine < 10)
                    {
                        spriteBatch.DrawInt32(font, 1, mine, rightDrawLocation, Color.White);
                    }
                    else
                    {
                        spriteBatch.DrawInt32(font, 1, mine, rightSecondDrawLocation, Color.White);
                    }
                    break;
                case 3:
                    // Same layout rule, applied to the homing missile count.
                    if (homingMissiles < 10)
                    {
                        spriteBatch.DrawInt32(font, 1, homingMissiles, rightDrawLocation, Color.White);
                    }
                    else
                    {
                        spriteBatch.DrawInt32(font, 1, homingMissiles, rightSecondDrawLocation, Color.White);
                    }
                    break;
                case 4:
                    // Same layout rule, applied to the super mine count.
                    if (superMines < 10)
                    {
                        spriteBatch.DrawInt32(font, 1, superMines, rightDrawLocation, Color.White);
                    }
                    else
                    {
                        spriteBatch.DrawInt32(font, 1, superMines, rightSecondDrawLocation, Color.White);
                    }
                    break;
                case 5:
                    // Same layout rule, applied to the nitro count.
                    if (nitro < 10)
                    {
                        spriteBatch.DrawInt32(font, 1, nitro, rightDrawLocation, Color.White);
                    }
                    else
                    {
                        spriteBatch.DrawInt32(font, 1, nitro, rightSecondDrawLocation, Color.White);
                    }
                    break;
            }

            // The left icon and its number use rearWeaponKey, with the same six-key mapping that
            // the right slot uses for frontWeaponKey.
            spriteBatch.Draw(carHud.GetLeftWeapon(rearWeaponKey), HUDLeftDestination, HUDWeaponSource, Color.White);

            // Mirrors the right-hand switch, but draws at the left anchors.
            switch (rearWeaponKey)
            {
                case 0:
                    if (frontMissiles < 10)
                    {
                        spriteBatch.DrawInt32(font, 1, frontMissiles, leftDrawLocation, Color.White);
                    }
                    else
                    {
                        spriteBatch.DrawInt32(font, 1, frontMissiles, leftSecondDrawLocation, Color.White);
                    }
                    break;
                case 1:
                    if (rearMissiles < 10)
                    {
                        spriteBatch.DrawInt32(font, 1, rearMissiles, leftDrawLocation, Color.White);
                    }
                    else
                    {
                        spriteBatch.DrawInt32(font, 1, rearMissiles, leftSecondDrawLocation, Color.White);
                    }
                    break;
                case 2:
                    if (mine < 10)
                    {
                        spriteBatch.DrawInt32(font, 1, mine, leftDrawLocation, Color.White);
                    }
                    else
                    {
                        spriteBatch.DrawInt32(font, 1, mine, leftSecondDrawLocation, Color.White);
                    }
                    break;
                case 3:
                    if (homingMissiles < 10)
                    {
                        spriteBatch.DrawInt32(font, 1, homingMissiles, leftDrawLocation, Color.White);
                    }
                    else
                    {
                        spriteBatch.DrawInt32(font, 1, homingMissiles, leftSecondDrawLocation, Color.White);
                    }
                    break;
                case 4:
                    if (superMines < 10)
                    {
                        spriteBatch.DrawInt32(font, 1, superMines, leftDrawLocation, Color.White);
                    }
                    else
                    {
                        spriteBatch.DrawInt32(font, 1, superMines, leftSecondDrawLocation, Color.White);
                    }
                    break;
                case 5:
                    if (nitro < 10)
                    {
                        spriteBatch.DrawInt32(font, 1, nitro, leftDrawLocation, Color.White);
                    }
                    else
                    {
                        spriteBatch.DrawInt32(font, 1, nitro, leftSecondDrawLocation, Color.White);
                    }
                    break;
            }

            // HUDHealthDestination.Width equals HUDSpeedDestination.Width, because SetScale builds
            // both at 238 and scales both by x. The bar fills fully at an acceleration of maxSpeed
            // + 4. With maxSpeed 6 and acceleration 5, the width is 238 / 10 * 5 = 119, half the
            // bar.
            temp = (HUDHealthDestination.Width / (maxSpeed + 4f)) * acceleration;
            // The cast truncates toward zero, so a width of 119.9 draws as 119.
            tempRect.Width = (int)temp;

            spriteBatch.Draw(carHud.GetSpeedBar(), tempRect, HUDSpeedSource, Color.White);
       
            // tempRect is reused, now as a copy of the health destination, so the speed bar's
            // shortened width does not carry over.
            tempRect = HUDHealthDestination;
            temp = 0f;
            
            // Health maps linearly onto the bar, with 100 filling it. A health of 50 gives 238 /
            // 100 * 50 = 119.
            temp = (HUDHealthDestination.Width / 100f) * health;
            tempRect.Width = (int)temp;

            spriteBatch.Draw(carHud.GetHealthBar(), tempRect, HUDHealthSource, Color.White);
        }

        /// <summary>
        /// Scale the render location on X and Y.
        /// </summary>
        /// <param name="x">The X scale.</param>
        /// <param name="y">The Y scale.</param>
        /// <param name="players">The amount of players in the game.</param>
        public override void SetScale(float x, float y, int players)
        {
            // x and y are the horizontal and vertical scale factors. Every rectangle below is laid
            // out first in unscaled coordinates, and only then multiplied.
            temp = 0f;

            // With one player, the HUD sits at X 351. With more players, entityID 0 goes to X 64
            // and any other id goes to X 640, giving side-by-side panels.
            if (players == 1)
                HUDDestination = new Rectangle(351, 758, 576, 240);
            else
            {
                if (entityID == 0)
                {
                    HUDDestination = new Rectangle(64, 758, 576, 240);
                }
                else
                {
                    HUDDestination = new Rectangle(640, 758, 576, 240);
                }
            }

            // The child rectangles are placed from the unscaled HUDDestination.X, but their Y
            // values are fixed numbers. 878 is 758 + 120, which places the lap and position images
            // directly below the 120-tall weapon icons.
            HUDLapDestination = new Rectangle(HUDDestination.X, 878, 120, 120);

            // The right weapon icon is offset by 453 = 576 - 123, so its right edge lines up with
            // the right edge of the background.
            HUDRightDestination = new Rectangle(HUDDestination.X + 453, 758, 123, 120);
            HUDLeftDestination = new Rectangle(HUDDestination.X, 758, 123, 120);

            // The position image is offset by 456 = 576 - 120, which lines it up with the
            // background's right edge.
            HUDPositionDestination = new Rectangle(HUDDestination.X + 456, 878, 120, 120);
            // The speed and health bars share the same X offset of 135. The health bar sits 50
            // units lower, at Y + 184 instead of Y + 134.
            HUDSpeedDestination = new Rectangle(HUDDestination.X + 135, HUDDestination.Y + 134, 238, 42);
            HUDHealthDestination = new Rectangle(HUDDestination.X + 135, HUDDestination.Y + 184, 238, 42);

            // The scaling has to come after the child layout above. If HUDDestination were scaled
            // first, its scaled X would be added to unscaled offsets. For example, with x = 0.5
            // and one player, X becomes (int)175.5 = 175.
            temp = HUDDestination.X * x;
            HUDDestination.X = (int)temp;

            temp = HUDDestination.Y * y;
            HUDDestination.Y = (int)temp;

            temp = HUDDestination.Width * x;
            HUDDestination.Width = (int)temp;

            temp = HUDDestination.Height * y;
            HUDDestination.Height = (int)temp;

            // Each remaining rectangle gets the same four steps: X and Width scale by x, Y and
            // Height scale by y, and each product is truncated.
            temp = HUDLapDestination.X * x;
            HUDLapDestination.X = (int)temp;

            temp = HUDLapDestination.Y * y;
            HUDLapDestination.Y = (int)temp;

            temp = HUDLapDestination.Width * x;
            HUDLapDestination.Width = (int)temp;

            temp = HUDLapDestination.Height * y;
            HUDLapDestination.Height = (int)temp;

            temp = HUDPositionDestination.X * x;
            HUDPositionDestination.X = (int)temp;

            temp = HUDPositionDestination.Y * y;
            HUDPositionDestination.Y = (int)temp;

            temp = HUDPositionDestination.Width * x;
            HUDPositionDestination.Width = (int)temp;

            temp = HUDPositionDestination.Height * y;
            HUDPositionDestination.Height = (int)temp;


            // The speed bar destination is scaled here. RenderHUD later copies it and shortens
            // only the width.
            temp = HUDSpeedDestination.X * x;
            HUDSpeedDestination.X = (int)temp;

            temp = HUDSpeedDestination.Y * y;
            HUDSpeedDestination.Y = (int)temp;

            temp = HUDSpeedDestination.Width * x;
            HUDSpeedDestination.Width = (int)temp;

            temp = HUDSpeedDestination.Height * y;
            HUDSpeedDestination.Height = (int)temp;

            // The health bar is scaled the same way, so its width stays equal to the speed bar's
            // width.
            temp = HUDHealthDestination.X * x;
            HUDHealthDestination.X = (int)temp;

            temp = HUDHealthDestination.Y * y;
            HUDHealthDestination.Y = (int)temp;

            temp = HUDHealthDestination.Width * x;
            HUDHealthDestination.Width = (int)temp;

            temp = HUDHealthDestination.Height * y;
            HUDHealthDestination.Height = (int)temp;


            // The right weapon icon is scaled here. Its scaled position feeds rightDrawLocation
            // below.
            temp = HUDRightDestination.X * x;
            HUDRightDestination.X = (int)temp;

            temp = HUDRightDestination.Y * y;
            HUDRightDestination.Y = (int)temp;

            temp = HUDRightDestination.Width * x;
            HUDRightDestination.Width = (int)temp;

            temp = HUDRightDestination.Height * y;
            HUDRightDestination.Height = (int)temp;

            // The left weapon icon is scaled here. Its scaled position feeds leftDrawLocation
            // below.
            temp = HUDLeftDestination.X * x;
            HUDLeftDestination.X = (int)temp;

            temp = HUDLeftDestination.Y * y;
            HUDLeftDestination.Y = (int)temp;

            temp = HUDLeftDestination.Width * x;
            HUDLeftDestination.Width = (int)temp;

            temp = HUDLeftDestination.Height * y;
            HUDLeftDestination.Height = (int)temp;

            // The text anchors are taken from the scaled icon rectangles, so they must be computed
            // last. For example, with x = y = 1 and one player, the right icon is at X 804 and
            // width 123. The anchor is then 804 + 61 - 10 = 855, at Y 758.
            rightDrawLocation = new Vector2(HUDRightDestination.X+(HUDRightDestination.Width/2)-10, HUDRightDestination.Y);
            leftDrawLocation = new Vector2(HUDLeftDestination.X + (HUDLeftDestination.Width / 2)-10, HUDLeftDestination.Y);
            // The two-digit anchors copy the Vector2 structs and then move 10 further left. For
            // the example above, that gives 845.
            rightSecondDrawLocation = rightDrawLocation;
            rightSecondDrawLocation.X -= 10;
            leftSecondDrawLocation = leftDrawLocation;
            leftSecondDrawLocation.X -= 10;
        }

        /// <summary>
        /// Get the object's HUD so it can be rendered elsewhere.
        /// </summary>
        /// <returns></returns>
        public override HUD GetCarHUD()
        {
            // Returns the same HUD instance that RenderHUD draws from, not a copy.
            return carHud;
        }
        #endregion

        /// <summary>
        /// Player version of update so that we can handle waypoint & lap counter changes.
        /// </summary>
        /// <param name="track">The track the car is on.</param>
        public override void Update(BackGround track)
        {
            //check if cars waypoint needs to be changed
            
            WayPoint pPointTemp = wayPoints[currentWayPoint];
            // When IsOrientation is set, the waypoint is treated as a line crossed along X.
            // Otherwise it is crossed along Y. The previous waypoint decides which side counts as
            // past it.
            if (pPointTemp.IsOrientation)
            {
                // The index currentWayPoint - 1 is passed through ValidateWayPointNumber before
                // use, because at waypoint 0 it would be -1.
                WayPoint pPointTemp2 = wayPoints[ValidateWayPointNumber(currentWayPoint - 1)];

                //check if waypoint is left to right
                if (pPointTemp2.IsPoint.X < wayPoints[currentWayPoint].IsPoint.X)
                {
                    //check to see if car is in the X range
                    if (carPosition.X > wayPoints[currentWayPoint].IsPoint.X)
                    {
                        // The car counts as crossing only if it is also within 150 units of the
                        // waypoint on the other axis. This keeps a car far to one side from
                        // triggering it.
                        if (System.Math.Abs(carPosition.Y - wayPoints[currentWayPoint].IsPoint.Y) < (75f * 2))
                        {
                            // The same crossing test, for a waypoint approached from the right
                            // instead of the left.
                            AtWayPoint();
                        }
                    }
                }
                //check if waypoint is right to left
                else if (carPosition.X < wayPoints[currentWayPoint].IsPoint.X)
                {
                    //check to see if the car is in the X range
                    if (System.Math.Abs(carPosition.Y - wayPoints[currentWayPoint].IsPoint.Y) < (75f * 2))
                    {
                        AtWayPoint();
                    }
                }
            }
            else
            {
                // This is the vertical form of the same test. It compares Y to decide the
                // direction and uses X for the 150-unit band.
                WayPoint pPointTemp2 = wayPoints[ValidateWayPointNumber(currentWayPoint - 1)];

                //check if waypoint is top to bottom
                if (pPointTemp2.IsPoint.Y < wayPoints[currentWayPoint].IsPoint.Y)
                {
                    //check to see if car is in the Y range
                    if (carPosition.Y > wayPoints[currentWayPoint].IsPoint.Y)
                    {
                        // The same check for a car moving down past the waypoint.
                        if (System.Math.Abs(carPosition.X - wayPoints[currentWayPoint].IsPoint.X) < (75f * 2))
                        {
                            AtWayPoint();
                        }
                    }
                }
                //check if waypoint is bottom to top
                else if (carPosition.Y < wayPoints[currentWayPoint].IsPoint.Y)
                {
                    //check to see if the car is in the Y range
                    if (System.Math.Abs(carPosition.X - wayPoints[currentWayPoint].IsPoint.X) < (75f * 2))
                    {
                        // The same check for a car moving up past the waypoint.
                        AtWayPoint();
                    }
                }
            }

            //check if cars waypoint needs to be changed
            if (false == computerControlled && overTheLine && find)
            {
                //initial way point to home is not made yet
                WayPoint pPointHomingTemp = wayPoints[homingWayPoint + 1];

                // The search phase tests two candidate waypoints, at homingWayPoint + 1 and then
                // homingWayPoint + 2, with the same crossing rules used for the current waypoint.
                if (pPointHomingTemp.IsOrientation)
                {
                    // homingWayPoint + 1 - 1 is simply homingWayPoint, the waypoint before the
                    // candidate being tested.
                    WayPoint pPointHomingTemp2 = wayPoints[ValidateWayPointNumber(homingWayPoint + 1 - 1)];

                    //check if waypoint is left to right
                    if (pPointHomingTemp2.IsPoint.X < wayPoints[homingWayPoint + 1].IsPoint.X)
                    {
                        //check to see if car is in the X range
                        if (carPosition.X > wayPoints[homingWayPoint + 1].IsPoint.X)
                        {
                            if (System.Math.Abs(carPosition.Y - wayPoints[homingWayPoint + 1].IsPoint.Y) < (75f * 2))
                            {
                                // Passing waypoint homingWayPoint + 1 moves the target to + 3,
                                // which is two past the one just crossed. The + 2 case below moves
                                // to + 4 by the same rule. Both wrap past the last waypoint.
                                homingWayPoint = (homingWayPoint + 3) % totalWayPoints;
                                // Clearing find moves later frames to the branch further down,
                                // which watches homingWayPoint itself.
                                find = false;
                                // Each successful crossing runs base.Update and returns at once.
                                // That skips the final base.Update, so the base logic still runs
                                // exactly once per frame.
                                base.Update(track);
                                return;
                            }
                        }
                    }
                    //check if waypoint is right to left
                    else if (carPosition.X < wayPoints[homingWayPoint + 1].IsPoint.X)
                    {
                        //check to see if the car is in the X range
                        if (System.Math.Abs(carPosition.Y - wayPoints[homingWayPoint + 1].IsPoint.Y) < (75f * 2))
                        {
                            // The same move to + 3 as above, for a car crossing from right to
                            // left.
                            homingWayPoint = (homingWayPoint + 3) % totalWayPoints;
                            find = false;
                            base.Update(track);
                            return;
                        }
                    }
                }
                else
                {
                    WayPoint pPointHomingTemp2 = wayPoints[ValidateWayPointNumber(homingWayPoint + 1 - 1)];

                    //check if waypoint is top to bottom
                    if (pPointHomingTemp2.IsPoint.Y < wayPoints[homingWayPoint + 1].IsPoint.Y)
                    {
                        //check to see if car is in the Y range
                        if (carPosition.Y > wayPoints[homingWayPoint + 1].IsPoint.Y)
                        {
                            if (System.Math.Abs(carPosition.X - wayPoints[homingWayPoint + 1].IsPoint.X) < (75f * 2))
                            {
                                // The same move to + 3, for the vertical top-to-bottom crossing.
                                homingWayPoint = (homingWayPoint + 3) % totalWayPoints;
                                find = false;
                                base.Update(track);
                                return;
                            }
                        }
                    }
                    //check if waypoint is bottom to top
                    else if (carPosition.Y < wayPoints[homingWayPoint + 1].IsPoint.Y)
                    {
                        //check to see if the car is in the Y range
                        if (System.Math.Abs(carPosition.X - wayPoints[homingWayPoint + 1].IsPoint.X) < (75f * 2))
                        {
                            // The same move to + 3, for the vertical bottom-to-top crossing.
                            homingWayPoint = (homingWayPoint + 3) % totalWayPoints;
                            find = false;
                            base.Update(track);
                            return;
                        }
                    }
                }

                //the home waypoint is the second one
                WayPoint pPointHomingTemp3 = wayPoints[(homingWayPoint + 2) % totalWayPoints];

                // The second candidate index is wrapped with totalWayPoints. For example, with 10
                // waypoints and homingWayPoint 8, it tests waypoint 0.
                if (pPointHomingTemp3.IsOrientation)
                {
                    // This is the waypoint just before the second candidate. It decides which
                    // direction of crossing counts for that candidate.
                    WayPoint pPointHomingTemp4 = wayPoints[ValidateWayPointNumber(homingWayPoint + 2 - 1)];

                    //check if waypoint is left to right
                    if (pPointHomingTemp4.IsPoint.X < wayPoints[(homingWayPoint + 2) % totalWayPoints].IsPoint.X)
                    {
                        //check to see if car is in the X range
                        if (carPosition.X > wayPoints[(homingWayPoint + 2) % totalWayPoints].IsPoint.X)
                        {
                            if (System.Math.Abs(carPosition.Y - wayPoints[(homingWayPoint + 2) % totalWayPoints].IsPoint.Y) < (75f * 2))
                            {
                                // Crossing the second candidate moves the target to + 4. With 10
                                // waypoints and homingWayPoint 8, it becomes 12 % 10 = 2.
                                homingWayPoint = (homingWayPoint + 4) % totalWayPoints;
                                find = false;
                                base.Update(track);
                                return;
                            }
                        }
                    }
                    //check if waypoint is right to left
                    else if (carPosition.X < wayPoints[(homingWayPoint + 2) % totalWayPoints].IsPoint.X)
                    {
                        //check to see if the car is in the X range
                        if (System.Math.Abs(carPosition.Y - wayPoints[(homingWayPoint + 2) % totalWayPoints].IsPoint.Y) < (75f * 2))
                        {
                            // The same move to + 4, for a right-to-left crossing.
                            homingWayPoint = (homingWayPoint + 4) % totalWayPoints;
                            find = false;
                            base.Update(track);
                            return;
                        }
                    }
                }
                else
                {
                    // This is the vertical form of the test for the second candidate.
                    WayPoint pPointHomingTemp4 = wayPoints[ValidateWayPointNumber(homingWayPoint + 2 - 1)];

                    //check if waypoint is top to bottom
                    if (pPointHomingTemp4.IsPoint.Y < wayPoints[(homingWayPoint + 2) % totalWayPoints].IsPoint.Y)
                    {
                        //check to see if car is in the Y range
                        if (carPosition.Y > wayPoints[(homingWayPoint + 2) % totalWayPoints].IsPoint.Y)
                        {
                            if (System.Math.Abs(carPosition.X - wayPoints[(homingWayPoint + 2) % totalWayPoints].IsPoint.X) < (75f * 2))
                            {
                                // The same move to + 4, for a top-to-bottom crossing.
                                homingWayPoint = (homingWayPoint + 4) % totalWayPoints;
                                find = false;
                                base.Update(track);
                                return;
                            }
                        }
                    }
                    //check if waypoint is bottom to top
                    else if (carPosition.Y < wayPoints[(homingWayPoint + 2) % totalWayPoints].IsPoint.Y)
                    {
                        //check to see if the car is in the Y range
                        if (System.Math.Abs(carPosition.X - wayPoints[(homingWayPoint + 2) % totalWayPoints].IsPoint.X) < (75f * 2))
                        {
                            // The same move to + 4, for a bottom-to-top crossing.
                            homingWayPoint = (homingWayPoint + 4) % totalWayPoints;
                            find = false;
                            base.Update(track);
                            return;
                        }
                    }
                }
            }
            //waypoint was already made
            else if(false == computerControlled && overTheLine && find == false && homingWayPoint != 0)
            {
                // Once find is false, only homingWayPoint itself is watched. This branch is
                // skipped while homingWayPoint is 0.
                WayPoint pPointHomingTemp = wayPoints[homingWayPoint];

                if (pPointHomingTemp.IsOrientation)
                {
                    // The waypoint before homingWayPoint sets the crossing direction, with its
                    // index passed through ValidateWayPointNumber.
                    WayPoint pPointHomingTemp2 = wayPoints[ValidateWayPointNumber(homingWayPoint - 1)];

                    //check if waypoint is left to right
                    if (pPointHomingTemp2.IsPoint.X < wayPoints[homingWayPoint].IsPoint.X)
                    {
                        //check to see if car is in the X range
                        if (carPosition.X > wayPoints[homingWayPoint].IsPoint.X)
                        {
                            if (System.Math.Abs(carPosition.Y - wayPoints[homingWayPoint].IsPoint.Y) < (75f * 2))
                            {
                                // Each crossing moves the target two waypoints ahead, wrapping
                                // around. For example, with 10 waypoints, homingWayPoint 9 becomes
                                // 11 % 10 = 1.
                                homingWayPoint = (homingWayPoint + 2) % totalWayPoints;
                                base.Update(track);
                                return;
                            }
                        }
                    }
                    //check if waypoint is right to left
                    else if (carPosition.X < wayPoints[homingWayPoint].IsPoint.X)
                    {
                        //check to see if the car is in the X range
                        if (System.Math.Abs(carPosition.Y - wayPoints[homingWayPoint].IsPoint.Y) < (75f * 2))
                        {
                            // The same move of two waypoints ahead, for a right-to-left crossing.
                            homingWayPoint = (homingWayPoint + 2) % totalWayPoints;
                            base.Update(track);
                            return;
                        }
                    }
                }
                else
                {
                    WayPoint pPointHomingTemp2 = wayPoints[ValidateWayPointNumber(homingWayPoint - 1)];

                    //check if waypoint is top to bottom
                    if (pPointHomingTemp2.IsPoint.Y < wayPoints[homingWayPoint].IsPoint.Y)
                    {
                        //check to see if car is in the Y range
                        if (carPosition.Y > wayPoints[homingWayPoint].IsPoint.Y)
                        {
                            if (System.Math.Abs(carPosition.X - wayPoints[homingWayPoint].IsPoint.X) < (75f * 2))
                            {
                                // The same move of two waypoints ahead, for the vertical
                                // top-to-bottom crossing.
                                homingWayPoint = (homingWayPoint + 2) % totalWayPoints;
                                base.Update(track);
                                return;
                            }
                        }
                    }
                    //check if waypoint is bottom to top
                    else if (carPosition.Y < wayPoints[homingWayPoint].IsPoint.Y)
                    {
                        //check to see if the car is in the Y range
                        if (System.Math.Abs(carPosition.X - wayPoints[homingWayPoint].IsPoint.X) < (75f * 2))
                        {
                            // The same move of two waypoints ahead, for the vertical bottom-to-top
                            // crossing.
                            homingWayPoint = (homingWayPoint + 2) % totalWayPoints;
                            base.Update(track);
                            return;
                        }
                    }
                }
            }

            // This is reached when no homing crossing happened this frame, so the base update
            // still runs once.
            base.Update(track);
        }

    }
}
