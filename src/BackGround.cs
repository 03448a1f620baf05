/*
 * Answers per-pixel track questions for a car position on a map split into four equal quadrants.
 * LoadBackgorund stores four background textures, which are read for collision colours, and four
 * over-map textures, and takes the quadrant size from the first over-map, so it must run before
 * GetTrackSection, Collision or TrainCollision. A world position is assigned a quadrant by
 * comparing it with that size and shifted into that quadrant's local coordinates. One pixel is
 * then read from that quadrant's background into a shared one-element buffer and its colour is
 * turned into a result. PreMapLoad disposes the background and over-map textures before another
 * map is loaded; tunnel textures are stored separately and only returned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BurningRubber
{
    public class BackGround
    {
        /// <summary>
        /// Background textures, one per quadrant, in the order GetTrackSection numbers them: 1
        /// top-left, 2 top-right, 3 bottom-left, 4 bottom-right.
        /// </summary>
        Texture2D backgroundOne;
        Texture2D backgroundTwo;
        Texture2D backgroundThree;
        Texture2D backgroundFour;
        /// <summary>
        /// Width and Height are the size of one quadrant, taken from overMapOne; X and Y stay 0.
        /// The offset from each quadrant's origin is this same size, so all four quadrants are
        /// treated as equal in size.
        /// </summary>
        Rectangle dimentions;

        /// <summary>
        /// One-element buffer that every GetData call overwrites. It persists between calls, so if
        /// no quadrant branch reads a pixel, the colour tests at the end of Collision and
        /// TrainCollision see the pixel read by an earlier call.
        /// </summary>
        Color[] colorData;
        
        /// <summary>
        /// A 1x1 rectangle reused to read a single pixel. The collision methods reset it before
        /// each quadrant test because an earlier branch may already have subtracted an offset from
        /// it.
        /// </summary>
        Rectangle tempExtractor;

        /// <summary>
        /// Over-map textures are returned by the GetTrackPart getters, and overMapOne also fixes
        /// the quadrant size.
        /// </summary>
        Texture2D overMapOne;
        Texture2D overMapTwo;
        Texture2D overMapThree;
        Texture2D overMapFour;

        /// <summary>
        /// Tunnel textures come only from LoadTunnelMaps, and PreMapLoad does not dispose them.
        /// </summary>
        Texture2D tunnelMapOne;
        Texture2D tunnelMapTwo;
        Texture2D tunnelMapThree;
        Texture2D tunnelMapFour;

        /// <summary>
        /// colorData has exactly one element, which matches the element count of 1 passed to every
        /// GetData call.
        /// </summary>
        public BackGround()
        {
            tempExtractor = new Rectangle();
            colorData = new Color[1];
            dimentions = new Rectangle();
            dimentions.X = 0;
            dimentions.Y = 0;
        }

        /// <summary>
        /// The fields keep pointing at the disposed textures until LoadBackgorund replaces them, so
        /// any collision or getter call made in between would use disposed textures.
        /// </summary>
        public void PreMapLoad()
        {
            if (backgroundOne != null)
                backgroundOne.Dispose();

            if (backgroundTwo != null)
                backgroundTwo.Dispose();

            if (backgroundThree != null)
                backgroundThree.Dispose();

            if (backgroundFour != null)
                backgroundFour.Dispose();

            if (overMapOne != null)
                overMapOne.Dispose();

            if (overMapTwo != null)
                overMapTwo.Dispose();

            if (overMapThree != null)
                overMapThree.Dispose();

            if (overMapFour != null)
                overMapFour.Dispose();

        }

        /// <summary>
        /// The array needs at least eight entries: indices 0–3 are backgrounds and 4–7 are
        /// over-maps, each in quadrant order 1 to 4.
        /// </summary>
        public void LoadBackgorund(Texture2D[] tempBg)
        {
            backgroundOne = tempBg[0];
            backgroundTwo = tempBg[1];
            backgroundThree = tempBg[2];
            backgroundFour = tempBg[3];

            overMapOne = tempBg[4];
            overMapTwo = tempBg[5];
            overMapThree = tempBg[6];
            overMapFour = tempBg[7];

            // A texture's Bounds starts at the origin, so Bottom and Right equal its height and
            // width. For example, a 1024x768 over-map gives quadrant width 1024 and height 768.
            dimentions.Height = overMapOne.Bounds.Bottom;
            dimentions.Width = overMapOne.Bounds.Right;
        }

        /// <summary>
        /// The array needs at least four entries, in quadrant order 1 to 4.
        /// </summary>
        public void LoadTunnelMaps(Texture2D[] tempBg)
        {
            tunnelMapOne = tempBg[0];
            tunnelMapTwo = tempBg[1];
            tunnelMapThree = tempBg[2];
            tunnelMapFour = tempBg[3];
        }

        /// <summary>
        /// Each getter returns the stored reference, which is null until the matching load method
        /// has run.
        /// </summary>
        public Texture2D GetTrackPartOne()
        {
            return overMapOne;
        }

        public Texture2D GetTrackPartTwo()
        {
            return overMapTwo;
        }

        public Texture2D GetTrackPartThree()
        {
            return overMapThree;
        }

        public Texture2D GetTrackPartFour()
        {
            return overMapFour;
        }

        public Texture2D GetTunnelTrackPartOne()
        {
            return tunnelMapOne;
        }

        public Texture2D GetTunnelTrackPartTwo()
        {
            return tunnelMapTwo;
        }

        public Texture2D GetTunnelTrackPartThree()
        {
            return tunnelMapThree;
        }

        public Texture2D GetTunnelTrackPartFour()
        {
            return tunnelMapFour;
        }

        /// <summary>
        /// For example, with a quadrant size of 1024x768, the point (1500, 200) has X at or past
        /// 1024 and Y below 768, so it returns 2.
        /// </summary>
        public int GetTrackSection(Vector2 carPos)
        {
            if (carPos.Y < dimentions.Height && carPos.X < dimentions.Width)
            {
                return 1;
            }

            if (carPos.Y < dimentions.Height && carPos.X >= dimentions.Width)
            {
                return 2;
            }

            if (carPos.Y >= dimentions.Height && carPos.X < dimentions.Width)
            {
                return 3;
            }

            if (carPos.Y >= dimentions.Height && carPos.X >= dimentions.Width)
            {
                return 4;
            }
            // The four tests cover every ordinary comparison outcome, so this is reached only when
            // a comparison is false both ways, as with a NaN coordinate.
            return 0;
        }

        /// <summary>
        /// Returns true for a pixel with red below 10, green above 250 and blue strictly between
        /// 120 and 130. Points near quadrant edges or beyond the texture return early without
        /// reading a pixel, and the value returned there depends on the quadrant.
        /// </summary>
        public bool TrainCollision(Vector2 carPoint)
        {
            // The cast truncates toward zero, so a position of 12.7 reads pixel 12.
            tempExtractor.X = (int)carPoint.X;
            tempExtractor.Y = (int)carPoint.Y;
            tempExtractor.Width = 1;
            tempExtractor.Height = 1;

            // In quadrant 1, a point inside the texture with both coordinates above 1 is read. An
            // X or Y of 1 or less returns true, and a point past the texture's width or height
            // returns false.
            if (tempExtractor.Y < dimentions.Height && tempExtractor.X < dimentions.Width)
            {
                if (tempExtractor.X < backgroundOne.Width &&
                    tempExtractor.Y < backgroundOne.Height)
                {
                    // Reaching this line means the reading rectangle is already known to be inside
                    // backgroundOne.
                    if (tempExtractor.X > 1 &&
                        tempExtractor.Y > 1)
                    {
                        backgroundOne.GetData<Color>(0,
                                                     tempExtractor,
                                                     colorData,
                                                     0,
                                                     1);
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }

            // The rectangle is reset here because the quadrant 1 branch may have fallen through
            // without returning.
            tempExtractor.X = (int)carPoint.X;
            tempExtractor.Y = (int)carPoint.Y;
            tempExtractor.Width = 1;
            tempExtractor.Height = 1;

            // In quadrant 2, a local Y past the texture height or a local X of 1 or less returns
            // false. A local X past the width or a Y of 1 or less returns true.
            if (tempExtractor.Y < dimentions.Height && tempExtractor.X >= dimentions.Width)
            {
                // This shifts X into local coordinates. For example, X 1030 with a quadrant width
                // of 1024 reads column 6.
                tempExtractor.X -= dimentions.Width;
                if (tempExtractor.Y < backgroundTwo.Height &&
                    tempExtractor.X > 1)
                {
                    if (tempExtractor.X < backgroundTwo.Width &&
                        tempExtractor.Y > 1)
                    {
                        backgroundTwo.GetData<Color>(0,
                                                     tempExtractor,
                                                     colorData,
                                                     0,
                                                     1);
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }

            tempExtractor.X = (int)carPoint.X;
            tempExtractor.Y = (int)carPoint.Y;
            tempExtractor.Width = 1;
            tempExtractor.Height = 1;

            // In quadrant 3, an X of 1 or less or a local Y past the height returns true. An X
            // past the width or a local Y of 1 or less returns false.
            if (tempExtractor.Y >= dimentions.Height && tempExtractor.X < dimentions.Width)
            {
                // This shifts Y into local coordinates. For example, Y 800 with a quadrant height
                // of 768 reads row 32.
                tempExtractor.Y -= dimentions.Height;
                if (tempExtractor.X > 1 &&
                    tempExtractor.Y < backgroundThree.Height)
                {
                    if (tempExtractor.X < backgroundThree.Width &&
                        tempExtractor.Y > 1)
                    {
                        backgroundThree.GetData<Color>(0,
                                                     tempExtractor,
                                                     colorData,
                                                     0,
                                                     1);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }

            tempExtractor.X = (int)carPoint.X;
            tempExtractor.Y = (int)carPoint.Y;
            tempExtractor.Width = 1;
            tempExtractor.Height = 1;

            // In quadrant 4, both coordinates are shifted. A point past the texture returns true,
            // and a local X or Y of 1 or less returns false.
            if (tempExtractor.Y >= dimentions.Height && tempExtractor.X >= dimentions.Width)
            {
                tempExtractor.X -= dimentions.Width;
                tempExtractor.Y -= dimentions.Height;

                if (tempExtractor.X < backgroundFour.Width &&
                    tempExtractor.Y < backgroundFour.Height)
                {
                    if (tempExtractor.X > 1 &&
                        tempExtractor.Y > 1)
                    {
                        backgroundFour.GetData<Color>(0,
                                                     tempExtractor,
                                                     colorData,
                                                     0,
                                                     1);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }

            // For example, the colour (5, 255, 125) returns true, while (5, 255, 130) returns
            // false because blue must stay below 130.
            if ((colorData[0].R < 10) && (colorData[0].G > 250) && (colorData[0].B > 120) && (colorData[0].B < 130))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Quadrant selection and offsets work as in TrainCollision, but here any point outside the
        /// selected quadrant's texture, including a negative coordinate, returns 1 before a pixel
        /// is read. Otherwise the pixel colour is mapped to a code from 0 to 9, or to -1.
        /// </summary>
        public int Collision(Vector2 carPoint)
        {
            // colision detection stuff

            tempExtractor.X = (int)carPoint.X;
            // The float position is truncated to a whole pixel, and the rectangle is reset to 1x1
            // because a previous call may have shifted it.
            tempExtractor.Y = (int)carPoint.Y;
            tempExtractor.Width = 1;
            tempExtractor.Height = 1;

            // The check allows coordinates from 0 up to one less than the texture size, so GetData
            // is only asked for pixels that exist.
            if (tempExtractor.Y < dimentions.Height && tempExtractor.X < dimentions.Width)
            {
                if (tempExtractor.X < backgroundOne.Width &&
                    tempExtractor.Y < backgroundOne.Height &&
                    tempExtractor.X >= 0 &&
                    tempExtractor.Y >= 0 ) 
                {
                    backgroundOne.GetData<Color>(0,
                                                 tempExtractor,
                                                 colorData,
                                                 0,
                                                 1);
                }
                else
                {
                    return 1;
                }
            }

            // The rectangle is reset here because the quadrant 1 branch may have fallen through
            // after reading.
            tempExtractor.X = (int)carPoint.X;
            tempExtractor.Y = (int)carPoint.Y;
            tempExtractor.Width = 1;
            tempExtractor.Height = 1;

            if (tempExtractor.Y < dimentions.Height && tempExtractor.X >= dimentions.Width)
            {
                // This is the same local shift as in TrainCollision. For example, X 1030 with a
                // width of 1024 becomes 6, and 6 is then checked against backgroundTwo.
                tempExtractor.X -= dimentions.Width;
                if (tempExtractor.X < backgroundTwo.Width &&
                    tempExtractor.Y < backgroundTwo.Height &&
                    tempExtractor.X >= 0 &&
                    tempExtractor.Y >= 0)
                {
                    backgroundTwo.GetData<Color>(0,
                                                 tempExtractor,
                                                 colorData,
                                                 0,
                                                 1);
                }
                else
                {
                    return 1;
                }
            }

            tempExtractor.X = (int)carPoint.X;
            tempExtractor.Y = (int)carPoint.Y;
            tempExtractor.Width = 1;
            tempExtractor.Height = 1;

            // Only Y is shifted for the bottom-left quadrant, because X is already local there.
            if (tempExtractor.Y >= dimentions.Height && tempExtractor.X < dimentions.Width)
            {
                tempExtractor.Y -= dimentions.Height;
                if (tempExtractor.X < backgroundThree.Width &&
                    tempExtractor.Y < backgroundThree.Height &&
                    tempExtractor.X >= 0 &&
                    tempExtractor.Y >= 0)
                {
                    backgroundThree.GetData<Color>(0,
                                                 tempExtractor,
                                                 colorData,
                                                 0,
                                                 1);
                }
                else
                {
                    return 1;
                }
            }

            tempExtractor.X = (int)carPoint.X;
            tempExtractor.Y = (int)carPoint.Y;
            tempExtractor.Width = 1;
            tempExtractor.Height = 1;

            // Both axes are shifted for the bottom-right quadrant. For example, (1030, 800) with
            // size 1024x768 reads local pixel (6, 32).
            if (tempExtractor.Y >= dimentions.Height && tempExtractor.X >= dimentions.Width)
            {
                tempExtractor.X -= dimentions.Width;
                tempExtractor.Y -= dimentions.Height;
                if (tempExtractor.X < backgroundFour.Width &&
                    tempExtractor.Y < backgroundFour.Height &&
                    tempExtractor.X >= 0 &&
                    tempExtractor.Y >= 0)
                {
                    backgroundFour.GetData<Color>(0,
                                                 tempExtractor,
                                                 colorData,
                                                 0,
                                                 1);
                }
                else
                {
                    return 1;
                }
            }

            // The tests run in order and the first match wins, so overlapping ranges are settled
            // by position. For example, pure green (0, 255, 0) returns 0 before the slow-zone
            // test, so 7 only catches blue from 10 to 129. Likewise pure red (255, 0, 0) returns
            // 1, so 5 only catches green from 10 to 129. Code 9 needs red below 10 and green and
            // blue each from 11 to 129.
            if ((colorData[0].R < 10) && (colorData[0].G > 250) && (colorData[0].B < 10))
            {
                // 0 - crossings
                return 0;
            }
            else if ((colorData[0].R > 250) && (colorData[0].G < 10) && (colorData[0].B < 10))
            {
                // 1 - next chicane
                return 1;
            }
            else if ((colorData[0].R > 250) && (colorData[0].G > 250) && (colorData[0].B < 10))
            {
                // 2 - check next chain
                return 2;
            }
            else if ((colorData[0].R < 10) && (colorData[0].G > 250) && (colorData[0].B > 250))
            {
                // 3 - teleporter over
                return 3;
            }
            else if ((colorData[0].R > 250) && (colorData[0].G < 10) && (colorData[0].B > 250))
            {
                // 4 - teleporter under
                return 4;
            }
            else if ((colorData[0].R > 250) && (colorData[0].G < 130) && (colorData[0].B < 10))
            {
                // 5 - tunnel start entry
                return 5;
            }
            else if ((colorData[0].R < 10) && (colorData[0].G < 10) && (colorData[0].B > 250))
            {
                //pickup crossing
                return 6;
            }
            else if ((colorData[0].R < 10) && (colorData[0].G > 250) && (colorData[0].B < 130))
            {
                //slow zone
                return 7;
            }
            else if ((colorData[0].R > 250) && (colorData[0].G > 250) && (colorData[0].B > 250))
            {
                //pit area
                return 8;
            }
            else if ((colorData[0].R < 10) && (colorData[0].G > 10) && (colorData[0].G < 130) &&(colorData[0].B > 10) && (colorData[0].B < 130))
            {
                //world exit
                return 9;
            }
            else
            {
                // Returned when the pixel matches none of the ranges, for example mid grey (128,
                // 128, 128).
                return -1;
            }
        }

        /// <summary>
        /// Rectangle is a struct, so callers get a copy and cannot change the stored quadrant size.
        /// </summary>
        public Rectangle GetDimentions()
        {
            return dimentions;
        }
    }
}
