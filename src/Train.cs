/*
 * Moves a train sprite in a straight line at a fixed speed, hides it once it leaves the track area
 * and brings it back to a start point later, crops its drawn image where the track reports a train
 * collision, and explodes cars that touch it. Update runs once per frame: it advances the
 * position, counts down to the respawn, and then rebuilds drawSource and drawPosition, which
 * GetSource and GetPosition hand to drawing. CheckCollision tests each car's four corners through
 * CollisionHelper against the full, uncropped rectangle around the true position. The X and Y
 * setters also fix the respawn point, so the last values set are where the train reappears.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace BurningRubber
{
    class Train
    {
        /// <summary>
        /// The whole texture. The source rectangle below covers all of it, while drawSource is the
        /// cropped part drawn this frame.
        /// </summary>
        Texture2D train;
        Rectangle source;
        Rectangle drawSource;

        /// <summary>
        /// position is the true center. drawPosition is the point handed to drawing, and it is
        /// moved along the heading when the front of the sprite is cropped.
        /// </summary>
        Vector2 position,
                origin,
                crashPositionTest,
                drawPosition;

        /// <summary>
        /// acceleration works as a constant speed: the train moves 6 units along its heading on
        /// every active Update.
        /// </summary>
        float rotation,
              acceleration;

        bool active;

        /// <summary>
        /// Scratch vectors reused on each call. tempStorageVector walks along the train in Update,
        /// and collisionPointStorage holds a car corner in the train's local frame in
        /// CollisionHelper.
        /// </summary>
        Vector2 tempStorageVector, collisionPointStorage;

        Vector2 startPosition;

        /// <summary>
        /// Frames spent inactive. The train respawns once this passes 120.
        /// </summary>
        int spawnTimer;

        public Train(Texture2D text)
        {
            tempStorageVector = new Vector2(0, 0);
            collisionPointStorage = new Vector2(0, 0);
            spawnTimer = 0;

            drawPosition = new Vector2(0, 0);
            crashPositionTest = new Vector2(0, 0);

            train = text;
            source = new Rectangle(0, 0, train.Bounds.Width, train.Bounds.Height);
            drawSource = source;

            // Center of the full texture, using integer division, so a 101-wide sprite gives 50.
            // It never changes, which is why a cropped draw needs a shifted drawPosition instead.
            origin = new Vector2(source.Width / 2, source.Height / 2);
            startPosition = position = new Vector2(0, 0);

            rotation = 0;
            acceleration = 6;

            active = true;
        }//end constructor

        public void Update(BackGround track)
        {
            if (active == true)
            {
                // At rotation 0, X grows by 6 each frame. At 1.57, Y grows by about 6.
                position.X += (float)Math.Cos(rotation) * (acceleration * 1);
                position.Y += (float)Math.Sin(rotation) * (acceleration * 1);

                // Deactivates once the center is more than 200 units outside the span from 0 to
                // twice the track dimensions, and restarts the respawn count.
                if (position.X < -200 || position.Y < -200 || position.X > track.GetDimentions().Width * 2 + 200 || position.Y > track.GetDimentions().Height * 2 + 200)
                {
                    spawnTimer = 0;
                    active = false;
                }
            }
            else
            {
                // The position stays put while hidden. On the 121st inactive frame the train jumps
                // back to its start point.
                spawnTimer++;
                if (spawnTimer > 120)
                {
                    position = startPosition;
                    drawPosition = position;
                    active = true;
                }      
            }


            // The draw position and source are reset to the true position and whole sprite every
            // frame before any crop shifts them. Without this, the crops below would add up across
            // frames, or a crop would stay once the train has left the covered area.
            drawPosition = position;
            drawSource = source;

            // The front point is half the sprite width ahead of the center along the heading, and
            // the height terms are multiplied by zero. Each branch below walks this point toward
            // the rear one unit at a time, probing the track to find where the covered stretch
            // begins or ends.
            tempStorageVector.X = ((source.Width * 0.5f) * (float)Math.Cos(rotation) + (source.Height * 0f) * (float)Math.Sin(rotation)) + position.X; 
            tempStorageVector.Y = ((source.Width * 0.5f) * (float)Math.Sin(rotation) - (source.Height * 0f) * (float)Math.Cos(rotation)) + position.Y;

            // These are exact float comparisons, so cropping only happens when the rotation was
            // set to exactly 0, 1.57f, 3.14f or 4.71f. Any other angle draws the whole sprite.
            if (rotation == 1.57f)
            {
                // Heading +Y. If the front is covered, walk back to the first uncovered point and
                // keep only the rear part. drawSource.X stays 0, so the kept columns are the rear
                // end and drawPosition needs no shift.
                if (track.TrainCollision(tempStorageVector) == true) 
                {
                    tempStorageVector.Y -= 1;

                    // Stops at Y 0 or at the rear end, which is the center minus half the width.
                    while (tempStorageVector.Y > 0 && tempStorageVector.Y > position.Y - source.Width / 2)
                    {
                        tempStorageVector.Y -= 1;
                        if (track.TrainCollision(tempStorageVector) == false)
                        {
                            // The distance from the rear end to the uncovered point. Width 100,
                            // center Y 500 and first uncovered Y 520 give 520 + 50 - 500 = 70
                            // columns kept.
                            drawSource.Width = (int)(tempStorageVector.Y + source.Width / 2 - position.Y);
                            drawSource.Height = source.Height;
                            drawSource.X = 0;
                            return;
                        }
                    }
                    // If the walk reached the rear end, the whole train is covered and nothing is
                    // drawn.
                    if (tempStorageVector.Y <= position.Y - source.Width/2)
                    {
                        drawSource.Width = 0;
                        return;
                    }          
                }
                else 
                {
                    // The front is uncovered, so walk back to the first covered point and keep
                    // only the front part.
                    tempStorageVector.Y -= 1;
                    while (tempStorageVector.Y > 0 && tempStorageVector.Y > position.Y - source.Width/2)
                    {
                        tempStorageVector.Y -= 1;

                        if (track.TrainCollision(tempStorageVector) == true)
                        {
                            // GetPosition returns drawPosition, which still equals position here,
                            // and sin(1.57) is just under 1. With center 500, width 100 and cover
                            // at 520, this gives just under 30, which truncates to 29.
                            drawSource.Width =(int)( source.Width * 0.5f * (float)Math.Sin(rotation) - source.Height * 0 * (float)Math.Cos(rotation) + this.GetPosition().Y  - tempStorageVector.Y);
                            drawSource.Height = source.Height;
                            // Keeps the right end of the texture, which is the front. X is the
                            // number of columns dropped, 71 in the example.
                            drawSource.X = source.Width - drawSource.Width;

                            // The origin is still the full sprite's center. Moving the draw point
                            // forward by the dropped columns keeps the remaining pixels where they
                            // sit in the whole sprite, so drawPosition.Y becomes 571 in the
                            // example.
                            drawPosition.Y += drawSource.X;
                            return;
                        }
                    } 
                }
            }
            else if (rotation == 4.71f)
            {
                // Heading -Y, so the front is the top end. A front above Y 0 is clamped to 0 so
                // probing starts on the map.
                if (tempStorageVector.Y < 0)
                {
                    tempStorageVector.Y = 0;
                }
                // Covered front: walk toward the rear end, which is the center plus half the
                // width, and keep the rear part past the first uncovered point, minus one column.
                // Full cover draws nothing.
                if (track.TrainCollision(tempStorageVector) == true)
                {
                    tempStorageVector.Y += 1;
                    while (tempStorageVector.Y > 0 && tempStorageVector.Y < position.Y + source.Width/2)
                    {
                        tempStorageVector.Y += 1;
                        if (track.TrainCollision(tempStorageVector) == false)
                        {
                            drawSource.Width = (int)(position.Y + source.Width / 2 - tempStorageVector.Y);
                            drawSource.Width--;
                            drawSource.Height = source.Height;
                            return;
                        }
                    }
                    drawSource.Width = 0;
                    return;
                }
                else
                {
                    tempStorageVector.Y += 1;

                    while (tempStorageVector.Y > 0 && tempStorageVector.Y < position.Y + source.Width * 0.5f)
                    {
                        tempStorageVector.Y += 1;
                        if (track.TrainCollision(tempStorageVector) == true)
                        {
                            // sin(4.71) is about -1, so this is the covered point minus the front
                            // end. Center 500, width 100 and cover at 480 give just under 30,
                            // which truncates to 29, and then 28 after the decrement.
                            drawSource.Width = -(int)( source.Width * 0.5f * (float)Math.Sin(rotation) - source.Height * 0 * (float)Math.Cos(rotation) + this.GetPosition().Y - tempStorageVector.Y);
                            drawSource.Height = source.Height;
                            drawSource.Width--;
                            drawSource.X = source.Width - drawSource.Width;

                            // Heading -Y, so the shift toward the front subtracts.
                            drawPosition.Y -= drawSource.X;
                            return;
                        }
                    }
                }
            }
            else if (rotation == 3.14f)
            {
                // Heading -X. These are the same steps as 4.71, but along X, with the front at the
                // left end clamped to 0.
                if (tempStorageVector.X < 0)
                {
                    tempStorageVector.X = 0;
                }
                if (track.TrainCollision(tempStorageVector) == true)
                {
                    tempStorageVector.X += 1;
                    while (tempStorageVector.X > 0 && tempStorageVector.X < position.X + source.Width / 2)
                    {
                        tempStorageVector.X += 1;
                        if (track.TrainCollision(tempStorageVector) == false)
                        {
                            drawSource.Width = (int)(position.X + source.Width / 2 - tempStorageVector.X);
                            drawSource.Width--;
                            drawSource.Height = source.Height;
                            return;
                        }
                    }
                    drawSource.Width = 0;
                    return;
                }

                // The covered-front case has returned above, so here the front part is kept up to
                // the first covered point.
                tempStorageVector.X += 1;
                while (tempStorageVector.X > 0 && tempStorageVector.X < position.X + source.Width * 0.5f)
                {
                    tempStorageVector.X += 1;

                    if (track.TrainCollision(tempStorageVector) == true)
                    {
                        // The covered X minus the front end. Center 300, width 100 and cover at
                        // 280 give |300 - 50 - 280| = 30 columns.
                        drawSource.Width = Math.Abs( (int)(position.X - source.Width / 2 - tempStorageVector.X));
                        drawSource.Height = source.Height;
                        drawSource.X = source.Width - drawSource.Width;
                        // The shift goes toward the front, which is -X.
                        drawPosition.X -= drawSource.X;
                        return;
                    }
                }
            }
            else if (rotation == 0)
            {
                // Heading +X, so the front is the right end. A covered front keeps the rear part
                // up to the first uncovered point, minus one column, and full cover draws nothing.
                if (track.TrainCollision(tempStorageVector) == true)
                {
                    if (track.TrainCollision(tempStorageVector) == true)
                    {
                        tempStorageVector.X -= 1;
                        while (tempStorageVector.X > 0 && tempStorageVector.X > position.X - source.Width / 2)
                        {
                            tempStorageVector.X -= 1;
                            if (track.TrainCollision(tempStorageVector) == false)
                            {
                                // The width minus the covered length. Width 100, center 300 and
                                // the first uncovered point at 330 give 100 - (350 - 330) = 80,
                                // then 79.
                                drawSource.Width = (int)(source.Width - (position.X + source.Width / 2 - tempStorageVector.X));
                                drawSource.Width--;
                                drawSource.Height = source.Height;
                                return;
                            }
                        }
                    }
                    drawSource.Width = 0;
                    return;
                }
                else
                { 
                    tempStorageVector.X -= 1;
                    while (tempStorageVector.X > 0 && tempStorageVector.X > position.X - source.Width * 0.5f)
                    {
                        tempStorageVector.X -= 1;
                        if (track.TrainCollision(tempStorageVector) == true)
                        {
                            // Width 100, center 300 and cover at 320 give |350 - 320| = 30
                            // columns, so X is 70 and drawPosition.X becomes 370.
                            drawSource.Width = Math.Abs( (int)(position.X + source.Width / 2 - tempStorageVector.X));
                            drawSource.Height = source.Height;
                            drawSource.X = source.Width - drawSource.Width;

                            drawPosition.X += drawSource.X;
                            return;
                        }
                    }
                } 
            }
        }

        /// <summary>
        /// Explodes each active car that is not mid-jump and not train-immune when a corner lies
        /// inside the train. The else-if chain stops at the first corner inside, so Explode runs at
        /// most once per car per call.
        /// </summary>
        public void CheckCollision(Car[] Carlist)
        {
            for (int i = 0; i < Carlist.Length; i++)
            {
                if (Carlist[i].IsActive == true && Carlist[i].IsMidJump == false && Carlist[i].IsTrainImmunity==false)
                {
                    if (CollisionHelper(position, rotation, Carlist[i].GetTopRight()) == true)
                    {
                        Carlist[i].Explode();
                    }
                    else if (CollisionHelper(position, rotation, Carlist[i].GetTopLeft()) == true)
                    {
                        Carlist[i].Explode();
                    }
                    else if (CollisionHelper(position, rotation, Carlist[i].GetBottomRight()) == true)
                    {
                        Carlist[i].Explode();
                    }
                    else if (CollisionHelper(position, rotation, Carlist[i].GetBottomLeft()) == true)
                    {
                        Carlist[i].Explode();
                    }
                }
            }
        }//end checkcollision

        /// <summary>
        /// Rotates the point by minus the rotation about the center into the train's unrotated
        /// frame, then tests it against the full source rectangle. The bounds are strict, so an
        /// edge point misses, and cropping never shrinks the hit area. With center (100, 100),
        /// rotation 1.57, width 100 and height 40, the corner (100, 140) maps to about (140, 100),
        /// which is inside, so it hits.
        /// </summary>
        public bool CollisionHelper(Vector2 targetCarPos, float targetcarrot, Vector2 point)
        {
            // The center passed in is the train's true position, which cropping never shifts.
            collisionPointStorage.X = (float)(Math.Cos( -(targetcarrot) ) * (point - targetCarPos).X - Math.Sin( -(targetcarrot) ) * (point - targetCarPos).Y) + targetCarPos.X;
            
            collisionPointStorage.Y = (float)(Math.Sin(-(targetcarrot)) * (point - targetCarPos).X + Math.Cos(-(targetcarrot)) * (point - targetCarPos).Y) + targetCarPos.Y;


            if (collisionPointStorage.X > targetCarPos.X - (source.Width / 2) && collisionPointStorage.X < targetCarPos.X + (source.Width / 2) && collisionPointStorage.Y > targetCarPos.Y - (source.Height / 2) && collisionPointStorage.Y < targetCarPos.Y + (source.Height / 2))
            {
                return true;
            }
            else
            {
                return false;   
            }
        }

        /// <summary>
        /// Sets both the current and the respawn X. SetPositionY does the same for Y.
        /// </summary>
        public void SetPositionX(float value)
        {
            position.X = value;
            startPosition.X = value;
        }

        public void SetPositionY(float value)
        {
            position.Y = value;
            startPosition.Y = value;
        }
     
        /// <summary>
        /// The rotation sets the direction of travel and the angle of the hit box in
        /// CollisionHelper.
        /// </summary>
        public void SetRotation(float value)
        {
            rotation = value;
        }

        public bool IsActive
        {
            get { return active; }
        }


        /// <summary>
        /// The cropped source from the last Update, meant to be drawn at GetPosition with
        /// GetOrigin.
        /// </summary>
        public Rectangle GetSource()
        {
            return drawSource;
        }

        /// <summary>
        /// Returns the draw point, not the true center. The two differ whenever the front end is
        /// cropped away.
        /// </summary>
        public Vector2 GetPosition()
        {
            return drawPosition;
        }

        public float GetRotaion()
        {
            return rotation;
        }

        public Vector2 GetOrigin()
        {
            return origin;
        }

        public Texture2D GetTrain()
        {
            return train;
        }
    }
}
