#region Using Statements
#endregion

namespace BurningRubber
{
#if WINDOWS || XBOX
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            using (World game = new World())
            {
                VirtualPads.StartFromSetting();
                game.Run();
            }
        }
    }
#endif
}
