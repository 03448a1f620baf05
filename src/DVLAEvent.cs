/*
 * A three-choice quiz run on top of Events, where itemCode holds the whole state. It is -1 for the
 * intro, 0–14 for a question index, 31–41 for the result after a wrong answer, and 50 when every
 * question has been passed. Each Enter checks the shown question, then picks an unasked one at
 * random. The first wrong answer ends the quiz with a fine or bonus set by how many answers were
 * right before it, and finishing earns a 5000 bonus. StartEvent resets the run and DrawButtons
 * draws whichever screen itemCode selects.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BurningRubber
{
    class DVLAEvent : Events
    {
        /// <summary>
        /// The event is set up with a pool of fifteen questions and a question limit of 11.
        /// </summary>
        public DVLAEvent(Texture2D tex)
        {
            questionsToAsk = 11;
            numberAsked = 0;

            backGround = tex;

            // The asked array is indexed by question, so a question can appear at most once per
            // run until StartEvent clears it.
            totalAwnsers = 15;
            asked = new bool[15];

            // The correct option cycles 0, 1, 2, so question i expects answer i mod 3.
            correctAnswers = new int[15];
            correctAnswers[0] = 0;
            correctAnswers[1] = 1;
            correctAnswers[2] = 2;
            correctAnswers[3] = 0;
            correctAnswers[4] = 1;
            correctAnswers[5] = 2;
            correctAnswers[6] = 0;
            correctAnswers[7] = 1;
            correctAnswers[8] = 2;
            correctAnswers[9] = 0;
            correctAnswers[10] = 1;
            correctAnswers[11] = 2;
            correctAnswers[12] = 0;
            correctAnswers[13] = 1;
            correctAnswers[14] = 2;
        }

        /// <summary>
        /// Moves to the next question, or to the end state 50 once the limit is reached.
        /// </summary>
        protected override void GenerateQuestions()
        {
            // The count is incremented before the comparison. The first call from the intro makes
            // it 1, and picks happen only while it is 1 to 10, so ten questions are shown before
            // itemCode becomes 50.
            numberAsked++;

            if (numberAsked >= questionsToAsk)
            {
                itemCode = 50;
            }
            else
            {

                // Picks are redrawn until they hit an unasked index. At most ten of the fifteen
                // can be marked, so the loop always has a free index to find.
                rndTemp = rnd.Next(asked.Length);

                while (asked[rndTemp] == true)
                {
                    rndTemp = rnd.Next(asked.Length);

                }
                // The question is marked here so that it cannot be drawn again in the same run.
                asked[rndTemp] = true;



                itemCode = rndTemp;
            }
        }

        /// <summary>
        /// This restores the intro state. Enter resets selected before each question, so it is not
        /// touched here.
        /// </summary>
        public override void StartEvent()
        {
            numberAsked = 0;

            itemCode = -1;

            answered = 0;

            for (int a = 0; a < asked.Length; a++)
            {
                asked[a] = false;
            }
        }

        /// <summary>
        /// Enter calls this only while itemCode is a question index from 0 to 14.
        /// </summary>
        public override bool CheckAnswer(Car player)
        {
            // A correct answer only raises the count, and Enter then moves on to the next
            // question.
            if (correctAnswers[itemCode] == selected)
            {
                answered++;
                return true;
            }
            else
            {

                // The number of correct answers before the miss decides the outcome. Counts 0–5
                // cost a fine falling from 5000 to 0, and counts 6–10 earn a bonus. For example,
                // three right then one wrong fines 2000 and sets itemCode 34.
                switch (answered)
                {
                    // Each case also sets a result code of 31 plus the count, which DrawButtons
                    // uses to choose a statement.
                    case 0:
                        {
                            player.Fine(5000);
                            itemCode = 31;
                            break;
                        }
                    case 1:
                        {
                            player.Fine(4000);
                            itemCode = 32;
                            break;
                        }
                    case 2:
                        {
                            player.Fine(3000);
                            itemCode = 33;
                            break;
                        }
                    case 3:
                        {
                            player.Fine(2000);
                            itemCode = 34;
                            break;
                        }
                    case 4:
                        {
                            player.Fine(1000);
                            itemCode = 35;
                            break;
                        }
                    // A count of five is the break-even point, where the fine is 0.
                    case 5:
                        {
                            player.Fine(0);
                            itemCode = 36;
                            break;
                        }
                    // From six correct answers upward the penalty turns into a reward.
                    case 6:
                        {
                            player.Bonus(1000);
                            itemCode = 37;
                            break;
                        }
                    case 7:
                        {
                            player.Bonus(2000);
                            itemCode = 38;
                            break;
                        }
                    case 8:
                        {
                            player.Bonus(3000);
                            itemCode = 39;
                            break;
                        }
                    case 9:
                        {
                            player.Bonus(4000);
                            itemCode = 40;
                            break;
                        }
                    case 10:
                        {
                            player.Bonus(5000);
                            itemCode = 41;
                            break;
                        }
                }

                return false;
            }
        }

        /// <summary>
        /// A true return keeps the event open, and false tells EventManager the event is over.
        /// </summary>
        public override bool Enter(Car player)
        {
            // Codes below 30 are the intro or a question; 30 and above are result screens.
            if (itemCode < 30)
            {
                if (itemCode > -1)
                {
                    // A wrong answer returns true without picking a new question, so the result
                    // screen stays up until the next Enter.
                    if (!CheckAnswer(player))
                    {
                        return true;
                    }
                }
                // Each new question starts with the first option highlighted.
                selected = 0;
                GenerateQuestions();
                return true;
            }
            else
            {
                // The completion bonus is paid on the Enter press that closes the end screen.
                if (itemCode == 50)
                {
                    player.Bonus(5000);

                }
                // Leaving from any result or end screen returns false.
                return false;
            }
        }

        /// <summary>
        /// Up and Down keep selected within 0 to 2, one value for each of the three answer rows.
        /// </summary>
        public override void Up()
        {
            if (selected > 0)
            {
                selected--;
            }
        }

        public override void Down()
        {
            if (selected < 2)
            {
                selected++;
            }
        }

        /// <summary>
        /// Screens are drawn by itemCode. Intro uses statement 0 and end uses statement 11. The
        /// codes listed together with 51 use statement itemCode minus 30, for example 34 draws
        /// statement 4.
        /// </summary>
        public override void DrawButtons(SpriteBatch spriteBatch)
        {
            // draws print to screen

            switch (itemCode)
            {
                // This is the screen shown before the first Enter.
                case -1:
                    // intro
                    {
                        spriteBatch.Draw(statments[0], questionDestination, questionSource, Color.White);
                        break;
                    }
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                    {
                        // question drawn here

                        spriteBatch.Draw(questions[itemCode], questionDestination, questionSource, Color.White);

                        // Only the highlighted option is drawn with selectedAnswerSource; the
                        // other two use answerSource.
                        if (selected == 0)
                        {
                            spriteBatch.Draw(answers[itemCode, 0], answerDestination1, selectedAnswerSource, Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(answers[itemCode, 0], answerDestination1, answerSource, Color.White);
                        }

                        if (selected == 1)
                        {
                            spriteBatch.Draw(answers[itemCode, 1], answerDestination2, selectedAnswerSource, Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(answers[itemCode, 1], answerDestination2, answerSource, Color.White);
                        }

                        if (selected == 2)
                        {
                            spriteBatch.Draw(answers[itemCode, 2], answerDestination3, selectedAnswerSource, Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(answers[itemCode, 2], answerDestination3, answerSource, Color.White);
                        }
                        break;
                    }
                // Result screens share one draw call that subtracts 30 from the code.
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                case 51:
                    {
                        // fail and win 
                        spriteBatch.Draw(statments[itemCode - 30], questionDestination, questionSource, Color.White);
                        break;
                    }
                // This is the screen shown after every question has been passed.
                case 50:
                    {
                        // end 
                        spriteBatch.Draw(statments[11], questionDestination, questionSource, Color.White);
                        break;
                    }

                default:
                    {
                        break;
                    }
            }
        }
    }
}
