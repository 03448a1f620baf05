/*
 * Runs the whole racing game as an XNA Game: one integer state held by StateMachine.Instance (the
 * gameStates values at the end of the class) decides what Update polls and what Draw renders.
 * Input, Menu, EventManager and the cars post integer codes into one shared EventQue, and
 * UpdateEvent takes one code per call and turns it into state changes, purchases, weapon fire or
 * sounds. Initialize builds every asset and the ten-car grid once, while LoadContent and LoadMap
 * rebuild a track by parsing a space-separated text asset into spawns, an optional train, laps,
 * waypoints and grid slots. During a race Update steps cars, projectiles, collisions, respawns and
 * race positions every frame; afterwards CalculateEquipmentCost sets shop prices and awards
 * points, and Draw shows one or two scissored viewports or the current menu, laid out in a
 * 1280x1024 space scaled to the back buffer.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using SpriteBatchExt;
#endregion

namespace BurningRubber
{
    public class World : Microsoft.Xna.Framework.Game
    {
        #region Member Variables

        #region Boolean
        /// <summary>
        /// Built in Initialize with the four event background textures, a random starting event and
        /// the menu scale; EventGeneration chooses and loads an event into it, and while the state
        /// is eventFuzz UpdateEvent forwards up, down and enter to it.
        /// </summary>
        private EventManager gameEvents;
        /// <summary>
        /// Set from the train flag in the track text by LoadMap; train is only constructed when
        /// this is true, so every train update, collision check and draw is guarded by it.
        /// </summary>
        private bool hasTrain;

        /// <summary>
        /// Scratch for SetRacePositions: the larger of the key car's X and Y gap to its current
        /// waypoint, the yardstick that cars on the same waypoint are measured against.
        /// </summary>
        private float distance;
        /// <summary>
        /// Chooses which human the repair, equipment and info screens act on: true means
        /// carList[0], false carList[1]; purchases, repairs, weapon selection, the money drawn and
        /// the pad polled all follow it.
        /// </summary>
        private bool playerOneActive;
        /// <summary>
        /// True while the start lights run; Update returns right after CountDown while it holds, so
        /// no car moves. LoadContent arms it only after LoadMap has finished parsing.
        /// </summary>
        private bool countDown;
        /// <summary>
        /// Buy or sell mode of the equipment screen (menu code 4): it picks the price column shown
        /// (0 buy, 1 sell), whether enter buys or sells, and whether Draw uses the sell-menu
        /// texture; code 8005 toggles it.
        /// </summary>
        private bool buying;
        /// <summary>
        /// Set when the last light has lit; it keeps the countdown branch of Update and the light
        /// overlay in Draw alive for one more 60-frame step while cars already race, and CountDown
        /// clears it at the end of that step.
        /// </summary>
        private bool final;
        /// <summary>
        /// Set when a human car is destroyed (code 202); when EventGeneration runs after that race
        /// it clears the flag instead of starting an event. LoadContent also clears it for each new
        /// race.
        /// </summary>
        private bool skipEvent;

        /// <summary>
        /// Two-player end screen order: true shows player one's result, the first 8001 flips it to
        /// false to show player two, the second leaves the screen. LoadContent resets it to true
        /// for every race.
        /// </summary>
        private bool playerOneEndGame;

        /// <summary>
        /// Chosen once in Initialize from the display mode; it selects fonts and pixel nudges in
        /// Draw and is passed to both cameras on every update.
        /// </summary>
        private bool is1080;

        #endregion

        #region Int
        /// <summary>
        /// Four entries, read at eventCount, naming which human (0 or 1) answers each event; the
        /// value is also the carList index handed to gameEvents.Enter and selects whose pad Update
        /// polls in eventFuzz.
        /// </summary>
        private int[] eventList;
        /// <summary>
        /// Frames since the last crashed-car pass; each time it reaches 90 during a race the
        /// respawn queue is processed and it restarts at 0.
        /// </summary>
        private int timeKeeping;
        /// <summary>
        /// Frames spent in raceEnd; at 120 it posts code 201, which moves on to the race score
        /// screen.
        /// </summary>
        private int raceEndCounter;
        /// <summary>
        /// Index into eventList; EventGeneration increments it before use and wraps 4 back to 0, so
        /// after LoadMap sets 0 the events read entries 1, 2, 3, 0, 1 and so on.
        /// </summary>
        private int eventCount;

        /// <summary>
        /// Frames since the last start-light step; CountDown acts each time it reaches 60.
        /// </summary>
        private int countDownTimer;
        /// <summary>
        /// Starts at 600 so the first race frame, which makes it 601, lets computer cars fire; it
        /// is then reset to 0, so they fire on one frame in every 601, and the count carries over
        /// from one race to the next.
        /// </summary>
        private int firingCounter;

        /// <summary>
        /// Character cursor into mapInput while LoadMap parses; each field is read from count up to
        /// the space that element stops on.
        /// </summary>
        private int element;
        /// <summary>
        /// Start index of the field currently being cut out of mapInput.
        /// </summary>
        private int count;
        /// <summary>
        /// Grid slot number, 1 for the first slot listed in the track text, matched against 11
        /// minus each car's race position when starting positions are handed out.
        /// </summary>
        private int carPositioning;
        /// <summary>
        /// Accumulator for numbers parsed digit by digit in LoadMap; a float, so parsed integers
        /// are cast back where an int is needed.
        /// </summary>
        private float value;
        /// <summary>
        /// Scratch: the key car's lap counter in SetRacePositions, and the league place being
        /// filled (1 to 10) in SetLeaguePositions.
        /// </summary>
        private int laps;

        /// <summary>
        /// Scratch: the key car's current waypoint in SetRacePositions, and the best points total
        /// seen so far in SetLeaguePositions.
        /// </summary>
        private int wayPoint;
        /// <summary>
        /// Scratch: the number of cars counted ahead in SetRacePositions, and the index of the best
        /// car so far in SetLeaguePositions.
        /// </summary>
        private int countPos;
        /// <summary>
        /// Last code taken from itemEventQue by UpdateEvent; the ranged cases subtract their first
        /// code from it to get an index.
        /// </summary>
        private int item;

        private int lastEvent;

        /// <summary>
        /// Five carList indices that receive 5, 4, 3, 2 and 1 points when EndRaceComputerPoints
        /// awards computer places; LoadMap fills it with a run of consecutive computer indices and
        /// RegenerateComputerRank rotates it.
        /// </summary>
        private int[] computerWinners;
        /// <summary>
        /// Info page on show; saved from BackInfoPressed on entering the info menu and given back
        /// through SetSelectedItem on leaving, so the equipment screen returns to the same item.
        /// </summary>
        private int inforMenuCode;
        /// <summary>
        /// Waypoint indices claimed during one crashed-car pass, -1 meaning a free slot; Update
        /// resets all ten to -1 before each pass and CheckWayPointNotUsed fills them in order.
        /// </summary>
        private int[] wayPointTracker;

        /// <summary>
        /// Ten shop items by two columns: [item, 0] is the buy price and [item, 1] the sell price,
        /// both set by CalculateEquipmentCost after each race and read when buying, selling and
        /// drawing the shop.
        /// </summary>
        private float[,] equipmentCost;

        /// <summary>
        /// Ten minus car 1's race position from the previous race, given as the third LoadData
        /// argument when car 1 is rebuilt on the first track of a group.
        /// </summary>
        private int tempracePosition;
        #endregion

        #region String
        /// <summary>
        /// Track number as text, handed to the background loader; mapName below is the name of the
        /// track text asset. Both are set from the menu's track number and cleared at the end of
        /// LoadMap.
        /// </summary>
        private string mapNumber;
        private string mapName;
        /// <summary>
        /// Whole track text while LoadMap parses it; released once parsing ends.
        /// </summary>
        private string mapInput;
        /// <summary>
        /// First field of the track text, passed together with the second field to LoadBackGround.
        /// </summary>
        private string extractorSubString;
        private string extracted;
        /// <summary>
        /// Field delimiter of the track text; every field ends at a space.
        /// </summary>
        private char terminator;
        #endregion

        /// <summary>
        /// During a race, the index of the car player one's camera follows (LoadMap leaves it at
        /// 0); the ranking methods also use it as a scratch index into computerWinners.
        /// </summary>
        private int camOneKey;

        /// <summary>
        /// Forty screen anchors for numbers on the repair, equipment and league screens, authored
        /// for a 1280x1024 layout and scaled once in Initialize; the comments on each entry there
        /// name the slot.
        /// </summary>
        private Vector2[] textPosition;

        private float screenScaleTest;
        #region Vector
        private Vector2 tempRenderStorage;
        private Vector2 tempRenderVector;
        /// <summary>
        /// Where the "Starting Track" label goes; unlike textPosition it is not scaled to the back
        /// buffer.
        /// </summary>
        private Vector2 loadTrackDrawLocation;
        #endregion

        #region Rectangle
        /// <summary>
        /// Scissor rectangles for the two viewports; LoadMap sets player one's to the full screen
        /// in single-player, or the two of them to the left and right halves in two-player.
        /// </summary>
        private Rectangle playerOneScreen;
        private Rectangle playerTwoScreen;
        /// <summary>
        /// The whole back buffer, set in Initialize; full-screen menus are stretched to it and
        /// ValidateAudioInRange sizes its hearing box from it.
        /// </summary>
        private Rectangle screenSize;

        /// <summary>
        /// Source is the whole divider texture; destination keeps its width, is centred
        /// horizontally and is stretched to the screen height.
        /// </summary>
        private Rectangle divideSource;
        private Rectangle divideDestination;
        #endregion

        #region Lists
        /// <summary>
        /// Waypoints parsed from the current track; every car receives this list through
        /// LoadWayPoints, and SetRacePositions indexes it by each car's current waypoint.
        /// </summary>
        private List<WayPoint> wayPoints;
        /// <summary>
        /// Rivals still being compared inside SetRacePositions; emptied at the start of every call.
        /// </summary>
        private List<Car> tempStorage;
        #endregion

        #endregion

        #region Object Varibales

        #region Randoms
        /// <summary>
        /// Seeded from the millisecond part of the clock (0 to 999); it drives grid picks, point
        /// order, events and shop prices.
        /// </summary>
        private Random rnd;
        #endregion

        #region XNA Core
        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;
        private BasicEffect basicEffect;
        /// <summary>
        /// Scissor test must be enabled for ScissorRectangle to clip, which keeps each player's
        /// world pass inside its own part of the screen.
        /// </summary>
        private RasterizerState rasteriserState;
        #endregion

        #region Text
        private SpriteFont defaultFont;
        private SpriteFont smallFont;
        private SpriteFont mediumFont;
        private SpriteFont largeFont;
        private SpriteFont poundFont;
        #endregion

        #region Render Classes
        private StartLight startLight;
        private Border border;
        private EquipSymbols symbols;
        private NamePlates namePlates;
        #endregion

        #region Vehicales etc
        private Train train;
        #endregion

        #region Support
        /// <summary>
        /// The one queue through which Input, Menu, EventManager and every car post integer codes;
        /// UpdateEvent reads it, and it also holds the crashed cars awaiting respawn and the
        /// position of the next explosion.
        /// </summary>
        private EventQue itemEventQue;
        private Input gameInput;
        private Camera gameCameraPlayerOne;
        private Camera gameCameraPlayerTwo;
        /// <summary>
        /// Current track: its four background tiles plus the collision data cars, projectiles and
        /// the train are tested against.
        /// </summary>
        private BackGround track;
        private AssetLoader assetLoader;
        private Menu gameMenu;
        private Audio gameAudio;
        private EndGameScreens endGame;
        private InfoMenu inforMenu;
        #endregion

        #region Game Assets
        /// <summary>
        /// Ten cars: index 0 is always a Player, index 1 is rebuilt by LoadMap on the first track
        /// of each group as a Player in two-player mode or a Computer in single-player, and indices
        /// 2 to 9 are Computers.
        /// </summary>
        private Car[] carList;
        private CarAssets[] carAssetList;
        /// <summary>
        /// Eight projectile sprite sets indexed by projectile ID; Draw also uses entry 5 for free
        /// explosions and entry 7 for projectile impacts.
        /// </summary>
        private ProjectileAssets[] projectileAssetList;
        /// <summary>
        /// Pool of ten explosions; code 10 activates the first idle one, and when all are busy the
        /// new one is dropped.
        /// </summary>
        private Explosion[] explosionList;
        /// <summary>
        /// Pool of thirty projectiles passed by ref to every car; Update and Draw walk the whole
        /// array and act on the active or collided entries.
        /// </summary>
        private Projectile[] projectileList;
        #endregion

        #region Background Tings
        private Texture2D divide;
        private ControlerGrabAssets gameControlers;
        private DamageBar damageBar;
        #endregion

        /// <summary>
        /// Second content manager for per-track assets: LoadMap disposes and recreates it before
        /// each background load, and event texts are loaded through it, so those assets go away at
        /// the next track load.
        /// </summary>
        private ContentManager contentTemp;
        #endregion

        /// <summary>
        /// Sets up the graphics device manager and both content managers, and adds the gamer
        /// services component that Guide, queried later for trial mode, depends on.
        /// </summary>
        public World()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            // The first instance has no root directory; LoadMap disposes it and gives its
            // replacement "Content" before anything is loaded through it.
            contentTemp = new ContentManager(this.Services);

            Components.Add(new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
           
            // 1280x720 is used only when the display is neither 1920 wide nor 1080 high; if either
            // one matches, the game takes 1920x1080 and sets is1080.
            if (GraphicsDevice.DisplayMode.Width != 1920 && GraphicsDevice.DisplayMode.Height != 1080)
            {
                is1080 = false;
                graphics.PreferredBackBufferWidth = 1280;
                graphics.PreferredBackBufferHeight = 720;
                graphics.ApplyChanges();
            }
            else
            {
                is1080 = true;
                graphics.PreferredBackBufferWidth = 1920;
                graphics.PreferredBackBufferHeight = 1080;
                graphics.ApplyChanges();
            }

            //Initialize Member Variables
            inforMenuCode = 0;
            inforMenu = new InfoMenu();
            endGame = new EndGameScreens();
            lastEvent = -1;
            // Ten claim slots for the crashed-car pass; Update writes -1 into all of them before
            // each pass, so no initial values are needed here.
            wayPointTracker = new int[10];
            // One entry per paying place, first to fifth.
            computerWinners = new int[5];
            gameAudio = new Audio();
            tempRenderVector = new Vector2(0,0);
            tempStorage = new List<Car>();
            playerOneScreen = new Rectangle();
            playerTwoScreen = new Rectangle();
            screenSize = new Rectangle();
            border = new Border();
            startLight = new StartLight();
            // The new array is all zeros; prices only become meaningful after
            // CalculateEquipmentCost runs at the end of the first race.
            equipmentCost = new float[10, 2];
            raceEndCounter = 0;
            for (int i = 0; i < 9; i++)
            {
                equipmentCost[i, 0] = 0;
                equipmentCost[i, 1] = 0;
            }

            
            buying = false;
            // Slots in the 1280x1024 layout: 0-8 repair money and damage costs, 9 equipment money,
            // 10-18 and 39 item counts, 19-28 league points for places 1-10, 29-38 the ten item
            // prices.
            textPosition = new Vector2[40];
            textPosition[0] = new Vector2(495, 112);//player money
            textPosition[1] = new Vector2(495, 194);//fix damage one
            textPosition[2] = new Vector2(495, 276);//fix damage two
            textPosition[3] = new Vector2(495, 358);//fix damage three
            textPosition[4] = new Vector2(495, 440);//fix damage four
            textPosition[5] = new Vector2(495, 522);//fix damage five
            textPosition[6] = new Vector2(495, 604);//fix damage six
            textPosition[7] = new Vector2(495, 686);//fix damage seven
            textPosition[8] = new Vector2(495, 768);//fix damage eight
            textPosition[9] = new Vector2(975, 91);//player money
            textPosition[10] = new Vector2(183, 450);//equip bus one amount
            textPosition[11] = new Vector2(408, 450);//equip hlraiser amount
            textPosition[12] = new Vector2(633, 450);//equip locker amount
            textPosition[13] = new Vector2(858, 450);//equip undertaker amount
            textPosition[14] = new Vector2(1083, 450);//equip speed queen amount
            textPosition[15] = new Vector2(183, 780);//equip meathook amount
            textPosition[16] = new Vector2(408, 780);//equip landmine amount
            textPosition[17] = new Vector2(633, 780);//equip ulpshoter amount
            textPosition[18] = new Vector2(858, 780);//equip nitro amount
            textPosition[19] = new Vector2(580, 322);//fix damage one
            textPosition[20] = new Vector2(580, 417);//fix damage two
            textPosition[21] = new Vector2(580, 512);//fix damage three
            textPosition[22] = new Vector2(580, 607);//fix damage four
            textPosition[23] = new Vector2(580, 702);//fix damage five
            textPosition[24] = new Vector2(1124, 322);//fix damage six
            textPosition[25] = new Vector2(1124, 417);//fix damage seven
            textPosition[26] = new Vector2(1124, 512);//fix damage eight
            textPosition[27] = new Vector2(1124, 607);//fix damage nine
            textPosition[28] = new Vector2(1124, 702);//fix damage ten
            textPosition[29] = new Vector2(173, 310);//cost top left
            textPosition[30] = new Vector2(398, 310);//cost top middle
            textPosition[31] = new Vector2(623, 310);//cost top right
            textPosition[32] = new Vector2(848, 310);//cost middle left
            textPosition[33] = new Vector2(1073, 310);//cost middle middle
            textPosition[34] = new Vector2(173, 637);//cost middle right
            textPosition[35] = new Vector2(398, 637);//cost bottom left
            textPosition[36] = new Vector2(623, 637);//cost bottom middle
            textPosition[37] = new Vector2(848, 637);//cost bottom right
            textPosition[38] = new Vector2(1073, 637);//cost bottom right empty
            textPosition[39] = new Vector2(1083, 780);//amount of dumb mines a player has as they dont change
            gameControlers = new ControlerGrabAssets();
            symbols = new EquipSymbols();
            namePlates = new NamePlates();
            damageBar = new DamageBar();
            rasteriserState = new RasterizerState()
            {
                ScissorTestEnable = true
            };
            playerOneScreen = new Rectangle();
            playerTwoScreen = new Rectangle();
            // Starting at 600 lets computer cars fire on the very first race frame.
            firingCounter = 600;
            countDown = false;

            // The queue is created before Input and Menu because both are constructed with it and
            // post codes into it.
            itemEventQue = new EventQue();
            gameInput = new Input(itemEventQue);
            gameMenu = new Menu(itemEventQue);
            hasTrain = false;

            wayPoints = new List<WayPoint>();
            tempRenderStorage = new Vector2(0, 0);
            // AssetLoader reads from the main Content manager; per-track and event loads pass
            // contentTemp to it explicitly instead.
            assetLoader = new AssetLoader(Content);
            explosionList = new Explosion[10];
            projectileList = new Projectile[30];
            carAssetList = new CarAssets[3];
            loadTrackDrawLocation = new Vector2(300, 200);
            rnd = new Random(System.DateTime.Now.Millisecond);

            for (int i = 0; i < carAssetList.Length; i++)
            {
                carAssetList[i] = new CarAssets();
            }

            for (int i = 0; i < projectileList.Length; i++)
            {
                projectileList[i] = new Projectile();
            }

            for (int i = 0; i < explosionList.Length; i++)
            {
                explosionList[i] = new Explosion();
            }

            assetLoader.LoadCarAssets(carAssetList);
            assetLoader.LoadMenuButtons(gameMenu.LoadMenuButtons());
            divide = Content.Load<Texture2D>("Sprite\\Divide");
            damageBar.LoadTexture(Content.Load<Texture2D>("Sprite\\DamageBar"));
            assetLoader.LoadMenuBackgrounds(gameMenu.LoadMenuScreens());
            // Menu code 0 is the main menu, for which Draw picks the one- or two-player texture.
            gameMenu.SetMenuCode(0);
            projectileAssetList = new ProjectileAssets[8];

            for (int i = 0; i < projectileAssetList.Length; i++)
            {
                projectileAssetList[i] = new ProjectileAssets();
            }

            assetLoader.LoadProjectiles(projectileAssetList);
            assetLoader.LoadEquipSymbols(symbols.LoadTexture());
            timeKeeping = 0;

            helper = Content.Load<Texture2D>("Sprite\\marker");

            // Both cameras use the back buffer's aspect ratio; basicEffect starts with player
            // one's view and projection, and Draw replaces View for each viewport every frame.
            gameCameraPlayerOne = new Camera(graphics.GraphicsDevice.Viewport.AspectRatio);
            gameCameraPlayerTwo = new Camera(graphics.GraphicsDevice.Viewport.AspectRatio);
            basicEffect = new BasicEffect(graphics.GraphicsDevice);
            basicEffect.View = gameCameraPlayerOne.VMATRIX;
            basicEffect.Projection = gameCameraPlayerOne.PMATRIX;
            // SpriteBatch drawing through a custom effect sends textured, coloured vertices, so
            // texture and vertex colour must both be on for sprites to show with their tint.
            basicEffect.TextureEnabled = true;
            basicEffect.VertexColorEnabled = true;
            carList = new Car[10];
            defaultFont = Content.Load<SpriteFont>("Font\\Default");
            largeFont = Content.Load<SpriteFont>("Font\\Large");
            smallFont = Content.Load<SpriteFont>("Font\\Small");
            mediumFont = Content.Load<SpriteFont>("Font\\Medium");
            poundFont = Content.Load<SpriteFont>("Font\\Pound");
            assetLoader.LoadNamePlates(namePlates.LoadNamePlates());
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // Car 0 is the human in every mode; its HUD textures are loaded here once, while car 1
            // gets its own only when LoadMap makes it a Player.
            carList[0] = new Player(itemEventQue, ref projectileList);
            carList[0].LoadData(0, 0, 0);
            carList[0].SetSeed(System.DateTime.Now, 0);
            carList[0].GetCarHUD().LoadBackGround(assetLoader.LoadHUDBackGround());
            carList[0].GetCarHUD().LoadSpeedBar(assetLoader.LoadHUDSpeedBar());
            carList[0].GetCarHUD().LoadHealthBar(assetLoader.LoadHUDHealthBar());
            assetLoader.LoadHUDWeaponIcons(carList[0].GetCarHUD().LoadWeaopns());
            assetLoader.LoadPositionHUD(carList[0].GetCarHUD().LoadPositions());
            assetLoader.LoadLapHUD(carList[0].GetCarHUD().LoadLaps());

            // Cars 1-9 start as computers, with first argument 2 as every computer LoadData call
            // uses and their index for the other two; LoadMap repeats the same pattern.
            for (int i = 1; i < carList.Length; i++)
            {
                carList[i] = new Computer(itemEventQue, ref projectileList);
                carList[i].LoadData(2, i, i);
                carList[i].SetSeed(System.DateTime.Now, i);
            }

            // screenSize covers the whole viewport and is not changed after this.
            screenSize.X = 0;
            screenSize.Y = 0;
            screenSize.Width = graphics.GraphicsDevice.Viewport.Width;
            screenSize.Height = graphics.GraphicsDevice.Viewport.Height;

            screenScaleTest = 1.5f;
            gameMenu.CalculateScaleOffset(screenSize.Width,screenSize.Height);

            gameMenu.SetInitialHilightedButton();

            // Width / 12.8 / 100 is Width / 1280 and Height / 10.24 / 100 is Height / 1024, so
            // every scaled element was laid out for 1280x1024: at 1280x720 the factors are 1.0 and
            // 0.703125, at 1920x1080 1.5 and 1.0546875.
            damageBar.SetScale((screenSize.Width / 12.8f / 100f), (screenSize.Height / 10.24f / 100f));
            
            gameControlers.SetScale((screenSize.Width / 12.8f / 100f), (screenSize.Height / 10.24f / 100f));
            endGame.SetScale((screenSize.Width / 12.8f / 100f), (screenSize.Height / 10.24f / 100f));
            
            border.SetScale((screenSize.Width / 12.8f / 100f), (screenSize.Height / 10.24f / 100f));
            
            startLight.SetScale((screenSize.Width / 12.8f / 100f), (screenSize.Height / 10.24f / 100f));
            
            inforMenu.SetScale((screenSize.Width / 12.8f / 100f), (screenSize.Height / 10.24f / 100f));

            startLight.LoadTexture(assetLoader.LoadStartLight());

            // The divider is centred on the screen's middle: with a texture 10 pixels wide on a
            // 1280-wide screen it starts at X 635.
            divideSource = new Rectangle(0, 0, divide.Bounds.Width, divide.Bounds.Height);
            divideDestination = new Rectangle(screenSize.Width / 2 - divideSource.Width / 2, 0, divideSource.Width, screenSize.Height);

            // Scales the anchors in place, so this may run only once; a second pass would scale
            // them twice. Slot 0, (495, 112), becomes (495, 78.75) at 1280x720 and (742.5,
            // 118.125) at 1920x1080.
            for (int i = 0; i < textPosition.Length; i++)
            {
                textPosition[i].X = textPosition[i].X * (screenSize.Width / 12.8f / 100f);
                textPosition[i].Y = textPosition[i].Y * (screenSize.Height / 10.24f / 100f);
            }
            namePlates.ApplyScaling((screenSize.Width / 12.8f / 100f), (screenSize.Height / 10.24f / 100f));
            symbols.ApplyScaling((screenSize.Width / 12.8f / 100f), (screenSize.Height / 10.24f / 100f));

            border.LoadTexture(assetLoader.LoadBorder());
            // The fifth argument, 0 to 3, is the event the manager starts on; the two scale
            // factors follow the same 1280x1024 rule as the rest.
            gameEvents = new EventManager(assetLoader.LoadPoliceEvent(), assetLoader.LoadDVLAEvent(), 
                assetLoader.LoadHippyEvent(), assetLoader.LoadSponsorEvent(), rnd.Next(4), 
                (screenSize.Width / 12.8f / 100f), (screenSize.Height / 10.24f / 100f), itemEventQue);
            gameEvents.LoadPlayerButtons(assetLoader.LoadPlayerOne(), assetLoader.LoadPlayerTwo());
            assetLoader.LoadInfoMenu(inforMenu.LoadTextures());
            gameAudio.LoadClick(assetLoader.LoadAudio("ClickSelect"));
            gameAudio.LoadScroll(assetLoader.LoadAudio("ScrollButtons"));
            gameAudio.LoadBuySell(assetLoader.LoadAudio("BuySell"));
            gameAudio.LoadReapir(assetLoader.LoadAudio("RepairSingle"));
            gameAudio.LoadReapirAll(assetLoader.LoadAudio("RepairAll"));
            gameAudio.LoadExplode(assetLoader.LoadAudio("Explode"));
            gameAudio.LoadMine(assetLoader.LoadAudio("MineDrop"));
            gameAudio.LoadMissile(assetLoader.LoadAudio("MissileLaunch"));
            gameAudio.LoadNitro(assetLoader.LoadAudio("EngineTurbo"));
            gameAudio.LoadStartBeep(assetLoader.LoadAudio("RaceStart"));
            gameAudio.LoadGoBeep(assetLoader.LoadAudio("RaceStartGo"));
            gameAudio.LoadSkid(assetLoader.LoadAudio("Skid"));
            gameAudio.LoadMenuBackgroundMusic(assetLoader.LoadAudio("background"));
            gameAudio.LoadIdol(assetLoader.LoadAudio("tickingover"));
            gameAudio.LoadCarCrash(assetLoader.LoadAudio("carCrash"));
            gameAudio.LoadWallCrash(assetLoader.LoadAudio("CrashWall"));
            gameAudio.LoadEngine(assetLoader.LoadAudio("engineReverse"), assetLoader.LoadAudio("EngineOne"),
               assetLoader.LoadAudio("EngineTwo"), assetLoader.LoadAudio("EngineThree"),
               assetLoader.LoadAudio("EngineFour"), assetLoader.LoadAudio("EngineFive"));
            // Menu music starts here; LoadContent ends it when a race loads, and pausing or
            // finishing a race starts it again.
            gameAudio.StartBackgroundMusic();
            gameControlers.LoadImages(assetLoader.LoadControlerGrab());
            endGame.LoadImages(assetLoader.LoadEndGame());

            // The track object stays empty until LoadMap fills it, and Draw only reads it in the
            // race states.
            track = new BackGround();
            base.Initialize();
        }

        /// <summary>
        /// Rotates computerWinners left by a random 1 to 4 places, so new entry i is old entry (k +
        /// i) mod 5; with k = 3, [a, b, c, d, e] becomes [d, e, a, b, c]. A shift of 0 never
        /// occurs, and camOneKey is left at the last index visited, so callers reset it.
        /// </summary>
        public void RegenerateComputerRank()
        {
            camOneKey = rnd.Next(4) + 1;
            int[] tempStorageComputerRank = new int[5];
            tempStorageComputerRank[0] = computerWinners[camOneKey];
            for (int i = 1; i < computerWinners.Length; i++)
            {
                camOneKey++;
                // Wraps from index 4 back to 0 to keep the rotation inside the five entries.
                if (camOneKey > 4)
                {
                    camOneKey = 0;
                }
                tempStorageComputerRank[i] = computerWinners[camOneKey];
            }
            computerWinners = tempStorageComputerRank;
        }
       
        /// <summary>
        /// Awards computer points for places 1 to 5 after a fresh rotation: entries of
        /// computerWinners are taken in order, and a place held by a human is skipped, so no
        /// computer gets that place's points. With one player who finished 2nd, entry 0 gets 5,
        /// place 2 is skipped, and entries 1, 2 and 3 get 3, 2 and 1.
        /// </summary>
        public void EndRaceComputerPoints()
        {
            RegenerateComputerRank();//Sets the order in which the points will be awareded
            // Index into computerWinners; it advances only when points are handed out, so at most
            // five entries are read.
            camOneKey = 0;

            if (gameMenu.GetPlayers() == 1)
            {
                for (int i = 1; i < carList.Length; i++)
                {
                    // 11 is one past the last place and marks every computer whose final place
                    // ValidateRacePositions will deal out.
                    carList[i].IsRacePosition = 11;
                }
                if (carList[0].IsRacePosition != 1)
                {
                    carList[computerWinners[camOneKey]].SetPoints(5);
                    camOneKey++;
                }
                if (carList[0].IsRacePosition != 2)
                {
                    carList[computerWinners[camOneKey]].SetPoints(4);
                    camOneKey++;
                }
                if (carList[0].IsRacePosition != 3)
                {
                    carList[computerWinners[camOneKey]].SetPoints(3);
                    camOneKey++;
                }
                if (carList[0].IsRacePosition != 4)
                {
                    carList[computerWinners[camOneKey]].SetPoints(2);
                    camOneKey++;
                }
                if (carList[0].IsRacePosition != 5)
                {
                    carList[computerWinners[camOneKey]].SetPoints(1);
                }
            }
            else
            {
                for (int i = 2; i < carList.Length; i++)
                {
                    carList[i].IsRacePosition = 11;
                }
                // In two-player mode a place goes to a computer only when neither human holds it;
                // with five places at most, camOneKey stays inside the five entries.
                if (carList[0].IsRacePosition != 1 && carList[1].IsRacePosition != 1)
                {
                    carList[computerWinners[camOneKey]].SetPoints(5);
                    camOneKey++;
                }
                if (carList[0].IsRacePosition != 2 && carList[1].IsRacePosition != 2)
                {
                    carList[computerWinners[camOneKey]].SetPoints(4);
                    camOneKey++;
                }
                if (carList[0].IsRacePosition != 3 && carList[1].IsRacePosition != 3)
                {
                    carList[computerWinners[camOneKey]].SetPoints(3);
                    camOneKey++;
                }
                if (carList[0].IsRacePosition != 4 && carList[1].IsRacePosition != 4)
                {
                    carList[computerWinners[camOneKey]].SetPoints(2);
                    camOneKey++;
                }
                if (carList[0].IsRacePosition != 5 && carList[1].IsRacePosition != 5)
                {
                    carList[computerWinners[camOneKey]].SetPoints(1);
                }
            }
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Acts only in the loading state, so any other call does nothing. It resets every car
            // for the chosen track, replaces the waypoint list, parses the track through LoadMap,
            // and then arms the start lights.
            if (StateMachine.Instance.GetState() == (int)World.gameStates.loading)
            {
                playerOneEndGame = true;
                skipEvent = false;
                gameAudio.EndBackgroundMusic();
                for (int i = 0; i < carList.Length; i++)
                {
                    // Every car is reset with the larger human engine count: player one's in
                    // single-player or when it has strictly more, otherwise player two's.
                    if (gameMenu.GetPlayers() == 1 ||
                        (gameMenu.GetPlayers() == 2 && carList[0].GetNumberOfEngines() > carList[1].GetNumberOfEngines()))
                    {
                        carList[i].FullReset(gameMenu.GetTrackNumber(), gameMenu.GetPlayers(), carList[0].GetNumberOfEngines());
                    }
                    else
                    {
                        carList[i].FullReset(gameMenu.GetTrackNumber(), gameMenu.GetPlayers(), carList[1].GetNumberOfEngines());
                    }
                }
                // The list is cleared and replaced so LoadMap parses the new track's waypoints
                // into an empty collection.
                wayPoints.Clear();
                wayPoints = new List<WayPoint>();
                // countDown stays false while parsing and is armed only after LoadMap returns; the
                // lights themselves wait in loadingWait until an 8001 moves the game to gameRace.
                countDown = false;
                LoadMap();
                countDown = true;
                countDownTimer = 0;
                final = false;
                // The light sequence restarts from its first step for the new race.
                startLight.Reset();
            }
        }

        /// <summary>
        /// Builds the race for the menu's current track: picks the computer point order, sets up
        /// the viewports and, on tracks 1, 9 and 17, rebuilds the cars, then parses the track text.
        /// Fields end at a space and sections are separated by one extra character; the order is
        /// two background fields, a route flag and its optional block, a train flag and its
        /// optional block, laps, waypoint records up to '@', and grid slots up to '@'. It finishes
        /// by switching to loadingWait.
        /// </summary>
        private void LoadMap()
        {
            camOneKey = 0;
            mapNumber = " ";
            mapName = " ";
            tempracePosition = 0;
            timeKeeping = 0;
            // Read before car 1 is rebuilt: a car 1 that finished 3rd gives 7, which becomes its
            // third LoadData argument below.
            tempracePosition = 10 - carList[1].IsRacePosition;

            // Single-player: five consecutive indices from a random start of 1 to 9, wrapping from
            // 9 to 1, so a start of 8 gives 8, 9, 1, 2, 3; car 0 is never chosen.
            if (gameMenu.GetPlayers() == 1)
            {
                camOneKey = rnd.Next(9) + 1;
                computerWinners[0] = camOneKey;
                for (int i = 1; i < computerWinners.Length; i++)
                {
                    camOneKey++;
                    if (camOneKey > 9)
                    {
                        camOneKey = 1;
                    }
                    computerWinners[i] = camOneKey;
                }
            }
            else
            {
                // Two-player: a start of 2 to 9 wrapping from 9 to 2, so the human cars 0 and 1
                // never appear; a start of 9 gives 9, 2, 3, 4, 5.
                camOneKey = rnd.Next(8) + 2;
                computerWinners[0] = camOneKey;
                for (int i = 1; i < computerWinners.Length; i++)
                {
                    camOneKey++;
                    if (camOneKey > 9)
                    {
                        camOneKey = 2;
                    }
                    computerWinners[i] = camOneKey;
                }
            }
            // Rotated once here and again at the end of the race by EndRaceComputerPoints.
            RegenerateComputerRank();//Sets the order in which the points will be awareded
            camOneKey = 0;

            if (gameMenu.GetPlayers() == 1)
            {

                playerOneScreen.X = 0;
                playerOneScreen.Y = 0;
                playerOneScreen.Width = graphics.GraphicsDevice.Viewport.Width;
                playerOneScreen.Height = graphics.GraphicsDevice.Viewport.Height;
                gameCameraPlayerOne.SetPlayerOffset(0);
                // Single-player sets the scissor rectangle here as well; Draw sets it again for
                // every world pass.
                graphics.GraphicsDevice.ScissorRectangle = playerOneScreen;
                // Tracks 1, 9 and 17 open each group of eight (the loading screen counts 1-8, 9-16
                // and 17-24 as "of 8"); only on those are car 1 rebuilt, the event plan redrawn
                // and all car data reloaded.
                if (gameMenu.GetTrackNumber() == 1 ||
                    gameMenu.GetTrackNumber() == 9 ||
                    gameMenu.GetTrackNumber() == 17)
                {
                    // Car 1 is made a Computer again, replacing any Player object a two-player
                    // game put in this slot.
                    carList[1] = new Computer(itemEventQue, ref projectileList);
                    carList[1].LoadData(2, 1, tempracePosition);
                    playerOneActive = true;
                    carList[0].SetScale((screenSize.Width / 12.8f / 100f), (screenSize.Height / 10.24f / 100f), gameMenu.GetPlayers());
                    eventCount = 0;
                    // All zeros: in single-player, player one answers every event.
                    eventList = new int[4];
                    for (int i = 0; i < eventList.Length; i++)
                    {
                        eventList[i] = 0;
                    }
                    carList[0].LoadData(0, 0, 0);
                    for (int i = 1; i < carList.Length; i++)
                    {
                        carList[i].LoadData(2, i, i);
                    }
                    // Repeats the reset LoadContent already made, now that car 1 and all car data
                    // have been reloaded.
                    for (int i = 0; i < carList.Length; i++)
                    {
                        carList[i].FullReset(gameMenu.GetTrackNumber(), gameMenu.GetPlayers(), carList[0].GetNumberOfEngines());
                    }
                }
            }
            else
            {
                // Left and right halves: at 1280 wide, player one gets X 0-639 and player two X
                // 640-1279.
                playerOneScreen.X = 0;
                playerOneScreen.Y = 0;
                playerOneScreen.Width = graphics.GraphicsDevice.Viewport.Width / 2;
                playerOneScreen.Height = graphics.GraphicsDevice.Viewport.Height;
                gameCameraPlayerOne.SetPlayerOffset(200);
                playerTwoScreen.X = graphics.GraphicsDevice.Viewport.Width / 2;
                playerTwoScreen.Y = 0;
                playerTwoScreen.Width = graphics.GraphicsDevice.Viewport.Width / 2;
                playerTwoScreen.Height = graphics.GraphicsDevice.Viewport.Height;
                gameCameraPlayerTwo.SetPlayerOffset(-200);
                if (gameMenu.GetTrackNumber() == 1 ||
                    gameMenu.GetTrackNumber() == 9 ||
                    gameMenu.GetTrackNumber() == 17)
                {
                    eventCount = 0;

                    // Car 1 becomes the second human, with its own HUD textures loaded each time
                    // it is rebuilt.
                    carList[1] = new Player(itemEventQue, ref projectileList);
                    carList[1].LoadData(1, 1, tempracePosition);
                    
                    carList[1].GetCarHUD().LoadBackGround(assetLoader.LoadHUDBackGround());
                    carList[1].GetCarHUD().LoadSpeedBar(assetLoader.LoadHUDSpeedBar());
                    carList[1].GetCarHUD().LoadHealthBar(assetLoader.LoadHUDHealthBar());
                    assetLoader.LoadHUDWeaponIcons(carList[1].GetCarHUD().LoadWeaopns());
                    assetLoader.LoadPositionHUD(carList[1].GetCarHUD().LoadPositions());
                    assetLoader.LoadLapHUD(carList[1].GetCarHUD().LoadLaps());

                    carList[0].SetScale((screenSize.Width / 12.8f / 100f), (screenSize.Height / 10.24f / 100f), gameMenu.GetPlayers());
                    carList[1].SetScale((screenSize.Width / 12.8f / 100f), (screenSize.Height / 10.24f / 100f), gameMenu.GetPlayers());

                    // Alternates who answers: [0, 1, 0, 1] or [1, 0, 1, 0]. Because eventCount is
                    // incremented before use, the first event of the group is answered by the
                    // player in entry 1, the one not drawn at random.
                    eventList = new int[4];
                    eventList[0] = rnd.Next(2);
                    if (eventList[0] == 0)
                    {
                        eventList[1] = 1;
                        eventList[2] = 0;
                        eventList[3] = 1;
                    }
                    else if (eventList[0] == 1)
                    {
                        eventList[1] = 0;
                        eventList[2] = 1;
                        eventList[3] = 0;
                    }
                    carList[0].LoadData(0, 0, 0);
                    carList[1].LoadData(1, 1, 1);
                    for (int i = 2; i < carList.Length; i++)
                    {
                        carList[i].LoadData(2, i, i);
                    }
                    for (int i = 0; i < carList.Length; i++)
                    {
                        carList[i].FullReset(gameMenu.GetTrackNumber(), gameMenu.GetPlayers(), carList[0].GetNumberOfEngines());
                    }
                }
            }

            // Maps tracks 1-24 to their digits and the spelled name of their text asset; any other
            // number leaves both as a single space.
            switch (gameMenu.GetTrackNumber())
            {
                case 1:
                    {
                        mapNumber = "1";
                        mapName = "One";
                        break;
                    }
                case 2:
                    {
                        mapNumber = "2";
                        mapName = "Two";
                        break;
                    }
                case 3:
                    {
                        mapNumber = "3";
                        mapName = "Three";
                        break;
                    }
                case 4:
                    {
                        mapNumber = "4";
                        mapName = "Four";
                        break;
                    }
                case 5:
                    {
                        mapNumber = "5";
                        mapName = "Five";
                        break;
                    }
                case 6:
                    {
                        mapNumber = "6";
                        mapName = "Six";
                        break;
                    }
                case 7:
                    {
                        mapNumber = "7";
                        mapName = "Seven";
                        break;
                    }
                case 8:
                    {
                        mapNumber = "8";
                        mapName = "Eight";
                        break;
                    }
                case 9:
                    {
                        mapNumber = "9";
                        mapName = "Nine";
                        break;
                    }
                case 10:
                    {
                        mapNumber = "10";
                        mapName = "Ten";
                        break;
                    }
                case 11:
                    {
                        mapNumber = "11";
                        mapName = "Eleven";
                        break;
                    }
                case 12:
                    {
                        mapNumber = "12";
                        mapName = "Twelve";
                        break;
                    }
                case 13:
                    {
                        mapNumber = "13";
                        mapName = "Thirteen";
                        break;
                    }
                case 14:
                    {
                        mapNumber = "14";
                        mapName = "Fourteen";
                        break;
                    }
                case 15:
                    {
                        mapNumber = "15";
                        mapName = "Fifteen";
                        break;
                    }
                case 16:
                    {
                        mapNumber = "16";
                        mapName = "Sixteen";
                        break;
                    }
                case 17:
                    {
                        mapNumber = "17";
                        mapName = "Seventeen";
                        break;
                    }
                case 18:
                    {
                        mapNumber = "18";
                        mapName = "Eightteen";
                        break;
                    }
                case 19:
                    {
                        mapNumber = "19";
                        mapName = "Nineteen";
                        break;
                    }
                case 20:
                    {
                        mapNumber = "20";
                        mapName = "Twenty";
                        break;
                    }
                case 21:
                    {
                        mapNumber = "21";
                        mapName = "Twentyone";
                        break;
                    }
                case 22:
                    {
                        mapNumber = "22";
                        mapName = "Twentytwo";
                        break;
                    }
                case 23:
                    {
                        mapNumber = "23";
                        mapName = "Twentythree";
                        break;
                    }
                case 24:
                    {
                        mapNumber = "24";
                        mapName = "Twentyfour";
                        break;
                    }
            }
            // Parse state for reading the track text from its first character.
            mapInput = " ";
            element = 0;
            count = 0;
            terminator = ' ';
            value = 0;
            carPositioning = 1;
            // The text asset is named after the track and lives in the TrackXML folder of the main
            // content manager.
            mapInput = Content.Load<string>("TrackXML\\" + mapName);

            // First field: everything before the first space.
            while (mapInput[element] != terminator)
            {
                element++;
            }
            extractorSubString = mapInput.Substring(0, element);
            // Two steps past the space: over the delimiter and the one separator character that
            // follows each section.
            element++;
            element++;
            count = element;
            while (mapInput[element] != terminator)
            {
                element++;
            }
            extracted = mapInput.Substring(count, element - count);
            // The old per-track content manager is disposed and a garbage collection forced before
            // a fresh manager receives the new background, so the previous track's textures are
            // released first.
            track.PreMapLoad();
            contentTemp.Dispose();
            System.GC.Collect();
            contentTemp = new ContentManager(this.Services);
            contentTemp.RootDirectory = "Content";
            track.LoadBackgorund(assetLoader.LoadBackGround(extractorSubString, extracted, mapNumber,contentTemp));
            element++;
            element++;
            count = element;
            while (mapInput[element] != terminator)
            {
                element++;
            }
            extracted = mapInput.Substring(count, element - count);

            // Route flag: "t" means a route block follows with spawn X, spawn Y, next spawn and
            // spawn rotation; any other value goes straight on to the train flag.
            if (extracted == "t")
            {
                for (int i = 0; i < carList.Length; i++)
                {
                    carList[i].SetRoute();
                }
                element++;
                element++;
                count = element;
                while (mapInput[element] != terminator)
                {
                    element++;
                }
                extracted = mapInput.Substring(count, element - count);
                value = 0;
                // Decimal digits are summed right to left: for "345", 5×1 + 4×10 + 3×100 = 345.
                // Each character adds its code minus 48 times its power of ten, so only the digits
                // 0-9 give the intended value.
                for (int i = extracted.Length; i > 0; i--)
                {
                    value += (extracted[i - 1] - 48) * (int)System.Math.Pow(10d, (extracted.Length - i));
                }
                // Both human cars share one spawn point, whatever the mode.
                carList[0].SetPlayerSpawnX(value);
                carList[1].SetPlayerSpawnX(value);
                // Inside a block, fields are one space apart, so a single step reaches the next
                // field.
                element++;
                count = element;
                while (mapInput[element] != terminator)
                {
                    element++;
                }
                extracted = mapInput.Substring(count, element - count);
                value = 0;
                for (int i = extracted.Length; i > 0; i--)
                {
                    value += (extracted[i - 1] - 48) * (int)System.Math.Pow(10d, (extracted.Length - i));
                }
                carList[0].SetPlayerSpawnY(value);
                carList[1].SetPlayerSpawnY(value);
                element++;
                count = element;
                while (mapInput[element] != terminator)
                {
                    element++;
                }
                extracted = mapInput.Substring(count, element - count);
                value = 0;
                for (int i = extracted.Length; i > 0; i--)
                {
                    value += (extracted[i - 1] - 48) * (int)System.Math.Pow(10d, (extracted.Length - i));
                }

                // The next-spawn number goes to all ten cars, cast back to int.
                for (int i = 0; i < carList.Length; i++)
                {
                    carList[i].SetNextSpawn((int)value);
                }
                element++;
                element++;
                count = element;
                while (mapInput[element] != terminator)
                {
                    element++;
                }
                extracted = mapInput.Substring(count, element - count);
                // Rotation is matched as text against four values (0, 1.57, 3.14 and 4.71 radians,
                // quarter turns); any other text leaves the spawn rotation unset.
                if (extracted == "0.0")
                {
                    carList[0].SetPlayerSpawnRotation(0f);
                    carList[1].SetPlayerSpawnRotation(0f);
                }
                else if (extracted == "1.57")
                {
                    carList[0].SetPlayerSpawnRotation(1.57f);
                    carList[1].SetPlayerSpawnRotation(1.57f);
                }
                else if (extracted == "3.14")
                {
                    carList[0].SetPlayerSpawnRotation(3.14f);
                    carList[1].SetPlayerSpawnRotation(3.14f);
                }
                else if (extracted == "4.71")
                {
                    carList[0].SetPlayerSpawnRotation(4.71f);
                    carList[1].SetPlayerSpawnRotation(4.71f);
                }
            }
            element++;
            element++;
            count = element;
            while (mapInput[element] != terminator)
            {
                element++;
            }
            extracted = mapInput.Substring(count, element - count);

            // Train flag: "t" builds the train and reads its X, Y and rotation; anything else
            // clears hasTrain.
            if (extracted == "t")
            {
                hasTrain = true;
                train = new Train(assetLoader.LoadTrain());
                element++;
                element++;
                count = element;
                while (mapInput[element] != terminator)
                {
                    element++;
                }
                extracted = mapInput.Substring(count, element - count);
                value = 0;
                // Like the digit sum above, plus a sign: scanning right to left, a leading '-' is
                // met last and flips the total with value - 2×value, so "-120" becomes 120 and
                // then -120.
                for (int i = extracted.Length; i > 0; i--)
                {
                    if (extracted[i - 1] == '-')
                    {
                        value -= value * 2;
                    }
                    else
                    {
                        value += (extracted[i - 1] - 48) * (int)System.Math.Pow(10d, (extracted.Length - i));
                    }
                }
                train.SetPositionX(value);
                element++;
                count = element;
                while (mapInput[element] != terminator)
                {
                    element++;
                }
                extracted = mapInput.Substring(count, element - count);
                value = 0;
                for (int i = extracted.Length; i > 0; i--)
                {
                    if (extracted[i - 1] == '-')
                    {
                        value -= value * 2;
                    }
                    else
                    {
                        value += (extracted[i - 1] - 48) * (int)System.Math.Pow(10d, (extracted.Length - i));
                    }
                }
                train.SetPositionY(value);
                element++;
                element++;
                count = element;
                while (mapInput[element] != terminator)
                {
                    element++;
                }
                extracted = mapInput.Substring(count, element - count);
                // The same four quarter-turn strings as the spawn rotation; other text leaves the
                // train's rotation as it was.
                switch (extracted)
                {
                    case "0.0":
                        {
                            train.SetRotation(0f);
                            break;
                        }
                    case "1.57":
                        {
                            train.SetRotation(1.57f);
                            break;
                        }
                    case "3.14":
                        {
                            train.SetRotation(3.14f);
                            break;
                        }
                    case "4.71":
                        {
                            train.SetRotation(4.71f);
                            break;
                        }
                }
            }
            else
            {
                hasTrain = false;
            }
            element++;
            element++;
            count = element;
            while (mapInput[element] != terminator)
            {
                element++;
            }
            extracted = mapInput.Substring(count, element - count);
            // Only the first character is read, so the lap count is a single digit, 0 to 9, given
            // to every car.
            for (int i = 0; i < carList.Length; i++)
            {
                carList[i].SetLaps(extracted[0] - 48);
            }

            // Skips the laps delimiter and the section separator; the waypoint loop's own first
            // step then skips one more character before the first X.
            element++;
            element++;

            Vector2 tempStorageHolderOne = new Vector2();
            // One waypoint per pass: X, Y, orientation flag, path code. Each pass starts by
            // stepping over the previous space, and the list ends when the character after a
            // record's closing space is '@'.
            while (mapInput[element + 1] != '@')
            {
                WayPoint tempStorageHolderTwo = new WayPoint();
                element++;

                count = element;
                while (mapInput[element] != terminator)
                {
                    element++;
                }
                extracted = mapInput.Substring(count, element - count);
                value = 0;
                for (int i = extracted.Length; i > 0; i--)
                {
                    value += (extracted[i - 1] - 48) * (int)System.Math.Pow(10d, (extracted.Length - i));
                }
                tempStorageHolderTwo.SetPointX(value);
                element++;

                count = element;
                while (mapInput[element] != terminator)
                {
                    element++;
                }
                extracted = mapInput.Substring(count, element - count);
                value = 0;
                for (int i = extracted.Length; i > 0; i--)
                {
                    value += (extracted[i - 1] - 48) * (int)System.Math.Pow(10d, (extracted.Length - i));
                }

                tempStorageHolderTwo.SetPointY(value);
                element++;
                count = element;

                while (mapInput[element] != terminator)
                {
                    element++;
                }
                extracted = mapInput.Substring(count, element - count);
                // "y" sets the orientation flag; any other text clears it.
                if (extracted == "y")
                {
                    tempStorageHolderTwo.IsOrientation = true;
                }
                else
                {
                    tempStorageHolderTwo.IsOrientation = false;
                }
                element++;
                count = element;

                while (mapInput[element] != terminator)
                {
                    element++;
                }
                extracted = mapInput.Substring(count, element - count);
                // The path code must be "0", "1" or "2"; other text leaves IsPath at its default.
                if (extracted == "0")
                {
                    tempStorageHolderTwo.IsPath = 0;
                }
                else if (extracted == "1")
                {
                    tempStorageHolderTwo.IsPath = 1;
                }
                else if (extracted == "2")
                {
                    tempStorageHolderTwo.IsPath = 2;
                }
                wayPoints.Add(tempStorageHolderTwo);
            }

            // Every car gets the same list once it is complete.
            for (int i = 0; i < carList.Length; i++)
            {
                carList[i].LoadWayPoints(wayPoints);
            }
            element++;
            element++;
            // Grid slots use the same loop shape: X, Y and a one-digit waypoint offset per slot,
            // ending at the next '@'.
            while (mapInput[element + 1] != '@')
            {
                element++;
                count = element;

                while (mapInput[element] != terminator)
                {
                    element++;
                }
                extracted = mapInput.Substring(count, element - count);
                value = 0;
                for (int i = extracted.Length; i > 0; i--)
                {
                    value += (extracted[i - 1] - 48) * (int)System.Math.Pow(10d, (extracted.Length - i));
                }


                tempStorageHolderOne.X = value;
                element++;
                count = element;
                while (mapInput[element] != terminator)
                {
                    element++;
                }
                extracted = mapInput.Substring(count, element - count);
                value = 0;
                for (int i = extracted.Length; i > 0; i--)
                {
                    value += (extracted[i - 1] - 48) * (int)System.Math.Pow(10d, (extracted.Length - i));
                }

                tempStorageHolderOne.Y = value;

                for (int i = 0; i < carList.Length; i++)
                {
                    // Slot n goes to the car whose race position is 11 - n: slot 1 to position 10,
                    // slot 10 to position 1, so a car that finished 3rd takes slot 8. A slot that
                    // matches no position is left unused.
                    if (11 - carList[i].IsRacePosition == carPositioning)
                    {
                        carList[i].SetStartingPosition(tempStorageHolderOne);
                    }
                }
                value = 0;
                element++;
                count = element;
                while (mapInput[element] != terminator)
                {
                    element++;
                }
                extracted = mapInput.Substring(count, element - count);
                // The offset is the first character read as a digit, 0 to 9.
                value += extracted[0] - 48;

                for (int i = 0; i < carList.Length; i++)
                {
                    if (11 - carList[i].IsRacePosition == carPositioning)
                    {
                        carList[i].SetWayPointOffset(value);
                    }
                }
                carPositioning++;
            }
            // The text fields are released and collected once parsing is done.
            mapName = null;
            mapNumber = null;
            mapInput = null;
            extracted = null;
            extractorSubString = null;
            System.GC.Collect();

            // The race begins only when an 8001 arrives in loadingWait, through UpdateEvent.
            StateMachine.Instance.SetState((int)World.gameStates.loadingWait);
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Steps the start lights once every 60 frames (a second at XNA's default 60 Hz fixed
        /// step). Each step either lights the next light with a start beep or, when Increment
        /// returns false, ends the countdown with a go beep and sets final; the step after that
        /// only clears final, which ends the light overlay.
        /// </summary>
        protected void CountDown()
        {
            countDownTimer++;
            if (countDownTimer >= 60)
            {
                countDownTimer = 0;
                if (final)
                {
                    final = false;
                }
                else
                {
                    if (!startLight.Increment())
                    {
                        countDown = false;
                        final = true;
                        gameAudio.PlayGoBeep();
                    }
                    else
                    {
                        gameAudio.PlayStartBeep();
                    }
                }
            }
        }

        /// <summary>
        /// Logic for determining a cars position in the race
        /// </summary>
        protected void SetRacePositions(int key)
        {
            // Counts the cars ahead of carList[key] and stores that count plus one as its race
            // position. A car is ahead if its IsLapCounter is smaller; on the same lap, if its
            // current waypoint is later or its GetCurrentWayPoint(false) is 0 while the key's
            // waypoint is above 0; on the same waypoint, if both its X and Y gaps to that waypoint
            // are under the key car's larger gap. Example: key at waypoint 4, 50 away; A at
            // waypoint 6 and B at waypoint 4 with gaps 30 and 20 are ahead, C at waypoint 3 is
            // not, so the key is 3rd.
            tempStorage.Clear();
            laps = carList[key].IsLapCounter;
            wayPoint = carList[key].GetCurrentWayPoint(true);

            distance = 0;
            // The key's distance is the larger of |dx| and |dy|; its current waypoint must be a
            // valid index into wayPoints. Two cars can end up with the same position here, and
            // only ValidateRacePositions separates them after the race.
            if (System.Math.Abs(carList[key].GetPosition().X - wayPoints[carList[key].GetCurrentWayPoint(true)].IsPoint.X) >
                System.Math.Abs(carList[key].GetPosition().Y - wayPoints[carList[key].GetCurrentWayPoint(true)].IsPoint.Y))
            {
                distance = System.Math.Abs(carList[key].GetPosition().X - wayPoints[carList[key].GetCurrentWayPoint(true)].IsPoint.X);
            }
            else
            {
                distance = System.Math.Abs(carList[key].GetPosition().Y - wayPoints[carList[key].GetCurrentWayPoint(true)].IsPoint.Y);
            }

            countPos = 0;

            for (int i = 0; i < carList.Length; i++)
            {
                if (i != key)
                {
                    // Candidates: every car with a smaller lap counter, and same-lap cars at the
                    // key's waypoint or beyond or whose GetCurrentWayPoint(false) is 0; all other
                    // cars are behind and are never counted.
                    if (carList[i].IsLapCounter < laps ||
                    carList[i].IsLapCounter == laps &&
                    (carList[i].GetCurrentWayPoint(true) >= wayPoint || carList[i].GetCurrentWayPoint(false) == 0))
                    {
                        tempStorage.Add(carList[i]);
                    }
                }
            }

            // First filter: every smaller lap counter is ahead. Removing at i and stepping i back
            // keeps the following element from being skipped.
            for (int i = 0; i < tempStorage.Count; i++)
            {
                if (tempStorage[i].IsLapCounter < laps)
                {
                    tempStorage.RemoveAt(i);
                    i--;
                    countPos++;
                }
            }
            // Key past waypoint 0: candidates at a later waypoint, or reporting 0 from
            // GetCurrentWayPoint(false), are counted ahead.
            if (wayPoint > 0)
            {
                for (int i = 0; i < tempStorage.Count; i++)
                {
                    if (tempStorage[i].GetCurrentWayPoint(true) > wayPoint ||
                        tempStorage[i].GetCurrentWayPoint(false) == 0)
                    {
                        tempStorage.RemoveAt(i);
                        i--;
                        countPos++;
                    }
                }
            }
            else
            {
                // Key at waypoint 0: candidates whose GetCurrentWayPoint(false) is above 0 are
                // dropped without being counted.
                for (int i = 0; i < tempStorage.Count; i++)
                {
                    if (tempStorage[i].GetCurrentWayPoint(false) > 0)
                    {
                        tempStorage.RemoveAt(i);
                        i--;
                    }
                }
            }

            // What remains is compared by distance: a car is ahead only if both its X and Y gaps
            // to its waypoint are below the key's larger gap; every car is removed either way, so
            // the list is empty afterwards.
            for (int i = 0; i < tempStorage.Count; i++)
            {
                if (
                  System.Math.Abs(tempStorage[i].GetPosition().X - wayPoints[tempStorage[i].GetCurrentWayPoint(true)].IsPoint.X) < distance &&
                  System.Math.Abs(tempStorage[i].GetPosition().Y - wayPoints[tempStorage[i].GetCurrentWayPoint(true)].IsPoint.Y) < distance)

                {
                    //remove car comparing to as it has passed the waypoint just crossed.
                    tempStorage.RemoveAt(i);
                    i--;
                    countPos++;
                }
                else
                {
                    tempStorage.RemoveAt(i);
                    i--;
                }
            }
            // countPos holds only cars counted ahead, so a car with none ahead gets position 1.
            carList[key].IsRacePosition = countPos + 1;
        }

        /// <summary>
        /// Decides whether an event comes between the league table and the repair screen. A pending
        /// skipEvent is consumed and nothing else happens. In trial mode every call starts an
        /// event; otherwise single-player has a 2 in 8 chance and two-player 4 in 8. Starting one
        /// sets eventFuzz, advances eventCount, picks event 0-3 and loads its answers, questions
        /// and statements through contentTemp; the caller checks the state afterwards to see
        /// whether an event began.
        /// </summary>
        protected void EventGeneration()
        {
            if (skipEvent)
            {
                skipEvent = false;
            }
            else
            {
                if (Guide.IsTrialMode)
                {
                    StateMachine.Instance.SetState((int)World.gameStates.eventFuzz);
                    eventCount++;
                    if (eventCount > 3)
                    {
                        eventCount = 0;
                    }
                    gameEvents.SetNewEvent(rnd.Next(4));
                    int currentEvent = gameEvents.GetCurrentEvent();

                    switch (currentEvent)
                    {
                        case 0:
                            {
                                gameEvents.LoadPolice(assetLoader.LoadPoliceAnswers(contentTemp),
                                    assetLoader.LoadPoliceQuestions(contentTemp), assetLoader.LoadPoliceStatments(contentTemp));
                                break;
                            }
                        case 1:
                            {
                                gameEvents.LoadDVLA(assetLoader.LoadDVLAAnswers(contentTemp),
                                    assetLoader.LoadDVLAQuestions(contentTemp), assetLoader.LoadDVLAStatments(contentTemp));
                                break;
                            }
                        case 2:
                            {
                                gameEvents.LoadHippy(assetLoader.LoadHippyAnswers(contentTemp),
                                    assetLoader.LoadHippyQuestions(contentTemp), assetLoader.LoadHippyStatments(contentTemp));
                                break;
                            }
                        case 3:
                            {
                                gameEvents.LoadSponsor(assetLoader.LoadSponsorAnswers(contentTemp),
                                    assetLoader.LoadSponsorQuestions(contentTemp), assetLoader.LoadSponsorStatments(contentTemp));
                                break;
                            }
                    }
                }
                else
                {
                    
                    // rnd.Next(8) gives 0 to 7, so below 2 is a 25% chance and below 4 is 50%.
                    if (((gameMenu.GetPlayers() == 1) && (rnd.Next(8) < 2)) ||
                        ((gameMenu.GetPlayers() == 2) && (rnd.Next(8) < 4)))
                    {
                        StateMachine.Instance.SetState((int)World.gameStates.eventFuzz);
                        eventCount++;
                        if (eventCount > 3)
                        {
                            eventCount = 0;
                        }
                        gameEvents.SetNewEvent(rnd.Next(4));
                        switch (gameEvents.GetCurrentEvent())
                        {
                            case 0:
                                {
                                    gameEvents.LoadPolice(assetLoader.LoadPoliceAnswers(contentTemp),
                                        assetLoader.LoadPoliceQuestions(contentTemp), assetLoader.LoadPoliceStatments(contentTemp));
                                    break;
                                }
                            case 1:
                                {
                                    gameEvents.LoadDVLA(assetLoader.LoadDVLAAnswers(contentTemp),
                                        assetLoader.LoadDVLAQuestions(contentTemp), assetLoader.LoadDVLAStatments(contentTemp));
                                    break;
                                }
                            case 2:
                                {
                                    gameEvents.LoadHippy(assetLoader.LoadHippyAnswers(contentTemp),
                                        assetLoader.LoadHippyQuestions(contentTemp), assetLoader.LoadHippyStatments(contentTemp));
                                    break;
                                }
                            case 3:
                                {
                                    gameEvents.LoadSponsor(assetLoader.LoadSponsorAnswers(contentTemp),
                                        assetLoader.LoadSponsorQuestions(contentTemp), assetLoader.LoadSponsorStatments(contentTemp));
                                    break;
                                }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when wp is already in wayPointTracker; otherwise writes it into the first
        /// free (-1) slot and returns false. On a fresh tracker, 5 returns false and is stored, and
        /// a second 5 returns true. When all ten slots hold other values it returns false without
        /// recording anything.
        /// </summary>
        protected bool CheckWayPointNotUsed(int wp)
        {
            for (int i = 0; i < wayPointTracker.Length; i++)
            {

                if (wayPointTracker[i] == wp)
                {
                    return true;
                }
                else if (wayPointTracker[i] == -1)
                {
                    wayPointTracker[i] = wp;
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // Polls the controllers and advances the game according to the current state; almost
            // every branch ends with UpdateEvent, which handles at most one queued code per frame.
            if (StateMachine.Instance.GetState() == (int)World.gameStates.splashScreen)
            {
                // On the splash screen pads are assigned here; code 2 later decides one or two
                // players from those assignments.
                gameInput.AssignControlers();
                UpdateEvent();
            }
            else if (StateMachine.Instance.GetState() == (int)World.gameStates.gameInfo ||
                    StateMachine.Instance.GetState() == (int)World.gameStates.loadingWait ||
                    StateMachine.Instance.GetState() == (int)World.gameStates.jumpHelp)
            {
                if (gameMenu.GetPlayers() == 1)
                {
                    gameInput.UpdateMenuControllerPlayerOne();
                }
                else
                {
                    gameInput.UpdateMenuControllerBothPlayers();
                }
                UpdateEvent();
            }
            else if (StateMachine.Instance.GetState() == (int)World.gameStates.thanks)
            {
                if (gameMenu.GetPlayers() == 1)
                {
                    gameInput.UpdateMenuControllerPlayerOne();
                }
                else
                {
                    gameInput.UpdateMenuControllerBothPlayers();
                }
                UpdateEvent();
            }
            else if (StateMachine.Instance.GetState() == (int)World.gameStates.infoMenu)
            {
                // The info menu listens only to the human it was opened for.
                if (playerOneActive)
                {
                    gameInput.UpdateMenuControllerPlayerOne();
                }
                else
                {
                    gameInput.UpdateMenuControllerPlayerTwo();
                }
                UpdateEvent();
            }
            else if (StateMachine.Instance.GetState() == (int)World.gameStates.endGame)
            {
                if (playerOneEndGame)
                {
                    gameInput.UpdateMenuControllerPlayerOne();
                }
                else
                {
                    gameInput.UpdateMenuControllerPlayerTwo();
                }
                UpdateEvent();
                // Returns before base.Update, so game components are not updated while the end
                // screen shows.
                return;
            }
            else if (StateMachine.Instance.GetState() == (int)World.gameStates.gameRace)
            {
                // A false CheckUnpluged pauses at once, silences engines and shows menu code 5;
                // code 8012 resumes the race only once it reports true again.
                if (!gameInput.CheckUnpluged())
                {
                    gameAudio.StopEngineAudio();
                    gameAudio.StartBackgroundMusic();
                    StateMachine.Instance.SetState((int)World.gameStates.paused);
                    gameMenu.SetMenuCode(5);
                    return;
                }
                else
                { 
                    // Cameras track their cars every frame, during the countdown as well.
                    gameCameraPlayerOne.UpdateCamera(carList[camOneKey].GetPosition(), is1080);

                    if (gameMenu.GetPlayers() == 2)
                    {
                        gameCameraPlayerTwo.UpdateCamera(carList[1].GetPosition(), is1080);
                    }
                    // During the lights positions are kept current, only countdown input is read,
                    // and the method returns while countDown holds; in the final step play falls
                    // through to the normal race update below.
                    if (countDown || final)
                    {
                        for (int i = 0; i < carList.Length; i++)
                        {
                            SetRacePositions(i);
                        }
                        gameInput.UpdateInCountDown(gameMenu.GetPlayers());
                        UpdateEvent();
                        CountDown();
                        gameCameraPlayerOne.UpdateCamera(carList[camOneKey].GetPosition(), is1080);
                        if (gameMenu.GetPlayers() == 2)
                        {
                            gameCameraPlayerTwo.UpdateCamera(carList[1].GetPosition(), is1080);
                        }
                        if (countDown)
                        {
                            return;
                        }
                    }
                    if (!countDown)
                    {
                        // Every 90 frames the crashed-car queue is worked through.
                        timeKeeping++;
                        if (timeKeeping >= 90)
                        {
                            timeKeeping = 0;
                            if (itemEventQue.GetCrashedCar().Count > 0)
                            {
                                // Claims last one pass only, so every slot is freed first.
                                for (int i = 0; i < wayPointTracker.Length; i++)
                                {
                                    wayPointTracker[i] = -1;
                                }
                                for (int j = 0; j < itemEventQue.GetCrashedCar().Count; j++)
                                {
                                    // Only one car per waypoint restarts per pass; a second car
                                    // crashed at the same waypoint stays queued for the next pass
                                    // 90 frames later.
                                    if (!CheckWayPointNotUsed(itemEventQue.GetCrashedCar()[j].GetCurrentWayPoint(false)))
                                    {
                                        // A car with health left restarts, and any other active,
                                        // grounded car that SpawnValidation flags against it is
                                        // exploded. A car without health is only removed from the
                                        // queue.
                                        if (itemEventQue.GetCrashedCar()[j].IsHealth > 0)
                                        {
                                            itemEventQue.GetCrashedCar()[j].StartFromExplode();
                                            for (int k = 0; k < carList.Length; k++)
                                            {
                                                if (carList[k].GetCarID() != itemEventQue.GetCrashedCar()[j].GetCarID() && carList[k].IsActive &&
                                                    !carList[k].IsMidJump && carList[k].SpawnValidation(itemEventQue.GetCrashedCar()[j], true))
                                                {
                                                    carList[k].Explode();
                                                }
                                            }
                                        }
                                        itemEventQue.RemoveCarAt(j);
                                        // Stepping back keeps the index on the next queued car
                                        // after the removal.
                                        j--;
                                    }
                                }
                            }
                        }
                        // Player one always drives; player two only in two-player mode.
                        gameInput.UpdateInput(carList[0], gameAudio);

                        if (gameMenu.GetPlayers() == 2)
                        {
                            gameInput.UpdatePlayerTwoInput(carList[1], gameAudio);
                        }

                        UpdateEvent();
                        gameCameraPlayerOne.UpdateCamera(carList[camOneKey].GetPosition(), is1080);
                        if (gameMenu.GetPlayers() == 2)
                        {
                            gameCameraPlayerTwo.UpdateCamera(carList[1].GetPosition(), is1080);
                        }
                        // The train moves along the track every frame but collides with cars only
                        // while active.
                        if (hasTrain)
                        {
                            train.Update(track);
                            if (train.IsActive)
                            {
                                train.CheckCollision(carList);
                            }
                        }

                        firingCounter++;

                        // Cars update and meet the track; computers fire only on the frame
                        // firingCounter passes 600.
                        for (int i = 0; i < carList.Length; i++)
                        {
                            carList[i].Update(track);
                            if (carList[i].IsActive)
                            {
                                carList[i].CheckTrackCollision(track);

                                if (firingCounter > 600 && carList[i].IsComputer)
                                {
                                    carList[i].ComputerFire();
                                }
                            }
                        }

                        //Store Car Acceleration
                        float[] tempStorage = new float[10];
                        for (int i = 0; i < carList.Length; i++)
                        {
                            tempStorage[i] = carList[i].GetAcceleration();
                        }

                        // Reset after every car has had its chance, so all computers share the
                        // same firing frame.
                        if (firingCounter > 600)
                        {
                            firingCounter = 0;
                        }

                        // Active projectiles move and hit cars and walls; inactive ones that
                        // collided keep running their impact animation.
                        for (int i = 0; i < projectileList.Length; i++)
                        {
                            if (projectileList[i].GetActive())
                            {
                                projectileList[i].Update();
                                projectileList[i].CheckVehicalCollision(carList);
                                projectileList[i].CheckTrackCollision(track);
                            }
                            else if (projectileList[i].GetCollided())
                            {
                                projectileList[i].UpdateExplosion();
                            }
                        }

                        // Every ordered pair is checked, so each pair is tested from both sides;
                        // grounded cars meet only grounded cars, and jumping cars only jumping
                        // cars.
                        for (int i = 0; i < carList.Length; i++)
                        {
                            if (carList[i].IsActive && !carList[i].IsMidJump)
                            {
                                for (int j = 0; j < carList.Length; j++)
                                {
                                    if (carList[j].IsActive && !carList[j].IsMidJump && carList[i] != carList[j])
                                    {
                                        carList[i].CheckVehicalCollision(carList[j]);
                                    }
                                }
                            }
                            else if (carList[i].IsActive && carList[i].IsMidJump)
                            {
                                for (int j = 0; j < carList.Length; j++)
                                {
                                    if (carList[j].IsActive && carList[j].IsMidJump && carList[i] != carList[j])
                                    {
                                        carList[i].CheckVehicalCollision(carList[j]);
                                    }
                                }
                            }
                        }

                        // Runs once all collision checks are done, each active car being checked
                        // against the whole list.
                        for (int i = 0; i < carList.Length; i++)
                        {
                            if (carList[i].IsActive)
                            {
                                carList[i].ForceValidatePosition(carList);
                            }
                        }


                        for (int i = 0; i < explosionList.Length; i++)
                        {
                            if (explosionList[i].IsActive)
                            {
                                explosionList[i].Update();
                            }
                        }

                        // Positions are recomputed for all ten cars at the end of the frame, after
                        // every move and collision.
                        for (int i = 0; i < carList.Length; i++)
                        {
                            SetRacePositions(i);
                        }

                        // Engine sound follows each human's acceleration.
                        gameAudio.StartPlayerOneAcccelerate(carList[0].GetAcceleration());
                        if (gameMenu.GetPlayers() == 2)
                        {
                            gameAudio.StartPlayerTwoAcccelerate(carList[1].GetAcceleration());
                        }

                    }
                }
            }
            else if (StateMachine.Instance.GetState() == (int)World.gameStates.raceEnd)
            {
                // raceEnd lasts 120 frames, about two seconds at 60 Hz, before scoring starts.
                raceEndCounter++;

                if (raceEndCounter >= 120)
                {
                    itemEventQue.AddItem(201);
                    raceEndCounter = 0;
                }

                UpdateEvent();
            }
            else if (StateMachine.Instance.GetState() == (int)World.gameStates.eventFuzz)
            {
                // Only the answering player's pad is read: 0 polls player one, anything else
                // player two.
                if (eventList[eventCount] == 0)
                {
                    gameInput.UpdateMenuInput(1);
                }
                else
                {
                    gameInput.UpdateMenuInput(2);
                }
                UpdateEvent();
            }
            else if (StateMachine.Instance.GetState() == (int)World.gameStates.controles)
            {
                gameInput.UpdateMenuControllerBothPlayers();
                UpdateEvent();
            }
            else
            {
                // The main menu and score screens (codes 0-2) and the pause screen take input with
                // UpdateMenuInput(0) and keep engines silent; repair and equipment take input from
                // the active human only.
                if ((gameMenu.GetCurrentMenuCode() >= 0 && gameMenu.GetCurrentMenuCode() <= 2) ||
                    StateMachine.Instance.GetState() == (int)World.gameStates.paused)
                {

                    gameAudio.StopEngineAudio();
                    gameInput.UpdateMenuInput(0);
                }
                else
                {
                    if (playerOneActive)
                    {
                        gameInput.UpdateMenuInput(1);
                    }
                    else
                    {
                        gameInput.UpdateMenuInput(2);
                    }
                }
                UpdateEvent();
            }
            base.Update(gameTime);
        }

        /// <summary>
        /// After a race, sets fresh shop prices and then settles the results. Each buy price is
        /// base + Next(base/2) - Next(base/2), each draw being 0 to half minus 1, so base 200 lands
        /// in 101 to 299. Sell is floor(75% of buy), so 299 sells for 224. Then positions, computer
        /// points, distinct places, human points and league order are computed in that order, each
        /// step reading what the one before wrote.
        /// </summary>
        public void CalculateEquipmentCost()//calculate cost in the cars, uses money to buy better equipment and pay for damage
        {
            equipmentCost[0, 0] = 200;
            equipmentCost[0, 0] = equipmentCost[0, 0] + 
                rnd.Next((int)(equipmentCost[0, 0] * 0.5)) - 
                rnd.Next((int)(equipmentCost[0, 0] * 0.5));

            equipmentCost[1, 0] = 200;
            equipmentCost[1, 0] = equipmentCost[1, 0] + 
                rnd.Next((int)(equipmentCost[1, 0] * 0.5)) - 
                rnd.Next((int)(equipmentCost[1, 0] * 0.5));
            
            equipmentCost[2, 0] = 500;
            equipmentCost[2, 0] = equipmentCost[2, 0] + 
                rnd.Next((int)(equipmentCost[2, 0] * 0.5)) - 
                rnd.Next((int)(equipmentCost[2, 0] * 0.5));
            
            equipmentCost[3, 0] = 400;
            equipmentCost[3, 0] = equipmentCost[3, 0] + 
                rnd.Next((int)(equipmentCost[3, 0] * 0.5)) - 
                rnd.Next((int)(equipmentCost[3, 0] * 0.5));
            
            equipmentCost[4, 0] = 550;
            equipmentCost[4, 0] = equipmentCost[4, 0] + 
                rnd.Next((int)(equipmentCost[4, 0] * 0.5)) - 
                rnd.Next((int)(equipmentCost[4, 0] * 0.5));
            
            equipmentCost[5, 0] = 400;
            equipmentCost[5, 0] = equipmentCost[5, 0] + 
                rnd.Next((int)(equipmentCost[5, 0] * 0.5)) - 
                rnd.Next((int)(equipmentCost[5, 0] * 0.5));
            
            equipmentCost[6, 0] = 2400;
            equipmentCost[6, 0] = equipmentCost[6, 0] + 
                rnd.Next((int)(equipmentCost[6, 0] * 0.5)) - 
                rnd.Next((int)(equipmentCost[6, 0] * 0.5));

            equipmentCost[7, 0] = 1050;
            equipmentCost[7, 0] = equipmentCost[7, 0] + 
                rnd.Next((int)(equipmentCost[7, 0] * 0.5)) - 
                rnd.Next((int)(equipmentCost[7, 0] * 0.5));

            // Item 8's base falls with the track group: 3000 before track 9, 2800 before track 17,
            // 2200 after.
            if (gameMenu.GetTrackNumber() < 9)
            {
                equipmentCost[8, 0] = 3000;
                equipmentCost[8, 0] = equipmentCost[8, 0] + 
                    rnd.Next((int)(equipmentCost[8, 0] * 0.5)) - 
                    rnd.Next((int)(equipmentCost[8, 0] * 0.5));
            }
            else if (gameMenu.GetTrackNumber() < 17)
            {
                equipmentCost[8, 0] = 2800;
                equipmentCost[8, 0] = equipmentCost[8, 0] + 
                    rnd.Next((int)(equipmentCost[8, 0] * 0.5)) - 
                    rnd.Next((int)(equipmentCost[8, 0] * 0.5));
            }
            else
            {
                equipmentCost[8, 0] = 2200;
                equipmentCost[8, 0] = equipmentCost[8, 0] + 
                    rnd.Next((int)(equipmentCost[8, 0] * 0.5)) - 
                    rnd.Next((int)(equipmentCost[8, 0] * 0.5));
            }

            equipmentCost[9, 0] = 1800;
            equipmentCost[9, 0] = equipmentCost[9, 0] + 
                rnd.Next((int)(equipmentCost[9, 0] * 0.5)) - 
                rnd.Next((int)(equipmentCost[9, 0] * 0.5));

            //Calculates the selling cost as 75% the buying cost
            for (int i = 0; i < 10; i++)
            {
                equipmentCost[i, 1] = (int) System.Math.Floor(equipmentCost[i, 0] * 0.75f);
            }

            // Final positions are recomputed from where the cars stopped.
            for (int i = 0; i < carList.Length; i++)
            {
                SetRacePositions(i);
            }
            // Must come before ValidateRacePositions: it reads the humans' places and marks every
            // computer 11 for that method to fill.
            EndRaceComputerPoints();
            ValidateRacePositions();
            // Human points are set only after the places have been made distinct.
            carList[0].SetPoints();
            if (gameMenu.GetPlayers() == 2)
            {
                carList[1].SetPoints();
            }

            // Every league place is reset before SetLeaguePositions hands them out again.
            for (int i = 0; i < carList.Length; i++)
            {
                carList[i].ResetLeaguePosition();
            }
            SetLeaguePositions();
        }


        /// <summary>
        /// Selection sort on league points: for places 1 to 10 it picks, among cars whose
        /// IsLeaguePosition still equals carList.Length + 1 (11), the one with most points, and the
        /// strict comparison gives ties to the lower index. Starting the best at -1 lets a car on 0
        /// points be chosen. Each pass needs at least one car still at 11.
        /// </summary>
        public void SetLeaguePositions()
        {

            countPos = -1;
            wayPoint = -1;
            laps = 1;
            laps = 1;
            while (laps < carList.Length + 1)
            {
                for (int i = 0; i < this.carList.Length; i++)
                {
                    if (carList[i].IsLeaguePosition == carList.Length + 1)
                    {
                        if (carList[i].IsLeaguePoints > wayPoint)
                        {
                            wayPoint = carList[i].IsLeaguePoints;
                            countPos = i;
                        }
                    }
                }
                // With cars 2 and 5 both on 12 points, car 2 takes the earlier place and car 5 the
                // next.
                carList[countPos].IsLeaguePosition = laps;
                countPos = -1;
                wayPoint = -1;
                laps++;
            }
        }

        /// <summary>
        /// Takes one code from itemEventQue and acts on it; 0 means nothing was queued. Screens
        /// that only wait for confirm or back (loadingWait, jumpHelp, endGame, thanks, gameInfo,
        /// infoMenu) handle just that code and drop any other; all other states go through the
        /// switch, where most cases check the state or menu code before acting.
        /// </summary>
        public void UpdateEvent()
        {
            item = itemEventQue.GetEvent();
            if (item == 0)
            {
                return;
            }
            if (StateMachine.Instance.GetState() == (int)World.gameStates.loadingWait)
            {
                // Confirm starts the race and the engine loops at zero acceleration.
                if (item == 8001)
                {
                    StateMachine.Instance.SetState((int)World.gameStates.gameRace);
                    gameAudio.StartPlayerOneAcccelerate(0);
                    if (gameMenu.GetPlayers() == 2)
                    {
                        gameAudio.StartPlayerTwoAcccelerate(0);
                    }
                }
                return;
            }
            if (StateMachine.Instance.GetState() == (int)World.gameStates.jumpHelp)
            {
                if (item == 8001)
                {
                    StateMachine.Instance.SetState((int)World.gameStates.loading);
                    gameMenu.SetMenuCode(8);
                    // One frame is drawn and presented by hand so the loading screen is visible
                    // while LoadContent runs inside this same call.
                    Draw(new GameTime());
                    GraphicsDevice.Present();
                    LoadContent();
                }
                return;
            }
            if (StateMachine.Instance.GetState() == (int)World.gameStates.endGame)
            {
                if (item == 8001)
                {
                    // Single-player moves on after one confirm; two-player needs two, one per
                    // player's result screen.
                    if (gameMenu.GetPlayers() == 1)
                    {
                        // Trial games end on the thanks screen (menu code 9), full games on the
                        // main menu.
                        if (Guide.IsTrialMode)
                        {
                            StateMachine.Instance.SetState((int)World.gameStates.thanks);
                            gameMenu.SetMenuCode(9);
                        }
                        else
                        {
                            StateMachine.Instance.SetState((int)World.gameStates.mainMenu);
                            gameMenu.SetMenuCode(0);
                        }
                        
                    }
                    else
                    {
                        if (playerOneEndGame)
                        {
                            playerOneEndGame = false;
                        }
                        else
                        {
                            if (Guide.IsTrialMode)
                            {
                                StateMachine.Instance.SetState((int)World.gameStates.thanks);
                                gameMenu.SetMenuCode(9);
                            }
                            else
                            {
                                StateMachine.Instance.SetState((int)World.gameStates.mainMenu);
                                gameMenu.SetMenuCode(0);
                            }
                        }
                    }
                }
                return;
            }
            if (StateMachine.Instance.GetState() == (int)World.gameStates.thanks)
            {
                if (item == 8001)
                {
                    StateMachine.Instance.SetState((int)World.gameStates.mainMenu);
                    gameMenu.SetMenuCode(0);
                }
                return;
            }
            if (StateMachine.Instance.GetState() == (int)World.gameStates.gameInfo)
            {
                if (item == 8001)
                {
                    // Posts code 100 and switches to loading; the 100 is handled by a later
                    // UpdateEvent call, whose switch accepts the loading state for that code and
                    // starts a new game.
                    itemEventQue.AddItem(100);
                    StateMachine.Instance.SetState((int)World.gameStates.loading);
                    gameMenu.SetMenuCode(8);
                }
                return;
            }
            if (StateMachine.Instance.GetState() == (int)World.gameStates.infoMenu)
            {
                if (item == 8008)
                {
                    // Back returns to the equipment screen on the item the info menu was opened
                    // from.
                    gameMenu.SetMenuCode(4);
                    gameMenu.SetSelectedItem(inforMenuCode);
                    StateMachine.Instance.SetState((int)World.gameStates.equipment);
                }
                return;
            }
            switch (item)
            {
                case 1:
                    {
                        if (StateMachine.Instance.GetState() == (int)World.gameStates.equipment)
                        {
                            // Code 1 on the equipment screen opens the info page for the selected
                            // item and remembers its index.
                            inforMenuCode = gameMenu.BackInfoPressed();
                            StateMachine.Instance.SetState((int)World.gameStates.infoMenu);
                        }
                        break;
                    }
                case 2:
                    {
                        if (StateMachine.Instance.GetState() == (int)World.gameStates.splashScreen)
                        {
                            StateMachine.Instance.SetState((int)World.gameStates.mainMenu);
                            // Two players only when both pads were claimed on the splash screen.
                            if (gameInput.GetPlayerOneAssign() && gameInput.GetPlayerTwoAssign())
                            {
                                
                                gameMenu.SetPlayers(2);
                            }
                            else
                            {
                                gameMenu.SetPlayers(1);
                            }
                            gameMenu.SetMenuCode(0);
                        }
                        break;
                    }
                case 8000:
                    {
                        Exit();
                        break;
                    }
                case 8012:
                    {
                        // 8012 toggles pause: from a race it pauses; from pause it resumes only
                        // when CheckUnpluged reports true.
                        if (StateMachine.Instance.GetState() == (int)World.gameStates.gameRace)
                        {
                            gameAudio.StopEngineAudio();
                            gameAudio.StartBackgroundMusic();
                            StateMachine.Instance.SetState((int)World.gameStates.paused);
                            gameMenu.SetMenuCode(5);
                        }
                        else if (StateMachine.Instance.GetState() == (int)World.gameStates.paused && gameInput.CheckUnpluged())
                        {
                            gameAudio.EndBackgroundMusic();
                            StateMachine.Instance.SetState((int)World.gameStates.gameRace);
                        }

                        break;
                    }
                case 7000:
                    {
                        // Game info opens only from menu code 0.
                        if (gameMenu.GetCurrentMenuCode() == 0)
                        {
                            StateMachine.Instance.SetState((int)World.gameStates.gameInfo);
                        }
                        break;
                    }
                case 7001:
                    {
                        StateMachine.Instance.SetState((int)World.gameStates.jumpHelp);
                        break;
                    }
                case 8020:
                    {
                        // From repair (menu 3) to equipment in buy mode; in single-player with
                        // player two active nothing changes.
                        if (gameMenu.GetCurrentMenuCode() == 3)
                        {
                            buying = true;
                            if (playerOneActive && gameMenu.GetPlayers() == 2)
                            {
                                StateMachine.Instance.SetState((int)World.gameStates.equipment);
                                gameMenu.ChangePlayer(playerOneActive);
                                gameMenu.SetMenuCode(4);
                            }
                            else if (!playerOneActive && gameMenu.GetPlayers() == 2)
                            {
                                StateMachine.Instance.SetState((int)World.gameStates.equipment);
                                gameMenu.ChangePlayer(playerOneActive);
                                gameMenu.SetMenuCode(4);
                            }
                            else if (playerOneActive && gameMenu.GetPlayers() == 1)
                            {
                                StateMachine.Instance.SetState((int)World.gameStates.equipment);
                                gameMenu.ChangePlayer(playerOneActive);
                                gameMenu.SetMenuCode(4);
                            }
                        }
                        else if (gameMenu.GetCurrentMenuCode() == 4)
                        {

                            // Leaving equipment: in two-player, player one's turn hands over to
                            // player two's repair screen and stops here without moving to the next
                            // track.
                            if (playerOneActive && gameMenu.GetPlayers() == 2)
                            {
                                carList[0].FinaliseHealth();
                                playerOneActive = false;
                                StateMachine.Instance.SetState((int)World.gameStates.repair);
                                gameMenu.ChangePlayer(playerOneActive);
                                gameMenu.SetMenuCode(3);
                                break;
                            }
                            else if (!playerOneActive && gameMenu.GetPlayers() == 2)
                            {
                                carList[1].FinaliseHealth();
                                StateMachine.Instance.SetState((int)World.gameStates.equipment);
                                gameMenu.SetMenuCode(4);
                            }
                            else if (playerOneActive && gameMenu.GetPlayers() == 1)
                            {
                                carList[0].FinaliseHealth();
                                StateMachine.Instance.SetState((int)World.gameStates.equipment);
                                gameMenu.SetMenuCode(4);
                            }

                            // After the last human has shopped: track 9, 17 or 25 goes back to the
                            // main menu, track 2 shows jump help first (whose own 8001 then loads
                            // it), and any other track is loaded now.
                            if (gameMenu.GetTrackNumber() == 9 || gameMenu.GetTrackNumber() == 17 ||
                                gameMenu.GetTrackNumber() == 25)
                            {
                                StateMachine.Instance.SetState((int)World.gameStates.mainMenu);
                                gameMenu.SetMenuCode(0);

                            }
                            else if (gameMenu.GetTrackNumber() == 2)
                            {
                                StateMachine.Instance.SetState((int)World.gameStates.jumpHelp);
                            }
                            else 
                            {
                                StateMachine.Instance.SetState((int)World.gameStates.loading);
                                gameMenu.SetMenuCode(8);
                                Draw(new GameTime());
                                GraphicsDevice.Present();
                                LoadContent();
                            }

                        }

                        break;
                    }
                case 8001:
                    {
                        // Enter on repair acts with the active human's money and damage costs.
                        if (gameMenu.GetCurrentMenuCode() == 3)
                        {
                            if (playerOneActive)
                            {
                                gameMenu.EnterOnSelectedButton(carList[0].GetMoney(),
                                    carList[0].GetCostOfDamage());
                            }
                            else if (gameMenu.GetPlayers() == 2)
                            {
                                gameMenu.EnterOnSelectedButton(carList[1].GetMoney(),
                                    carList[1].GetCostOfDamage());
                            }

                        }
                        else if (gameMenu.GetCurrentMenuCode() == 4)
                        {
                            // On the equipment screen enter buys or sells according to the mode.
                            if(buying)
                            { 
                            gameMenu.EnterOnSelectedButton(gameAudio, gameInput.GetPlayerTwoAssign(), Guide.IsTrialMode);
                            }
                            else
                            {
                                gameMenu.SellOnSelectedButton();
                            }
                        }
                        else
                        {
                            gameMenu.EnterOnSelectedButton(gameAudio, gameInput.GetPlayerTwoAssign(),Guide.IsTrialMode);
                        }

                        break;
                    }
                case 8002:
                    {
                        if (StateMachine.Instance.GetState() == (int)World.gameStates.eventFuzz)
                        {
                            // In an event, up and down move the event's selection; everywhere else
                            // they move menu buttons.
                            gameEvents.Down();
                        }
                        else
                        {
                            gameMenu.DownOnSelectedButton(gameAudio);
                        }
                        break;
                    }
                case 8003:
                    {
                        if (StateMachine.Instance.GetState() == (int)World.gameStates.eventFuzz)
                        {
                            gameEvents.Up();
                        }
                        else
                        {
                            gameMenu.UpOnSelectedButton(gameAudio);
                        }
                        break;
                    }
                case 8006:
                    {
                        gameMenu.LeftOnSelectedButton(gameAudio);
                        break;
                    }
                case 8007:
                    {
                        gameMenu.RightOnSelectedButton(gameAudio);
                        break;
                    }
                case 8008:
                    {
                        // Back: from controls to the main menu, from equipment to repair in buy
                        // mode, or from menu code 7 to the main menu.
                        if (StateMachine.Instance.GetState() == (int)World.gameStates.controles)
                        {
                            StateMachine.Instance.SetState((int)World.gameStates.mainMenu);
                            gameMenu.SetMenuCode(0);
                        }
                        else if (StateMachine.Instance.GetState() == (int)World.gameStates.equipment)
                        {
                            StateMachine.Instance.SetState((int)World.gameStates.repair);
                            buying = true;
                            gameMenu.SetMenuCode(3);
                        }
                        else if (gameMenu.GetCurrentMenuCode() == 7)
                        {
                            StateMachine.Instance.SetState((int)World.gameStates.mainMenu);
                            gameMenu.SetMenuCode(0);
                        }
                        break;
                    }
                case 8009:
                    {
                        // The selected equipment button becomes the active human's front weapon
                        // (8009) or rear weapon (8010).
                        if (gameMenu.GetCurrentMenuCode() == 4)
                        {
                            if (playerOneActive)
                            {
                                carList[0].SetFrontWeapon(gameMenu.GetSelectedButton());
                            }
                            else
                            {
                                carList[1].SetFrontWeapon(gameMenu.GetSelectedButton());
                            }
                        }
                        break;
                    }
                case 8010:
                    {
                        if (gameMenu.GetCurrentMenuCode() == 4)
                        {
                            if (playerOneActive)
                            {
                                carList[0].SetRearWeapon(gameMenu.GetSelectedButton());
                            }
                            else
                            {
                                carList[1].SetRearWeapon(gameMenu.GetSelectedButton());
                            }
                        }
                        break;
                    }
                case 8005:
                    {
                        // 8005 fixes everything on the repair screen, or flips buy and sell with a
                        // sound on the equipment screen.
                        if (gameMenu.GetCurrentMenuCode() == 3)
                        {
                            if (playerOneActive)
                            {
                                carList[0].FixAll(gameAudio);
                            }
                            else if (gameMenu.GetPlayers() == 2)
                            {
                                carList[1].FixAll(gameAudio);
                            }
                        }
                        else if (gameMenu.GetCurrentMenuCode() == 4)
                        {
                            gameAudio.PlayBuySell();
                            if (buying)
                            {
                                buying = false;
                            }
                            else
                            {
                                buying = true;
                            }
                        }
                        break;
                    }
                case 10:
                    {
                        // Takes the first idle explosion from the pool; setting i past the end
                        // stops the search, and with all ten busy the explosion is dropped. Its
                        // sound plays only within hearing range.
                        for (int i = 0; i < explosionList.Length; i++)
                        {
                            if (!explosionList[i].IsActive)
                            {
                                explosionList[i].Spawn(itemEventQue.GetExplosionPosition());
                                if (ValidateAudioInRange(explosionList[i].GetPosition()))
                                {
                                    gameAudio.PlayExplode();
                                }
                                i = explosionList.Length + 1;
                            }
                        }
                        break;
                    }
                // 11 and 12 fire player one's two weapon slots (true, false), 13 and 14 player
                // two's.
                case 11:
                    {

                        carList[0].FireWeapon(true);
                        break;
                    }
                case 12:
                    {

                        carList[0].FireWeapon(false);
                        break;
                    }
                case 13:
                    {
                        carList[1].FireWeapon(true);
                        break;
                    }
                case 14:
                    {
                        carList[1].FireWeapon(false);
                        break;
                    }
                case 99:
                    {
                        // End of an event: back to player one's repair screen and on to the next
                        // track; if IncreaseMapNumber reports no next track, the main menu
                        // instead.
                        if (StateMachine.Instance.GetState() == (int)World.gameStates.eventFuzz)
                        {
                            StateMachine.Instance.SetState((int)World.gameStates.repair);
                            playerOneActive = true;
                            gameMenu.ChangePlayer(playerOneActive);
                            gameMenu.SetMenuCode(3);
                            gameEvents.ClearImages();
                            if (!gameMenu.IncreaseMapNumber())
                            {
                                StateMachine.Instance.SetState((int)World.gameStates.mainMenu);
                                gameMenu.SetMenuCode(0);

                            }
                        }
                        break;
                    }
                case 100:
                    {
                        // 100 is a general continue code whose meaning depends on the state.
                        if (StateMachine.Instance.GetState() == (int)World.gameStates.mainMenu || StateMachine.Instance.GetState() == (int)World.gameStates.loading)
                        {
                            StateMachine.Instance.SetState((int)World.gameStates.loading);
                            gameMenu.SetMenuCode(8);
                            Draw(new GameTime());
                            GraphicsDevice.Present();
                            // New game: every car gets NewGameReset for the chosen track before
                            // the track loads.
                            for (int i = 0; i < carList.Length; i++)
                            {
                                carList[i].NewGameReset(gameMenu.GetTrackNumber());
                            }
                            LoadContent();
                        }
                        else if (StateMachine.Instance.GetState() == (int)World.gameStates.raceScore)
                        {
                            StateMachine.Instance.SetState((int)World.gameStates.leagueScore);
                            gameMenu.SetMenuCode(2);

                        }
                        else if (StateMachine.Instance.GetState() == (int)World.gameStates.leagueScore)
                        {
                            // Full game: an event may follow any track except 1, 8, 9, 16, 17 and
                            // 24, the first and last of each group; trial game: only track 2.
                            if (!Guide.IsTrialMode)
                            {
                                if (gameMenu.GetTrackNumber() != 1 &&
                                    gameMenu.GetTrackNumber() != 8 &&
                                    gameMenu.GetTrackNumber() != 9 &&
                                    gameMenu.GetTrackNumber() != 16 &&
                                    gameMenu.GetTrackNumber() != 17 &&
                                    gameMenu.GetTrackNumber() != 24)
                                {
                                    EventGeneration();
                                }
                            }
                            else
                            {
                                if (gameMenu.GetTrackNumber() == 2)
                                {
                                    EventGeneration();
                                }
                            }
                               

                            // If an event began, the repair screen waits for code 99; otherwise
                            // player one goes straight to repair and the track number advances.
                            if (StateMachine.Instance.GetState() != (int)World.gameStates.eventFuzz)
                            {
                                playerOneActive = true;
                                gameMenu.ChangePlayer(playerOneActive);
                                StateMachine.Instance.SetState((int)World.gameStates.repair);
                                gameMenu.SetMenuCode(3);
                                // The trial ends after track 3; the full game ends when no next
                                // track exists.
                                if (Guide.IsTrialMode && gameMenu.GetTrackNumber() == 3)
                                {

                                    StateMachine.Instance.SetState((int)World.gameStates.endGame);
                                    gameMenu.SetMenuCode(0);
                                } 
                                else if (!gameMenu.IncreaseMapNumber())
                                {
                                    StateMachine.Instance.SetState((int)World.gameStates.endGame);
                                    gameMenu.SetMenuCode(0);
                                }
                            }
                        }
                        else if (StateMachine.Instance.GetState() == (int)World.gameStates.eventFuzz)
                        {
                            // The answer is applied to the car of the player answering this event.
                            gameEvents.Enter(carList[eventList[eventCount]]);

                        }
                        else
                        {
                            StateMachine.Instance.SetState((int)World.gameStates.mainMenu);
                            gameMenu.SetMenuCode(0);
                        }
                        break;
                    }
                case 200:
                    {
                        // 200: a race finished. Music returns, the crash queue and every
                        // projectile and explosion are cleared, and raceEnd begins.
                        gameAudio.StartBackgroundMusic();
                        gameAudio.StopEngineAudio();
                        itemEventQue.ClearStoredCars();
                        for (int i = 0; i < projectileList.Length; i++)
                        {
                            projectileList[i].Reset();
                        }
                        for (int i = 0; i < explosionList.Length; i++)
                        {
                            explosionList[i].IsActive = false;
                        }
                        StateMachine.Instance.SetState((int)World.gameStates.raceEnd);

                        // In two-player, a human left at 0 or less health is given 1 before
                        // scoring.
                        if (gameMenu.GetPlayers() == 2)
                        {
                            if (carList[0].IsHealth <= 0)
                            {
                                carList[0].IsHealth = 1;
                            }

                            if (carList[1].IsHealth <= 0)
                            {
                                carList[1].IsHealth = 1;
                            }
                        }

                        break;
                    }
                case 202:
                    {

                        // 202: a human was destroyed. Single-player ends the race at once;
                        // two-player ends it only when both humans are at 1 or less health and
                        // inactive, otherwise only the destroyed one is retired. Each retired
                        // human gets DeathCash, a lap counter of 8 and skipEvent.
                        if (gameMenu.GetPlayers() == 1)
                        {
                            carList[0].IsLapCounter = 8;
                            gameAudio.StartBackgroundMusic();
                            gameAudio.StopEngineAudio();
                            for (int i = 0; i < projectileList.Length; i++)
                            {
                                projectileList[i].Reset();
                            }
                            for (int i = 0; i < explosionList.Length; i++)
                            {
                                explosionList[i].IsActive = false;
                            }
                            skipEvent = true;
                            carList[0].DeathCash();
                            StateMachine.Instance.SetState((int)World.gameStates.raceEnd);
                            carList[0].IsHealth = 1;
                        }
                        else if (carList[0].IsHealth <= 1 && carList[1].IsHealth <= 1 && !carList[1].IsActive && !carList[0].IsActive)
                        {
                            carList[0].IsLapCounter = 8;
                            carList[1].IsLapCounter = 8;
                            gameAudio.StartBackgroundMusic();
                            gameAudio.StopEngineAudio();
                            for (int i = 0; i < projectileList.Length; i++)
                            {
                                projectileList[i].Reset();
                            }
                            skipEvent = true;
                            carList[0].DeathCash();
                            carList[1].DeathCash();
                            StateMachine.Instance.SetState((int)World.gameStates.raceEnd);
                            carList[0].IsHealth = 1;
                            carList[1].IsHealth = 1;
                        }
                        else
                        {
                            // Only one human down in two-player: player one is checked first, and
                            // that car's race ends while the other keeps racing.
                            if (carList[0].IsHealth <= 0)
                            {
                                skipEvent = true;
                                carList[0].DeathCash();
                                carList[0].IsLapCounter = 8;
                            }
                            else if (carList[1].IsHealth <= 0)
                            {
                                skipEvent = true;
                                carList[1].DeathCash();
                                carList[1].IsLapCounter = 8;
                            }
                        }
                        break;
                    }
                case 201:
                    {
                        // 201: scores the race: prices and points, the race score screen (menu
                        // code 1) with player one active, and damage costs for each human.
                        raceEndCounter = 0;
                        CalculateEquipmentCost();
                        StateMachine.Instance.SetState((int)World.gameStates.raceScore);
                        
                        playerOneActive = true;

                        carList[0].CalculateDamage();

                        if (gameMenu.GetPlayers() == 2)
                        {
                            carList[1].CalculateDamage();
                        }
                        gameMenu.SetMenuCode(1);
                        break;
                    }
                case 8100:
                    {
                        // 8100 and 8101 act only on the main menu, going back to the splash screen
                        // or on to the controls screen.
                        if (StateMachine.Instance.GetState() == (int)World.gameStates.mainMenu)
                        {
                            StateMachine.Instance.SetState((int)World.gameStates.splashScreen);
                            gameMenu.SetMenuCode(0);
                        }
                        break;
                    }
                case 8101:
                    {
                        if (StateMachine.Instance.GetState() == (int)World.gameStates.mainMenu)
                        {
                            StateMachine.Instance.SetState((int)World.gameStates.controles);
                            gameMenu.SetMenuCode(7);
                        }
                        break;
                    }
                // 9050 resumes from pause; 9051 quits to the main menu after clearing projectiles,
                // explosions and the crash queue.
                case 9050:
                    {
                        gameAudio.EndBackgroundMusic();
                        StateMachine.Instance.SetState((int)World.gameStates.gameRace);
                        break;
                    }
                case 9051:
                    {
                        StateMachine.Instance.SetState((int)World.gameStates.mainMenu);
                        for (int i = 0; i < projectileList.Length; i++)
                        {
                            projectileList[i].Reset();
                        }
                        for (int i = 0; i < explosionList.Length; i++)
                        {
                            explosionList[i].IsActive = false;
                        }
                        itemEventQue.ClearStoredCars();
                        gameMenu.SetMenuCode(0);
                        break;
                    }
                // Repair buttons: 9001-9008 fix damage part 0-7 for the active human.
                case 9001:
                case 9002:
                case 9003:
                case 9004:
                case 9005:
                case 9006:
                case 9007:
                case 9008:
                    {
                        if (playerOneActive)
                        {
                            carList[0].FixDamage(item - 9001, gameAudio);
                        }
                        else if (gameMenu.GetPlayers() == 2)
                        {
                            carList[1].FixDamage(item - 9001, gameAudio);
                        }
                        break;
                    }
                // Buy buttons 9009-9018 map to items 0-9, priced from equipmentCost.
                case 9009:
                case 9010:
                case 9011:
                case 9012:
                case 9013:
                case 9014:
                case 9015:
                case 9016:
                case 9017:
                case 9018:
                    {
                        if (playerOneActive)
                        {
                            carList[0].BuyWeapon(item - 9009, equipmentCost, gameAudio);
                        }
                        else
                        {
                            carList[1].BuyWeapon(item - 9009, equipmentCost, gameAudio);
                        }
                        break;
                    }
                // Sell buttons 9019-9028 map to items 0-9.
                case 9019:
                case 9020:
                case 9021:
                case 9022:
                case 9023:
                case 9024:
                case 9025:
                case 9026:
                case 9027:
                case 9028:
                    {
                        if (playerOneActive)
                        {
                            carList[0].SellWeapon(item - 9019, equipmentCost, gameAudio);
                        }
                        else
                        {
                            carList[1].SellWeapon(item - 9019, equipmentCost, gameAudio);
                        }
                        break;
                    }
                // This explosion sound is played in single-player only.
                case 10001:
                    {
                        if (gameMenu.GetPlayers() == 1)
                        {
                            gameAudio.PlayExplode();
                        }
                        break;
                    }
                // Sound codes come in blocks of ten, one per car: the code minus the block's first
                // code is the carList index, so 10005 is car 3's missile sound; each plays only if
                // that car is within hearing range.
                case 10002:
                case 10003:
                case 10004:
                case 10005:
                case 10006:
                case 10007:
                case 10008:
                case 10009:
                case 10010:
                case 10011:
                    {
                        if (ValidateAudioInRange(carList[item - 10002].GetPosition()))
                        {
                            gameAudio.PlayMissile();
                        }
                        break;
                    }
                case 10012:
                case 10013:
                case 10014:
                case 10015:
                case 10016:
                case 10017:
                case 10018:
                case 10019:
                case 10020:
                case 10021:
                    {
                        if (ValidateAudioInRange(carList[item - 10012].GetPosition()))
                        {
                            gameAudio.PlayMine();
                        }
                        break;
                    }
                case 10022:
                case 10023:
                case 10024:
                case 10025:
                case 10026:
                case 10027:
                case 10028:
                case 10029:
                case 10030:
                case 10031:
                    {
                        if (ValidateAudioInRange(carList[item - 10022].GetPosition()))
                        {
                            gameAudio.PlayNitro();
                        }
                        break;
                    }
                case 10050:
                case 10051:
                case 10052:
                case 10053:
                case 10054:
                case 10055:
                case 10056:
                case 10057:
                case 10058:
                case 10059:
                    {
                        if (ValidateAudioInRange(carList[item - 10050].GetPosition()))
                        {
                            gameAudio.PlayCarCrash();
                        }
                        break;
                    }
                case 10060:
                case 10061:
                case 10062:
                case 10063:
                case 10064:
                case 10065:
                case 10066:
                case 10067:
                case 10068:
                case 10069:
                    {
                        if (ValidateAudioInRange(carList[item - 10060].GetPosition()))
                        {
                            gameAudio.PlayWallCrash();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// True when pos lies strictly inside a screen-sized box around a human: in single-player,
        /// at 1280x720, 640 each way in X and 360 in Y from car 0; in two-player the box is half as
        /// wide (320 at 1280), matching the half-width views, and either human counts. The extents
        /// use integer division.
        /// </summary>
        private bool ValidateAudioInRange(Vector2 pos)
        {
            
            if (gameMenu.GetPlayers() == 1)
            {
                if(pos.X > carList[0].GetPosition().X - (screenSize.Width / 2) &&
                    pos.X < carList[0].GetPosition().X + (screenSize.Width / 2) &&
                    pos.Y > carList[0].GetPosition().Y - (screenSize.Height / 2) &&
                    pos.Y < carList[0].GetPosition().Y + (screenSize.Height / 2))
                {
                    return true;
                }
            }
            else
            {
                if (pos.X > carList[0].GetPosition().X - (screenSize.Width / 4) &&
                    pos.X < carList[0].GetPosition().X + (screenSize.Width / 4) &&
                    pos.Y > carList[0].GetPosition().Y - (screenSize.Height / 2) &&
                    pos.Y < carList[0].GetPosition().Y + (screenSize.Height / 2))
                {
                    return true;
                }

                if (pos.X > carList[1].GetPosition().X - (screenSize.Width / 4) &&
                    pos.X < carList[1].GetPosition().X + (screenSize.Width / 4) &&
                    pos.Y > carList[1].GetPosition().Y - (screenSize.Height / 2) &&
                    pos.Y < carList[1].GetPosition().Y + (screenSize.Height / 2))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Makes the ten race positions distinct. The first pass, in carList order, lets each car
        /// with a real place keep it or move down to the next free place. The second pass starts
        /// each car marked 11 at 10 and moves it up to the nearest free place, wrapping from 0 back
        /// to 10. With the single-player human 4th, cars 1-6 take 10, 9, 8, 7, 6, 5 and cars 7-9
        /// take 3, 2, 1.
        /// </summary>
        private void ValidateRacePositions()
        {
            // One flag per place 1-10, at index place minus 1.
            bool[] positionTaken = new bool[10] { false, false, false, false, false, false, false, false, false, false };
            for(int i = 0; i < carList.Length; i++)
            {
                if(carList[i].IsRacePosition != 11)
                {
                    while (positionTaken[carList[i].IsRacePosition - 1])
                    {
                        carList[i].IsRacePosition++;
                    }
                    positionTaken[carList[i].IsRacePosition - 1] = true;
                }
            }
            for (int i = 0; i < carList.Length; i++)
            {
                if (carList[i].IsRacePosition == 11)
                {
                    carList[i].IsRacePosition--;
                    while (positionTaken[carList[i].IsRacePosition - 1])
                    {
                        carList[i].IsRacePosition--;
                        if(carList[i].IsRacePosition == 0)
                        {
                            carList[i].IsRacePosition = 10;
                        }
                    }
                    positionTaken[carList[i].IsRacePosition - 1] = true;
                }
            }
        }
        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // Draws one frame for the current state. In a race, each human's view is a world pass
            // through basicEffect with that camera's view and the matching scissor rectangle,
            // followed by a screen-space pass for that human's HUD, and the overlays come last.
            // Other states draw a full-screen texture stretched to screenSize, with text and
            // figures at the scaled textPosition anchors.
            GraphicsDevice.Clear(Color.Black);

            //draws the race
            basicEffect.View = gameCameraPlayerOne.VMATRIX;
            // raceEnd is drawn exactly like a running race.
            if (StateMachine.Instance.GetState() == (int)World.gameStates.gameRace || StateMachine.Instance.GetState() == (int)World.gameStates.raceEnd)
            {
                // Deferred sorting draws in call order, so the order below is the layering: track,
                // projectiles, grounded cars, explosions, train, jumping cars.
                spriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, rasteriserState, basicEffect);

                graphics.GraphicsDevice.ScissorRectangle = playerOneScreen;
                tempRenderStorage.X = 0;
                tempRenderStorage.Y = 0;
                // The track is four equal tiles laid 2 by 2 at (0,0), (w,0), (0,h) and (w,h), with
                // w and h taken from GetDimentions.
                spriteBatch.Draw(track.GetTrackPartOne(), tempRenderStorage, track.GetDimentions(), Color.White);
                tempRenderStorage.X = track.GetDimentions().Width;
                tempRenderStorage.Y = 0;
                spriteBatch.Draw(track.GetTrackPartTwo(), tempRenderStorage, track.GetDimentions(), Color.White);
                tempRenderStorage.X = 0;
                tempRenderStorage.Y = track.GetDimentions().Height;
                spriteBatch.Draw(track.GetTrackPartThree(), tempRenderStorage, track.GetDimentions(), Color.White);
                tempRenderStorage.X = track.GetDimentions().Width;
                tempRenderStorage.Y = track.GetDimentions().Height;
                spriteBatch.Draw(track.GetTrackPartFour(), tempRenderStorage, track.GetDimentions(), Color.White);

                for (int i = 0; i < projectileList.Length; i++)
                {
                    if (projectileList[i].GetActive())
                    {
                        // Active projectiles use their own sprite set by ID; collided ones show
                        // impact frames from set 7.
                        spriteBatch.Draw(projectileAssetList[projectileList[i].GetID()].GetTexture(), projectileList[i].GetPosition(),
                            projectileList[i].GetSourceRect(), Color.White, projectileList[i].GetRotation(), projectileList[i].GetOrigin(), 1, SpriteEffects.None, 0);
                    }
                    else if (projectileList[i].GetCollided())
                    {
                        spriteBatch.Draw(projectileAssetList[7].GetTexture(), projectileList[i].GetPosition(),
                          projectileList[i].GetExplosionSource(), Color.White, projectileList[i].GetRotation(), projectileList[i].GetOrigin(), 1, SpriteEffects.None, 0);
                    }
                }

                //Draw Cars
                for (int i = 0; i < carList.Length; i++)
                {
                    if (carList[i].IsActive || carList[i].IsForceDraw)
                    {
                        if (!carList[i].IsMidJump)
                        {
                            spriteBatch.Draw(carAssetList[carList[i].IsCarID].GetTexture(), carList[i].GetPosition(),
                                carList[i].GetSourceRect(), Color.White, carList[i].IsCarRotation, carList[i].GetOrigin(), 1, SpriteEffects.None, 0);
                        }
                    }
                }

                for (int i = 0; i < explosionList.Length; i++)
                {
                    if (explosionList[i].IsActive)
                    {
                        // Free explosions use sprite set 5.
                        spriteBatch.Draw(projectileAssetList[5].GetTexture(), explosionList[i].GetPosition(), explosionList[i].GetSource(),
                            Color.White, 0, explosionList[i].GetOrigin(), 1, SpriteEffects.None, 0);
                    }
                    
                }

                if (hasTrain && train.IsActive)
                {
                    spriteBatch.Draw(train.GetTrain(), train.GetPosition(), train.GetSource(), Color.White, train.GetRotaion(), train.GetOrigin(), 1, SpriteEffects.None, 0);
                }

                for (int i = 0; i < carList.Length; i++)
                {
                    if (carList[i].IsActive || carList[i].IsForceDraw)
                    {
                        // Jumping cars are drawn after the train and explosions, so they appear
                        // above them.
                        if (carList[i].IsMidJump)
                        {
                            spriteBatch.Draw(carAssetList[carList[i].IsCarID].GetTexture(), carList[i].GetPosition(),
                                carList[i].GetSourceRect(), Color.White, carList[i].IsCarRotation, carList[i].GetOrigin(), 1, SpriteEffects.None, 0);
                        }
                    }
                }

                spriteBatch.End();
                // A plain Begin uses no effect and no scissor test, so the HUD is drawn in screen
                // coordinates over the whole back buffer.
                spriteBatch.Begin();
                if (!is1080)
                {
                    carList[0].RenderHUD(spriteBatch, smallFont);
                }
                else
                {
                    carList[0].RenderHUD(spriteBatch, mediumFont);
                }
                spriteBatch.End();

                // Second human's view: the same layering through camera two and the right-hand
                // scissor rectangle.
                if (gameMenu.GetPlayers() == 2)
                {
                    basicEffect.View = gameCameraPlayerTwo.VMATRIX;

                    spriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, rasteriserState, basicEffect);

                    graphics.GraphicsDevice.ScissorRectangle = playerTwoScreen;
                    tempRenderStorage.X = 0;
                    tempRenderStorage.Y = 0;
                    spriteBatch.Draw(track.GetTrackPartOne(), tempRenderStorage, track.GetDimentions(), Color.White);
                    tempRenderStorage.X = track.GetDimentions().Width;
                    tempRenderStorage.Y = 0;
                    spriteBatch.Draw(track.GetTrackPartTwo(), tempRenderStorage, track.GetDimentions(), Color.White);
                    tempRenderStorage.X = 0;
                    tempRenderStorage.Y = track.GetDimentions().Height;
                    spriteBatch.Draw(track.GetTrackPartThree(), tempRenderStorage, track.GetDimentions(), Color.White);
                    tempRenderStorage.X = track.GetDimentions().Width;
                    tempRenderStorage.Y = track.GetDimentions().Height;
                    spriteBatch.Draw(track.GetTrackPartFour(), tempRenderStorage, track.GetDimentions(), Color.White);

                    for (int i = 0; i < projectileList.Length; i++)
                    {
                        if (projectileList[i].GetActive())
                        {
                            spriteBatch.Draw(projectileAssetList[projectileList[i].GetID()].GetTexture(), projectileList[i].GetPosition(),
                                projectileList[i].GetSourceRect(), Color.White, projectileList[i].GetRotation(), projectileList[i].GetOrigin(), 1, SpriteEffects.None, 0);
                        }
                        else if (projectileList[i].GetCollided())
                        {
                            spriteBatch.Draw(projectileAssetList[7].GetTexture(), projectileList[i].GetPosition(),
                              projectileList[i].GetExplosionSource(), Color.White, projectileList[i].GetRotation(), projectileList[i].GetOrigin(), 1, SpriteEffects.None, 0);
                        }
                    }

                    //Draw Cars
                    for (int i = 0; i < carList.Length; i++)
                    {
                        if (carList[i].IsActive || carList[i].IsForceDraw)
                        {
                            if (!carList[i].IsMidJump)
                            {
                                spriteBatch.Draw(carAssetList[carList[i].IsCarID].GetTexture(), carList[i].GetPosition(),
                                    carList[i].GetSourceRect(), Color.White, carList[i].IsCarRotation, carList[i].GetOrigin(), 1, SpriteEffects.None, 0);
                            }
                        }
                    }

                    for (int i = 0; i < explosionList.Length; i++)
                    {
                        if (explosionList[i].IsActive)
                        {
                            spriteBatch.Draw(projectileAssetList[5].GetTexture(), explosionList[i].GetPosition(),explosionList[i].GetSource(),
                                Color.White, 0, explosionList[i].GetOrigin(), 1, SpriteEffects.None, 0);
                        }
                    }

                    if (hasTrain && train.IsActive)
                    {
                        spriteBatch.Draw(train.GetTrain(), train.GetPosition(), train.GetSource(), Color.White, train.GetRotaion(), train.GetOrigin(), 1, SpriteEffects.None, 0);
                    }

                    for (int i = 0; i < carList.Length; i++)
                    {
                        if (carList[i].IsActive || carList[i].IsForceDraw)
                        {
                            if (carList[i].IsMidJump)
                            {
                                spriteBatch.Draw(carAssetList[carList[i].IsCarID].GetTexture(), carList[i].GetPosition(),
                                    carList[i].GetSourceRect(), Color.White, carList[i].IsCarRotation, carList[i].GetOrigin(), 1, SpriteEffects.None, 0);
                            }
                        }
                    }

                    spriteBatch.End();
                    spriteBatch.Begin();
                    if (!is1080)
                    {
                        carList[1].RenderHUD(spriteBatch, smallFont);
                    }
                    else
                    {
                        carList[1].RenderHUD(spriteBatch, mediumFont);
                    }
                    spriteBatch.End();

                }

                // Screen-space overlays: the divider in two-player, the border always, and the
                // start lights while countDown or final holds.
                spriteBatch.Begin();
                if (gameMenu.GetPlayers() == 2)
                {
                    spriteBatch.Draw(divide, divideDestination, divideSource, Color.White);
                }
                spriteBatch.Draw(border.GetTexture(), border.GetDestination(), border.GetSource(), Color.White);
                if (countDown || final)
                {
                    spriteBatch.Draw(startLight.GetTexture(), startLight.GetDestination(),
                        startLight.GetSource(), Color.White);
                }

                spriteBatch.End();
            }
            else if(StateMachine.Instance.GetState() == (int)World.gameStates.gameInfo)
            {
                spriteBatch.Begin();

                    // Full-screen info texture stretched to screenSize.
                    spriteBatch.Draw(gameMenu.GetGameInfo(), screenSize, gameMenu.GetSource(), Color.White);

                spriteBatch.End();
            }
            else if (StateMachine.Instance.GetState() == (int)World.gameStates.jumpHelp)
            {
                spriteBatch.Begin();

                spriteBatch.Draw(gameMenu.GetJumpHelpForTards(), screenSize, gameMenu.GetSource(), Color.White);

                spriteBatch.End();
            }
            else if (StateMachine.Instance.GetState() == (int)World.gameStates.thanks)
            {
                spriteBatch.Begin();

                spriteBatch.Draw(gameMenu.GetCurrentMenu(), screenSize, gameMenu.GetSource(), Color.White);

                spriteBatch.End();
            }
            else if (StateMachine.Instance.GetState() == (int)World.gameStates.endGame)
            {             
                spriteBatch.Begin();
                if (gameMenu.GetPlayers() == 1)
                {
                    // The end screen background is chosen by the human's league position.
                    endGame.DrawBackGround(spriteBatch, carList[0].IsLeaguePosition);
                }
                else
                {
                    if (playerOneEndGame)
                    {
                        endGame.DrawBackGround(spriteBatch, playerOneEndGame, carList[0].IsLeaguePosition);
                    }
                    else
                    {
                        endGame.DrawBackGround(spriteBatch, playerOneEndGame, carList[1].IsLeaguePosition);
                    }
                }
                spriteBatch.End();
            }
            //renders the information menu
            else if (StateMachine.Instance.GetState() == (int)World.gameStates.infoMenu)
            {
                   spriteBatch.Begin();
                   // The info page shown is picked by inforMenuCode.
                   spriteBatch.Draw(inforMenu.GetTexture(inforMenuCode), inforMenu.GetDestination(),inforMenu.GetSource(), Color.White);
                   spriteBatch.End();
            }
            else if (StateMachine.Instance.GetState() == (int)World.gameStates.loadingWait)
            {
                spriteBatch.Begin();

                spriteBatch.Draw(gameMenu.GetLoadWiat(), screenSize, gameMenu.GetSource(), Color.White);
                // The track number is shown within its group of eight: track 12 reads "Starting
                // Track 4 of 8".
                if (gameMenu.GetTrackNumber() <= 8)
                {
                    spriteBatch.DrawString(mediumFont, "Starting Track " + gameMenu.GetTrackNumber() + " of 8", loadTrackDrawLocation, Color.Black);
                }
                else if (gameMenu.GetTrackNumber() <= 16)
                {
                    spriteBatch.DrawString(mediumFont, "Starting Track " + (gameMenu.GetTrackNumber() - 8) + " of 8", loadTrackDrawLocation, Color.Black);
                }
                else
                {
                    spriteBatch.DrawString(mediumFont, "Starting Track " + (gameMenu.GetTrackNumber() - 16) + " of 8", loadTrackDrawLocation, Color.Black);
                }
                spriteBatch.End();
            }
            else if (StateMachine.Instance.GetState() == (int)World.gameStates.eventFuzz)
            {

                    spriteBatch.Begin();
                    gameEvents.DrawBackGround(spriteBatch, eventList[eventCount]);
                    spriteBatch.End();

            }
            //renders the pre-race select controller page
            else if (StateMachine.Instance.GetState() == (int)World.gameStates.splashScreen)
            {
 
                    spriteBatch.Begin();
                    gameControlers.DrawBackGround(spriteBatch, gameInput.GetPlayerOneAssign(), gameInput.GetPlayerTwoAssign());
                    spriteBatch.End();

            }
            else//renders the other menus
            {
                   spriteBatch.Begin();
                // The equipment screen uses the sell texture when not buying; the main menu uses
                // its one- or two-player texture; the loading screen adds the track label.
                if (buying == false && gameMenu.GetCurrentMenuCode() == 4)
                {
                    spriteBatch.Draw(gameMenu.GetSellMenu(), screenSize, gameMenu.GetSource(), Color.White);
                }
                else
                {
                    if (gameMenu.GetCurrentMenuCode() == 0)
                    {
                        if (gameMenu.GetPlayers() == 1)
                        {
                            spriteBatch.Draw(gameMenu.GetP1Menu(), screenSize, gameMenu.GetSource(), Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(gameMenu.GetP2Menu(), screenSize, gameMenu.GetSource(), Color.White);
                        }
                    }
                    else
                    {
                        spriteBatch.Draw(gameMenu.GetCurrentMenu(), screenSize, gameMenu.GetSource(), Color.White);
                    }
                    if (StateMachine.Instance.GetState() == (int)World.gameStates.loading)
                    {
                        if (gameMenu.GetTrackNumber() <= 8)
                        {
                            spriteBatch.DrawString(mediumFont, "Starting Track " + gameMenu.GetTrackNumber() + " of 8", loadTrackDrawLocation, Color.Black);
                        }
                        else if (gameMenu.GetTrackNumber() <= 16)
                        {
                            spriteBatch.DrawString(mediumFont, "Starting Track " + (gameMenu.GetTrackNumber() - 8) + " of 8", loadTrackDrawLocation, Color.Black);
                        }
                        else
                        {
                            spriteBatch.DrawString(mediumFont, "Starting Track " + (gameMenu.GetTrackNumber() - 16) + " of 8", loadTrackDrawLocation, Color.Black);
                        }
                    }
                }


                
                // Buttons are drawn over the menu texture.
                gameMenu.DrawButtons(spriteBatch);

                if (gameMenu.GetCurrentMenuCode() == 1)
                {
                    // Race results: each car's name plate goes to row IsRacePosition - 1, so the
                    // distinct places from ValidateRacePositions give each car its own row.
                    for (int i = 0; i < carList.Length; i++)
                    {
                        spriteBatch.Draw(namePlates.GetTexture(carList[i].IsComputer, carList[i].GetEntityID()), namePlates.GetDestination(carList[i].IsRacePosition - 1),
                            namePlates.GetSource(), Color.White);
                    }
                }
                else if (gameMenu.GetCurrentMenuCode() == 2)
                {
                    if (!is1080)
                    {
                        for (int i = 0; i < carList.Length; i++)
                        {
                            // League table: name plates at row IsLeaguePosition - 1 and points at
                            // textPosition[18 + place], slots 19-28 for places 1-10.
                            spriteBatch.Draw(namePlates.GetTexture(carList[i].IsComputer, carList[i].GetEntityID()), namePlates.GetDestination(carList[i].IsLeaguePosition - 1),
                    namePlates.GetSource(), Color.White);
                            spriteBatch.DrawInt32(defaultFont, 1, carList[i].IsLeaguePoints, textPosition[18 + carList[i].IsLeaguePosition], Color.Black);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < carList.Length; i++)
                        {
                            spriteBatch.Draw(namePlates.GetTexture(carList[i].IsComputer, carList[i].GetEntityID()), namePlates.GetDestination(carList[i].IsLeaguePosition - 1),
                    namePlates.GetSource(), Color.White);
                            // At 1080 the points use the large font and sit 10 pixels lower.
                            tempRenderVector = textPosition[18 + carList[i].IsLeaguePosition];
                            tempRenderVector.Y += 10;
                            spriteBatch.DrawInt32(largeFont, 1, carList[i].IsLeaguePoints, tempRenderVector, Color.Black);
                        }
                    }
                }
                else if (gameMenu.GetCurrentMenuCode() == 3 && playerOneActive)
                {
                    // Repair for player one: money at slot 0 and the eight damage-part costs
                    // (column 1 of GetCostOfDamage) at slots 1-8, each with a pound sign 20 pixels
                    // to its left (35 at 1080).
                    if (!is1080)
                    {
                        tempRenderVector = textPosition[0];
                        tempRenderVector.X -= 20;

                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetMoney(), textPosition[0], Color.Black);
                        tempRenderVector = textPosition[1];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetCostOfDamage()[0, 1], textPosition[1], Color.Black);
                        tempRenderVector = textPosition[2];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetCostOfDamage()[1, 1], textPosition[2], Color.Black);
                        tempRenderVector = textPosition[3];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetCostOfDamage()[2, 1], textPosition[3], Color.Black);
                        tempRenderVector = textPosition[4];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetCostOfDamage()[3, 1], textPosition[4], Color.Black);
                        tempRenderVector = textPosition[5];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetCostOfDamage()[4, 1], textPosition[5], Color.Black);
                        tempRenderVector = textPosition[6];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetCostOfDamage()[5, 1], textPosition[6], Color.Black);
                        tempRenderVector = textPosition[7];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetCostOfDamage()[6, 1], textPosition[7], Color.Black);
                        tempRenderVector = textPosition[8];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetCostOfDamage()[7, 1], textPosition[8], Color.Black);

                        // The damage bar's destination is computed from the car's health.
                        spriteBatch.Draw(damageBar.GetTexture(), damageBar.GetDestination(carList[0].IsHealth), damageBar.GetSource(), Color.White);
                    }
                    else
                    {
                        tempRenderVector = textPosition[0];
                        tempRenderVector.X -= 35;

                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[0].GetMoney(), textPosition[0], Color.Black);
                        tempRenderVector = textPosition[1];
                        tempRenderVector.X -= 35;
                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[0].GetCostOfDamage()[0, 1], textPosition[1], Color.Black);
                        tempRenderVector = textPosition[2];
                        tempRenderVector.X -= 35;
                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[0].GetCostOfDamage()[1, 1], textPosition[2], Color.Black);
                        tempRenderVector = textPosition[3];
                        tempRenderVector.X -= 35;
                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[0].GetCostOfDamage()[2, 1], textPosition[3], Color.Black);
                        tempRenderVector = textPosition[4];
                        tempRenderVector.X -= 35;
                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[0].GetCostOfDamage()[3, 1], textPosition[4], Color.Black);
                        tempRenderVector = textPosition[5];
                        tempRenderVector.X -= 35;
                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[0].GetCostOfDamage()[4, 1], textPosition[5], Color.Black);
                        tempRenderVector = textPosition[6];
                        tempRenderVector.X -= 35;
                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[0].GetCostOfDamage()[5, 1], textPosition[6], Color.Black);
                        tempRenderVector = textPosition[7];
                        tempRenderVector.X -= 35;
                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[0].GetCostOfDamage()[6, 1], textPosition[7], Color.Black);
                        tempRenderVector = textPosition[8];
                        tempRenderVector.X -= 35;
                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[0].GetCostOfDamage()[7, 1], textPosition[8], Color.Black);
                        
                        spriteBatch.Draw(damageBar.GetTexture(), damageBar.GetDestination(carList[0].IsHealth), damageBar.GetSource(), Color.White);
                    }
                }
                else if (gameMenu.GetCurrentMenuCode() == 3 && playerOneActive == false)
                {
                    // The same repair layout for player two.
                    if (!is1080)
                    {
                        tempRenderVector = textPosition[0];
                        tempRenderVector.X -= 20;

                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetMoney(), textPosition[0], Color.Black);
                        tempRenderVector = textPosition[1];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetCostOfDamage()[0, 1], textPosition[1], Color.Black);
                        tempRenderVector = textPosition[2];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetCostOfDamage()[1, 1], textPosition[2], Color.Black);
                        tempRenderVector = textPosition[3];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetCostOfDamage()[2, 1], textPosition[3], Color.Black);
                        tempRenderVector = textPosition[4];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetCostOfDamage()[3, 1], textPosition[4], Color.Black);
                        tempRenderVector = textPosition[5];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetCostOfDamage()[4, 1], textPosition[5], Color.Black);
                        tempRenderVector = textPosition[6];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetCostOfDamage()[5, 1], textPosition[6], Color.Black);
                        tempRenderVector = textPosition[7];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetCostOfDamage()[6, 1], textPosition[7], Color.Black);
                        tempRenderVector = textPosition[8];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetCostOfDamage()[7, 1], textPosition[8], Color.Black);

                        spriteBatch.Draw(damageBar.GetTexture(), damageBar.GetDestination(carList[1].IsHealth), damageBar.GetSource(), Color.White);
                    }
                    else
                    {
                        tempRenderVector = textPosition[0];
                        tempRenderVector.X -= 35;

                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[1].GetMoney(), textPosition[0], Color.Black);
                        tempRenderVector = textPosition[1];
                        tempRenderVector.X -= 35;
                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[1].GetCostOfDamage()[0, 1], textPosition[1], Color.Black);
                        tempRenderVector = textPosition[2];
                        tempRenderVector.X -= 35;
                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[1].GetCostOfDamage()[1, 1], textPosition[2], Color.Black);
                        tempRenderVector = textPosition[3];
                        tempRenderVector.X -= 35;
                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[1].GetCostOfDamage()[2, 1], textPosition[3], Color.Black);
                        tempRenderVector = textPosition[4];
                        tempRenderVector.X -= 35;
                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[1].GetCostOfDamage()[3, 1], textPosition[4], Color.Black);
                        tempRenderVector = textPosition[5];
                        tempRenderVector.X -= 35;
                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[1].GetCostOfDamage()[4, 1], textPosition[5], Color.Black);
                        tempRenderVector = textPosition[6];
                        tempRenderVector.X -= 35;
                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[1].GetCostOfDamage()[5, 1], textPosition[6], Color.Black);
                        tempRenderVector = textPosition[7];
                        tempRenderVector.X -= 35;
                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[1].GetCostOfDamage()[6, 1], textPosition[7], Color.Black);
                        tempRenderVector = textPosition[8];
                        tempRenderVector.X -= 35;
                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[1].GetCostOfDamage()[7, 1], textPosition[8], Color.Black);

                        spriteBatch.Draw(damageBar.GetTexture(), damageBar.GetDestination(carList[1].IsHealth), damageBar.GetSource(), Color.White);
                    }
                }
                else if (gameMenu.GetCurrentMenuCode() == 4 && playerOneActive)
                {
                    // Equipment for player one: money at slot 9, item counts at slots 10-18 and
                    // 39, the fitted front and rear weapons marked by symbols, and the ten prices
                    // at slots 29-38.
                    if (!is1080)
                    {
                        tempRenderVector = textPosition[9];
                        tempRenderVector.X -= 20;

                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetMoney(), textPosition[9], Color.Black);
                        // Counts of 10 or more are drawn 7 pixels further left.
                        if (carList[0].GetWeaponAmount(0) < 10)
                        {
                            spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetWeaponAmount(0), textPosition[10], Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[10];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetWeaponAmount(0), tempRenderVector, Color.White);
                        }

                        if (carList[0].GetWeaponAmount(1) < 10)
                        {
                            spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetWeaponAmount(1), textPosition[11], Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[11];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetWeaponAmount(1), tempRenderVector, Color.White);
                        }

                        if (carList[0].GetWeaponAmount(2) < 10)
                        {
                            spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetWeaponAmount(2), textPosition[12], Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[12];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetWeaponAmount(2), tempRenderVector, Color.White);
                        }

                        if (carList[0].GetWeaponAmount(3) < 10)
                        {
                            spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetWeaponAmount(3), textPosition[13], Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[13];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetWeaponAmount(3), tempRenderVector, Color.White);
                        }

                        if (carList[0].GetWeaponAmount(4) < 10)
                        {
                            spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetWeaponAmount(4), textPosition[14], Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[14];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetWeaponAmount(4), tempRenderVector, Color.White);
                        }

                        if (carList[0].GetWeaponAmount(5) < 10)
                        {
                            spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetWeaponAmount(5), textPosition[15], Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[15];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetWeaponAmount(5), tempRenderVector, Color.White);
                        }

                        // Counts 6 to 9 are drawn at their slots without the two-digit shift.
                        spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetWeaponAmount(6), textPosition[16], Color.White);

                        spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetWeaponAmount(7), textPosition[17], Color.White);

                        spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetWeaponAmount(8), textPosition[18], Color.White);

                        spriteBatch.DrawInt32(defaultFont, 1, carList[0].GetWeaponAmount(9), textPosition[39], Color.White);

                        // Front and rear symbols are placed by the weapon codes currently fitted
                        // to the car.
                        spriteBatch.Draw(symbols.GetFrontTexture(), symbols.GetDestination(carList[0].GetFrontWeaponCode()), symbols.GetSource(), Color.White);
                        spriteBatch.Draw(symbols.GetRearTexture(), symbols.GetDestination(carList[0].GetRearWeaponCode()), symbols.GetSource(), Color.White);


                        tempRenderVector = textPosition[29];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        // buying picks column 0 (buy price); otherwise column 1 (sell price) is
                        // shown.
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[0, 0], textPosition[29], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[0, 1], textPosition[29], Color.White);
                        }

                        tempRenderVector = textPosition[30];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[1, 0], textPosition[30], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[1, 1], textPosition[30], Color.White);
                        }

                        tempRenderVector = textPosition[31];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[2, 0], textPosition[31], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[2, 1], textPosition[31], Color.White);
                        }

                        tempRenderVector = textPosition[32];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[3, 0], textPosition[32], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[3, 1], textPosition[32], Color.White);
                        }

                        tempRenderVector = textPosition[33];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[4, 0], textPosition[33], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[4, 1], textPosition[33], Color.White);
                        }

                        tempRenderVector = textPosition[34];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[5, 0], textPosition[34], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[5, 1], textPosition[34], Color.White);
                        }

                        tempRenderVector = textPosition[35];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[6, 0], textPosition[35], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[6, 1], textPosition[35], Color.White);
                        }

                        tempRenderVector = textPosition[36];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[7, 0], textPosition[36], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[7, 1], textPosition[36], Color.White);
                        }

                        tempRenderVector = textPosition[37];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[8, 0], textPosition[37], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[8, 1], textPosition[37], Color.White);
                        }

                        tempRenderVector = textPosition[38];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1, (int)equipmentCost[9, 0], textPosition[38], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1, (int)equipmentCost[9, 1], textPosition[38], Color.White);
                        }
                    }
                    else
                    {
                        // At 1080, single-digit counts move 4 pixels right and two-digit ones 7
                        // left; counts 5 to 7 always take the 4-pixel shift.
                        tempRenderVector = textPosition[9];
                        tempRenderVector.X -= 35;

                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[0].GetMoney(), textPosition[9], Color.Black);
                        if (carList[0].GetWeaponAmount(0) < 10)
                        {
                            tempRenderVector = textPosition[10];
                            tempRenderVector.X += 4;
                            spriteBatch.DrawInt32(largeFont, 1, carList[0].GetWeaponAmount(0), tempRenderVector, Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[10];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(largeFont, 1, carList[0].GetWeaponAmount(0), tempRenderVector, Color.White);
                        }

                        if (carList[0].GetWeaponAmount(1) < 10)
                        {
                            tempRenderVector = textPosition[11];
                            tempRenderVector.X += 4;
                            spriteBatch.DrawInt32(largeFont, 1, carList[0].GetWeaponAmount(1), tempRenderVector, Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[11];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(largeFont, 1, carList[0].GetWeaponAmount(1), tempRenderVector, Color.White);
                        }

                        if (carList[0].GetWeaponAmount(2) < 10)
                        {
                            tempRenderVector = textPosition[12];
                            tempRenderVector.X += 4;
                            spriteBatch.DrawInt32(largeFont, 1, carList[0].GetWeaponAmount(2), tempRenderVector, Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[12];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(largeFont, 1, carList[0].GetWeaponAmount(2), tempRenderVector, Color.White);
                        }

                        if (carList[0].GetWeaponAmount(3) < 10)
                        {
                            tempRenderVector = textPosition[13];
                            tempRenderVector.X += 4;
                            spriteBatch.DrawInt32(largeFont, 1, carList[0].GetWeaponAmount(3), tempRenderVector, Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[13];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(largeFont, 1, carList[0].GetWeaponAmount(3), tempRenderVector, Color.White);
                        }

                        if (carList[0].GetWeaponAmount(4) < 10)
                        {
                            tempRenderVector = textPosition[14];
                            tempRenderVector.X += 4;
                            spriteBatch.DrawInt32(largeFont, 1, carList[0].GetWeaponAmount(4), tempRenderVector, Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[14];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(largeFont, 1, carList[0].GetWeaponAmount(4), tempRenderVector, Color.White);
                        }

                        tempRenderVector = textPosition[15];
                        tempRenderVector.X += 4;
                        spriteBatch.DrawInt32(largeFont, 1, carList[0].GetWeaponAmount(5), tempRenderVector, Color.White);

                        tempRenderVector = textPosition[16];
                        tempRenderVector.X += 4;
                        spriteBatch.DrawInt32(largeFont, 1, carList[0].GetWeaponAmount(6), tempRenderVector, Color.White);

                        tempRenderVector = textPosition[17];
                        tempRenderVector.X += 4;
                        spriteBatch.DrawInt32(largeFont, 1, carList[0].GetWeaponAmount(7), tempRenderVector, Color.White);

                        if (carList[0].GetWeaponAmount(8) < 10)
                        {
                            tempRenderVector = textPosition[18];
                            tempRenderVector.X += 4;
                            spriteBatch.DrawInt32(largeFont, 1, carList[0].GetWeaponAmount(8), tempRenderVector, Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[18];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(largeFont, 1, carList[0].GetWeaponAmount(8), tempRenderVector, Color.White);
                        }

                        spriteBatch.Draw(symbols.GetFrontTexture(), symbols.GetDestination(carList[0].GetFrontWeaponCode()), symbols.GetSource(), Color.White);
                        spriteBatch.Draw(symbols.GetRearTexture(), symbols.GetDestination(carList[0].GetRearWeaponCode()), symbols.GetSource(), Color.White);


                        // Prices at 1080 use the medium font, with the pound sign 25 pixels to the
                        // left.
                        tempRenderVector = textPosition[29];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[0, 0], textPosition[29], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[0, 1], textPosition[29], Color.White);
                        }

                        tempRenderVector = textPosition[30];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[1, 0], textPosition[30], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[1, 1], textPosition[30], Color.White);
                        }

                        tempRenderVector = textPosition[31];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[2, 0], textPosition[31], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[2, 1], textPosition[31], Color.White);
                        }

                        tempRenderVector = textPosition[32];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[3, 0], textPosition[32], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[3, 1], textPosition[32], Color.White);
                        }

                        tempRenderVector = textPosition[33];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[4, 0], textPosition[33], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[4, 1], textPosition[33], Color.White);
                        }

                        tempRenderVector = textPosition[34];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[5, 0], textPosition[34], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[5, 1], textPosition[34], Color.White);
                        }

                        tempRenderVector = textPosition[35];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[6, 0], textPosition[35], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[6, 1], textPosition[35], Color.White);
                        }

                        tempRenderVector = textPosition[36];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[7, 0], textPosition[36], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[7, 1], textPosition[36], Color.White);
                        }

                        tempRenderVector = textPosition[37];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[8, 0], textPosition[37], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[8, 1], textPosition[37], Color.White);
                        }

                        tempRenderVector = textPosition[38];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1, (int)equipmentCost[9, 0], textPosition[38], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1, (int)equipmentCost[9, 1], textPosition[38], Color.White);
                        }
                    }
                }
                else if (gameMenu.GetCurrentMenuCode() == 4 && playerOneActive == false)
                {   
                    if (!is1080)
                    {
                        tempRenderVector = textPosition[9];
                        tempRenderVector.X -= 20;


                        spriteBatch.DrawString(defaultFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetMoney(), textPosition[9], Color.Black);
                        if (carList[1].GetWeaponAmount(0) < 10)
                        {
                            spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetWeaponAmount(0), textPosition[10], Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[10];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetWeaponAmount(0), tempRenderVector, Color.White);
                        }

                        if (carList[1].GetWeaponAmount(1) < 10)
                        {
                            spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetWeaponAmount(1), textPosition[11], Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[11];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetWeaponAmount(1), tempRenderVector, Color.White);
                        }

                        if (carList[1].GetWeaponAmount(2) < 10)
                        {
                            spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetWeaponAmount(2), textPosition[12], Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[12];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetWeaponAmount(2), tempRenderVector, Color.White);
                        }

                        if (carList[1].GetWeaponAmount(3) < 10)
                        {
                            spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetWeaponAmount(3), textPosition[13], Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[13];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetWeaponAmount(3), tempRenderVector, Color.White);
                        }

                        if (carList[1].GetWeaponAmount(4) < 10)
                        {
                            spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetWeaponAmount(4), textPosition[14], Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[14];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetWeaponAmount(4), tempRenderVector, Color.White);
                        }

                        if (carList[1].GetWeaponAmount(5) < 10)
                        {
                            spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetWeaponAmount(5), textPosition[15], Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[15];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetWeaponAmount(5), tempRenderVector, Color.White);
                        }

                        spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetWeaponAmount(6), textPosition[16], Color.White);

                        spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetWeaponAmount(7), textPosition[17], Color.White);

                        spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetWeaponAmount(8), textPosition[18], Color.White);

                        spriteBatch.DrawInt32(defaultFont, 1, carList[1].GetWeaponAmount(9), textPosition[39], Color.White);

                        spriteBatch.Draw(symbols.GetFrontTexture(), symbols.GetDestination(carList[1].GetFrontWeaponCode()), symbols.GetSource(), Color.White);
                        spriteBatch.Draw(symbols.GetRearTexture(), symbols.GetDestination(carList[1].GetRearWeaponCode()), symbols.GetSource(), Color.White);


                        tempRenderVector = textPosition[29];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[0, 0], textPosition[29], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[0, 1], textPosition[29], Color.White);
                        }

                        tempRenderVector = textPosition[30];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[1, 0], textPosition[30], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[1, 1], textPosition[30], Color.White);
                        }

                        tempRenderVector = textPosition[31];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[2, 0], textPosition[31], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[2, 1], textPosition[31], Color.White);
                        }

                        tempRenderVector = textPosition[32];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[3, 0], textPosition[32], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[3, 1], textPosition[32], Color.White);
                        }

                        tempRenderVector = textPosition[33];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[4, 0], textPosition[33], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[4, 1], textPosition[33], Color.White);
                        }

                        tempRenderVector = textPosition[34];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[5, 0], textPosition[34], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[5, 1], textPosition[34], Color.White);
                        }

                        tempRenderVector = textPosition[35];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[6, 0], textPosition[35], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[6, 1], textPosition[35], Color.White);
                        }

                        tempRenderVector = textPosition[36];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[7, 0], textPosition[36], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[7, 1], textPosition[36], Color.White);
                        }

                        tempRenderVector = textPosition[37];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[8, 0], textPosition[37], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1,
                                (int)equipmentCost[8, 1], textPosition[37], Color.White);
                        }

                        tempRenderVector = textPosition[38];
                        tempRenderVector.X -= 20;
                        spriteBatch.DrawString(poundFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(smallFont, 1, (int)equipmentCost[9, 0],textPosition[38], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(smallFont, 1, (int)equipmentCost[9, 1], textPosition[38], Color.White);
                        }
                    }
                    else
                    {
                        // 1080 variant of player two's equipment layout, matching player one's.
                        tempRenderVector = textPosition[9];
                        tempRenderVector.X -= 35;

                        spriteBatch.DrawString(largeFont, "£", tempRenderVector, Color.Black);
                        spriteBatch.DrawInt32(largeFont, 1, carList[1].GetMoney(), textPosition[9], Color.Black);
                        if (carList[1].GetWeaponAmount(0) < 10)
                        {
                            tempRenderVector = textPosition[10];
                            tempRenderVector.X += 4;
                            spriteBatch.DrawInt32(largeFont, 1, carList[1].GetWeaponAmount(0), tempRenderVector, Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[10];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(largeFont, 1, carList[1].GetWeaponAmount(0), tempRenderVector, Color.White);
                        }

                        if (carList[1].GetWeaponAmount(1) < 10)
                        {
                            tempRenderVector = textPosition[11];
                            tempRenderVector.X += 4;
                            spriteBatch.DrawInt32(largeFont, 1, carList[1].GetWeaponAmount(1), tempRenderVector, Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[11];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(largeFont, 1, carList[1].GetWeaponAmount(1), tempRenderVector, Color.White);
                        }

                        if (carList[1].GetWeaponAmount(2) < 10)
                        {
                            tempRenderVector = textPosition[12];
                            tempRenderVector.X += 4;
                            spriteBatch.DrawInt32(largeFont, 1, carList[1].GetWeaponAmount(2), tempRenderVector, Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[12];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(largeFont, 1, carList[1].GetWeaponAmount(2), tempRenderVector, Color.White);
                        }

                        if (carList[1].GetWeaponAmount(3) < 10)
                        {
                            tempRenderVector = textPosition[13];
                            tempRenderVector.X += 4;
                            spriteBatch.DrawInt32(largeFont, 1, carList[1].GetWeaponAmount(3), tempRenderVector, Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[13];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(largeFont, 1, carList[1].GetWeaponAmount(3), tempRenderVector, Color.White);
                        }

                        if (carList[1].GetWeaponAmount(4) < 10)
                        {
                            tempRenderVector = textPosition[14];
                            tempRenderVector.X += 4;
                            spriteBatch.DrawInt32(largeFont, 1, carList[1].GetWeaponAmount(4), tempRenderVector, Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[14];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(largeFont, 1, carList[1].GetWeaponAmount(4), tempRenderVector, Color.White);
                        }

                        tempRenderVector = textPosition[15];
                        tempRenderVector.X += 4;
                        spriteBatch.DrawInt32(largeFont, 1, carList[1].GetWeaponAmount(5), tempRenderVector, Color.White);

                        tempRenderVector = textPosition[16];
                        tempRenderVector.X += 4;
                        spriteBatch.DrawInt32(largeFont, 1, carList[1].GetWeaponAmount(6), tempRenderVector, Color.White);

                        tempRenderVector = textPosition[17];
                        tempRenderVector.X += 4;
                        spriteBatch.DrawInt32(largeFont, 1, carList[1].GetWeaponAmount(7), tempRenderVector, Color.White);

                        if (carList[1].GetWeaponAmount(8) < 10)
                        {
                            tempRenderVector = textPosition[18];
                            tempRenderVector.X += 4;
                            spriteBatch.DrawInt32(largeFont, 1, carList[1].GetWeaponAmount(8), tempRenderVector, Color.White);
                        }
                        else
                        {
                            tempRenderVector = textPosition[18];
                            tempRenderVector.X -= 7;
                            spriteBatch.DrawInt32(largeFont, 1, carList[1].GetWeaponAmount(8), tempRenderVector, Color.White);
                        }

                        spriteBatch.Draw(symbols.GetFrontTexture(), symbols.GetDestination(carList[1].GetFrontWeaponCode()), symbols.GetSource(), Color.White);
                        spriteBatch.Draw(symbols.GetRearTexture(), symbols.GetDestination(carList[1].GetRearWeaponCode()), symbols.GetSource(), Color.White);


                        tempRenderVector = textPosition[29];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[0, 0], textPosition[29], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[0, 1], textPosition[29], Color.White);
                        }

                        tempRenderVector = textPosition[30];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[1, 0], textPosition[30], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[1, 1], textPosition[30], Color.White);
                        }

                        tempRenderVector = textPosition[31];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[2, 0], textPosition[31], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[2, 1], textPosition[31], Color.White);
                        }

                        tempRenderVector = textPosition[32];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[3, 0], textPosition[32], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[3, 1], textPosition[32], Color.White);
                        }

                        tempRenderVector = textPosition[33];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[4, 0], textPosition[33], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[4, 1], textPosition[33], Color.White);
                        }

                        tempRenderVector = textPosition[34];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[5, 0], textPosition[34], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[5, 1], textPosition[34], Color.White);
                        }

                        tempRenderVector = textPosition[35];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[6, 0], textPosition[35], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[6, 1], textPosition[35], Color.White);
                        }

                        tempRenderVector = textPosition[36];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[7, 0], textPosition[36], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[7, 1], textPosition[36], Color.White);
                        }

                        tempRenderVector = textPosition[37];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[8, 0], textPosition[37], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1,
                                (int)equipmentCost[8, 1], textPosition[37], Color.White);
                        }

                        tempRenderVector = textPosition[38];
                        tempRenderVector.X -= 25;
                        spriteBatch.DrawString(mediumFont, "£", tempRenderVector, Color.White);
                        if (buying)
                        {
                            spriteBatch.DrawInt32(mediumFont, 1, (int)equipmentCost[9, 0], textPosition[38], Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawInt32(mediumFont, 1, (int)equipmentCost[9, 1], textPosition[38], Color.White);
                        }
                    }
                }
                spriteBatch.End();
            }
            base.Draw(gameTime);
        }
        private Texture2D helper;

        /// <summary>
        /// State numbers are stored as ints by StateMachine and every comparison casts to int, so
        /// each value here must stay unique.
        /// </summary>
        public enum gameStates
        {
            mainMenu = 0,
            gameRace = 1,
            paused = 2,
            raceScore = 3,
            leagueScore = 4,
            repair = 5,
            equipment = 6,
            controles = 7,
            loading = 8,
            eventFuzz = 9,
            raceEnd = 10,
            splashScreen = 11,
            endGame = 12,
            infoMenu = 13,
            thanks = 14,
            gameInfo = 15,
            loadingWait = 16,
            jumpHelp = 17,
        }
    }
}
