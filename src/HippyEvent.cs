/*
 * Runs a quiz event that asks random, non-repeating questions from a pool of nine, each offering
 * three answers chosen with Up and Down. The shared itemCode field drives both the logic and the
 * drawing. A value of -1 is the intro screen, 0 to 8 is a question index, 10 is the end screen,
 * and 11 to 17 is a fine screen chosen by how many answers were right before the first miss.
 * StartEvent resets the state. Each Enter then checks the current answer and moves on, or reports
 * that the event is over.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace BurningRubber
{
    class HippyEvent : Events
    {
         
         public HippyEvent(Texture2D tex)
            : base()
        {
            questionsToAsk = 7;
            numberAsked = 0;
            backGround = tex;
            // Every question index needs an entry in correctAnswers, holding 0 to 2, so that any
            // random pick can be checked.
            asked = new bool[9];
            correctAnswers = new int[9];
            totalAwnsers = 9;
            
            correctAnswers[0] = 2;
            correctAnswers[1] = 0;
            correctAnswers[2] = 0;
            correctAnswers[3] = 1;
            correctAnswers[4] = 2;
            correctAnswers[5] = 2;
            correctAnswers[6] = 0;
            correctAnswers[7] = 1;
            correctAnswers[8] = 2;
        
        }

        protected override void GenerateQuestions()
        {
            // The counter is incremented before the test, so with questionsToAsk at 7 the seventh
            // call ends the quiz and only six questions are shown.
            numberAsked++;
            if (numberAsked >= questionsToAsk) { itemCode = 10;
            return; }
             // Indices are redrawn until an unasked one comes up. At most six of the nine are ever
             // marked, so a free index always exists and the loop ends.
             rndTemp = rnd.Next(asked.Length);
            while (asked[rndTemp]) { rndTemp = rnd.Next(asked.Length); }
            asked[rndTemp] = true;
            itemCode = rndTemp;
        }
       
        
        public override void  StartEvent(){
            numberAsked = 0;
            itemCode = -1;
            answered = 0;
            for (int a = 0; a < asked.Length; a++) { asked[a] = false; }
        }
       
        public override bool CheckAnswer(Car player){
            // On a correct answer, itemCode stays on the question, so the next Enter generates a
            // new one.
            if (correctAnswers[itemCode] == selected)
            {
                answered++;                
                return true;
            }
            
            
            // The fine gets smaller the more answers were right before the miss. For example, two
            // correct answers and then a miss fine 4000 and switch to code 13.
            switch (answered)
            {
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
            return false;

        }

        /// <summary>
        /// Any code of 10 or above means the event has finished, and false tells the caller so. A
        /// wrong answer moves to a fine screen and returns true, so that screen is shown once, and
        /// the next Enter returns false. At -1, no answer is checked and the first question is
        /// generated.
        /// </summary>
        public override bool Enter(Car player)
        {
            
            if (itemCode >= 10) { return false; }
           
            if(itemCode>-1){if (!CheckAnswer(player)){return true; }}
            // Each new question starts with the top answer highlighted.
            selected = 0;
            GenerateQuestions();
                return true;
        }

        public override void Up()
        {
            // Keeps the selection from going above the first answer, index 0.
            if (selected > 0)
            {
                selected--;
            }

        }

        public override void Down()
        {
            // Keeps the selection at or below index 2, the last of the three answers.
            if (selected < 2)
            {
                selected++;
            }

        }

        public override void DrawButtons(SpriteBatch spriteBatch)
        {
            // The intro uses statments[0], codes 11 to 17 use statments[1] to statments[7], and
            // the end screen uses statments[8].
            switch (itemCode)
            {
                case -1:
                    spriteBatch.Draw(statments[0], questionDestination, questionSource, Color.White);
                    break;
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
                    spriteBatch.Draw(questions[itemCode], questionDestination, questionSource, Color.White);
                    // The highlighted answer uses selectedAnswerSource and the others use
                    // answerSource, each drawn at its own row.
                    if (selected == 0){
                        spriteBatch.Draw(answers[itemCode,0], answerDestination1, selectedAnswerSource, Color.White);
                    }else{
                     spriteBatch.Draw(answers[itemCode,0], answerDestination1, answerSource, Color.White);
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
                        spriteBatch.Draw(answers[itemCode,2], answerDestination3, selectedAnswerSource, Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(answers[itemCode,2], answerDestination3, answerSource, Color.White);
                    }
                    
                    break;

                case 10:
                    spriteBatch.Draw(statments[8], questionDestination, questionSource, Color.White);
                    break;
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
