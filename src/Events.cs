/*
 * Runs a quiz event over a full-screen background: a question image with three answer rows, one of
 * them highlighted. The base class holds the textures, the 1280x1024 layout rectangles and the
 * shared state, and supplies do-nothing virtual hooks that SponsorEvent fills with the quiz rules.
 * A caller calls StartEvent to reset, sends Up and Down to move the highlight and Enter to
 * confirm, and draws with DrawButtons each frame until Enter returns false. Correct answers pay
 * out through Car.Bonus.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BurningRubber
{
    class Events
    {
        protected Texture2D backGround;
        protected Rectangle source;
        protected Rectangle destination;
        protected Rectangle questionSource;
        protected Rectangle questionDestination;
        protected Rectangle answerSource;
        protected Rectangle selectedAnswerSource;
        protected Rectangle answerDestination1;
        protected Rectangle answerDestination2;
        protected Rectangle answerDestination3;

        protected Texture2D[] questions;
        protected Texture2D[,] answers;
        protected Texture2D[] statments;

        protected int itemCode;
        protected int numberAsked;
        protected int selected;
        protected int answered;
        protected int questionsToAsk;
        protected int totalAwnsers;
        protected int rndTemp;

        protected bool[] asked;

        protected Random rnd;

        protected int[] correctAnswers;

        private float tempStorage;

        public Events()
        {
            source = new Rectangle(0, 0, 1280, 1024);
            destination = new Rectangle(0, 0, 1280, 1024);
            questionSource = new Rectangle(0, 0, 1070, 90);
            questionDestination = new Rectangle(105, 679, 1070, 90);
            answerSource = new Rectangle(0, 0, 975, 50);
            // Each answer texture holds two 975-pixel-wide frames side by side: the plain row at X
            // 0 and the highlighted row at X 975. The frame is picked per row when drawing.
            selectedAnswerSource = new Rectangle(975, 0, 975, 50);
            answerDestination1 = new Rectangle(205, 769, 975, 50);
            answerDestination2 = new Rectangle(205, 819, 975, 50);
            answerDestination3 = new Rectangle(205, 869, 975, 50);
            // Seeding from the current millisecond gives one of only 1000 seeds, so the question
            // order varies between runs.
            rnd = new Random(DateTime.Now.Millisecond);
        }

        protected virtual void GenerateQuestions()
        {

        }

        public void LoadQuestions(Texture2D[] tex)
        {
            questions = tex;
        }

        /// <summary>
        /// Disposes every statement and question texture, plus all three answer textures for the
        /// first totalAwnsers rows. Each array must be loaded first, and the textures cannot be
        /// used afterwards.
        /// </summary>
        public void DisposeImages()
        {
            for (int i = 0; i < statments.Length; i++)
            {
                statments[i].Dispose();
            }
            for (int i = 0; i < questions.Length; i++)
            {
                questions[i].Dispose();
            }
            for (int i = 0; i < totalAwnsers; i++)
            {
                answers[i, 0].Dispose();
                answers[i, 1].Dispose();
                answers[i, 2].Dispose();
            }
        }

        public void LoadStatments(Texture2D[] tex)
        {
            statments = tex;
        }

        public void LoadAnswers(Texture2D[,] tex)
        {
            answers = tex;
        }

        public Rectangle GetSource()
        {
            return source;
        }

        public Rectangle GetDestination()
        {
            return destination;
        }

        public Texture2D GetTexture()
        {
            return backGround;
        }

        public virtual void StartEvent()
        {

        }

        /// <summary>
        /// The base hooks do nothing: Enter reports the event as finished, and CheckAnswer accepts
        /// any answer, until a subclass overrides them.
        /// </summary>
        public virtual bool Enter(Car player)
        {
            return false;
        }

        public virtual void Up()
        {

        }

        public virtual bool CheckAnswer(Car player)
        {
            return true;
        }

        public virtual void Down()
        {

        }

        public virtual void DrawButtons(SpriteBatch spriteBatch)
        {

        }

        /// <summary>
        /// Scales the position and size of the background, question and all three answer
        /// destinations by the screen factors, truncating to int. For example, x = 1.5 moves the
        /// question from X 105 to 157. It uses the current values, so a second call compounds the
        /// scale.
        /// </summary>
        public void SetScale(float x, float y)
        {
            tempStorage = this.destination.Width * x;
            this.destination.Width = (int)tempStorage;
            tempStorage = this.destination.Height * y;
            this.destination.Height = (int)tempStorage;
            tempStorage = this.destination.X * x;
            this.destination.X = (int)tempStorage;
            tempStorage = this.destination.Y * y;
            this.destination.Y = (int)tempStorage;

            tempStorage = this.questionDestination.Width * x;
            this.questionDestination.Width = (int)tempStorage;
            tempStorage = this.questionDestination.Height * y;
            this.questionDestination.Height = (int)tempStorage;
            tempStorage = this.questionDestination.X * x;
            this.questionDestination.X = (int)tempStorage;
            tempStorage = this.questionDestination.Y * y;
            this.questionDestination.Y = (int)tempStorage;

            tempStorage = this.answerDestination1.Width * x;
            this.answerDestination1.Width = (int)tempStorage;
            tempStorage = this.answerDestination1.Height * y;
            this.answerDestination1.Height = (int)tempStorage;
            tempStorage = this.answerDestination1.X * x;
            this.answerDestination1.X = (int)tempStorage;
            tempStorage = this.answerDestination1.Y * y;
            this.answerDestination1.Y = (int)tempStorage;

            tempStorage = this.answerDestination2.Width * x;
            this.answerDestination2.Width = (int)tempStorage;
            tempStorage = this.answerDestination2.Height * y;
            this.answerDestination2.Height = (int)tempStorage;
            tempStorage = this.answerDestination2.X * x;
            this.answerDestination2.X = (int)tempStorage;
            tempStorage = this.answerDestination2.Y * y;
            this.answerDestination2.Y = (int)tempStorage;

            tempStorage = this.answerDestination3.Width * x;
            this.answerDestination3.Width = (int)tempStorage;
            tempStorage = this.answerDestination3.Height * y;
            this.answerDestination3.Height = (int)tempStorage;
            tempStorage = this.answerDestination3.X * x;
            this.answerDestination3.X = (int)tempStorage;
            tempStorage = this.answerDestination3.Y * y;
            this.answerDestination3.Y = (int)tempStorage;
        }
    }

    /// <summary>
    /// Quiz with a pool of nine questions, whose right answer rows are listed in correctAnswers.
    /// itemCode holds the state: -1 shows the opening statement, 0 to 8 a question, 10 the
    /// all-correct result, and 11 to 16 the result after a wrong answer, graded by how many were
    /// right.
    /// </summary>
    class SponsorEvent : Events
    {
        public SponsorEvent(Texture2D tex)
        {
            // GenerateQuestions counts before it compares, so a limit of 8 yields seven questions
            // and the eighth call ends the quiz. Since only seven of nine are used, the random
            // pick always finds an unasked question.
            questionsToAsk = 8;
            numberAsked = 0;
            backGround = tex;
            asked = new bool[9];
            correctAnswers = new int[9];
            totalAwnsers = 9;
            correctAnswers[0] = 1;
            correctAnswers[1] = 1;
            correctAnswers[2] = 2;
            correctAnswers[3] = 1;
            correctAnswers[4] = 1;
            correctAnswers[5] = 0;
            correctAnswers[6] = 2;
            correctAnswers[7] = 0;
            correctAnswers[8] = 1;
        }

        protected override void GenerateQuestions()
        {
            // Trace: the first call after StartEvent makes numberAsked 1 and picks a question. The
            // call that makes it 8 sets itemCode to 10 instead.
            this.numberAsked++;
            if (this.numberAsked >= this.questionsToAsk)
            {
                itemCode = 10;
                
                return;
            }
            rndTemp = rnd.Next(this.asked.Length);

            // Retries until it hits a question not yet used this round, so no question repeats.
            while (this.asked[rndTemp])
            {
                rndTemp = rnd.Next(this.asked.Length);
            }
            this.asked[rndTemp] = true;
            itemCode = rndTemp;
        }

        /// <summary>
        /// Resets the counters and the asked flags so the next Enter shows the first question. It
        /// must run before each round, because the constructor leaves itemCode at its default of 0.
        /// </summary>
        public override void StartEvent()
        {
            numberAsked = 0;
            itemCode = -1;
            answered = 0;
            for (int i = 0; i < asked.Length; i++)
            {
                asked[i] = false;
            }
        }

        public override bool CheckAnswer(Car player)
        {
            // A correct pick is only counted, and Enter then moves on. A wrong pick ends the quiz
            // with a bonus based on the streak: three right and then a wrong answer give 1000 and
            // itemCode 13.
            if (this.correctAnswers[itemCode] == selected)
            {
                answered++;
                return true;
            }
            // answered can only reach 6 here, because a seventh correct answer ends the quiz
            // through GenerateQuestions instead, so these cases cover every reachable count.
            switch(answered)
            {
                case 0:
                    player.Bonus(0);
                    itemCode = 11;
                    break;
                case 1:
                    player.Bonus(0);
                    itemCode = 11;
                    break;
                case 2:
                    player.Bonus(500);
                    itemCode = 12;
                    break;
                case 3:
                    player.Bonus(1000);
                    itemCode = 13;
                    break;
                case 4:
                    player.Bonus(2000);
                    itemCode = 14;
                    break;
                case 5:
                    player.Bonus(3000);
                    itemCode = 15;
                    break;
                case 6:
                    player.Bonus(4000);
                    itemCode = 16;
                    break;
            }
            return false;
        }

        /// <summary>
        /// Returns false once the quiz is over and true while it goes on. From a result screen it
        /// ends the quiz, paying 5000 only for the all-correct code 10. From a question it grades
        /// the pick: if wrong, it stays on the result screen; if right, it resets the highlight and
        /// moves to the next question or the end.
        /// </summary>
        public override bool Enter(Car player)
        {
            if (itemCode >= 10)
            {
                if (itemCode == 10)
                {
                    player.Bonus(5000);
                }
                return false;
            }
            if (itemCode > -1)
            {
                if (!CheckAnswer(player))
                {
                    return true;
                }
            }
            selected = 0;
            GenerateQuestions();
            return true;
        }

        /// <summary>
        /// Up and Down keep the highlighted row within 0 to 2, matching the three answer rows.
        /// </summary>
        public override void Up()
        {
            if (this.selected > 0)
            {
                this.selected -= 1;
            }
        }

        public override void Down()
        {
            if (this.selected < 2)
            {
                this.selected++;
            }
        }

        /// <summary>
        /// Maps itemCode to images. -1 draws statement 0, and a question code draws its question
        /// and three answers, with the selected row in its highlighted frame. 10 draws statement 7,
        /// and 11 to 17 draw statement itemCode - 10, so 13 draws statement 3.
        /// </summary>
        public override void DrawButtons(SpriteBatch spriteBatch)
        {
            switch (itemCode)
            {
                case -1:
                    spriteBatch.Draw(this.statments[0], this.questionDestination, this.questionSource, Color.White);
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
                    spriteBatch.Draw(this.questions[this.itemCode], this.questionDestination, this.questionSource, Color.White);
                    if (this.selected == 0)
                    {
                        spriteBatch.Draw(this.answers[this.itemCode, 0], this.answerDestination1, this.selectedAnswerSource, Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(this.answers[this.itemCode, 0], this.answerDestination1, this.answerSource, Color.White);
                    }
                    if (this.selected == 1)
                    {
                        spriteBatch.Draw(this.answers[this.itemCode, 1], this.answerDestination2, this.selectedAnswerSource, Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(this.answers[this.itemCode, 1], this.answerDestination2, this.answerSource, Color.White);
                    }
                    if (this.selected == 2)
                    {
                        spriteBatch.Draw(this.answers[this.itemCode, 2], this.answerDestination3, this.selectedAnswerSource, Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(this.answers[this.itemCode, 2], this.answerDestination3, this.answerSource, Color.White);
                    }
                    break;
                case 10:
                    spriteBatch.Draw(this.statments[7], this.questionDestination, this.questionSource, Color.White);
                    break;
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                    spriteBatch.Draw(this.statments[this.itemCode - 10], this.questionDestination, this.questionSource, Color.White);
                    break;
            }
        }
    }
}
