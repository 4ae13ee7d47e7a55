/*
 * Sets up the game's main class: it holds the play state, assets, achievement definitions, balls
 * and their explosions, and prepares them before the game loop runs. The constructor creates the
 * graphics manager, sets the content root and adds the gamer services component. Initialize then
 * sets the 1280x720 back buffer and fills the layout vectors. It allocates the 70 level slots and
 * calls NormalModeLevelInit, then builds the cursor, the player explosion and both side menus. It
 * creates arraySize randomly coloured, randomly aimed balls, each paired with a combo explosion at
 * the same index, then calls RectInit and copies saved orb totals into the counters.
 */
namespace Euphorium
{
    using System;

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    using Microsoft.Xna.Framework.Storage;

    public partial class Game1 : Game
    {
        /// <summary>
        /// Back buffer size in pixels, also used for creditsYPos and for screenRect.
        /// </summary>
        private const int screenWidth = 1280, screenHeight = 720;

        /// <summary>
        /// Sizes both balls and comboExplosion, sets the starting ballAmount and is passed to
        /// Menu_FreeMode; the Initialize loops pair ball i with combo explosion i up to this count.
        /// </summary>
        private const int arraySize = 175; // Do not change or BAD THINGS WILL HAPPEN

        private PlayerIndex currentController;

        private StorageDevice storageDevice;

        private bool hasControllerBeenChosen = false;
        private bool hasFinishedSoundPlayed = false;

        /// <summary>
        /// Starts at screenHeight, so with y growing downward the credits begin at the bottom edge,
        /// 720.
        /// </summary>
        private float creditsYPos = screenHeight;

        private NormalModeLevel[] normalLevels;

        /// <summary>
        /// Built with its default constructor; Initialize reads totalOrbsDestroyed and kittyCount
        /// from this instance.
        /// </summary>
        private SaveGameData saveGameData = new SaveGameData();

        private bool loadingDone = false;
        private bool hasDeviceBeenChosen = false;

        private int achTimer, kittyCount, totalAchievements;

        /// <summary>
        /// Play begins on the title state.
        /// </summary>
        private GAMESTATE myState = GAMESTATE.TITLE;

        private Achievement printAchievement;
        /// <summary>
        /// Each achievement is a display name plus a description; the thresholds given in the
        /// descriptions are only text here.
        /// </summary>
        private Achievement ach_orbs1 = new Achievement("Orb Destroyer", "Destroy a total of 5000 orbs.");
        private Achievement ach_orbs2 = new Achievement("Sphere Slayer", "Destroy a total of 10000 orbs.");
        private Achievement ach_orbs3 = new Achievement("Fiend of all Circles", "Destroy a total of 20000 orbs.");
        private Achievement ach_orbs4 = new Achievement("Master Exploder", "Destroy a total of 50000 orbs.");
        private Achievement ach_easy = new Achievement("I Liked that Big Explosion", "Complete all of the Easy levels.");
        private Achievement ach_medium = new Achievement("Eh, it Was Kinda Hard, I Guess", "Complete all of the Medium levels.");
        private Achievement ach_hard = new Achievement("Okay, This is Kinda Tough", "Complete all of the Hard levels.");
        private Achievement ach_insane = new Achievement("Exactly Impossible", "Complete all of the Insane levels.");
        private Achievement ach_kitty = new Achievement("Mrrroowww!", "Destroy 2,000 orbs using\nthe Kitty! sound effect.");
        private Achievement ach_rain = new Achievement("When it Rains...", "Get a 150-orb combo with a \nradius of 1 while it's raining.");
        private Achievement ach_missOne = new Achievement("Well, That's Painful", "Miss a level's goal by one orb.");
        private bool isPaused = false;

        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;

        // Graphics variables
        private Texture2D gfx_achievement;
        private Texture2D gfx_ach_easy;
        private Texture2D gfx_ach_medium;
        private Texture2D gfx_ach_hard;
        private Texture2D gfx_ach_insane;
        private Texture2D gfx_ach_orbs1;
        private Texture2D gfx_ach_orbs2;
        private Texture2D gfx_ach_orbs3;
        private Texture2D gfx_ach_orbs4;
        private Texture2D gfx_ach_kitty;
        private Texture2D gfx_ach_missOne;
        private Texture2D gfx_ach_rain;
        private Texture2D gfx_titleScreen;
        private Texture2D gfx_credits1;
        private Texture2D gfx_credits2;
        private Texture2D gfx_bgtest;
        private Texture2D gfx_bg_left;
        private Texture2D gfx_bg_right;
        private Texture2D gfx_bg_top;
        private Texture2D gfx_bg_bottom;
        private Texture2D gfx_cursor_Title;
        private Texture2D gfx_cursorCircle;
        private Texture2D gfx_levelSelectBG;
        private Texture2D gfx_btn_a_choose;
        private Texture2D gfx_btn_lb_plain;
        private Texture2D gfx_btn_rb_plain;
        private Texture2D gfx_btn_y2;
        private Texture2D gfx_tab_easy_act;
        private Texture2D gfx_tab_easy_deact;
        private Texture2D gfx_tab_medium_act;
        private Texture2D gfx_tab_medium_deact;
        private Texture2D gfx_tab_hard_act;
        private Texture2D gfx_tab_hard_deact;
        private Texture2D gfx_tab_insane_act;
        private Texture2D gfx_tab_insane_deact;
        private Texture2D gfx_tab_settings_act;
        private Texture2D gfx_tab_settings_deact;
        private Texture2D gfx_scrollBar;
        private Texture2D gfx_nagScreen;

        private SpriteFont catFont;
        private SpriteFont catFontBig;
        private SpriteFont catFontHuge;
        private SpriteFont levelSelectFont;
        private SpriteFont levelSelectFontBig;

        private Song music1;
        private Song music2;
        private Song music3;
        private Song music4;
        private Song music5;
        private Song music6;

        private Song menuSong;

        private SoundEffect sfx_1;
        private SoundEffect sfx_2;
        private SoundEffect sfx_3;
        private SoundEffect sfx_4;
        private SoundEffect sfx_5;
        private SoundEffect sfx_6;
        private SoundEffect sfx_achieve;
        private SoundEffect sfx_goalShow;
        private SoundEffect sfx_pause;
        private SoundEffect sfx_levelWin;
        private SoundEffect sfx_levelLose;

        private SoundEffect sfx_menuClose;
        private SoundEffect sfx_menuChoose;
        private SoundEffect sfx_menuOpen;
        private SoundEffect sfx_menuSelect;
        private SoundEffect sfx_menuTick;
        private SoundEffect sfx_tabTick;

        private int comboCount = 0, explosionPosX = 0, explosionPosY = 0;
        private int timeTicker = 0, optionTimer = 0;

        private Ball[] balls;
        private float ballAngle;

        private Cursor cursor;
        private ComboExplosion[] comboExplosion;
        private Explosion explosion;
        private LevelSelectBox[] normalLevelSelectBox;
        private int levelBoxX = 0;
        private int levelBoxY = 0;
        private bool gameWon = false;

        private Menu_FreeMode menu_freeMode;
        private Menu_Jukebox menu_JukeBox;

        private GamePadState controller_1, controller_1_old;

        // Variables used with changing color and animation
        private int xPos = playArea.Left + 193,
                    yPos = playArea.Top + 170;

        private float cursorPosX,
                      cursorPosY;

        private string timeString;

        /// <summary>
        /// Placeholder achievement with "Empty" for both name and description.
        /// </summary>
        private Achievement currentAch = new Achievement("Empty", "Empty");

        private Vector2 vect_stringLengthLevel, vect_levelText, vect_pauseStringLength, vect_pauseStringCenter;

        // Menu Graphics
        private Texture2D gfx_background = null;
        private Texture2D gfx_ball = null;
        private Texture2D gfx_cursorTarget = null;
        private Texture2D gfx_explosion = null;
        private Texture2D gfx_menu_freeMode = null;
        private Texture2D gfx_difficultyEasy = null;
        private Texture2D gfx_difficultyMedium = null;
        private Texture2D gfx_difficultyHard = null;
        private Texture2D gfx_difficultyInsane = null;
        private Texture2D gfx_levelSelectBox = null;
        private Texture2D gfx_levelSelectBackground = null;
        private Texture2D gfx_btn_a = null;
        private Texture2D gfx_btn_a_next = null;
        private Texture2D gfx_btn_a_retry = null;
        private Texture2D gfx_btn_bMenu = null;
        private Texture2D gfx_btn_bTitle = null;
        private Texture2D gfx_btn_lb = null;
        private Texture2D gfx_btn_lb2 = null;
        private Texture2D gfx_btn_rb = null;
        private Texture2D gfx_btn_rb2 = null;
        private Texture2D gfx_btn_y = null;

        // Rectangles used for drawing
        private Rectangle rect_achievement = new Rectangle();
        private Rectangle rect_windows_abtn = new Rectangle();
        private Rectangle rect_windows_abtn2 = new Rectangle();
        private Rectangle rect_windows_bbtn = new Rectangle();
        private Rectangle rect_windows_lbbtn = new Rectangle();
        private Rectangle rect_windows_rbbtn = new Rectangle();
        private Rectangle rect_windows_ybtn = new Rectangle();
        /// <summary>
        /// Covers the whole 1280x720 screen from the origin.
        /// </summary>
        private Rectangle screenRect = new Rectangle(0, 0, screenWidth, screenHeight);

        // Variables used for different things
        private Color bgColor = Color.Black,
                      ballColor = new Color(0f, 0f, 0f, 1f),
                      barColor = Color.White,
                      cursorColor = new Color(1f, 1f, 1f, 0.5f),
                      playerExplosionColor = new Color(1f, 1f, 1f, 0.33f);

        /// <summary>
        /// Both fades start fully opaque at 1.0.
        /// </summary>
        private float fadeAlpha = 1.0f, fadeAlphaGame = 1.0f,
                      pitch = -1;

        private float volumeSFX = 1f,
                      volumeBGM = 1f;

        private int currentSong = 0,
                    free_totalDestroyed = 0,
                    fadeAlphaGameTime = 0,
                    normal_totalDestroyed = 0,
                    titleOption = 0;

        // Stuff used for general gameplay and level creation
        private Random random = new Random();

        private bool chainTrigger = false;

        /// <summary>
        /// Total ball speed; Initialize splits it into X and Y parts by a random angle, so every
        /// ball starts at the same speed.
        /// </summary>
        private float ballSpeed = 0.4f;

        /// <summary>
        /// Passed to each Ball constructor, but Initialize then replaces both components through
        /// setSpeedX and setSpeedY.
        /// </summary>
        private float ballXSpeed = 0.4f,
                      ballYSpeed = 0.4f;

        /// <summary>
        /// Starts with all 175 balls in use.
        /// </summary>
        private int ballAmount = arraySize;

        private int ballSize = 10;

        private int currentLevel = 1,
                    currentSFX = 0,
                    normalLevelSelectPos = 1;

        private int levelSetDisplay = 0, levelStatDisplay = 0;

        /// <summary>
        /// Passed to both the Cursor constructor and setPosition, so the cursor starts with radius
        /// 3.
        /// </summary>
        private int radius = 3;

        private bool normalDone = false;

        private bool normalExplosionTrigger = false;

        /// <summary>
        /// Number column for level stats, 140 pixels in from the play area's right edge, on the
        /// same row as the labels.
        /// </summary>
        private Vector2 normalLevelStatNumPos = new Vector2(playArea.Right - 140, playArea.Top + 310);
        /// <summary>
        /// Label column for level stats, 368 pixels in from the right edge, 310 below the top.
        /// </summary>
        private Vector2 normalLevelStatTextPos = new Vector2(playArea.Right - 368, playArea.Top + 310);

        /// <summary>
        /// Difficulty panel, inset 16 pixels inside the stats panel below: 384 - 368 = 16 from its
        /// left and 16 from the top, 352 wide.
        /// </summary>
        private Rectangle levelSelectDifficulty = new Rectangle(playArea.Right - 368, playArea.Top + 16, 352, 288);
        /// <summary>
        /// Stats panel hugging the play area's right edge, 384 wide and as tall as the play area.
        /// </summary>
        private Rectangle levelSelectStats = new Rectangle(playArea.Right - 384, playArea.Top, 384, playArea.Height);

        // Variables used for measuring string lengths in text
        private Vector2 vect_goalTextOri = new Vector2();
        private Vector2 vect_winTextOri = new Vector2();
        private Vector2 vect_comboStatOriRight = new Vector2();
        private Vector2 vect_achPercentOriRight = new Vector2();
        private Vector2 vect_comboStatPosLeft = new Vector2();
        private Vector2 vect_comboStatPosRight = new Vector2();
        private Vector2 vect_screenCenter = new Vector2();
        private Vector2 vect_stringLength = new Vector2();
        private Vector2 vect_string2Length = new Vector2();
        private Vector2 vect_timeStringLength = new Vector2();
        private Vector2 vect_timeStringOri = new Vector2();
        private Vector2 vect_stringLengthCenter = new Vector2();
        private Vector2 vect_stringLengthWin = new Vector2();

        private int startYPos = playArea.Top + 173,
                    scrollYPos = playArea.Top + 203;

        private SHOWUI showUI = SHOWUI.ALL;

        /// <summary>
        /// The GraphicsDeviceManager is created here because XNA needs it in the Game constructor,
        /// before Initialize runs.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // Content.Load paths resolve relative to this folder.
            Content.RootDirectory = "Content";
            Components.Add(new GamerServicesComponent(this));
        }

        // Initialize every variable before the game starts
        protected override void Initialize()
        {
            // Requested sizes take effect only when ApplyChanges is called.
            graphics.PreferredBackBufferHeight = screenHeight;
            graphics.PreferredBackBufferWidth = screenWidth;
            graphics.ApplyChanges();

            // Integer division gives (640, 360).
            vect_screenCenter = new Vector2(screenWidth / 2, screenHeight / 2);

            vect_stringLength = new Vector2(0, 0);
            vect_string2Length = new Vector2(0, 0);
            vect_stringLengthCenter = new Vector2(0, 0);
            vect_stringLengthLevel = new Vector2(0, 0);
            vect_levelText = new Vector2(0, 0);
            vect_goalTextOri = new Vector2(0, 0);
            vect_comboStatOriRight = new Vector2(0, 0);
            vect_achPercentOriRight = new Vector2(0, 0);
            vect_timeStringLength = new Vector2(0, 0);
            vect_timeStringOri = new Vector2(0, 0);
            // Combo stat anchors sit 25 pixels above the play area, at its left and right corners.
            vect_comboStatPosLeft = new Vector2(playArea.Left, playArea.Top - 25);
            vect_comboStatPosRight = new Vector2(playArea.Right, playArea.Top - 25);
            vect_pauseStringLength = new Vector2(0, 0);
            vect_pauseStringCenter = new Vector2(0, 0);

            // Both arrays hold 70 entries and exist before NormalModeLevelInit is called.
            normalLevelSelectBox = new LevelSelectBox[70];
            normalLevels = new NormalModeLevel[70];

            NormalModeLevelInit();

            // The cursor gets the play area and radius 3, then is placed at the play area's
            // top-left corner.
            cursor = new Cursor(playArea, radius);
            cursor.setPosition(playArea.Left, playArea.Top, radius);
            // The player explosion is white at alpha 0.33, so balls behind it stay visible, and it
            // starts at the origin.
            explosion = new Explosion(playerExplosionColor, -1, 5, 0, 0);

            // Free mode menu starts at x -350 with width 350, so its right edge is at x 0 just off
            // screen; its y is the top plus the height divided by 3.25, truncated to int.
            menu_freeMode = new Menu_FreeMode(-350, (int)(playArea.Top + (playArea.Height / 3.25)), 350, arraySize, 1);
            // Jukebox menu starts at x 1630, beyond the 1280-pixel screen width.
            menu_JukeBox = new Menu_Jukebox(1630, (int)(playArea.Top + (playArea.Height / 3.5)), 350, 245, 0);

            balls = new Ball[arraySize];
            comboExplosion = new ComboExplosion[arraySize];

            // Builds every ball slot, so later code can index all of balls without null checks.
            for (int i = 0; i < arraySize; i++)
            {
                // Random.Next excludes its upper bound, so each channel falls in 70 to 254 and no
                // ball is near-black against the black background.
                ballColor = new Color((byte)random.Next(70, 255),
                                      (byte)random.Next(70, 255),
                                      (byte)random.Next(70, 255));

                // Positions keep a 35-pixel margin from every play area edge; the upper bounds are
                // exclusive.
                balls[i] = new Ball(ballColor,
                                    random.Next(playArea.Left + 35, playArea.Right - 35),
                                    random.Next(playArea.Top + 35, playArea.Bottom - 35),
                                    ballXSpeed, ballYSpeed,
                                    ballSize,
                                    -1);

                // Picks a whole-degree angle from 0 to 359 and converts it to radians. For
                // example, 90 degrees gives Y speed 0.4 * sin = 0.4 and X speed near 0. Any angle
                // keeps the total speed at 0.4.
                ballAngle = MathHelper.ToRadians(random.Next(0, 360));
                balls[i].setSpeedY((float)(ballSpeed * Math.Sin(ballAngle)));
                balls[i].setSpeedX((float)(ballSpeed * Math.Cos(ballAngle)));
            }

            // Runs only after every ball exists, because each combo explosion copies its ball's
            // colour, radius and position.
            for (int i = 0; i < arraySize; i++)
            {
                // Positions are truncated to int, so a ball at 412.7 gives an explosion at 412.
                comboExplosion[i] = new ComboExplosion(balls[i].getColor(), -1, balls[i].getRadius(), (int)balls[i].getPosX(), (int)balls[i].getPosY());
            }

            RectInit();

            // Restores the lifetime totals from saveGameData, which at this point is the
            // default-constructed instance.
            free_totalDestroyed = saveGameData.totalOrbsDestroyed;
            kittyCount = saveGameData.kittyCount;

            // Called last because XNA's base Initialize initializes components and then calls
            // LoadContent, which runs after all the fields above are set.
            base.Initialize();
        }
    }
}
