/*
 * Runs a police quiz on top of the Events base. The player first sees an opening statement, then
 * questions drawn at random without repeats from nine, each with three answers chosen by Up and
 * Down and confirmed by Enter. A correct answer draws the next question, and after six correct
 * answers a closing screen follows. A wrong answer fines the player by an amount that shrinks with
 * the number already answered correctly, and it switches to a matching result screen. Everything
 * is steered by itemCode, which CheckAnswer, GenerateQuestions and Enter set and DrawButtons
 * reads; StartEvent resets it before each run.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace BurningRubber
{
    class PoliceEvent : Events
    {
        public PoliceEvent(Texture2D tex)
        {
            // questionsToAsk is 7, but GenerateQuestions increments numberAsked before comparing,
            // so draws happen only at counts 1 to 6. That gives six questions per run out of the
            // nine that asked and correctAnswers cover.
            questionsToAsk = 7;
            numberAsked = 0;
            backGround = tex;
            asked = new bool[9];
            correctAnswers = new int[9];
            totalAwnsers = 9;
            // correctAnswers[i] is the answer slot, 0 to 2, that counts as right for question i,
            // compared with selected in CheckAnswer. For example, question 5 expects the first
            // slot and question 0 the third.
            correctAnswers[0] = 2;
            correctAnswers[1] = 2;
            correctAnswers[2] = 1;
            correctAnswers[3] = 1;
            correctAnswers[4] = 1;
            correctAnswers[5] = 0;
            correctAnswers[6] = 2;
            correctAnswers[7] = 0;
            correctAnswers[8] = 1;
        }
        protected override void GenerateQuestions()
        {
                // Counting first means the seventh call, after six questions, sets closing-screen
                // code 10 instead of drawing another question.
                numberAsked++;
                if (numberAsked >= questionsToAsk)
                {
                    itemCode = 10;
                    return;
                }

                // Redraws until it hits an index not yet asked; rnd.Next(asked.Length) yields 0 to
                // 8. The loop ends because at most six of the nine entries are marked in a run, so
                // at least three stay free.
                rndTemp = rnd.Next(asked.Length);
                while (asked[rndTemp])
                {
                    rndTemp = rnd.Next(asked.Length);
                }
                // Marking before returning keeps this question from being drawn again until
                // StartEvent clears the flags.
                asked[rndTemp] = true;
                itemCode = rndTemp;
        }

        public override void StartEvent()
        {
            // Must run before each event. itemCode -1 makes DrawButtons show the opening statement
            // and makes the first Enter draw a question instead of checking an answer, and
            // clearing asked lets all nine questions be drawn again.
            numberAsked = 0;
            itemCode = -1;
            answered = 0;
            for (int a = 0; a < asked.Length; a++)
            {
                asked[a] = false;
            }
        }
        /// <summary>
        /// Enter calls this only while itemCode is a question index from 0 to 8, so
        /// correctAnswers[itemCode] stays in range.
        /// </summary>
        public override bool CheckAnswer(Car player)
        {
            if (correctAnswers[itemCode] == selected)
            {
                // answered counts the correct answers in this run, and the switch below uses it to
                // size the fine on the first miss.
                answered++;
                return true;
            }
            else
                switch (answered)
                {
                    // The fine falls as more answers were right: a miss on the first question
                    // costs 5000, a miss after three correct answers costs 3000, and a miss after
                    // five costs 1000. Each case also sets itemCode 11 to 17, which DrawButtons
                    // maps to statments[1] to statments[7].
                    case 0: 
                        player.Fine(5000);
                        itemCode = 11;
                        break;
                    case 1: 
                        player.Fine(4500);
                        itemCode = 12;
                        break;
                    case 2: 
                        player.Fine(4000);
                        itemCode = 13;
                        break;
                    case 3: 
                        player.Fine(3000);
                        itemCode = 14;
                        break;
                    case 4: 
                        player.Fine(2000);
                        itemCode = 15;
                        break;
                    case 5: 
                        player.Fine(1000);
                        itemCode = 16;
                        break;
                    case 6: 
                        player.Fine(500);
                        itemCode = 17;
                        break;
                  }
            // Returned after any miss, with itemCode already moved to a result screen, so no
            // further question is drawn.
            return false;
            
        }
        /// <summary>
        /// The first press leaves the opening statement and draws a question, and later presses
        /// check the selected answer. Presses on a result screen (itemCode 10 or more) return false
        /// and change nothing.
        /// </summary>
        public override bool Enter(Car player)
        {
            
            if (itemCode >= 10)
            {
                return false;
            }
            if (itemCode > -1)
            {
                // A wrong answer still returns true; CheckAnswer has already set a result code, so
                // it is the next Enter that returns false.
                if (CheckAnswer(player))
                {
                    // Resetting selected moves the highlight back to the first answer slot for the
                    // new question.
                    selected = 0;
                    GenerateQuestions();

                    return true;
                }
                else
                    return true;
            }
            // Reached only while itemCode is -1, so this press moves from the opening statement to
            // the first question without checking any answer.
            selected = 0;
            GenerateQuestions();

            return true;
        }

        /// <summary>
        /// selected stays within 0 to 2, the three answer slots, so CheckAnswer and DrawButtons
        /// never see a choice outside them.
        /// </summary>
        public override void Up()
        {
            if (selected > 0)
                selected--;
        }

        public override void Down()
        {
            // Stops at 2, the third answer slot; pressing Down again there has no effect.
            if (selected < 2)
                selected++;
        }
        /// <summary>
        /// Chooses the screen from itemCode. -1 draws statments[0]; 0 to 9 draw questions[itemCode]
        /// and its three answers; 10 draws statments[8]; 11 to 17 draw statments[1] to
        /// statments[7]. Any other code draws nothing.
        /// </summary>
        public override void DrawButtons(SpriteBatch spriteBatch)
        {
            switch (itemCode)
            {
                case -1:
                    spriteBatch.Draw(statments[0], questionDestination, questionSource, Color.White);
                    break;
                case 0:
                    spriteBatch.Draw(questions[0], questionDestination, questionSource, Color.White);
                    // Each answer keeps a fixed place (answerDestination1 to 3); only the source
                    // rectangle changes, to selectedAnswerSource for the slot equal to selected
                    // and to answerSource for the others.
                    if (selected == 0)
                        spriteBatch.Draw(answers[0, 0], answerDestination1, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[0, 0], answerDestination1, answerSource, Color.White);
                    if (selected == 1)
                        spriteBatch.Draw(answers[0, 1], answerDestination2, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[0, 1], answerDestination2, answerSource, Color.White);
                    if (selected == 2)
                        spriteBatch.Draw(answers[0, 2], answerDestination3, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[0, 2], answerDestination3, answerSource, Color.White);
                    break;
                case 1:
                    spriteBatch.Draw(questions[1], questionDestination, questionSource, Color.White);
                    if (selected == 0)
                        spriteBatch.Draw(answers[1, 0], answerDestination1, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[1, 0], answerDestination1, answerSource, Color.White);
                    if (selected == 1)
                        spriteBatch.Draw(answers[1, 1], answerDestination2, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[1, 1], answerDestination2, answerSource, Color.White);
                    if (selected == 2)
                        spriteBatch.Draw(answers[1, 2], answerDestination3, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[1, 2], answerDestination3, answerSource, Color.White);
                    break;
                case 2:
                    spriteBatch.Draw(questions[2], questionDestination, questionSource, Color.White);
                    if (selected == 0)
                        spriteBatch.Draw(answers[2, 0], answerDestination1, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[2, 0], answerDestination1, answerSource, Color.White);
                    if (selected == 1)
                        spriteBatch.Draw(answers[2, 1], answerDestination2, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[2, 1], answerDestination2, answerSource, Color.White);
                    if (selected == 2)
                        spriteBatch.Draw(answers[2, 2], answerDestination3, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[2, 2], answerDestination3, answerSource, Color.White);
                    break;
                case 3:
                    spriteBatch.Draw(questions[3], questionDestination, questionSource, Color.White);
                    if (selected == 0)
                        spriteBatch.Draw(answers[3, 0], answerDestination1, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[3, 0], answerDestination1, answerSource, Color.White);
                    if (selected == 1)
                        spriteBatch.Draw(answers[3, 1], answerDestination2, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[3, 1], answerDestination2, answerSource, Color.White);
                    if (selected == 2)
                        spriteBatch.Draw(answers[3, 2], answerDestination3, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[3, 2], answerDestination3, answerSource, Color.White);
                    break;
                case 4:
                    spriteBatch.Draw(questions[4], questionDestination, questionSource, Color.White);
                    if (selected == 0)
                        spriteBatch.Draw(answers[4, 0], answerDestination1, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[4, 0], answerDestination1, answerSource, Color.White);
                    if (selected == 1)
                        spriteBatch.Draw(answers[4, 1], answerDestination2, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[4, 1], answerDestination2, answerSource, Color.White);
                    if (selected == 2)
                        spriteBatch.Draw(answers[4, 2], answerDestination3, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[4, 2], answerDestination3, answerSource, Color.White);
                    break;
                case 5:
                    spriteBatch.Draw(questions[5], questionDestination, questionSource, Color.White);
                    if (selected == 0)
                        spriteBatch.Draw(answers[5, 0], answerDestination1, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[5, 0], answerDestination1, answerSource, Color.White);
                    if (selected == 1)
                        spriteBatch.Draw(answers[5, 1], answerDestination2, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[5, 1], answerDestination2, answerSource, Color.White);
                    if (selected == 2)
                        spriteBatch.Draw(answers[5, 2], answerDestination3, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[5, 2], answerDestination3, answerSource, Color.White);
                    break;
                case 6:
                    spriteBatch.Draw(questions[6], questionDestination, questionSource, Color.White);
                    if (selected == 0)
                        spriteBatch.Draw(answers[6, 0], answerDestination1, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[6, 0], answerDestination1, answerSource, Color.White);
                    if (selected == 1)
                        spriteBatch.Draw(answers[6, 1], answerDestination2, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[6, 1], answerDestination2, answerSource, Color.White);
                    if (selected == 2)
                        spriteBatch.Draw(answers[6, 2], answerDestination3, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[6, 2], answerDestination3, answerSource, Color.White);
                    break;
                case 7:
                    spriteBatch.Draw(questions[7], questionDestination, questionSource, Color.White);
                    if (selected == 0)
                        spriteBatch.Draw(answers[7, 0], answerDestination1, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[7, 0], answerDestination1, answerSource, Color.White);
                    if (selected == 1)
                        spriteBatch.Draw(answers[7, 1], answerDestination2, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[7, 1], answerDestination2, answerSource, Color.White);
                    if (selected == 2)
                        spriteBatch.Draw(answers[7, 2], answerDestination3, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[7, 2], answerDestination3, answerSource, Color.White);
                    break;
                case 8:
                    spriteBatch.Draw(questions[8], questionDestination, questionSource, Color.White);
                    if (selected == 0)
                        spriteBatch.Draw(answers[8, 0], answerDestination1, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[8, 0], answerDestination1, answerSource, Color.White);
                    if (selected == 1)
                        spriteBatch.Draw(answers[8, 1], answerDestination2, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[8, 1], answerDestination2, answerSource, Color.White);
                    if (selected == 2)
                        spriteBatch.Draw(answers[8, 2], answerDestination3, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[8, 2], answerDestination3, answerSource, Color.White);
                    break;
                case 9:
                    spriteBatch.Draw(questions[9], questionDestination, questionSource, Color.White);
                    if (selected == 0)
                        spriteBatch.Draw(answers[9, 0], answerDestination1, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[9, 0], answerDestination1, answerSource, Color.White);
                    if (selected == 1)
                        spriteBatch.Draw(answers[9, 1], answerDestination2, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[9, 1], answerDestination2, answerSource, Color.White);
                    if (selected == 2)
                        spriteBatch.Draw(answers[9, 2], answerDestination3, selectedAnswerSource, Color.White);
                    else
                        spriteBatch.Draw(answers[9, 2], answerDestination3, answerSource, Color.White);
                    break;
                // Code 10 is the closing screen that GenerateQuestions sets after the last
                // question.
                case 10:
                    spriteBatch.Draw(statments[8], questionDestination, questionSource, Color.White);
                    break;
                // Codes 11 to 17 are the fine screens, one for each answered count in CheckAnswer;
                // code 11 follows a miss with no correct answers.
                case 11:
                    spriteBatch.Draw(statments[1], questionDestination, questionSource, Color.White);
                    break;
                case 12:
                    spriteBatch.Draw(statments[2], questionDestination, questionSource, Color.White);
                    break;
                case 13: 
                    spriteBatch.Draw(statments[3], questionDestination, questionSource, Color.White);
                    break;
                case 14:
                    spriteBatch.Draw(statments[4], questionDestination, questionSource, Color.White);
                    break;
                case 15: 
                    spriteBatch.Draw(statments[5], questionDestination, questionSource, Color.White);
                    break;
                case 16:
                    spriteBatch.Draw(statments[6], questionDestination, questionSource, Color.White);
                    break; 
                case 17:
                    spriteBatch.Draw(statments[7], questionDestination, questionSource, Color.White);
                    break;
            }
        }

    }
}
