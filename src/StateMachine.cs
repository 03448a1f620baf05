namespace BurningRubber
{
    /// <summary>
    /// Singleton holding the current screen and the previous one, as ints cast from gameStates.
    /// </summary>
    class StateMachine
    {
        private static StateMachine instance;
        private int currentState;
        private int lastState;
        private StateMachine()//This class retains the last and current state a player is in
        {
            // Both start as splashScreen, so GetLastState returns that until the first SetState.
            lastState = currentState = (int)gameStates.splashScreen;
        }
        public void SetState(int state) //This function sets the current state and lets the next state overwrite the last
        {
            // Current always moves to last, even when the state is unchanged: setting paused twice
            // leaves last as paused.
            lastState = currentState;
            currentState = state;
        }
        public int GetLastState() //This function returns the last state
        {
            return lastState;
        }
        public int GetState() // This function returns the current state
        {
            return currentState;
        }
        public static StateMachine Instance //This function return the instance of the state machine 
        {
            get
            {
                if (instance == null)
                {
                    instance = new StateMachine();
                }
                return instance;
            }
        }
        /// <summary>
        /// Values follow declaration order, so reordering members changes the stored ints.
        /// </summary>
        public enum gameStates
        {
            mainMenu,
            gameRace,
            paused,
            raceScore,
            leagueScore,
            repair,
            equipment,
            controles,
            loding,
            eventFuzz,
            raceEnd,
            splashScreen,
            endGame,
            infoMenu,
            thanks,
            gameInfo,
            loadingWait,
            jumpHelp,
        };
    }
}
