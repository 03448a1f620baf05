/*
 * Wraps the game's sounds as SoundEffectInstance fields that the Load methods fill from
 * SoundEffect assets passed in, and that the Play, Start, Stop and End methods then drive. A Load
 * method must run before any method that touches the fields it sets, because until then those
 * fields are null. Effects that can overlap, such as crashes, explosions, nitro, mines and
 * missiles, get a small pool of instances, and each Play method starts the first one that is
 * stopped. Engine sound is kept per player as a set of looped clips, and the speed passed to the
 * accelerate methods picks the one clip left playing.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace BurningRubber
{
    public class Audio
    {
        /// <summary>
        /// Instances are grouped by use. Names ending in One, Two or Three are extra copies of the
        /// same clip, so several of one effect can sound at once. The P1 and P2 sets hold separate
        /// engine instances for each player.
        /// </summary>
        SoundEffectInstance
            click,
            scroll,
            buySell,
            menuBackgroundMusic,
            repair,
            repairAll,
            explode, explodeOne, explodeTwo,
            missile, missileOne, missileTwo, missileThree,
            mine, mineOne, mineTwo,
            nitro, nitroOne, nitroTwo,
            skid, skidOne,
            startBeep,
            goBeep,

            engineIdolPlayerOne,
            engineIdolPlayerTwo,

            reverseP1,
            gearOneP1,
            gearTwoP1,
            gearThreeP1,
            gearFourP1,
            gearFiveP1,

            reverseP2,
            gearOneP2,
            gearTwoP2,
            gearThreeP2,
            gearFourP2,
            gearFiveP2,

            carCrash, carCrashOne, carCrashTwo,
            wallCrash, wallCrashOne, wallCrashTwo;
        //Intitilization
        public Audio()
        {
        }

        #region Loads All Sounds

        /// <summary>
        /// Creates three instances of one crash clip so PlayCarCrash can have up to three crash
        /// sounds overlapping; calling it again reassigns the fields and the earlier instances are
        /// no longer used here.
        /// </summary>
        public void LoadCarCrash(SoundEffect temp)
        {
            carCrash = temp.CreateInstance();
            carCrashOne = temp.CreateInstance();
            carCrashTwo = temp.CreateInstance();
        }

        /// <summary>
        /// Same three-instance pool as LoadCarCrash, used by PlayWallCrash.
        /// </summary>
        public void LoadWallCrash(SoundEffect temp)
        {
            wallCrash = temp.CreateInstance();
            wallCrashOne = temp.CreateInstance();
            wallCrashTwo = temp.CreateInstance();
        }

        /// <summary>
        /// Both players share one idle clip but each gets a separate looped instance, so one
        /// player's engine can idle while the other's plays a gear clip.
        /// </summary>
        public void LoadIdol(SoundEffect temp)
        {
            engineIdolPlayerOne = temp.CreateInstance();
            engineIdolPlayerOne.IsLooped = true;
            engineIdolPlayerTwo = temp.CreateInstance();
            engineIdolPlayerTwo.IsLooped = true;
        }

        /// <summary>
        /// Parameters map in order to reverse (temp) and gears one to five (temp1 to temp5). Each
        /// clip gets two looped instances, one per player, which StartPlayerOneAcccelerate and
        /// StartPlayerTwoAcccelerate switch between.
        /// </summary>
        public void LoadEngine(SoundEffect temp, SoundEffect temp1, SoundEffect temp2,
                               SoundEffect temp3, SoundEffect temp4, SoundEffect temp5)
        {
            reverseP1 = temp.CreateInstance();
            // Looping keeps the engine tone going for as long as the speed stays in its band; it
            // ends only when an accelerate method or StopEngineAudio calls Stop.
            reverseP1.IsLooped = true;

            reverseP2 = temp.CreateInstance();
            reverseP2.IsLooped = true;

            gearOneP1 = temp1.CreateInstance();
            gearOneP1.IsLooped = true;

            gearOneP2 = temp1.CreateInstance();
            gearOneP2.IsLooped = true;


            gearTwoP1 = temp2.CreateInstance();
            gearTwoP1.IsLooped = true;

            gearTwoP2 = temp2.CreateInstance();
            gearTwoP2.IsLooped = true;

            gearThreeP1 = temp3.CreateInstance();
            gearThreeP1.IsLooped = true;

            gearThreeP2 = temp3.CreateInstance();
            gearThreeP2.IsLooped = true;

            gearFourP1 = temp4.CreateInstance();
            gearFourP1.IsLooped = true;

            gearFourP2 = temp4.CreateInstance();
            gearFourP2.IsLooped = true;

            gearFiveP1 = temp5.CreateInstance();
            gearFiveP1.IsLooped = true;

            gearFiveP2 = temp5.CreateInstance();
            gearFiveP2.IsLooped = true;
        }

        /// <summary>
        /// Single-instance sounds like this one are played through PlayStaticSound, so a repeat
        /// request while the beep is still sounding is ignored rather than restarting it.
        /// </summary>
        public void LoadStartBeep(SoundEffect temp)
        {
            startBeep = temp.CreateInstance();
        }

        public void LoadGoBeep(SoundEffect temp)
        {
            goBeep = temp.CreateInstance();
        }

        /// <summary>
        /// Two separate instances, one driven by PlaySkidOne and EndSkidOne and the other by
        /// PlaySkidTwo and EndSkidTwo, so each can start and stop on its own.
        /// </summary>
        public void LoadSkid(SoundEffect temp)
        {
            skid = temp.CreateInstance();
            skidOne = temp.CreateInstance();
        }

        /// <summary>
        /// Three-instance pool used by PlayNitro.
        /// </summary>
        public void LoadNitro(SoundEffect temp)
        {
            nitro = temp.CreateInstance();
            nitroOne = temp.CreateInstance();
            nitroTwo = temp.CreateInstance();
        }

        /// <summary>
        /// Looped so the menu music repeats until EndBackgroundMusic stops it.
        /// </summary>
        public void LoadMenuBackgroundMusic(SoundEffect temp)
        {
            menuBackgroundMusic = temp.CreateInstance();
            menuBackgroundMusic.IsLooped = true;
        }

        public void LoadClick(SoundEffect temp)
        {
            click = temp.CreateInstance();
        }

        /// <summary>
        /// Three-instance pool used by PlayMine.
        /// </summary>
        public void LoadMine(SoundEffect temp)
        {
            mine = temp.CreateInstance();
            mineOne = temp.CreateInstance();
            mineTwo = temp.CreateInstance();
        }

        /// <summary>
        /// Three-instance pool used by PlayExplode.
        /// </summary>
        public void LoadExplode(SoundEffect temp)
        {
            explode = temp.CreateInstance();
            explodeOne = temp.CreateInstance();
            explodeTwo = temp.CreateInstance();
        }

        /// <summary>
        /// Four instances rather than three, so PlayMissile allows one more overlapping sound than
        /// the other pooled effects.
        /// </summary>
        public void LoadMissile(SoundEffect temp)
        {
            missile = temp.CreateInstance();
            missileOne = temp.CreateInstance();
            missileTwo = temp.CreateInstance();
            missileThree = temp.CreateInstance();
        }

        public void LoadReapir(SoundEffect temp)
        {
            repair = temp.CreateInstance();
        }

        public void LoadReapirAll(SoundEffect temp)
        {
            repairAll = temp.CreateInstance();
        }

        public void LoadScroll(SoundEffect temp)
        {
            scroll = temp.CreateInstance();
        }

        public void LoadBuySell(SoundEffect temp)
        {
            buySell = temp.CreateInstance();
        }
         #endregion

        public void PlayClick()//This plays the click sound
        {
            PlayStaticSound(click);
        }


        #region Background Music
        public void StartBackgroundMusic()
        {
            // Playing only from Stopped keeps repeated calls from restarting the track; an
            // instance in the Paused state is left as it is.
            if (menuBackgroundMusic.State == SoundState.Stopped)
                menuBackgroundMusic.Play();
        }
        //This function stops all engine and skid noise
        public void StopEngineAudio()
        {
            // Stops every looped engine instance of both players plus both skid instances. Crash,
            // weapon, beep and menu sounds are not touched.
            engineIdolPlayerOne.Stop();
            engineIdolPlayerTwo.Stop();

            reverseP1.Stop();
            gearOneP1.Stop();
            gearTwoP1.Stop();
            gearThreeP1.Stop();
            gearFourP1.Stop();
            gearFiveP1.Stop();

            reverseP2.Stop();
            gearOneP2.Stop();
            gearTwoP2.Stop();
            gearThreeP2.Stop();
            gearFourP2.Stop();
            gearFiveP2.Stop();

            skid.Stop();
            skidOne.Stop();
        }

        public void StartPlayerOneAcccelerate(float speed)
        {
            // Speed bands: below 0 is reverse, exactly 0 is idle, up to 3 is gear one, up to 5
            // gear two, up to 9 gear three, up to 12 gear four, and above 12 gear five. For
            // example, 7.5 fails the tests for below 0, equal to 0, up to 3 and up to 5, so it
            // lands in the gear three branch.
            if (speed < 0)
            {
                // Work is done only when the band's clip is stopped. The first call in a new band
                // starts that clip and stops the other six, and later calls in the same band find
                // it playing and do nothing, so the loop is not restarted on each call.
                if (reverseP1.State == SoundState.Stopped)
                {
                    reverseP1.Play();

                    engineIdolPlayerOne.Stop();
                    gearOneP1.Stop();
                    gearTwoP1.Stop();
                    gearThreeP1.Stop();
                    gearFourP1.Stop();
                    gearFiveP1.Stop();
                    return;
                }
            }
            else if (speed == 0)
            {
                // This is exact equality on a float: only a speed of precisely 0 gives idle, while
                // a small positive value such as 0.01 falls into the gear one band.
                if (engineIdolPlayerOne.State == SoundState.Stopped)
                {
                    engineIdolPlayerOne.Play();

                    reverseP1.Stop();
                    gearOneP1.Stop();
                    gearTwoP1.Stop();
                    gearThreeP1.Stop();
                    gearFourP1.Stop();
                    gearFiveP1.Stop();
                    return;
                }
            }    
            else if (speed <= 3)
            {
                if (gearOneP1.State == SoundState.Stopped)
                {
                    gearOneP1.Play();

                    reverseP1.Stop();
                    engineIdolPlayerOne.Stop();
                    gearTwoP1.Stop();
                    gearThreeP1.Stop();
                    gearFourP1.Stop();
                    gearFiveP1.Stop();
                    return;
                }
            }
            else if (speed <= 5)
            {
                if (gearTwoP1.State == SoundState.Stopped)
                {
                    gearTwoP1.Play();

                    reverseP1.Stop();
                    gearOneP1.Stop();
                    engineIdolPlayerOne.Stop();
                    gearThreeP1.Stop();
                    gearFourP1.Stop();
                    gearFiveP1.Stop();
                    return;
                }
            }
            else if (speed <= 9)
            {
                if (gearThreeP1.State == SoundState.Stopped)
                {
                    gearThreeP1.Play();

                    reverseP1.Stop();
                    gearOneP1.Stop();
                    gearTwoP1.Stop();
                    engineIdolPlayerOne.Stop();
                    gearFourP1.Stop();
                    gearFiveP1.Stop();
                    return;
                }
            }
            else if (speed <= 12)
            {
                if (gearFourP1.State == SoundState.Stopped)
                {
                    gearFourP1.Play();

                    reverseP1.Stop();
                    gearOneP1.Stop();
                    gearTwoP1.Stop();
                    gearThreeP1.Stop();
                    engineIdolPlayerOne.Stop();
                    gearFiveP1.Stop();
                    return;
                }
            }
            else
                if (gearFiveP1.State == SoundState.Stopped)
                {
                    gearFiveP1.Play();

                    reverseP1.Stop();
                    gearOneP1.Stop();
                    gearTwoP1.Stop();
                    gearThreeP1.Stop();
                    gearFourP1.Stop();
                    engineIdolPlayerOne.Stop();
                }
        }


        /// <summary>
        /// Player two's counterpart, with the same speed bands and the same stop-others-on-start
        /// rule, but it touches only the P2 instances and engineIdolPlayerTwo, so calling it leaves
        /// player one's engine sound unchanged.
        /// </summary>
        public void StartPlayerTwoAcccelerate(float speed)
        {
            if (speed < 0)
            {
                if (reverseP2.State == SoundState.Stopped)
                {
                    reverseP2.Play();

                    engineIdolPlayerTwo.Stop();
                    gearOneP2.Stop();
                    gearTwoP2.Stop();
                    gearThreeP2.Stop();
                    gearFourP2.Stop();
                    gearFiveP2.Stop();
                    return;
                }
            }
            else if (speed == 0)
            {
                if (engineIdolPlayerTwo.State == SoundState.Stopped)
                {
                    engineIdolPlayerTwo.Play();

                    reverseP2.Stop();
                    gearOneP2.Stop();
                    gearTwoP2.Stop();
                    gearThreeP2.Stop();
                    gearFourP2.Stop();
                    gearFiveP2.Stop();
                    return;
                }
            }
            else if (speed <= 3)
            {
                if (gearOneP2.State == SoundState.Stopped)
                {
                    gearOneP2.Play();

                    reverseP2.Stop();
                    engineIdolPlayerTwo.Stop();
                    gearTwoP2.Stop();
                    gearThreeP2.Stop();
                    gearFourP2.Stop();
                    gearFiveP2.Stop();
                    return;
                }
            }
            else if (speed <= 5)
            {
                if (gearTwoP2.State == SoundState.Stopped)
                {
                    gearTwoP2.Play();

                    reverseP2.Stop();
                    gearOneP2.Stop();
                    engineIdolPlayerTwo.Stop();
                    gearThreeP2.Stop();
                    gearFourP2.Stop();
                    gearFiveP2.Stop();
                    return;
                }
            }
            else if (speed <= 9)
            {
                if (gearThreeP2.State == SoundState.Stopped)
                {
                    gearThreeP2.Play();

                    reverseP2.Stop();
                    gearOneP2.Stop();
                    gearTwoP2.Stop();
                    engineIdolPlayerTwo.Stop();
                    gearFourP2.Stop();
                    gearFiveP2.Stop();
                    return;
                }
            }
            else if (speed <= 12)
            {
                if (gearFourP2.State == SoundState.Stopped)
                {
                    gearFourP2.Play();

                    reverseP2.Stop();
                    gearOneP2.Stop();
                    gearTwoP2.Stop();
                    gearThreeP2.Stop();
                    engineIdolPlayerTwo.Stop();
                    gearFiveP2.Stop();
                    return;
                }
            }
            else
                if (gearFiveP2.State == SoundState.Stopped)
                {
                    gearFiveP2.Play();

                    reverseP2.Stop();
                    gearOneP2.Stop();
                    gearTwoP2.Stop();
                    gearThreeP2.Stop();
                    gearFourP2.Stop();
                    engineIdolPlayerTwo.Stop();
                }

        }

        //This function stops the background music
        public void EndBackgroundMusic()
        {
            // Stops only from Playing, so a call while the music is already stopped or paused
            // changes nothing.
            if (menuBackgroundMusic.State == SoundState.Playing)
                menuBackgroundMusic.Stop();
        }
        #endregion

        #region Sound Effects
        public void PlayExplode()
        {
            // Plays the first stopped instance of the three. When all three are busy, the request
            // is dropped, so at most three explosions sound at once.
            if (explode.State == SoundState.Stopped)
                explode.Play();
            else
                if (explodeOne.State == SoundState.Stopped)
                    explodeOne.Play();
                else
                    if (explodeTwo.State == SoundState.Stopped)
                        explodeTwo.Play();
        }

        public void PlaySkidOne()
        {
            // Starts only from Stopped, so repeated calls while skidding keep a single sound
            // going. This instance is not looped, so it ends on its own when the clip runs out
            // unless EndSkidOne stops it sooner.
            if (skid.State == SoundState.Stopped)
                skid.Play();
        }

        public void EndSkidOne()
        {
            if (skid.State == SoundState.Playing)
                skid.Stop();
        }

        public void PlaySkidTwo()
        {
            // Uses the second skid instance, independent of skid, so both skid sounds can play
            // together.
            if (skidOne.State == SoundState.Stopped)
                skidOne.Play();
        }

        public void EndSkidTwo()
        {
            if (skidOne.State == SoundState.Playing)
                skidOne.Stop();
        }

        public void PlayCarCrash()
        {
            // Same first-free pick as PlayExplode, over the three car-crash instances.
            if (carCrash.State == SoundState.Stopped)
                carCrash.Play();
            else
                if (carCrashOne.State == SoundState.Stopped)
                    carCrashOne.Play();
                else
                    if (carCrashTwo.State == SoundState.Stopped)
                        carCrashTwo.Play();
        }

        public void PlayWallCrash()
        {
            // Same first-free pick over the three wall-crash instances, separate from the
            // car-crash pool, so the two kinds of crash don't block each other.
            if (wallCrash.State == SoundState.Stopped)
                wallCrash.Play();
            else
                if (wallCrashOne.State == SoundState.Stopped)
                    wallCrashOne.Play();
                else
                    if (wallCrashTwo.State == SoundState.Stopped)
                        wallCrashTwo.Play();
        }
        public void PlayNitro()
        {
            // First-free pick over three nitro instances; a fourth request while all three play is
            // dropped.
            if (nitro.State == SoundState.Stopped)
                nitro.Play();
            else
                if (nitroOne.State == SoundState.Stopped)
                    nitroOne.Play();
                else
                    if (nitroTwo.State == SoundState.Stopped)
                        nitroTwo.Play();
        }

        public void PlayMine()
        {
            // First-free pick over three mine instances.
            if (mine.State == SoundState.Stopped)
                mine.Play();
            else
                if (mineOne.State == SoundState.Stopped)
                    mineOne.Play();
                else
                    if (mineTwo.State == SoundState.Stopped)
                        mineTwo.Play();
        }

        public void PlayMissile()
        {
            // Checks four instances in order, so up to four missile sounds overlap before further
            // requests are dropped.
            if (missile.State == SoundState.Stopped)
                missile.Play();
            else
                if (missileOne.State == SoundState.Stopped)
                    missileOne.Play();
                else
                    if (missileTwo.State == SoundState.Stopped)
                        missileTwo.Play();
                    else
                        if (missileThree.State == SoundState.Stopped)
                            missileThree.Play();
        }

        public void PlayStartBeep()
        {
            // Goes through PlayStaticSound, so a beep is never doubled or restarted while it is
            // still sounding.
            PlayStaticSound(startBeep);
        }

        public void PlayGoBeep()
        {
            PlayStaticSound(goBeep);
        }


        public void PlayBuySell()//This function plays the buysell sound
        {
            PlayStaticSound(buySell);
        }


        public void PlayScroll()//This function plays the scroll sound
        {
            PlayStaticSound(scroll);
        }

        public void PlayReapir()//This function plays the repair sound
        {
            PlayStaticSound(repair);
        }

        public void PlayReapirAll()//This function plays the repair all sound
        {
            PlayStaticSound(repairAll);
        }

        /// <summary>
        /// Shared gate for one-instance effects: a sound that is Playing or Paused is left alone,
        /// so rapid repeat calls give at most one copy of that sound.
        /// </summary>
        public void PlayStaticSound(SoundEffectInstance effect)//This function plays audio only if it is stopped
        {
            if (effect.State == SoundState.Stopped)
                effect.Play();
        }
        #endregion
    }
}
