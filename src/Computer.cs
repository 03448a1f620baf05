/*
 * Drives a computer-controlled car toward a list of waypoints, one frame per Update call. Each
 * frame it first lets the base Car update run, then checks whether the car has passed the current
 * waypoint and calls AtWayPoint if so. It then turns the car a small fixed step toward that
 * waypoint and accelerates unless collisionLock is set.
 */
using System;
using Microsoft.Xna.Framework;

namespace BurningRubber
{
    class Computer : Car
    {
        /// <summary>
        /// Headings in radians, recomputed every Update: rotationResult is the direction to the
        /// current waypoint, and leftRotation and rightRotation are the angular distances to it
        /// going each way round.
        /// </summary>
        private float rotationResult, leftRotation, rightRotation;

        /// <summary>
        /// The projectile array and event queue are stored, not copied. The car starts at the
        /// origin with heading 1.57 radians, lap 1 and ten missiles front and rear.
        /// </summary>
        public Computer(EventQue e, ref Projectile[] projList)
        {
            this.rotationResult = this.leftRotation = this.rightRotation = 0.0f;
            this.projectileList = projList;
            this.itemEventQue = e;
            this.carPosition = new Vector2(0.0f, 0.0f);
            this.maxSpeed = 5.7f;
            this.active = true;
            this.computerControlled = true;
            this.lapCounter = 1;
            this.carRotation = 1.57f;
            this.frontMissiles = 10;
            this.rearMissiles = 10;
        }

        public override void Update(BackGround track)
        {
            // The base update runs first; inactive cars stop here and neither steer nor
            // accelerate.
            base.Update(track);
            if (!active) { return; }
            // Subtracts or adds 6.28 once, so this only brings the heading back into 0..6.28 if it
            // drifted by less than a full turn.
            if (carRotation > 6.28f) { carRotation -= 6.28f; }
            else if (carRotation < 0.0f) { carRotation += 6.28f; }
            // For a waypoint whose IsPath is 2, or is 1 right after a 2, the travel direction is
            // judged from the waypoint two back; otherwise from the previous one.
            if (wayPoints[currentWayPoint].IsPath == 2 || (wayPoints[currentWayPoint].IsPath == 1 && wayPoints[currentWayPoint > 0 ? currentWayPoint - 1 : totalWayPoints - 1].IsPath == 2))
            {
                // With IsOrientation set, the pass line is vertical: the X coordinate is tested,
                // with a tolerance of 125 on Y. Otherwise the axes swap.
                if (wayPoints[currentWayPoint].IsOrientation)
                {
                    // Example: reference X is 100 and current X is 400, so the car travels in +X
                    // and passes once X > 400 while |Y − waypoint Y| < 125.
                    if (wayPoints[ValidateWayPointNumber(currentWayPoint - 2)].IsPoint.X < wayPoints[currentWayPoint].IsPoint.X)
                    {
                        if (carPosition.X > wayPoints[currentWayPoint].IsPoint.X)
                        {
                            if (Math.Abs(carPosition.Y - wayPoints[currentWayPoint].IsPoint.Y) < 125f) { AtWayPoint(); }
                        }
                    }
                    else
                    {
                        if (carPosition.X < wayPoints[currentWayPoint].IsPoint.X)
                        {
                            if (Math.Abs(carPosition.Y - wayPoints[currentWayPoint].IsPoint.Y) < 125f) { AtWayPoint(); }
                        }
                    }
                }
                else
                {
                    if (wayPoints[ValidateWayPointNumber(currentWayPoint - 2)].IsPoint.Y < wayPoints[currentWayPoint].IsPoint.Y)
                    {
                        if (carPosition.Y > wayPoints[currentWayPoint].IsPoint.Y)
                        {
                            if (Math.Abs(carPosition.X - wayPoints[currentWayPoint].IsPoint.X) < 125f) { AtWayPoint(); }
                        }
                    }
                    else
                    {
                        if (carPosition.Y < wayPoints[currentWayPoint].IsPoint.Y)
                        {
                            if (Math.Abs(carPosition.X - wayPoints[currentWayPoint].IsPoint.X) < 125f) { AtWayPoint(); }
                        }
                    }
                }
            }
            else
            {
                if (wayPoints[currentWayPoint].IsOrientation)
                {
                    if (wayPoints[ValidateWayPointNumber(currentWayPoint - 1)].IsPoint.X < wayPoints[currentWayPoint].IsPoint.X)
                    {
                        if (carPosition.X > wayPoints[currentWayPoint].IsPoint.X)
                        {
                            if (Math.Abs(carPosition.Y - wayPoints[currentWayPoint].IsPoint.Y) < 125f) { AtWayPoint(); }
                        }
                    }
                    else
                    {
                        if (carPosition.X < wayPoints[currentWayPoint].IsPoint.X)
                        {
                            if (Math.Abs(carPosition.Y - wayPoints[currentWayPoint].IsPoint.Y) < 125f) { AtWayPoint(); }
                        }
                    }
                }
                else
                {
                    if (wayPoints[ValidateWayPointNumber(currentWayPoint - 1)].IsPoint.Y < wayPoints[currentWayPoint].IsPoint.Y)
                    {
                        if (carPosition.Y > wayPoints[currentWayPoint].IsPoint.Y)
                        {
                            if (Math.Abs(carPosition.X - wayPoints[currentWayPoint].IsPoint.X) < 125f) { AtWayPoint(); }
                        }
                    }
                    else
                    {
                        if (carPosition.Y < wayPoints[currentWayPoint].IsPoint.Y)
                        {
                            if (Math.Abs(carPosition.X - wayPoints[currentWayPoint].IsPoint.X) < 125f) { AtWayPoint(); }
                        }
                    }
                }
            }
            leftRotation = rightRotation = 0.0f;
            // Atan2 returns −π..π, so negative results are shifted up by 6.28 to match the heading
            // range.
            rotationResult = (float)(Math.Atan2(wayPoints[currentWayPoint].IsPoint.Y - carPosition.Y, wayPoints[currentWayPoint].IsPoint.X - carPosition.X));
            if (rotationResult < 0.0f)
            { rotationResult += 6.28f; }
            else if (rotationResult > 6.28f) { rotationResult -= 6.28f; }
            // Example: heading 1.0, target 2.0 gives rightRotation 1.0 and leftRotation 5.28, so
            // the next branch adds 0.03.
            if (rotationResult > IsCarRotation)
            {
                rightRotation = rotationResult - IsCarRotation;
                leftRotation = IsCarRotation + (6.28f - rotationResult);
            }
            else if (rotationResult < IsCarRotation)
            {
                leftRotation = IsCarRotation - rotationResult;
                rightRotation = 6.28f - IsCarRotation + rotationResult;
            }
            // Within 0.04 the car stops turning; the value above 6.24 covers headings that are
            // nearly equal across the 0/6.28 wrap.
            if ((Math.Abs(IsCarRotation - rotationResult) < 0.04f) || (Math.Abs(IsCarRotation - rotationResult) > 6.24f))
            {
                //at destination of rotation
                if (!collisionLock) { Accelerate(); }
                return;
            }
            else if (leftRotation > rightRotation)
            {
                // Turns 0.03 radians per frame toward whichever side has the shorter angular
                // distance.
                carRotation += 0.03f;
            }
            else if (leftRotation < rightRotation)
            {
                carRotation -= 0.03f;
            }
            // While collisionLock is set the car still turns but does not accelerate.
            if (!collisionLock) { Accelerate(); }
        }
    }
}
