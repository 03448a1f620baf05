/*
 * Simulates one projectile (bullet, fire, smoke cloud, missile or super mine, picked by ID) from
 * spawn to explosion. Spawn or SpawnSuperMine starts it, and Update moves it once per frame.
 * CheckTrackCollision and CheckVehicalCollision then test it against the track's codes and against
 * cars. A hit calls Collision, which clears active and sets collided; repeated UpdateExplosion
 * calls then play the explosion strip until they clear collided again. The two check methods share
 * the collisionPoint fields and overwrite them on each call. A missile also needs SetWayPoints
 * after Spawn, because Spawn clears isPoint2, which SetWayPoints may set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace BurningRubber
{
    /// <summary>
    /// An object meant to be reused: ID selects the branch in every switch. ID 2 never moves, ID 4
    /// circles its owner, and IDs 0, 1 and 3 travel along rotation, with 3 also steering toward
    /// waypoints.
    /// </summary>
    public class Projectile
    {
        /// <summary>
        /// The car a super mine circles. Update clears it when the 1200-frame timer runs out or the
        /// car becomes inactive, and CheckTrackCollision clears it on some track codes. Once it is
        /// null, an ID 4 projectile is deactivated in Update and collides in CheckTrackCollision.
        /// </summary>
        Car superMineOwner;
        /// <summary>
        /// Set from Spawn's key, or to 4 by SpawnSuperMine; read by Update and both collision
        /// checks.
        /// </summary>
        int ID;
        bool active;
        /// <summary>
        /// Airborne flag, seeded from the spawn argument and then switched by track codes. A car is
        /// only tested for hits when its GetPreJump value equals this flag.
        /// </summary>
        bool midJump;
        Vector2 position;
        /// <summary>
        /// Centre of the sprite frame: 27 / 2 and 20 / 2 under integer division give (13, 10).
        /// </summary>
        Vector2 origin;
        /// <summary>
        /// Heading in radians. Missiles and mines keep it wrapped near 0 to 6.28, with 6.28
        /// standing in for two pi.
        /// </summary>
        float rotation;
        /// <summary>
        /// Sprite frame, 27 by 20 after spawning; Update steps its X by 27 to animate.
        /// </summary>
        Rectangle source;
        /// <summary>
        /// A 50 by 50 frame whose X steps by 50 from 0 to 700, which is 15 frames across the strip.
        /// </summary>
        Rectangle explosionSource;
        /// <summary>
        /// Distance moved per frame along rotation, not a rate of change. It grows toward maxSpeed,
        /// or for ID 1 falls toward -maxSpeed.
        /// </summary>
        float acceleration;
        float maxSpeed;
        /// <summary>
        /// Scratch values for missile steering: left and right are the two arc lengths to the
        /// target angle, and result is that angle.
        /// </summary>
        float left;
        float right;
        float result;
        /// <summary>
        /// Frames since spawn; picks the step size of the speed ramp in Update.
        /// </summary>
        int accelerationTimer;
        /// <summary>
        /// The collision points are scratch fields, overwritten on every check call; they keep no
        /// meaning between calls.
        /// </summary>
        Vector2 collisionPointOne;
        Vector2 collisionPointTwo;
        /// <summary>
        /// Written by CollisionHelper as the point rotated into a car's frame.
        /// </summary>
        Vector2 collisionPointStorage;
        int animationTimer;
        List<WayPoint> wayPoints;
        int currentWayPoint;
        /// <summary>
        /// True from Collision until UpdateExplosion finishes the strip, so the explosion can be
        /// drawn after active is cleared.
        /// </summary>
        bool collided;
        int explosionAnimationCounter;
        /// <summary>
        /// Frames a super mine has been circling; reset by SpawnSuperMine.
        /// </summary>
        int superTimer;
        /// <summary>
        /// Only SetWayPoints sets this to true, when the starting waypoint's IsPath is 2, and Spawn
        /// with key 3 sets it to false. It chooses which waypoints a missile skips in Update.
        /// </summary>
        bool isPoint2;
        /// <summary>
        /// While set, touching track code 4 or 5 ends the projectile instead of starting a jump; it
        /// is set when the centre reads code 6 on the ground.
        /// </summary>
        bool lockJump;
        /// <summary>
        /// Set by Spawn. While true, code 4 or 5 at the second front point ends the projectile; it
        /// is cleared once that point reads code 0.
        /// </summary>
        bool blueSpawn;
        /// <summary>
        /// While true, a missile skips one extra waypoint each time it reaches one;
        /// CheckTrackCollision clears it when the second front point reads code 0.
        /// </summary>
        bool splitTrack;

        /// <summary>
        /// Builds an inactive projectile. The waypoint list starts empty, so a missile updated
        /// without SetWayPoints collides on its first Update.
        /// </summary>
        public Projectile()
        {
            lockJump = false;
            explosionAnimationCounter = 0;
            collided = false;
            currentWayPoint = 0;
            wayPoints = new List<WayPoint>();
            collisionPointStorage = new Vector2();
            origin = new Vector2();
            superMineOwner = null;
            animationTimer = 0;
            accelerationTimer = 0;
            maxSpeed = 13.0f;
            acceleration = 0;
            source = new Rectangle();
            explosionSource = new Rectangle(0, 0, 50, 50);
            rotation = 0;
            ID = 0;
            position = new Vector2(0, 0);
            active = false;
        }

        /// <summary>
        /// Clears only the two flags. ID, position, speed and timers stay as they were until the
        /// next Spawn overwrites most of them.
        /// </summary>
        public void Reset()
        {
            active = false;
            collided = false;
        }

        /// <summary>
        /// Each call counts one frame, and the frame changes on every sixth call, because the
        /// counter runs 1 to 6 and resets once it passes 5. Starting from X 0, 14 steps take 84
        /// calls to reach 700; six more calls (90 in total) wrap X to 0 and clear collided.
        /// </summary>
        public void UpdateExplosion()
        {
            explosionAnimationCounter++;

            if (explosionAnimationCounter > 5)
            {
                explosionAnimationCounter = 0;
                if (explosionSource.X == 700)
                {
                    explosionAnimationCounter = 0;
                    explosionSource.X = 0;
                    collided = false;
                }
                else
                {
                    explosionSource.X += 50;
                }

            }


            return;
        }

        public Rectangle GetExplosionSource()
        {
            return explosionSource;
        }

        /// <summary>
        /// Keeps the given list object itself and starts at index current, which must be a valid
        /// index or the indexer throws. Call it after Spawn: Spawn clears isPoint2 for missiles,
        /// and this method can only set it.
        /// </summary>
        public void SetWayPoints(List<WayPoint> wp,int current, bool split)
        {
            currentWayPoint = current;
            wayPoints = wp;
            splitTrack = split;
            if (wayPoints[currentWayPoint].IsPath == 2)
            {
                isPoint2 = true;
            }
        }

        public bool GetActive()
        {
            return active;
        }

        public int GetID()
        {
            return ID;
        }

        public Vector2 GetPosition()
        {
            return position;
        }

        public float GetRotation()
        {
            return rotation;
        }

        public Rectangle GetSourceRect()
        {
            return source;
        }

        /// <summary>
        /// The only place collided is set on hit paths, which makes UpdateExplosion play; the super
        /// mine's timeout in Update clears active without this.
        /// </summary>
        public void Collision()
        {
            active = false;
            collided = true;
        }

        public bool GetCollided()
        {
            return collided;
        }

        /// <summary>
        /// Samples the track under the projectile and may end it, start a jump or end a jump. Track
        /// codes are compared by number only. For IDs 0, 1 and 3 the checks run in this order:
        /// blueSpawn handling, lockJump update, the hit test (which returns), jump start (which
        /// returns), then jump end.
        /// </summary>
        public void CheckTrackCollision(BackGround track)
        {
            switch (ID)
            {
                case 0://bullets
                    {
                        {
                            // Two points at the front corners: half the width ahead along
                            // rotation, and a third of the height to either side. With the 27 by
                            // 20 frame, rotation 0 and position (100, 100), pointOne is (113.5,
                            // 93.34) and pointTwo is (113.5, 106.66).
                            collisionPointOne.X = (GetSourceRect().Width * 0.5f) * (float)Math.Cos(GetRotation()) + ((GetSourceRect().Height) * 0.333f) * (float)Math.Sin(GetRotation()) + GetPosition().X;
                            collisionPointOne.Y = (GetSourceRect().Width * 0.5f) * (float)Math.Sin(GetRotation()) - ((GetSourceRect().Height) * 0.333f) * (float)Math.Cos(GetRotation()) + GetPosition().Y;
                            collisionPointTwo.X = (GetSourceRect().Width * 0.5f) * (float)Math.Cos(GetRotation()) - ((GetSourceRect().Height) * 0.333f) * (float)Math.Sin(GetRotation()) + GetPosition().X;
                            collisionPointTwo.Y = (GetSourceRect().Width * 0.5f) * (float)Math.Sin(GetRotation()) + ((GetSourceRect().Height) * 0.333f) * (float)Math.Cos(GetRotation()) + GetPosition().Y;

                            // Collision is called here without returning, so the checks below
                            // still run in the same call.
                            if (blueSpawn)
                            {
                                if (track.Collision(collisionPointTwo) == 4 || track.Collision(collisionPointTwo) == 4 || track.Collision(collisionPointTwo) == 5 || track.Collision(collisionPointTwo) == 5)
                                {
                                    Collision();
                                }
                            }

                            if(blueSpawn)
                            {
                                if (track.Collision(collisionPointTwo) == 0 || track.Collision(collisionPointTwo) == 0)
                                {
                                    blueSpawn = false;
                                }
                            }

                            // Code 6 under the centre while on the ground locks out jumping; code
                            // 0 under the centre or the second point unlocks it.
                            if(track.Collision(position) == 6&&!midJump)
                            {
                                lockJump = true;
                            }
                            else if (track.Collision(position) == 0 || track.Collision(collisionPointTwo) == 0 || track.Collision(collisionPointTwo) == 0)
                            {
                                lockJump = false;
                            }

                            // Ends the projectile when a front point reads code 1, or when it
                            // touches code 4 or 5 while grounded on code 6 or while lockJump is
                            // set.
                            if (track.Collision(collisionPointOne) == 1 || track.Collision(collisionPointTwo) == 1 || (track.Collision(position) == 6 && !midJump && (track.Collision(collisionPointOne) == 4 || track.Collision(collisionPointOne) == 5 || track.Collision(collisionPointTwo) == 4 || track.Collision(collisionPointTwo) == 5)) || lockJump && (track.Collision(collisionPointOne) == 4 || track.Collision(collisionPointOne) == 5 || track.Collision(collisionPointTwo) == 4 || track.Collision(collisionPointTwo) == 5))
                            {
                                Collision();
                                return;
                            }

                            // On the ground and not locked, code 4 or 5 at a front point starts a
                            // jump. The return keeps the landing check below from undoing it in
                            // the same frame.
                            if (!midJump&&!lockJump)
                            {
                                if (track.Collision(collisionPointOne) == 4 || track.Collision(collisionPointTwo) == 4 || track.Collision(collisionPointOne) == 5 || track.Collision(collisionPointTwo) == 5)
                                {
                                    midJump = true;
                                    return;
                                }
                            }

                            // Lands once either front point reads code 0.
                            if (midJump)
                            {
                                if (track.Collision(collisionPointOne) == 0 || track.Collision(collisionPointTwo) == 0)
                                {
                                    midJump = false;
                                }
                            }


                        }
                        break;
                    }
                case 1://fire
                    {
                        {
                            
                            // Same corner points and the same sequence of checks as the bullet
                            // branch.
                            collisionPointOne.X = (GetSourceRect().Width * 0.5f) * (float)Math.Cos(GetRotation()) + ((GetSourceRect().Height) * 0.333f) * (float)Math.Sin(GetRotation()) + GetPosition().X;
                            collisionPointOne.Y = (GetSourceRect().Width * 0.5f) * (float)Math.Sin(GetRotation()) - ((GetSourceRect().Height) * 0.333f) * (float)Math.Cos(GetRotation()) + GetPosition().Y;
                            collisionPointTwo.X = (GetSourceRect().Width * 0.5f) * (float)Math.Cos(GetRotation()) - ((GetSourceRect().Height) * 0.333f) * (float)Math.Sin(GetRotation()) + GetPosition().X;
                            collisionPointTwo.Y = (GetSourceRect().Width * 0.5f) * (float)Math.Sin(GetRotation()) + ((GetSourceRect().Height) * 0.333f) * (float)Math.Cos(GetRotation()) + GetPosition().Y;

                            if (blueSpawn)
                            {
                                if (track.Collision(collisionPointTwo) == 4 || track.Collision(collisionPointTwo) == 4 || track.Collision(collisionPointTwo) == 5 || track.Collision(collisionPointTwo) == 5)
                                {
                                    Collision();
                                }
                            }

                            if (blueSpawn)
                            {
                                if (track.Collision(collisionPointTwo) == 0 || track.Collision(collisionPointTwo) == 0)
                                {
                                    blueSpawn = false;
                                }
                            }

                            if (track.Collision(position) == 6 && !midJump)
                            {
                                lockJump = true;
                            }
                            else if (track.Collision(position) == 0 || track.Collision(collisionPointTwo) == 0 || track.Collision(collisionPointTwo) == 0)
                            {
                                lockJump = false;
                            }

                            if (track.Collision(collisionPointOne) == 1 || track.Collision(collisionPointTwo) == 1 || (track.Collision(position) == 6 && !midJump && (track.Collision(collisionPointOne) == 4 || track.Collision(collisionPointOne) == 5 || track.Collision(collisionPointTwo) == 4 || track.Collision(collisionPointTwo) == 5)) || lockJump && (track.Collision(collisionPointOne) == 4 || track.Collision(collisionPointOne) == 5 || track.Collision(collisionPointTwo) == 4 || track.Collision(collisionPointTwo) == 5))
                            {
                                Collision();
                                return;
                            }

                            if (!midJump && !lockJump)
                            {
                                if (track.Collision(collisionPointOne) == 4 || track.Collision(collisionPointTwo) == 4 || track.Collision(collisionPointOne) == 5 || track.Collision(collisionPointTwo) == 5)
                                {
                                    midJump = true;
                                    return;
                                }
                            }

                            if (midJump)
                            {
                                if (track.Collision(collisionPointOne) == 0 || track.Collision(collisionPointTwo) == 0)
                                {
                                    midJump = false;
                                }
                            }


                        }
                        break;
                    }
                case 2://smokecloud
                    {
                        // A smoke cloud only tracks its airborne state from the centre point; the
                        // track never ends it.
                        if (track.Collision(position) == 5 || track.Collision(position) == 4)
                        {
                            midJump = true;
                        }
                        else
                        {
                            midJump = false;
                        }
                        break;
                    }
                case 3://missle
                    {
                        // Same corner points as the bullet branch, with splitTrack handling added
                        // before the shared sequence.
                        collisionPointOne.X = (GetSourceRect().Width * 0.5f) * (float)Math.Cos(GetRotation()) + ((GetSourceRect().Height) * 0.333f) * (float)Math.Sin(GetRotation()) + GetPosition().X;
                        collisionPointOne.Y = (GetSourceRect().Width * 0.5f) * (float)Math.Sin(GetRotation()) - ((GetSourceRect().Height) * 0.333f) * (float)Math.Cos(GetRotation()) + GetPosition().Y;
                        collisionPointTwo.X = (GetSourceRect().Width * 0.5f) * (float)Math.Cos(GetRotation()) - ((GetSourceRect().Height) * 0.333f) * (float)Math.Sin(GetRotation()) + GetPosition().X;
                        collisionPointTwo.Y = (GetSourceRect().Width * 0.5f) * (float)Math.Sin(GetRotation()) + ((GetSourceRect().Height) * 0.333f) * (float)Math.Cos(GetRotation()) + GetPosition().Y;

                        // The missile stops skipping waypoints once its second front point reaches
                        // code 0.
                        if (splitTrack)
                        {
                            if (track.Collision(collisionPointTwo) == 0 || track.Collision(collisionPointTwo) == 0)
                            {
                                splitTrack = false;
                            }
                        }

                        if (blueSpawn)
                        {
                            if (track.Collision(collisionPointTwo) == 4 || track.Collision(collisionPointTwo) == 4 || track.Collision(collisionPointTwo) == 5 || track.Collision(collisionPointTwo) == 5)
                            {
                                Collision();
                            }
                        }

                        if (blueSpawn)
                        {
                            if (track.Collision(collisionPointTwo) == 0 || track.Collision(collisionPointTwo) == 0)
                            {
                                blueSpawn = false;
                            }
                        }

                        if (track.Collision(position) == 6 && !midJump)
                        {
                            lockJump = true;
                        }
                        else if (track.Collision(position) == 0 || track.Collision(collisionPointTwo) == 0 || track.Collision(collisionPointTwo) == 0)
                        {
                            lockJump = false;
                        }

                        if (track.Collision(collisionPointOne) == 1 || track.Collision(collisionPointTwo) == 1 || (track.Collision(position) == 6 && !midJump && (track.Collision(collisionPointOne) == 4 || track.Collision(collisionPointOne) == 5 || track.Collision(collisionPointTwo) == 4 || track.Collision(collisionPointTwo) == 5)) || lockJump && (track.Collision(collisionPointOne) == 4 || track.Collision(collisionPointOne) == 5 || track.Collision(collisionPointTwo) == 4 || track.Collision(collisionPointTwo) == 5))
                        {
                            Collision();
                            return;
                        }

                        if (!midJump&&!lockJump)
                        {
                            if (track.Collision(collisionPointOne) == 4 || track.Collision(collisionPointTwo) == 4 || track.Collision(collisionPointOne) == 5 || track.Collision(collisionPointTwo) == 5)
                            {
                                midJump = true;
                                return;
                            }
                        }

                        if (midJump)
                        {
                            if (track.Collision(collisionPointOne) == 0 || track.Collision(collisionPointTwo) == 0)
                            {
                                midJump = false;
                            }
                        }


                        break;
                    }
                case 4://supermine
                    {
                        // A mine with no owner ends at once.
                        if (superMineOwner != null)
                        {
                            // Only the mine's centre is sampled. Code 1 detaches and ends it; on
                            // code 4 or 5 it ends only if the owner is not pre-jumping and the
                            // owner's own position reads code 6.
                            if (track.Collision(position) == 1)
                            {
                                superMineOwner = null;
                                Collision();
                            }
                            else if (track.Collision(position) == 4 || track.Collision(position) == 5)
                            {
                                if (!superMineOwner.GetPreJump() && track.Collision(superMineOwner.GetPosition()) == 6)
                                {
                                    superMineOwner = null;
                                    Collision();
                                }
                            }
                        }
                        else
                        {
                            Collision();
                        }
                        break;
                    }

            }
        }

        /// <summary>
        /// Advances one frame. A super mine only orbits and returns early. A missile steers and
        /// then falls through to the shared animation and movement. Smoke clouds animate but never
        /// move.
        /// </summary>
        public void Update()
        {

            if (ID == 4)
            {
                if (superMineOwner != null)
                {
                    // The count starts at 0 in SpawnSuperMine, so the mine lasts 1200 Update calls
                    // unless the owner becomes inactive first. Both exits clear active without
                    // setting collided, so no explosion follows.
                    superTimer++;
                    if (superTimer >= 1200)
                    {
                        superMineOwner = null;
                        active = false;
                    }
                    else
                    {
                        if (!superMineOwner.IsActive)
                        {
                            superMineOwner = null;
                            active = false;
                        }
                        else
                        {
                            // Turning 0.04 rad per frame gives about 157 frames per full orbit.
                            rotation += 0.04f;

                            if (rotation >= 6.28f)
                            {
                                rotation -= 6.28f;
                            }

                            // Places the mine at the owner's position plus the owner's bounds
                            // width along rotation. The height term is multiplied by zero, so the
                            // orbit is a circle whose radius is that width.
                            position.X = (superMineOwner.GetCarBounds().Width * 1f) * (float)Math.Cos(rotation) + ((superMineOwner.GetCarBounds().Height) * 0.0f) * (float)Math.Sin(rotation) + superMineOwner.GetPosition().X;
                            position.Y = (superMineOwner.GetCarBounds().Width * 1f) * (float)Math.Sin(rotation) - ((superMineOwner.GetCarBounds().Height) * 0.0f) * (float)Math.Cos(rotation) + superMineOwner.GetPosition().Y;
                        }
                    }
                }
                else
                {
                    active = false;
                }
                return;
            }

            if (ID == 3)
            {
                // Without waypoints there is nothing to steer toward, so the missile ends.
                if (wayPoints.Count == 0)
                {
                    Collision();
                    return;
                }
                // A single correction per frame is enough, since rotation changes by at most 0.07
                // per frame.
                if (rotation > 6.28f)
                {
                    rotation -= 6.28f;
                }
                else if (rotation < 0)
                {
                    rotation += 6.28f;
                }

                // Strict bounds: a waypoint counts as reached only inside the open 100 by 100 box
                // around it.
                if (position.X > wayPoints[currentWayPoint].IsPoint.X - 50)
                {
                    if (position.X < wayPoints[currentWayPoint].IsPoint.X + 50)
                    {
                        if (position.Y > wayPoints[currentWayPoint].IsPoint.Y - 50)
                        {
                            if (position.Y < wayPoints[currentWayPoint].IsPoint.Y + 50)
                            {
                                // Moves to the next index and wraps, then may skip one more:
                                // always when splitTrack is set, otherwise when the next point's
                                // IsPath is 2 (or 1 if isPoint2 is set). With 5 points and index 3
                                // reached, the index becomes 4, and a skip makes it 5, which wraps
                                // to 0.
                                currentWayPoint++;
                                if (currentWayPoint == wayPoints.Count)
                                {
                                    currentWayPoint = 0;
                                }

                                if (splitTrack)
                                {
                                    currentWayPoint++;
                                }
                                else if (!isPoint2)
                                {
                                    WayPoint tempWp = wayPoints[currentWayPoint];
                                    if (tempWp.IsPath == 2)
                                    {
                                        currentWayPoint++;
                                    }
                                }
                                else
                                {
                                    WayPoint tempWp = wayPoints[currentWayPoint];
                                    if (tempWp.IsPath == 1)
                                    {
                                        currentWayPoint++;
                                    }
                                }
                                if (currentWayPoint == wayPoints.Count)
                                {
                                    currentWayPoint = 0;
                                }
                            }
                        }
                    }
                }

                result = left = right = 0;
                // Atan2 gives the angle from the missile to the waypoint in the range minus pi to
                // pi. A negative angle gets 6.28 added so it can be compared with rotation.
                result = (float)Math.Atan2(wayPoints[currentWayPoint].IsPoint.Y - position.Y, wayPoints[currentWayPoint].IsPoint.X - position.X);

                if (result < 0)
                {
                    result += 6.28f;
                }
                else if (result > 6.28f)
                {
                    result -= 6.28f;
                }

                // Two arcs between the angles: right is the increase in rotation needed to reach
                // the target, left the decrease. With rotation 1.0 and target 2.0, right is 1.0
                // and left is 5.28, so rotation grows by 0.07.
                if (result > rotation)
                {
                    right = result - rotation;
                    left = rotation + (6.28f - result);
                }
                else if (result < rotation)
                {
                    left = rotation - result;
                    right = 6.28f - rotation + result;
                }

                // No turning when the angles are within 0.04, or more than 6.24 apart across the
                // wrap, which stops jitter around the target.
                if (!(Math.Abs(rotation - result) < 0.04f) && !(Math.Abs(rotation - result) > 6.24f))
                {
                    if (left > right)
                    {
                        rotation += 0.07f;
                    }
                    else if (left < right)
                    {
                        rotation -= 0.07f;
                    }

                }

            }

            // The frame advances every 16th frame. Non-smoke projectiles cycle X through 0, 27 and
            // 54; smoke reaches 81 before wrapping, giving four frames.
            animationTimer++;
            if (animationTimer > 15)
            {
                animationTimer = 0;
                source.X += 27;

                if (source.X > 55 && ID != 2)
                {
                    source.X = 0;
                }
                else if (source.X > 82)
                {
                    source.X = 0;
                }

            }


            // Speed ramp from the spawn speed: plus 0.2 per frame for frames 1 to 19, 0.4 up to
            // 29, 0.6 up to 39, 0.8 up to 59, then constant. From 5, it is 8.8 after frame 19,
            // 12.8 after frame 29, and 13.4 on frame 30, clamped to 13.
            if (ID != 2)
            {
                accelerationTimer++;

                if (accelerationTimer < 20)
                {
                    if (ID != 1)
                    {
                        acceleration += 0.2f;
                    }
                    else
                    {
                        acceleration -= 0.4f;
                    }
                }
                else if (accelerationTimer < 30)
                {
                    if (ID != 1)
                    {
                        acceleration += 0.4f;
                    }
                    else
                    {
                        acceleration -= 0.6f;
                    }
                }
                else if (accelerationTimer < 40)
                {
                    if (ID != 1)
                    {
                        acceleration += 0.6f;
                    }
                    else
                    {
                        acceleration -= 0.8f;
                    }
                }
                else if (accelerationTimer < 60)
                {
                    if (ID != 1)
                    {
                        acceleration += 0.8f;
                    }
                    else
                    {
                        acceleration -= 1.0f;
                    }
                }
                // For ID 1 the value falls and is clamped at -13 instead.
                if (ID != 1)
                {
                    if (acceleration > maxSpeed)
                    {
                        acceleration = maxSpeed;
                    }
                }
                else
                {
                    if (acceleration < -maxSpeed)
                    {
                        acceleration = -maxSpeed;
                    }
                }

                // ID 1 subtracts the step, so once its value has gone negative it moves along its
                // rotation like the others.
                if (ID != 1)
                {
                    position.X += (float)Math.Cos(rotation) * acceleration;
                    position.Y += (float)Math.Sin(rotation) * acceleration;
                }
                else
                {
                    position.X -= (float)Math.Cos(rotation) * acceleration;
                    position.Y -= (float)Math.Sin(rotation) * acceleration;
                }
            }

        }
        /// <summary>
        /// Rotates point by minus the car's rotation about the car's position, then tests it
        /// strictly inside a box centred on the car. The box uses half of this projectile's source
        /// size (13 by 10 for the 27 by 20 frame) as its extents.
        /// </summary>
        public bool CollisionHelper(Vector2 targetCarPos, float targetcarrot, Vector2 point)   
        {
            collisionPointStorage.X = (float)(Math.Cos(-targetcarrot) * (point - targetCarPos).X - Math.Sin(-targetcarrot) * (point - targetCarPos).Y) + targetCarPos.X;
            collisionPointStorage.Y = (float)(Math.Sin(-targetcarrot) * (point - targetCarPos).X + Math.Cos(-targetcarrot) * (point - targetCarPos).Y) + targetCarPos.Y;

            if (collisionPointStorage.X > targetCarPos.X - (source.Width / 2) && collisionPointStorage.X < targetCarPos.X + (source.Width / 2)
            && collisionPointStorage.Y > targetCarPos.Y - (source.Height / 2) && collisionPointStorage.Y < targetCarPos.Y + (source.Height / 2))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tests each active car whose GetPreJump equals midJump. The first hit calls
        /// HitByProjectile on that car and Collision here, then returns, so at most one car is hit
        /// per call.
        /// </summary>
        public void CheckVehicalCollision(Car[] carList)
        {
            for (int i = 0; i < carList.Length; i++)
            {
                if (carList[i].IsActive)
                {
                    if (carList[i].GetPreJump() && midJump || !carList[i].GetPreJump() && !midJump)
                    {
                        switch (ID)
                        {
                            case 0://bullets
                                {
                                    // First the two front corners, as in the track check; then, if
                                    // neither hits, two rear points a quarter width behind the
                                    // position at the same side offsets.
                                    collisionPointOne.X = (GetSourceRect().Width * 0.5f) * (float)Math.Cos(GetRotation()) + ((GetSourceRect().Height) * 0.333f) * (float)Math.Sin(GetRotation()) + GetPosition().X;
                                    collisionPointOne.Y = (GetSourceRect().Width * 0.5f) * (float)Math.Sin(GetRotation()) - ((GetSourceRect().Height) * 0.333f) * (float)Math.Cos(GetRotation()) + GetPosition().Y;
                                    collisionPointTwo.X = (GetSourceRect().Width * 0.5f) * (float)Math.Cos(GetRotation()) - ((GetSourceRect().Height) * 0.333f) * (float)Math.Sin(GetRotation()) + GetPosition().X;
                                    collisionPointTwo.Y = (GetSourceRect().Width * 0.5f) * (float)Math.Sin(GetRotation()) + ((GetSourceRect().Height) * 0.333f) * (float)Math.Cos(GetRotation()) + GetPosition().Y;
                                    if (CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointOne)
                                        || CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointTwo))
                                    {
                                        carList[i].HitByProjectile();
                                        Collision();
                                        return;
                                    }

                                    collisionPointOne.X = -((GetSourceRect().Width * 0.25f) * (float)Math.Cos(GetRotation()) + ((GetSourceRect().Height) * 0.333f) * (float)Math.Sin(GetRotation())) + GetPosition().X;
                                    collisionPointOne.Y = -((GetSourceRect().Width * 0.25f) * (float)Math.Sin(GetRotation()) - ((GetSourceRect().Height) * 0.333f) * (float)Math.Cos(GetRotation())) + GetPosition().Y;
                                    collisionPointTwo.X = -((GetSourceRect().Width * 0.25f) * (float)Math.Cos(GetRotation()) - ((GetSourceRect().Height) * 0.333f) * (float)Math.Sin(GetRotation())) + GetPosition().X;
                                    collisionPointTwo.Y = -((GetSourceRect().Width * 0.25f) * (float)Math.Sin(GetRotation()) + ((GetSourceRect().Height) * 0.333f) * (float)Math.Cos(GetRotation())) + GetPosition().Y;

                                    if (CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointOne)
                                        || CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointTwo))
                                    {
                                        carList[i].HitByProjectile();
                                        Collision();
                                        return;
                                    }
                                    break;
                                }
                            case 1://fire
                                {
                                    // Same front and rear points as the bullet branch.
                                    collisionPointOne.X = (GetSourceRect().Width * 0.5f) * (float)Math.Cos(GetRotation()) + ((GetSourceRect().Height) * 0.333f) * (float)Math.Sin(GetRotation()) + GetPosition().X;
                                    collisionPointOne.Y = (GetSourceRect().Width * 0.5f) * (float)Math.Sin(GetRotation()) - ((GetSourceRect().Height) * 0.333f) * (float)Math.Cos(GetRotation()) + GetPosition().Y;
                                    collisionPointTwo.X = (GetSourceRect().Width * 0.5f) * (float)Math.Cos(GetRotation()) - ((GetSourceRect().Height) * 0.333f) * (float)Math.Sin(GetRotation()) + GetPosition().X;
                                    collisionPointTwo.Y = (GetSourceRect().Width * 0.5f) * (float)Math.Sin(GetRotation()) + ((GetSourceRect().Height) * 0.333f) * (float)Math.Cos(GetRotation()) + GetPosition().Y;

                                    if (CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointOne)
                                        || CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointTwo))
                                    {
                                        carList[i].HitByProjectile();
                                        Collision();
                                        return;
                                    }

                                    collisionPointOne.X = -((GetSourceRect().Width * 0.25f) * (float)Math.Cos(GetRotation()) + ((GetSourceRect().Height) * 0.333f) * (float)Math.Sin(GetRotation())) + GetPosition().X;
                                    collisionPointOne.Y = -((GetSourceRect().Width * 0.25f) * (float)Math.Sin(GetRotation()) - ((GetSourceRect().Height) * 0.333f) * (float)Math.Cos(GetRotation())) + GetPosition().Y;
                                    collisionPointTwo.X = -((GetSourceRect().Width * 0.25f) * (float)Math.Cos(GetRotation()) - ((GetSourceRect().Height) * 0.333f) * (float)Math.Sin(GetRotation())) + GetPosition().X;
                                    collisionPointTwo.Y = -((GetSourceRect().Width * 0.25f) * (float)Math.Sin(GetRotation()) + ((GetSourceRect().Height) * 0.333f) * (float)Math.Cos(GetRotation())) + GetPosition().Y;

                                    if (CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointOne)
                                        || CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointTwo))
                                    {
                                        carList[i].HitByProjectile();
                                        Collision();
                                        return;
                                    }
                                    break;
                                }
                            case 2://smokecloud
                                {
                                    // pointTwo stays at the centre. After the four steps pointOne
                                    // is (x + 10, y), and after the second group it is (x - 10,
                                    // y), so three points on a horizontal line are tested.
                                    collisionPointOne = collisionPointTwo = position;
                                    collisionPointOne.X += 5;
                                    collisionPointOne.Y += 5;
                                    collisionPointOne.X += 5;
                                    collisionPointOne.Y -= 5;
                                    if (CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointOne)
                                        || CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointTwo))
                                    {
                                        carList[i].HitByProjectile();
                                        Collision();
                                        return;
                                    }

                                    collisionPointOne.X -= 10;
                                    collisionPointOne.Y -= 10;
                                    collisionPointOne.X -= 10;
                                    collisionPointOne.Y += 10;
                                    if (CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointOne)
                                        || CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointTwo))
                                    {
                                        carList[i].HitByProjectile();
                                        Collision();
                                        return;
                                    }
                                    break;
                                }
                            case 3://rocket
                                {
                                    // Two points on the centre line (the height terms are zeroed):
                                    // the nose half a width ahead and the tail a quarter width
                                    // behind.
                                    collisionPointOne.X = (GetSourceRect().Width * 0.5f) * (float)Math.Cos(GetRotation()) + ((GetSourceRect().Height) * 0.0f) * (float)Math.Sin(GetRotation()) + GetPosition().X;
                                    collisionPointOne.Y = (GetSourceRect().Width * 0.5f) * (float)Math.Sin(GetRotation()) - ((GetSourceRect().Height) * 0.0f) * (float)Math.Cos(GetRotation()) + GetPosition().Y;
                                    collisionPointTwo.X = -((GetSourceRect().Width * 0.25f) * (float)Math.Cos(GetRotation()) - ((GetSourceRect().Height) * 0.0f) * (float)Math.Sin(GetRotation())) + GetPosition().X;
                                    collisionPointTwo.Y = -((GetSourceRect().Width * 0.25f) * (float)Math.Sin(GetRotation()) + ((GetSourceRect().Height) * 0.0f) * (float)Math.Cos(GetRotation())) + GetPosition().Y;
                                    if (CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointOne)
                                        || CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointTwo))
                                    {
                                        carList[i].HitByProjectile();
                                        Collision();
                                        return;
                                    }
                                    break;
                                }
                            case 4://supermine
                                {
                                    if (superMineOwner != null)
                                    {
                                        // Skips the owner, and only hits a car whose IsMidJump
                                        // equals the owner's, since the mine follows its owner's
                                        // height.
                                        if (carList[i] != superMineOwner && (carList[i].IsMidJump && superMineOwner.IsMidJump || !carList[i].IsMidJump && !superMineOwner.IsMidJump))
                                        {
                                            // As with smoke but with a radius of 26: pointOne is
                                            // (x + 26, y) and then (x - 26, y), with the centre
                                            // tested each time.
                                            collisionPointOne = collisionPointTwo = position;
                                            collisionPointOne.X += 13;
                                            collisionPointOne.Y += 13;
                                            collisionPointOne.X += 13;
                                            collisionPointOne.Y -= 13;
                                            if (CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointOne)
                                                || CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointTwo))
                                            {
                                                carList[i].HitByProjectile();
                                                Collision();
                                                return;
                                            }

                                            collisionPointOne.X -= 26;
                                            collisionPointOne.Y -= 26;
                                            collisionPointOne.X -= 26;
                                            collisionPointOne.Y += 26;
                                            if (CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointOne)
                                                || CollisionHelper(carList[i].GetPosition(), carList[i].IsCarRotation, collisionPointTwo))
                                            {
                                                carList[i].HitByProjectile();
                                                Collision();
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An ownerless mine is switched off here; the loop still
                                        // goes on to the remaining cars.
                                        active = false;
                                    }
                                    break;
                                }

                        }
                    }
                }
            }
        }

        public Vector2 GetOrigin()
        {
            return origin;
        }

        /// <summary>
        /// Starts a mine circling owner, with airborn seeding midJump. Rotation is the angle from
        /// startPos to the owner minus about pi, so the first Update places the mine on the
        /// startPos side. With the owner at (0, 0) and startPos at (50, 0), rotation is about
        /// 0.0016, so the mine starts right of the owner.
        /// </summary>
        public void SpawnSuperMine(Car owner, Vector2 startPos, bool airborn)
        {
            lockJump = false;
            superTimer = 0;
            superMineOwner = owner;
            midJump = airborn;
            accelerationTimer = 0;
            source.X = 0;
            source.Y = 0;
            source.Height = 20;
            source.Width = 27;
            rotation = (float)Math.Atan2(owner.GetPosition().Y - startPos.Y, owner.GetPosition().X - startPos.X) - 3.14f;
            ID = 4;
            active = true;
            position = startPos;
            origin.X = source.Width / 2;
            origin.Y = source.Height / 2;
        }
        /// <summary>
        /// Restarts the projectile for ID key at pos heading rot. Shared sprite, timer and jump
        /// state are reset here; collided, the animation counters and splitTrack are left as they
        /// are.
        /// </summary>
        public void Spawn(int key, float rot, float speed, Vector2 pos, bool airborn,bool isBSpawn)
        {
            blueSpawn = isBSpawn;
            lockJump = false;
            midJump = airborn;
            accelerationTimer = 0;
            source.X = 0;
            source.Y = 0;
            source.Height = 20;
            source.Width = 27;
            rotation = rot;
            ID = key;
            active = true;
            position = pos;
            origin.X = source.Width / 2;
            origin.Y = source.Height / 2;

            switch (key)
            {
                case 0://bullets
                    {
                        acceleration = speed;
                        break;
                    }
                case 1://fire
                    {
                        // Subtracting -3.14 adds about pi, so fire starts facing back along rot.
                        rotation -= -3.14f;
                        acceleration = speed;
                        break;
                    }
                case 2://smokecloud
                    {
                        // Smoke never moves, since Update skips movement for ID 2.
                        acceleration = 0f;
                        break;
                    }
                case 3://missle
                    {
                        // Cleared here so that a later SetWayPoints call decides it from the
                        // starting waypoint.
                        isPoint2 = false;
                        acceleration = speed;
                        break;
                    }
                // Key 4 only gets the shared setup; the owner and timer are set only by
                // SpawnSuperMine.
                case 4:
                    {
                        
                        break;
                    }
            }
        }
    }
}
