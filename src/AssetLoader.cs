/*
 * Loads the game's textures and sound effects through the XNA ContentManager, turning fixed asset
 * names into array slots that the rest of the game reads by position. The class keeps one manager
 * from its constructor, and most methods load through it. The track background and the four event
 * groups (police, DVLA, hippy, sponsor) load through a manager passed on each call instead, so
 * those assets follow that manager's cache and lifetime. Methods either return a new array or fill
 * one the caller allocated, and either way the slot order is what callers rely on.
 */
namespace BurningRubber
{
    // This class brings XNAs content manager into the game engine, uses to load assets (sprites, sounds)
    class AssetLoader
    {
        /// <summary>
        /// Manager given to the constructor, used by every loader that takes no manager parameter,
        /// including the audio loader, which puts "Audio\" in front of the name. ContentManager
        /// caches by asset name, so repeated loads of one name through this field return the same
        /// Texture2D or SoundEffect instance, and unloading this manager disposes all of them. The
        /// field is never reassigned and never checked for null, so a null argument only fails at
        /// the first load.
        /// </summary>
        Microsoft.Xna.Framework.Content.ContentManager Content;

        // Creates a new object passing in the content manager (c)
        public AssetLoader(Microsoft.Xna.Framework.Content.ContentManager c)
        {
            // Only the reference is stored, so the caller keeps ownership of the manager and
            // decides when its assets are unloaded.
            Content = c;
        }

        // Loads a particular sound ("name" must omit "Audio/")
        public Microsoft.Xna.Framework.Audio.SoundEffect LoadAudio(string name)
        {
            //returns the value from the load command
            return Content.Load<Microsoft.Xna.Framework.Audio.SoundEffect>("Audio\\" + name);
        }

        /// <summary>
        /// Fills ten slots of an array the caller allocated, so temp10 needs a length of at least
        /// 10. A shorter array throws IndexOutOfRangeException partway through, after the earlier
        /// slots have already been set. Slots 0 to 5 hold the entries marked RIGHT and 6 to 9 those
        /// marked LEFT. The weapon order here puts Seeking at 2 and Mine at 3, the reverse of
        /// LoadHUDWeaponIcons, so an index from one array cannot be reused on the other.
        /// </summary>
        public void LoadInfoMenu(Microsoft.Xna.Framework.Graphics.Texture2D[] temp10)
        {
            // Firingmissile RIGHT
            temp10[0] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("InfoMenu\\TutorialFMissile");
            // Rearmissile RIGHT
            temp10[1] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("InfoMenu\\TutorialRMissile");
            // SeekingMissile RIGHT
            temp10[2] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("InfoMenu\\TutorialSeeking");
            // Mine RIGHT
            temp10[3] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("InfoMenu\\TutorialMine");
            // SuperMine RIGHT
            temp10[4] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("InfoMenu\\TutorialSMine");
            // Turbo RIGHT
            temp10[5] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("InfoMenu\\TutorialTurbo");
            // Armour LEFT
            temp10[6] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("InfoMenu\\TutorialArmour");
            // Ram LEFT
            temp10[7] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("InfoMenu\\TutorialRam");
            // Engin LEFT
            temp10[8] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("InfoMenu\\TutorialEngine");
            //Streaing LEFT
            temp10[9] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("InfoMenu\\TutorialStearing");
        }



        // Loads 4 pairs of background images, based on the passed variables. These images make up the race track, behind and in fron of the cars. Used in the TrackRender class
        public Microsoft.Xna.Framework.Graphics.Texture2D[] LoadBackGround(string over, string under, string map, Microsoft.Xna.Framework.Content.ContentManager contentTemp)
        {
            // Creates an array to store the 8 images and populates it
            Microsoft.Xna.Framework.Graphics.Texture2D[] LoadedGround = new Microsoft.Xna.Framework.Graphics.Texture2D[8];

            // Slots 0 to 3 use the under prefix and slots 4 to 7 the over prefix, each with the
            // same map name and a suffix 1 to 4, so slot k+4 is the over counterpart of slot k.
            // For example, under "Low", over "High" and map "City" give TrackImages\LowCity1 at
            // slot 0 and TrackImages\HighCity1 at slot 4. The parts are joined with no separator,
            // so prefix plus map must already spell the stored asset name.
            LoadedGround[0] = contentTemp.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TrackImages\\" + under + map + "1");
            LoadedGround[1] = contentTemp.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TrackImages\\" + under + map + "2");
            LoadedGround[2] = contentTemp.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TrackImages\\" + under + map + "3");
            LoadedGround[3] = contentTemp.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TrackImages\\" + under + map + "4");
            // These loads go through contentTemp rather than the Content field, so the eight
            // textures live in that manager's cache and are disposed when it unloads. Loading the
            // same names through a different manager gives separate instances.
            LoadedGround[4] = contentTemp.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TrackImages\\" + over + map + "1");
            LoadedGround[5] = contentTemp.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TrackImages\\" + over + map + "2");
            LoadedGround[6] = contentTemp.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TrackImages\\" + over + map + "3");
            LoadedGround[7] = contentTemp.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("TrackImages\\" + over + map + "4");
           
            //Returns the array
            return LoadedGround;
        }


        #region Events

        /// <summary>
        /// Returns a new nine-entry array whose slot i holds PoliceQuestion(i+1), so slot 0 is
        /// PoliceQuestion1 and slot 8 is PoliceQuestion9. The slot index matches the row index of
        /// LoadPoliceAnswers. Like every method in this region, it loads through the cont
        /// parameter, so these textures belong to that manager and not to the Content field.
        /// </summary>
        public Microsoft.Xna.Framework.Graphics.Texture2D[] LoadPoliceQuestions(Microsoft.Xna.Framework.Content.ContentManager cont)
        {
            // Sized exactly for the nine names below, so any index a caller uses on the result
            // must stay within 0 to 8.
            Microsoft.Xna.Framework.Graphics.Texture2D[] Question = new Microsoft.Xna.Framework.Graphics.Texture2D[9];
            Question[0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestion1");
            Question[1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestion2");
            Question[2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestion3");
            Question[3] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestion4");
            Question[4] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestion5");
            Question[5] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestion6");
            Question[6] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestion7");
            Question[7] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestion8");
            Question[8] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestion9");
            // The array is new on each call, but its elements come from the manager's cache. Two
            // calls with the same manager therefore return different arrays that hold the same
            // Texture2D objects.
            return Question;
        }

        /// <summary>
        /// Same pattern as the police set but with fifteen questions, so indexes run 0 to 14,
        /// matching the fifteen rows of LoadDVLAAnswers. This is the only question set whose length
        /// is not nine, so code that treats all four event types alike cannot assume a shared
        /// count.
        /// </summary>
        public Microsoft.Xna.Framework.Graphics.Texture2D[] LoadDVLAQuestions(Microsoft.Xna.Framework.Content.ContentManager cont)
        {
            // Fifteen slots, one per DrivingQuestion asset, with slot i holding
            // DrivingQuestion(i+1); for example, slot 9 is DrivingQuestion10.
            Microsoft.Xna.Framework.Graphics.Texture2D[] Question = new Microsoft.Xna.Framework.Graphics.Texture2D[15];
            Question[0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestion1");
            Question[1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestion2");
            Question[2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestion3");
            Question[3] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestion4");
            Question[4] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestion5");
            Question[5] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestion6");
            Question[6] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestion7");
            Question[7] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestion8");
            Question[8] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestion9");
            Question[9] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestion10");
            Question[10] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestion11");
            Question[11] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestion12");
            Question[12] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestion13");
            Question[13] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestion14");
            Question[14] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestion15");
            return Question;
        }

        /// <summary>
        /// Nine questions from the Hippy folder whose asset names use the Enviro prefix; slot i is
        /// EnviroQuestion(i+1), matching row i of LoadHippyAnswers.
        /// </summary>
        public Microsoft.Xna.Framework.Graphics.Texture2D[] LoadHippyQuestions(Microsoft.Xna.Framework.Content.ContentManager cont)
        {
            Microsoft.Xna.Framework.Graphics.Texture2D[] Question = new Microsoft.Xna.Framework.Graphics.Texture2D[9];
            Question[0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestion1");
            Question[1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestion2");
            Question[2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestion3");
            Question[3] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestion4");
            Question[4] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestion5");
            Question[5] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestion6");
            Question[6] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestion7");
            Question[7] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestion8");
            Question[8] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestion9");
            return Question;
        }

        /// <summary>
        /// Nine questions with slot i holding SponsorQuestion(i+1), matching row i of
        /// LoadSponsorAnswers; the layout is the same as the police and hippy sets.
        /// </summary>
        public Microsoft.Xna.Framework.Graphics.Texture2D[] LoadSponsorQuestions(Microsoft.Xna.Framework.Content.ContentManager cont)
        {
            Microsoft.Xna.Framework.Graphics.Texture2D[] Question = new Microsoft.Xna.Framework.Graphics.Texture2D[9];
            Question[0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestion1");
            Question[1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestion2");
            Question[2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestion3");
            Question[3] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestion4");
            Question[4] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestion5");
            Question[5] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestion6");
            Question[6] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestion7");
            Question[7] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestion8");
            Question[8] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestion9");
            return Question;
        }





        /// <summary>
        /// Returns nine statement textures. Slot 0 is the intro, slots 1 to 7 are the Fine assets
        /// ordered by the number in their names from 5000 down through 4500, 4000, 3000, 2000 and
        /// 1000 to 500, and slot 8 is the Free asset. A caller that chooses a slot from an outcome
        /// must follow this exact order; for example, the Fine4000 texture is at slot 3.
        /// </summary>
        public Microsoft.Xna.Framework.Graphics.Texture2D[] LoadPoliceStatments(Microsoft.Xna.Framework.Content.ContentManager cont)
        {
            Microsoft.Xna.Framework.Graphics.Texture2D[] Title = new Microsoft.Xna.Framework.Graphics.Texture2D[9];
            Title[0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestionIntro");
            Title[1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestionFine5000");
            Title[2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestionFine4500");
            Title[3] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestionFine4000");
            Title[4] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestionFine3000");
            Title[5] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestionFine2000");
            Title[6] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestionFine1000");
            Title[7] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestionFine500");
            Title[8] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceQuestionFree");
            return Title;
        }

        /// <summary>
        /// Twelve slots, laid out differently from the police set. Slot 0 is the intro; slots 1 to
        /// 5 are Fine names falling from 5000 to 1000 in steps of 1000, with no 4500 or 500 entry;
        /// slots 6 to 11 are Reward names rising from 0 to 5000. For example, Reward3000 sits at
        /// slot 9, found as 6 + 3000 / 1000.
        /// </summary>
        public Microsoft.Xna.Framework.Graphics.Texture2D[] LoadDVLAStatments(Microsoft.Xna.Framework.Content.ContentManager cont)
        {
            // Twelve entries, so indexes 0 to 11; an index valid for this array is not necessarily
            // valid for the nine-entry police or hippy statement arrays or the eight-entry sponsor
            // one.
            Microsoft.Xna.Framework.Graphics.Texture2D[] Title = new Microsoft.Xna.Framework.Graphics.Texture2D[12];
            Title[0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestionIntro");
            Title[1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestionFine5000");
            Title[2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestionFine4000");
            Title[3] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestionFine3000");
            Title[4] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestionFine2000");
            Title[5] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestionFine1000");
            Title[6] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestionReward0");
            Title[7] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestionReward1000");
            Title[8] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestionReward2000");
            Title[9] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestionReward3000");
            Title[10] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestionReward4000");
            Title[11] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingQuestionReward5000");
            return Title;
        }

        /// <summary>
        /// Same nine-slot layout as LoadPoliceStatments: intro at 0, Fine names from 5000 down to
        /// 500 (including 4500) at 1 to 7, and Free at 8. The same slot index therefore picks the
        /// matching statement in either array.
        /// </summary>
        public Microsoft.Xna.Framework.Graphics.Texture2D[] LoadHippyStatments(Microsoft.Xna.Framework.Content.ContentManager cont)
        {
            Microsoft.Xna.Framework.Graphics.Texture2D[] Title = new Microsoft.Xna.Framework.Graphics.Texture2D[9];
            Title[0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestionIntro");
            Title[1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestionFine5000");
            Title[2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestionFine4500");
            Title[3] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestionFine4000");
            Title[4] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestionFine3000");
            Title[5] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestionFine2000");
            Title[6] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestionFine1000");
            Title[7] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestionFine500");
            Title[8] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroQuestionFree");
            return Title;
        }

        /// <summary>
        /// Eight slots holding only rewards: intro at 0, then Reward names rising 0, 500, 1000,
        /// 2000, 3000, 4000 and 5000 at slots 1 to 7. This set has no Fine entries and is one slot
        /// shorter than the police and hippy sets, so index 8, valid there, is out of range here.
        /// </summary>
        public Microsoft.Xna.Framework.Graphics.Texture2D[] LoadSponsorStatments(Microsoft.Xna.Framework.Content.ContentManager cont)
        {
            Microsoft.Xna.Framework.Graphics.Texture2D[] Title = new Microsoft.Xna.Framework.Graphics.Texture2D[8];
            Title[0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestionIntro");
            Title[1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestionReward0");
            Title[2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestionReward500");
            Title[3] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestionReward1000");
            Title[4] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestionReward2000");
            Title[5] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestionReward3000");
            Title[6] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestionReward4000");
            Title[7] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorQuestionReward5000");
            return Title;
        }

        /// <summary>
        /// Builds a 9 by 3 array where Answer[row, col] holds PoliceAnswer followed by the digits
        /// row+1 and col+1. For example, Answer[2,1] is PoliceAnswer32 and Answer[8,2] is
        /// PoliceAnswer93. The first dimension lines up with the slots from LoadPoliceQuestions and
        /// the second gives three answers per question, so GetLength(0) is 9 and GetLength(1) is 3.
        /// </summary>
        public 
            Microsoft.Xna.Framework.Graphics.Texture2D[,] LoadPoliceAnswers(Microsoft.Xna.Framework.Content.ContentManager cont)
        {
            Microsoft.Xna.Framework.Graphics.Texture2D[,] Answer = new Microsoft.Xna.Framework.Graphics.Texture2D[9,3];

            // Cells are written row by row, and all 27 are assigned before the array is returned.
            Answer[0,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer11");
            Answer[0,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer12");
            Answer[0,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer13");
            Answer[1,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer21");
            Answer[1,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer22");
            Answer[1,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer23");
            Answer[2,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer31");
            Answer[2,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer32");
            Answer[2,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer33");
            Answer[3,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer41");
            Answer[3,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer42");
            Answer[3,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer43");
            Answer[4,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer51");
            Answer[4,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer52");
            Answer[4,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer53");
            Answer[5,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer61");
            Answer[5,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer62");
            Answer[5,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer63");
            Answer[6,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer71");
            Answer[6,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer72");
            Answer[6,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer73");
            Answer[7,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer81");
            Answer[7,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer82");
            Answer[7,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer83");
            Answer[8,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer91");
            Answer[8,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer92");
            Answer[8,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Police\\PoliceAnswer93");
            return Answer;
        }

        /// <summary>
        /// A 15 by 3 array with one row per DVLA question. Rows 0 to 8 use the DrivingAnswer prefix
        /// with a one-digit row number; for example, Answer[4,1] is DrivingAnswer52. Rows 9 to 14
        /// use the DrivingAnswers prefix with a two-digit row number; for example, Answer[14,2] is
        /// DrivingAnswers153. The strings must match the stored asset names exactly.
        /// </summary>
        public Microsoft.Xna.Framework.Graphics.Texture2D[,] LoadDVLAAnswers(Microsoft.Xna.Framework.Content.ContentManager cont)
        {
            Microsoft.Xna.Framework.Graphics.Texture2D[,] Answer = new Microsoft.Xna.Framework.Graphics.Texture2D[15,3];

            Answer[0,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer11");
            Answer[0,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer12");
            Answer[0,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer13");
            Answer[1,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer21");
            Answer[1,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer22");
            Answer[1,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer23");
            Answer[2,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer31");
            Answer[2,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer32");
            Answer[2,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer33");
            Answer[3,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer41");
            Answer[3,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer42");
            Answer[3,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer43");
            Answer[4,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer51");
            Answer[4,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer52");
            Answer[4,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer53");
            Answer[5,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer61");
            Answer[5,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer62");
            Answer[5,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer63");
            Answer[6,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer71");
            Answer[6,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer72");
            Answer[6,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer73");
            Answer[7,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer81");
            Answer[7,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer82");
            Answer[7,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer83");
            Answer[8,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer91");
            Answer[8,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer92");
            Answer[8,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswer93");
            // From here on the question number is 10 to 15, so the name is the prefix, then row+1
            // as two digits, then col+1; row 12, column 1 gives DrivingAnswers132.
            Answer[9,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers101");
            Answer[9,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers102");
            Answer[9,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers103");
            Answer[10,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers111");
            Answer[10,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers112");
            Answer[10,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers113");
            Answer[11,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers121");
            Answer[11,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers122");
            Answer[11,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers123");
            Answer[12,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers131");
            Answer[12,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers132");
            Answer[12,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers133");
            Answer[13,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers141");
            Answer[13,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers142");
            Answer[13,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers143");
            Answer[14,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers151");
            Answer[14,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers152");
            Answer[14,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\DVLA\\DrivingAnswers153");
            return Answer;
        }

        /// <summary>
        /// A 9 by 3 array filled the same way as the police answers, with names made of
        /// EnviroAnswer plus row+1 and col+1; for example, Answer[6,0] is EnviroAnswer71. Rows line
        /// up with LoadHippyQuestions.
        /// </summary>
        public 
            Microsoft.Xna.Framework.Graphics.Texture2D[,] LoadHippyAnswers(Microsoft.Xna.Framework.Content.ContentManager cont)
        {
            Microsoft.Xna.Framework.Graphics.Texture2D[,] Answer = new Microsoft.Xna.Framework.Graphics.Texture2D[9,3];

            Answer[0,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer11");
            Answer[0,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer12");
            Answer[0,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer13");
            Answer[1,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer21");
            Answer[1,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer22");
            Answer[1,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer23");
            Answer[2,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer31");
            Answer[2,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer32");
            Answer[2,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer33");
            Answer[3,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer41");
            Answer[3,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer42");
            Answer[3,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer43");
            Answer[4,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer51");
            Answer[4,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer52");
            Answer[4,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer53");
            Answer[5,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer61");
            Answer[5,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer62");
            Answer[5,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer63");
            Answer[6,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer71");
            Answer[6,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer72");
            Answer[6,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer73");
            Answer[7,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer81");
            Answer[7,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer82");
            Answer[7,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer83");
            Answer[8,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer91");
            Answer[8,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer92");
            Answer[8,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Hippy\\EnviroAnswer93");
            return Answer;
        }

        /// <summary>
        /// A 9 by 3 array whose names use the SponsorAnswers prefix plus row+1 and col+1; for
        /// example, Answer[3,2] is SponsorAnswers43. Rows line up with LoadSponsorQuestions, and
        /// each row holds three answers.
        /// </summary>
        public Microsoft.Xna.Framework.Graphics.Texture2D[,] LoadSponsorAnswers(Microsoft.Xna.Framework.Content.ContentManager cont)
        {
            Microsoft.Xna.Framework.Graphics.Texture2D[,] Answer = new Microsoft.Xna.Framework.Graphics.Texture2D[9,3];

            Answer[0,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers11");
            Answer[0,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers12");
            Answer[0,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers13");
            Answer[1,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers21");
            Answer[1,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers22");
            Answer[1,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers23");
            Answer[2,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers31");
            Answer[2,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers32");
            Answer[2,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers33");
            Answer[3,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers41");
            Answer[3,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers42");
            Answer[3,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers43");
            Answer[4,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers51");
            Answer[4,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers52");
            Answer[4,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers53");
            Answer[5,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers61");
            Answer[5,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers62");
            Answer[5,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers63");
            Answer[6,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers71");
            Answer[6,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers72");
            Answer[6,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers73");
            Answer[7,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers81");
            Answer[7,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers82");
            Answer[7,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers83");
            Answer[8,0] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers91");
            Answer[8,1] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers92");
            Answer[8,2] = cont.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\Sponsor\\SponsorAnswers93");
            return Answer;
        }
        
        #endregion

        // Loads in the menu backgroun
        public void LoadMenuBackgrounds(Microsoft.Xna.Framework.Graphics.Texture2D[] tempList)
        {
            // Writes fifteen slots of the caller's array, so tempList needs a length of 15 or
            // more; a shorter array throws partway through, with earlier slots already filled.
            // Slots 3, 4 and 5 hold the repair, buy-equipment and pause screens. These are the
            // same numbers LoadMenuButtons passes as the first argument for the repair, purchase
            // and pause buttons, and 0 matches both MainMenu here and the main-menu buttons.
            tempList[0] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\MainMenu");
            tempList[1] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\RacePosScreen");
            tempList[2] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\TournamentPosScreen");
            tempList[3] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\RepairScreen");
            tempList[4] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\BuyEquipmentBackground");
            tempList[5] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\PauseMenu");
            tempList[6] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\SellEquipmentBackground");
            tempList[7] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\ControlsScreen");
            tempList[8] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\LoadingScreen");
            tempList[9] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\ThankYou");
            tempList[10] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\InstructionMenu");
            tempList[11] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\LoadingWaitMenu");
            tempList[12] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\JumpInstructionMenu");
            // MainMenuP1 and MainMenuP2 come last, after all the other screens, so inserting a
            // screen before slot 13 would shift them and every index that refers to them.
            tempList[13] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\MainMenuP1");
            tempList[14] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\MainMenuP2");
        }

        /// <summary>
        /// THe Load Huds wepon Icons
        /// </summary>          
        public void LoadHUDWeaponIcons(Microsoft.Xna.Framework.Graphics.Texture2D[] tempList)
        {
            //Single player 
            tempList[0] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("HUD\\HUDLeftFMissile"); //FM Missile
            // Slots 0 to 5 hold the Left textures and 6 to 11 the Right ones in the same weapon
            // order, so a weapon's Right icon is at its Left index plus 6. For example,
            // HUDLeftMine is at 2 and HUDRightMine at 8. The array needs at least twelve entries.
            tempList[1] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("HUD\\HUDLeftRMissile"); //RM Missile
            tempList[2] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("HUD\\HUDLeftMine"); // Mine
            tempList[3] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("HUD\\HUDLeftSeeking");//Seek_Mis
            tempList[4] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("HUD\\HUDLeftSMine"); //S_Mine
            tempList[5] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("HUD\\HUDLeftTurbo");//Turbo
            //Two - Player 
            tempList[6] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("HUD\\HUDRightFMissile"); //FM Missile
            // The second block repeats the first block's order exactly, which is what keeps the
            // plus-6 offset between matching Left and Right icons valid.
            tempList[7] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("HUD\\HUDRightRMissile"); //RM Missile
            tempList[8] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("HUD\\HUDRightMine");// Mine
            tempList[9] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("HUD\\HUDRightSeeking");//Seek_Mis
            tempList[10] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("HUD\\HUDRightSMine");//S_Mine
            tempList[11] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("HUD\\HUDRightTurbo");//Turbo
        }

        /// <summary>
        /// The load menu buttons
        /// </summary>
        public void LoadMenuButtons(MenuButton[,] mb)
        {
            // Position 0
            mb[0, 0] = new MenuButton(0, 0, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\MainMenu\\OnePlayersButton"), 178, 100, true);
            // The first argument is 0 for main-menu rows, 3 for repair rows, 4 for purchase rows
            // and 5 for pause rows, the same indices LoadMenuBackgrounds uses for those screens.
            // The second argument is different for every button. Row 0 uses columns 0 and 1, row 1
            // uses columns 0 to 2, and every other row fills only column 0. So mb needs at least
            // 28 rows and 3 columns, and cells not assigned here keep whatever they held.
            mb[0, 1] = new MenuButton(0, 1, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\MainMenu\\TwoPlayersButton"), 178, 100, false);
            // Position 1
            mb[1, 0] = new MenuButton(0, 2, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\MainMenu\\EasyButton"), 178, 244, true);
            // Buttons in one row share the same pair of numbers and differ only in texture and
            // second argument, with true passed only for column 0. Here Easy, Medium and Hard all
            // use 178 and 244, and only Easy gets true. The same pattern holds for the two player
            // buttons in row 0 and for rows 14 and 15, which share 666 and 236 with true only on
            // row 14.
            mb[1, 1] = new MenuButton(0, 3, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\MainMenu\\MediumButton"), 178, 244, false);
            // The pairs follow a regular step. On the main menu the first value is 178 and the
            // second rises by 144 per row: 100, 244, 388, 532, 676, 820. The repair rows use 100
            // with the second value rising by 82 from 184 to 758. The purchase rows step the first
            // value by 225 from 112 to 1012, in two rows at 242 and 569. The pause rows use 178
            // with 364 and 564.
            mb[1, 2] = new MenuButton(0, 4, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\MainMenu\\HardButton"), 178, 244, false);
            // Position 2
            mb[2, 0] = new MenuButton(0, 5, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\MainMenu\\StartButton"), 178, 388, true);
            // Position 3
            mb[3, 0] = new MenuButton(0, 30, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\MainMenu\\ControlsButton"), 178, 532, true);
            // Position 4
            mb[4, 0] = new MenuButton(0, 31, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\MainMenu\\AssignButton"), 178, 676, true);
            // Postion 5
            mb[5, 0] = new MenuButton(0, 6, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\MainMenu\\ExitButton"), 178, 820, true);

            //repair menu buttons

            //first page
            // Position 6
            mb[6, 0] = new MenuButton(3, 7, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Repair\\SuspentionButton"), 100, 184, true);
            // Position 7
            mb[7, 0] = new MenuButton(3, 8, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Repair\\ExhaustButton"), 100, 266, true);
            // Position 8
            mb[8, 0] = new MenuButton(3, 9, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Repair\\GearBoxButton"), 100, 348, true);
            // Position 9
            mb[9, 0] = new MenuButton(3, 10, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Repair\\BreakButton"), 100, 430, true);
            // Position 10
            mb[10, 0] = new MenuButton(3, 11, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Repair\\BodyButton"), 100, 512, true);
            // Position 11
            mb[11, 0] = new MenuButton(3, 12, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Repair\\TyresButton"), 100, 594, true);
            // Position 12
            mb[12, 0] = new MenuButton(3, 13, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Repair\\SteeringButton"), 100, 676, true);
            // Position 13
            mb[13, 0] = new MenuButton(3, 14, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Repair\\RetuneButton"), 100, 758, true);

            //RepairPlayerOne/Two
            // Position 14
            mb[14, 0] = new MenuButton(3, 15, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Repair\\RepairPlayerOne"), 666, 236, true);
            // Position 15
            mb[15, 0] = new MenuButton(3, 16, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Repair\\RepairPlayerTwo"), 666, 236, false);

            //weapon purchase buttons
            // Position 16
            mb[16, 0] = new MenuButton(4, 17, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Purchase\\FrontMissileButton"), 112, 242, true);
            // POsition 17
            mb[17, 0] = new MenuButton(4, 18, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Purchase\\RearMissileButton"), 337, 242, true);
            // Position 18
            mb[18, 0] = new MenuButton(4, 19, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Purchase\\HeatSeekerButton"), 562, 242, true);
            // POsition 19
            mb[19, 0] = new MenuButton(4, 20, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Purchase\\MineButton"), 787, 242, true);
            // Positon 20
            mb[20, 0] = new MenuButton(4, 21, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Purchase\\SuperMineButton"), 1012, 242, true);
            // Position 21
            mb[21, 0] = new MenuButton(4, 22, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Purchase\\TurboBoostButton"), 112, 569, true);
            // Postion 22
            mb[22, 0] = new MenuButton(4, 23, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Purchase\\ArmourButton"), 337, 569, true);
            // Position 23
            mb[23, 0] = new MenuButton(4, 24, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Purchase\\RamButton"), 562, 569, true);
            // Position 24
            mb[24, 0] = new MenuButton(4, 25, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Purchase\\EngineSpeedButton"), 787, 569, true);
            // Position 25
            mb[25, 0] = new MenuButton(4, 26, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Purchase\\SteeringButton"), 1012, 569, true);

            //PauseMenu
            // Position 26
            mb[26, 0] = new MenuButton(5, 28, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Pause\\PauseResumeButton"), 178, 364, true);
            // Postion 27
            mb[27, 0] = new MenuButton(5, 29, Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Pause\\PauseQuitButton"), 178, 564, true);
        }

        // Loads in the backgruond to the Player HUD
        public Microsoft.Xna.Framework.Graphics.Texture2D LoadHUDBackGround()
        {
            // Each call to these single-texture getters goes through Load again, but the manager's
            // cache returns the same instance for the same name, so repeated calls do not create
            // new textures.
            return Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\HudBackground");
        }

        // Loads in the HUD's border
        public Microsoft.Xna.Framework.Graphics.Texture2D LoadBorder()
        {
            return Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\Border");
        }

        public Microsoft.Xna.Framework.Graphics.Texture2D LoadPlayerOne()
        {
            // The two encounter textures live under MenuButtons\Events but load through the
            // Content field, unlike the event-region loaders. They are therefore not unloaded with
            // the manager passed to those methods.
            return Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\EncounterPlayerOne");
        }

        public Microsoft.Xna.Framework.Graphics.Texture2D LoadPlayerTwo()
        {
            return Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Events\\EncounterPlayerTwo");
        }
        
        // Loads in the HUD light that has the "Race starts in..."

        public Microsoft.Xna.Framework.Graphics.Texture2D LoadStartLight()
        {
            return Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("sprite\\LightSpriteSheet");
        }

        // Loads the HUD's health bar
        public Microsoft.Xna.Framework.Graphics.Texture2D LoadHUDHealthBar()
        {
            return Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\HealthBar");
        }

        // Loads the HUD's speed bar
        public Microsoft.Xna.Framework.Graphics.Texture2D LoadHUDSpeedBar()
        {
            return Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\SpeedBar");
        }

        /// <summary>
        /// Equip pitures load
        /// </summary>
        public void LoadEquipSymbols(Microsoft.Xna.Framework.Graphics.Texture2D[] mb)
        {
            // Fills two slots, front at 0 and rear at 1, so mb needs a length of at least 2; any
            // slots past 1 are left unchanged.
            mb[0] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Purchase\\FrontEquipedSymbol");
            mb[1] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\Purchase\\RearEquipedSymbol");

        }

        // Loads in the textures that make up the Controler Grab splash screen
        public Microsoft.Xna.Framework.Graphics.Texture2D[] LoadControlerGrab()
        {
            // Six slots. Slots 0 and 1 are the unready and ready screens, slots 2 and 3 the assign
            // and unassign images for player 1, and slots 4 and 5 the same pair for player 2. A
            // player's assign image is at 2 + 2 × (player − 1), with the unassign image right
            // after it; for player 2 that gives 4 and 5.
            Microsoft.Xna.Framework.Graphics.Texture2D[] holderArray = new Microsoft.Xna.Framework.Graphics.Texture2D[6];

            holderArray[0] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("ControlerGrab\\SplashScreenUnready");
            holderArray[1] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("ControlerGrab\\SplashScreenReady");
            holderArray[2] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("ControlerGrab\\SplashScreenPlayer1Assign");
            holderArray[3] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("ControlerGrab\\SplashScreenPlayer1Unassign");
            holderArray[4] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("ControlerGrab\\SplashScreenPlayer2Assign");
            holderArray[5] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("ControlerGrab\\SplashScreenPlayer2Unassign");

            // A new array is returned on each call, while the textures inside come from the
            // Content field's cache, so callers may keep the array without it being shared with
            // other calls.
            return holderArray;
        }

        // Loads in the textures that make up the end game splash screen
        public Microsoft.Xna.Framework.Graphics.Texture2D[] LoadEndGame()
        {
            // Slots 0 to 3 run in finishing-place order, so second place is at slot 1 and the
            // last-place screen at slot 3. Slots 4 and 5 hold one image per player and are
            // separate from the place screens.
            Microsoft.Xna.Framework.Graphics.Texture2D[] holderArray = new Microsoft.Xna.Framework.Graphics.Texture2D[6];

            holderArray[0] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("WinLose\\1stPlaceMenu");        // 1st place menu
            holderArray[1] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("WinLose\\2ndPlaceMenu");        // 2nd place menu
            holderArray[2] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("WinLose\\3rdPlaceMenu");        // 3rd place menu
            holderArray[3] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("WinLose\\LoserPlaceMenu");      // 4th place menu (last)
            holderArray[4] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("WinLose\\PlacePlayerOne");     // P1 trophy
            holderArray[5] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("WinLose\\PlacePlayerTwo");     // P2 trophy

            return holderArray;
        }

        // Loads in the textures that make up the Lap Position HUD
        public void LoadPositionHUD(Microsoft.Xna.Framework.Graphics.Texture2D[] mb)
        {
            // Slot n−1 holds position n for n from 1 to 10; for example, PosThree is at slot 2. mb
            // must have at least ten entries.
            mb[0] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\PosOne");
            mb[1] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\PosTwo");
            mb[2] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\PosThree");
            mb[3] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\PosFour");
            mb[4] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\PosFive");
            mb[5] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\PosSix");
            mb[6] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\PosSeven");
            mb[7] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\PosEight");
            mb[8] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\PosNine");
            mb[9] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\PosTen");
        }

        // Loads in the textures that make up the Lap Position HUD
        public void LoadLapHUD(Microsoft.Xna.Framework.Graphics.Texture2D[] mb)
        {
            // Nine lap images, with lap n at slot n−1, so LapNine is at slot 8. This array has one
            // entry fewer than the position array, so a lap number above nine has no texture here.
            mb[0] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\LapOne");
            mb[1] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\LapTwo");
            mb[2] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\LapThree");
            mb[3] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\LapFour");
            mb[4] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\LapFive");
            mb[5] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\LapSix");
            mb[6] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\LapSeven");
            mb[7] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\LapEight");
            mb[8] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Hud\\LapNine");
        }

        // Name Plates Loaded
        public void LoadNamePlates(Microsoft.Xna.Framework.Graphics.Texture2D[] namePlates)
        {
            // Slot 0 is PlayerOne, slots 1 to 9 are ComputerOne to ComputerNine, and PlayerTwo
            // comes last at slot 10 rather than slot 1. So index 1 holds ComputerOne, and the
            // array needs eleven entries.
            namePlates[0] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\CarNames\\PlayerOne");
            namePlates[1] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\CarNames\\ComputerOne");
            namePlates[2] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\CarNames\\ComputerTwo");
            namePlates[3] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\CarNames\\ComputerThree");
            namePlates[4] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\CarNames\\ComputerFour");
            namePlates[5] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\CarNames\\ComputerFive");
            namePlates[6] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\CarNames\\ComputerSix");
            namePlates[7] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\CarNames\\ComputerSeven");
            namePlates[8] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\CarNames\\ComputerEight");
            namePlates[9] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\CarNames\\ComputerNine");
            namePlates[10] = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("MenuButtons\\CarNames\\PlayerTwo");
        }

        //The load Projectiles
        public void LoadProjectiles(ProjectileAssets[] proj)
        {
            // Passes a texture to SetModel on proj[0] to proj[7], so the array needs at least
            // eight entries. Slots 0 and 1 load the same missile sheet, and slots 5 and 6 the same
            // explosion sprite. Because the manager caches by name, each pair receives one shared
            // Texture2D instance, so disposing or changing that texture for one slot affects the
            // other.
            proj[0].SetModel(Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Projectiles\\MissileSpriteSheet"));
            proj[1].SetModel(Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Projectiles\\MissileSpriteSheet"));
            proj[2].SetModel(Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Projectiles\\MineSpriteSheet"));
            proj[3].SetModel(Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Projectiles\\HomingMissileSpriteSheet"));
            proj[4].SetModel(Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Projectiles\\SuperMineSprite"));
            proj[5].SetModel(Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Sprite\\ExplodeSprite"));
            proj[6].SetModel(Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Sprite\\ExplodeSprite"));
            proj[7].SetModel(Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Projectiles\\ExplodeSmallSprite"));
        }

        //The load Car ASsets
        public void LoadCarAssets(CarAssets[] car)
        {
            // Gives the blue, red and white car textures to car[0], car[1] and car[2] in that
            // order; the array needs at least three entries, and later ones are untouched.
            car[0].SetModel(Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Sprite\\Vehicals\\BlueCarSprite"));
            car[1].SetModel(Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Sprite\\Vehicals\\RedCarSprite"));
            car[2].SetModel(Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Sprite\\Vehicals\\WhiteCarSprite"));
        }
        

        //The load Train Asset
        public Microsoft.Xna.Framework.Graphics.Texture2D LoadTrain()
        {
            // Loaded through the Content field, so the train texture is cached and unloaded along
            // with the other assets of the constructor's manager.
            return Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Sprite\\train");
        }

        // Loads in the textures that make up the police Event splash screen
        public Microsoft.Xna.Framework.Graphics.Texture2D LoadPoliceEvent()
        {
            // Each event layout getter loads one backdrop through the Content field, while the
            // questions, statements and answers for the same event load through the manager passed
            // to the event-region methods. The backdrop and its event content can therefore belong
            // to different managers and be unloaded at different times.
            return Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\PoliceEncounterLayout");
        }

        // Loads in the textures that make up the DVLA Event splash screen
        public Microsoft.Xna.Framework.Graphics.Texture2D LoadDVLAEvent()
        {
            // Same single-texture pattern as the police layout, reading the DVLA backdrop from the
            // Menu folder.
            return Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\DrivingEncounterLayout");
        }

        // Loads in the textures that make up the Hippy Event splash screen
        public Microsoft.Xna.Framework.Graphics.Texture2D LoadHippyEvent()
        {
            // Like the hippy question assets, this name uses the Enviro prefix rather than Hippy.
            return Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\EnviroEncounterLayout");
        }

        // Loads in the textures that make up the Sponsor Event splash screen
        public Microsoft.Xna.Framework.Graphics.Texture2D LoadSponsorEvent()
        {
            // Reads from the Menu folder rather than MenuButtons\Events, where the sponsor
            // questions, statements and answers are stored.
            return Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Menu\\SponsorEncounterLayout");
        }
    }
}
