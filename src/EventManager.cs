/*
 * Owns four quiz events and passes input, drawing and disposal to whichever one currentEvent
 * selects. The events are police 0, DVLA 1, hippy 2 and sponsor 3. The constructor scales each
 * event and the player banner by the screen factors, and the Load methods hand each event its
 * textures. SetNewEvent picks and restarts an event, and when its Enter reports it has finished,
 * item code 99 is added to the shared EventQue.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BurningRubber
{
    class EventManager
    {
        /// <summary>
        /// This index into eventList must stay between 0 and 3.
        /// </summary>
        protected int currentEvent;

        protected Events[] eventList;

        Texture2D playerOne;
        Texture2D playerTwo;

        Rectangle source;
        Rectangle destination;

        /// <summary>
        /// This queue is shared with the caller, which receives code 99 when an event ends.
        /// </summary>
        EventQue itemEventQue;

        float tempStorage;

        /// <summary>
        /// start is used directly as the index with no range check, so it must be 0 to 3.
        /// </summary>
        public EventManager(Texture2D police, Texture2D dvla, Texture2D hippy, Texture2D sponsor, int start, float x, float y, EventQue eq)
        {
            itemEventQue = eq;

            eventList = new Events[4];
            eventList[0] = new PoliceEvent(police);
            eventList[0].SetScale(x, y);
            eventList[1] = new DVLAEvent(dvla);
            eventList[1].SetScale(x, y);
            eventList[2] = new HippyEvent(hippy);
            eventList[2].SetScale(x, y);
            eventList[3] = new SponsorEvent(sponsor);
            eventList[3].SetScale(x, y);

            currentEvent = start;

            // This is the banner shown above each event. Scaling truncates each value, so an x
            // factor of 0.5 gives width 437 from 437.5.
            source = new Rectangle(0, 0, 875, 52);
            destination = new Rectangle(205, 611, 875, 52);
            tempStorage = destination.Width * x;
            destination.Width = (int)tempStorage;
            tempStorage = destination.Height * y;
            destination.Height = (int)tempStorage;
            tempStorage = destination.X * x;
            destination.X = (int)tempStorage;
            tempStorage = destination.Y * y;
            destination.Y = (int)tempStorage;
        }

        public int GetCurrentEvent()
        {
            return currentEvent;
        }

        /// <summary>
        /// This always calls StartEvent, so the chosen event begins fresh.
        /// </summary>
        public void SetNewEvent(int eventCount)
        {
            // Asking for the event that is already current moves on to the next one instead,
            // wrapping 3 to 0, so the same event never runs twice in a row. Other out-of-range
            // values are not checked.
            if (currentEvent == eventCount)
            {
                eventCount++;
                if (eventCount > 3)
                {
                    eventCount = 0;
                }
            }
            currentEvent = eventCount;
            eventList[currentEvent].StartEvent();
        }

        public void LoadPlayerButtons(Texture2D tex1, Texture2D tex2)
        {
            playerOne = tex1;
            playerTwo = tex2;
        }

        public void LoadPolice(Texture2D[,] tex1, Texture2D[] tex2, Texture2D[] tex3)
        {
            eventList[0].LoadAnswers(tex1);
            eventList[0].LoadQuestions(tex2);
            eventList[0].LoadStatments(tex3);
        }

        public void LoadHippy(Texture2D[,] tex1, Texture2D[] tex2, Texture2D[] tex3)
        {
            eventList[2].LoadAnswers(tex1);
            eventList[2].LoadQuestions(tex2);
            eventList[2].LoadStatments(tex3);
        }

        public void LoadDVLA(Texture2D[,] tex1, Texture2D[] tex2, Texture2D[] tex3)
        {
            eventList[1].LoadAnswers(tex1);
            eventList[1].LoadQuestions(tex2);
            eventList[1].LoadStatments(tex3);
        }

        public void LoadSponsor(Texture2D[,] tex1, Texture2D[] tex2, Texture2D[] tex3)
        {
            eventList[3].LoadAnswers(tex1);
            eventList[3].LoadQuestions(tex2);
            eventList[3].LoadStatments(tex3);
        }

        /// <summary>
        /// Only the current event's images are disposed.
        /// </summary>
        public void ClearImages()
        {
            eventList[currentEvent].DisposeImages();
        }

        /// <summary>
        /// The event's Enter returns false once its end or result screen is dismissed.
        /// </summary>
        public void Enter(Car player)
        {
            if (!eventList[currentEvent].Enter(player))
            {
                itemEventQue.AddItem(99);
            }
        }

        public void Up()
        {
            eventList[currentEvent].Up();
        }

        public void Down()
        {
            eventList[currentEvent].Down();
        }

        /// <summary>
        /// The event background is drawn first, then the banner, then the question and buttons, so
        /// in the default SpriteBatch sort later draws appear on top. A player value of 0 selects
        /// the first banner, and any other value selects the second.
        /// </summary>
        public void DrawBackGround(SpriteBatch spriteBatch, int player)
        {
            spriteBatch.Draw(eventList[currentEvent].GetTexture(), eventList[currentEvent].GetDestination(), eventList[currentEvent].GetSource(), Color.White);
            if (player == 0)
            {
                spriteBatch.Draw(playerOne, destination, source, Color.White);
            }
            else
            {
                spriteBatch.Draw(playerTwo, destination, source, Color.White);
            }
            eventList[currentEvent].DrawButtons(spriteBatch);
        }
    }
}
