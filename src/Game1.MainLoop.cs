/*
 * Loads every font, texture, song and sound effect once, then drives each frame by dispatching
 * input handling and drawing on the current GAMESTATE held in myState. Update first waits for any
 * of the four gamepads to press A or Start. From then on it reads only that pad, runs the handler
 * for the current state, and checks achievements and the game timer. Draw opens one sprite batch
 * per frame, draws the state's layers with an additive pass for combo explosions, and adds the
 * achievement and pause overlays on top. Saving and loading go through the Guide storage-device
 * selector: its callback reads the request string and XML-serializes saveGameData to or from
 * save0001.sav.
 */
using System;
using System.IO;
using System.Xml;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

using System.Xml.Serialization; //IMPORTANT FOR SAVING/LOADING

using Microsoft.Xna.Framework.Media;




namespace Euphorium
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

         /// <summary>
         /// Fills the texture, font and audio fields that the draw and update methods below read,
         /// so it has to finish before the first Update or Draw uses them. Asset names are relative
         /// to the content manager's root, and subfolders are separated with escaped backslashes.
         /// </summary>
         protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            
            //load fonts
            catFont = Content.Load<SpriteFont>("fonts\\catFont");
            catFontBig = Content.Load<SpriteFont>("fonts\\catFont");
            catFontHuge = Content.Load<SpriteFont>("fonts\\catFont");
            levelSelectFont = Content.Load<SpriteFont>("fonts\\levelSelectFont");
            levelSelectFontBig = Content.Load<SpriteFont>("fonts\\levelSelectFontBig");

            //load graphics
            gfx_achievement = Content.Load<Texture2D>("img\\achievement");
            // Each achievement has its own icon here, apart from the general gfx_achievement image
            // loaded just above.
            gfx_ach_easy = Content.Load<Texture2D>("img\\achievements\\ach_gfx_easy");
            gfx_ach_medium = Content.Load<Texture2D>("img\\achievements\\ach_gfx_medium");
            gfx_ach_hard = Content.Load<Texture2D>("img\\achievements\\ach_gfx_hard");
            gfx_ach_insane = Content.Load<Texture2D>("img\\achievements\\ach_gfx_insane");
            gfx_ach_orbs1 = Content.Load<Texture2D>("img\\achievements\\ach_gfx_orbs1");
            gfx_ach_orbs2 = Content.Load<Texture2D>("img\\achievements\\ach_gfx_orbs2");
            gfx_ach_orbs3 = Content.Load<Texture2D>("img\\achievements\\ach_gfx_orbs3");
            gfx_ach_orbs4 = Content.Load<Texture2D>("img\\achievements\\ach_gfx_orbs4");
            gfx_ach_kitty = Content.Load<Texture2D>("img\\achievements\\ach_gfx_kitty");
            gfx_ach_missOne = Content.Load<Texture2D>("img\\achievements\\ach_gfx_missOne");
            gfx_ach_rain = Content.Load<Texture2D>("img\\achievements\\ach_gfx_rain");
            gfx_titleScreen = Content.Load<Texture2D>("img\\euphorium_title");
            gfx_credits1 = Content.Load<Texture2D>("img\\creditsTop");
            gfx_credits2 = Content.Load<Texture2D>("img\\creditsBottom");
            gfx_bgtest = Content.Load<Texture2D>("img\\bgtest");
            gfx_bg_left = Content.Load<Texture2D>("img\\bg_left");
            gfx_bg_right = Content.Load<Texture2D>("img\\bg_right");
            gfx_bg_top = Content.Load<Texture2D>("img\\bg_top");
            gfx_bg_bottom = Content.Load<Texture2D>("img\\bg_bottom");
            gfx_cursor_Title = Content.Load<Texture2D>("img\\cursor_Title");
            gfx_background = Content.Load<Texture2D>("img\\bgTest");
            gfx_ball = Content.Load<Texture2D>("img\\ball");
            gfx_cursorCircle = Content.Load<Texture2D>("img\\cursorCircle");
            gfx_cursorTarget = Content.Load<Texture2D>("img\\cursorTarget");
            // The explosion is drawn with the same ball texture, not with an asset of its own.
            gfx_explosion = Content.Load<Texture2D>("img\\ball");
            gfx_menu_freeMode = Content.Load<Texture2D>("img\\pauseMenuBG");
            gfx_difficultyEasy = Content.Load<Texture2D>("img\\levelselect\\difficultyEasy");
            gfx_difficultyMedium = Content.Load<Texture2D>("img\\levelselect\\difficultyMedium");
            gfx_difficultyHard = Content.Load<Texture2D>("img\\levelselect\\difficultyHard");
            gfx_difficultyInsane = Content.Load<Texture2D>("img\\levelselect\\difficultyInsane");
            gfx_levelSelectBG = Content.Load<Texture2D>("img\\levelSelectBG");
            gfx_levelSelectBackground = Content.Load<Texture2D>("img\\levelSelectBackground");
            gfx_levelSelectBox = Content.Load<Texture2D>("img\\levelSelectBox");
            gfx_tab_easy_act = Content.Load<Texture2D>("img\\levelselect\\tabs\\easy_act");
            gfx_tab_easy_deact = Content.Load<Texture2D>("img\\levelselect\\tabs\\easy_deact");
            gfx_tab_medium_act = Content.Load<Texture2D>("img\\levelselect\\tabs\\medium_act");
            gfx_tab_medium_deact = Content.Load<Texture2D>("img\\levelselect\\tabs\\medium_deact");
            gfx_tab_hard_act = Content.Load<Texture2D>("img\\levelselect\\tabs\\hard_act");
            gfx_tab_hard_deact = Content.Load<Texture2D>("img\\levelselect\\tabs\\hard_deact");
            gfx_tab_insane_act = Content.Load<Texture2D>("img\\levelselect\\tabs\\insane_act");
            gfx_tab_insane_deact = Content.Load<Texture2D>("img\\levelselect\\tabs\\insane_deact");
            gfx_tab_settings_act = Content.Load<Texture2D>("img\\levelselect\\tabs\\settings_act");
            gfx_tab_settings_deact = Content.Load<Texture2D>("img\\levelselect\\tabs\\settings_deact");
            gfx_scrollBar = Content.Load<Texture2D>("img\\scrollBar");            
            gfx_nagScreen = Content.Load<Texture2D>("img\\nagScreen");            

            // Button-prompt images for the controller hints, with variants such as aNext and
            // aRetry for different screens.
            gfx_btn_a = Content.Load<Texture2D>("img\\buttons\\a");
            gfx_btn_a_choose = Content.Load<Texture2D>("img\\buttons\\aChoose");
            gfx_btn_a_next = Content.Load<Texture2D>("img\\buttons\\aNext");
            gfx_btn_a_retry = Content.Load<Texture2D>("img\\buttons\\aRetry");
            gfx_btn_bMenu = Content.Load<Texture2D>("img\\buttons\\bMenu");
            gfx_btn_bTitle = Content.Load<Texture2D>("img\\buttons\\bTitle");
            gfx_btn_lb_plain = Content.Load<Texture2D>("img\\buttons\\lb_plain");
            gfx_btn_lb = Content.Load<Texture2D>("img\\buttons\\lb");
            gfx_btn_lb2 = Content.Load<Texture2D>("img\\buttons\\lb2");
            gfx_btn_rb_plain = Content.Load<Texture2D>("img\\buttons\\rb_plain");
            gfx_btn_rb = Content.Load<Texture2D>("img\\buttons\\rb");
            gfx_btn_rb2 = Content.Load<Texture2D>("img\\buttons\\rb2");
            gfx_btn_y = Content.Load<Texture2D>("img\\buttons\\y");
            gfx_btn_y2 = Content.Load<Texture2D>("img\\buttons\\y2");


            // Six gameplay tracks plus the menu track. FreeMode sends jukebox items below 6 to
            // ChangeSong and the rest to ChangeSFX, which matches these six songs and the six
            // sfx_1 to sfx_6 effects that follow.
            music1 = Content.Load<Song>("bgm\\euphorium");
            music2 = Content.Load<Song>("bgm\\hardTechno");
            music3 = Content.Load<Song>("bgm\\piano");
            music4 = Content.Load<Song>("bgm\\rock");
            music5 = Content.Load<Song>("bgm\\rain");
            music6 = Content.Load<Song>("bgm\\oldSchool");
            menuSong = Content.Load<Song>("bgm\\menuMusic");
            sfx_1 = Content.Load<SoundEffect>("sfx\\sfx1");
            sfx_2 = Content.Load<SoundEffect>("sfx\\sfx2");
            sfx_3 = Content.Load<SoundEffect>("sfx\\sfx3");
            sfx_4 = Content.Load<SoundEffect>("sfx\\sfx4");
            sfx_5 = Content.Load<SoundEffect>("sfx\\sfx5");
            sfx_6 = Content.Load<SoundEffect>("sfx\\sfx6");
            sfx_achieve = Content.Load<SoundEffect>("sfx\\achieve");
            sfx_goalShow = Content.Load<SoundEffect>("sfx\\goalShow");
            sfx_levelWin = Content.Load<SoundEffect>("sfx\\levelWin");
            sfx_levelLose = Content.Load<SoundEffect>("sfx\\levelLose");
            sfx_pause = Content.Load<SoundEffect>("sfx\\pauseGame");
            sfx_menuClose = Content.Load<SoundEffect>("sfx\\menuClose");
            sfx_menuChoose = Content.Load<SoundEffect>("sfx\\menuChoose");
            sfx_menuOpen = Content.Load<SoundEffect>("sfx\\menuOpen");
            sfx_menuSelect = Content.Load<SoundEffect>("sfx\\menuSelect");
            sfx_menuTick = Content.Load<SoundEffect>("sfx\\menuTick");
            sfx_tabTick = Content.Load<SoundEffect>("sfx\\tabTick");

            // This is set once here, so every later MediaPlayer.Play loops its song, including the
            // menu song started from TitleScreen.
            MediaPlayer.IsRepeating = true;
            
        }

        

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {

            // Until a pad is chosen, pads One to Four are polled in index order every frame, and
            // the first one found holding A or Start wins. The loop variable is the field
            // currentController, so after the break it keeps the chosen index for the reads below.
            if (!hasControllerBeenChosen)
            {
                for (currentController = PlayerIndex.One; currentController <= PlayerIndex.Four; currentController++)
                {
                    controller_1 = GamePad.GetState(currentController);
                    if (controller_1.IsButtonDown(Buttons.A) || controller_1.IsButtonDown(Buttons.Start))
                    {
                        hasControllerBeenChosen = true;
                        sfx_menuSelect.Play();
                        break;

                    }
                }
                
            }
            // The title screen runs even before a controller is chosen. In that case controller_1
            // holds whichever pad the loop above polled last.
            if (myState == GAMESTATE.TITLE)
            {
                TitleScreen();
            }


            if (hasControllerBeenChosen)
            {
                // The chosen pad is read once per frame, and every state handler works from this
                // snapshot. Handlers compare it with controller_1_old to detect a button that has
                // only just been pressed.
                controller_1 = GamePad.GetState(currentController);

                // These are separate ifs, not an else-if chain. A handler that changes myState can
                // therefore let a later handler in this list run in the same frame, in the order
                // level select, normal, free, credits, trial nag.
                if (myState == GAMESTATE.MODE_NORMAL_LEVELSELECT)
                {
                    NormalLevelSelect();
                }
                if (myState == GAMESTATE.MODE_NORMAL)
                {
                    NormalMode();
                }

                if (myState == GAMESTATE.MODE_FREE)
                {
                    FreeMode();
                }
                if (myState == GAMESTATE.CREDITS)
                {
                    Credits();
                }
                if (myState == GAMESTATE.TRIALNAG)
                {
                    TrialNag();
                }

                // Runs every frame once a controller is chosen, whatever the state, the title
                // screen included.
                CheckAchievements();
                GameTimer();
            }
            

            
            base.Update(gameTime);
            
        } //end update
        

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
           


                // One sprite batch is begun here and ended at the bottom of Draw. Any state
                // section that ends the batch partway through must begin it again before returning
                // control.
                graphics.GraphicsDevice.Clear(bgColor);
                spriteBatch.Begin();

                if (myState == GAMESTATE.TITLE)
                {
                    DrawTitle();

                    // fadeAlpha falls by 0.005 on each Draw call rather than by elapsed time. A
                    // fade starting at 1.0 therefore lasts 200 drawn frames, about 3.3 seconds at
                    // 60 frames per second.
                    if (fadeAlpha > 0.0f)
                    {
                        DrawFade();
                        fadeAlpha -= 0.005f;
                    }
                }


                if (myState == GAMESTATE.MODE_NORMAL_LEVELSELECT)
                {
                    LevelBoxNormalDraw();
                    LevelBoxNormalDrawStats();
                    // CheckCombo is called from Draw, so it runs once per drawn frame in this
                    // state.
                    CheckCombo();
                    if (fadeAlpha > 0.0f)
                    {
                        DrawFade();
                        fadeAlpha -= 0.005f;
                    }
                }
                if (myState == GAMESTATE.MODE_NORMAL)
                {

                    // Background, balls and the player explosion are drawn with normal blending.
                    // The batch is then restarted with additive blending so combo explosions
                    // brighten what lies under them. A third batch with default settings then
                    // draws the cursor and HUD above everything.
                    DrawBackground();
                    DrawBalls();
                    DrawExplosion();
                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                    DrawComboExplosion();
                    spriteBatch.End();
                    spriteBatch.Begin();

                    if (myState == GAMESTATE.MODE_FREE)
                    {
                        cursor.Draw(spriteBatch, gfx_cursorTarget, gfx_cursorCircle, currentLevel - 60);
                    }

                    if (myState == GAMESTATE.MODE_NORMAL)
                    {
                        cursor.Draw(spriteBatch, gfx_cursorTarget, gfx_cursorCircle, currentLevel);
                    }
                    // Drawn after the play field so that it sits over the balls and explosions.
                    DrawCoverUp();
                    DrawComboStatsNormal();
                    DrawBottomUI();
                    CheckCombo();

                    if (fadeAlpha > 0.0f)
                    {
                        DrawFade();
                        fadeAlpha -= 0.005f;
                    }

                    // Unlike fadeAlpha, fadeAlphaGame is not reduced here. Its value changes only
                    // through TransitionInGame.
                    if (fadeAlphaGame > 0.0f)
                    {
                        TransitionInGame();
                        DrawFadeGame();
                    }
                }


                // Free mode uses the same layering as normal mode, but with DrawComboStats instead
                // of the normal-mode variant. The two slide-in menus are drawn last so they cover
                // the HUD.
                if (myState == GAMESTATE.MODE_FREE)
                {

                    DrawBackground();
                    DrawBalls();
                    CheckCombo();
                    DrawExplosion();                    
                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                    DrawComboExplosion();
                    spriteBatch.End();
                    spriteBatch.Begin();

                    cursor.Draw(spriteBatch, gfx_cursorTarget, gfx_cursorCircle, currentLevel); 
                    DrawCoverUp();
                    DrawComboStats();
                    DrawBottomUI();

                    // The menu receives the state as an int and the current ball settings, so it
                    // can show the live values of ballAmount, ballSpeed, ballSize and radius.
                    menu_freeMode.Draw(spriteBatch, (int)myState,  gfx_menu_freeMode, gfx_cursor_Title, catFont, catFontBig, ballAmount, ballSpeed, ballSize, radius);
                    menu_JukeBox.Draw(spriteBatch, gfx_menu_freeMode, catFont, catFontBig);
                    if (fadeAlpha > 0.0f)
                    {
                        DrawFade();
                        fadeAlpha -= 0.005f;
                    }
                }

                if (myState == GAMESTATE.CREDITS)
                {
                    CreditsDraw();
                }

                if (myState == GAMESTATE.TRIALNAG)
                {
                    TrialNagDraw();
                }
                // These overlays are checked after every state section, so they appear on top in
                // any state. The achievement banner shows while achTimer is positive, and the
                // pause overlay is drawn last.
                if (achTimer > 0)
                {
                    AchievementDraw(currentAch);
                }
                if (isPaused)
                {
                    PauseDraw();
                }
                
            
                
                
                spriteBatch.End();

                base.Draw(gameTime);
        }

        /// <summary>
        /// Callback for a Guide message box. EndShowMessageBox completes the asynchronous call, and
        /// the button result it returns is discarded.
        /// </summary>
        private void confirmwarning(IAsyncResult result)
        {
            Guide.EndShowMessageBox(result);
        }

        /// <summary>
        /// Callback for BeginShowStorageDeviceSelector. The chosen device is stored in the field,
        /// where SaveGameLevelUpdate checks it. AsyncState carries the request string given at the
        /// Begin call, and that string selects a save or a load. A null device means nothing was
        /// chosen, and then nothing happens.
        /// </summary>
        public void FindStorageDevice(IAsyncResult result)
        {
            storageDevice = Guide.EndShowStorageDeviceSelector(result);
            if (storageDevice != null)
            {
                if ((string)result.AsyncState == "saveRequest")
                {
                    // Any exception from saving or loading is swallowed, so a failed attempt
                    // leaves the game running with whatever data it already had.
                    try
                    {
                        SaveGame(storageDevice);
                    }
                    catch
                    {
                    }
                }
                else if ((string)result.AsyncState == "loadRequest")
                {
                    try
                    {
                        LoadGame(storageDevice);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Opens the "Euphorium" container and XML-serializes the whole saveGameData object into
        /// save0001.sav. FileMode.Create overwrites an existing file. The two using declarations
        /// dispose the stream and then the container when the if block ends.
        /// </summary>
        private void SaveGame(StorageDevice storageDevice)
        {
            if (storageDevice != null)
            {
                using StorageContainer container = storageDevice.OpenContainer("Euphorium");
                string filename = Path.Combine(container.Path, "save0001.sav");
                using FileStream stream = File.Open(filename, FileMode.Create);
                XmlSerializer serializer = new XmlSerializer(typeof(SaveGameData));
                serializer.Serialize(stream, saveGameData);
            }
        }

        /// <summary>
        /// Copies each normal level's completed flag and best value into saveGameData at the same
        /// index. The completed flag mirrors the level, and best is copied in both branches.
        /// Nothing is written to disk here, which takes a separate SaveGame.
        /// saveGameData.normalModeLevel must be at least as long as normalLevels.
        /// </summary>
        public void SaveGameLevelUpdate()
        {
            for (int i = 0; i < normalLevels.Length; i++)
            {
                if (storageDevice != null)
                {
                    if (normalLevels[i].completed)
                    {
                        saveGameData.normalModeLevel[i].completed = true;
                        saveGameData.normalModeLevel[i].best = normalLevels[i].best;
                    }
                    else
                    {
                        saveGameData.normalModeLevel[i].completed = false;
                        saveGameData.normalModeLevel[i].best = normalLevels[i].best;
                    }
                }
            }
        }

        /// <summary>
        /// InitializeSerializedNormalLevels runs both before the file is read and after, so the
        /// second call also acts on the object that deserialization may have put in place. If the
        /// file does not exist, saveGameData keeps its current value. Malformed XML makes
        /// Deserialize throw, and that skips every step after it.
        /// </summary>
        private void LoadGame(StorageDevice storageDevice)
        {
            InitializeSerializedNormalLevels();
            using StorageContainer container = storageDevice.OpenContainer("Euphorium");
            string filename = Path.Combine(container.Path, "save0001.sav");
            if (File.Exists(filename))
            {
                using (FileStream stream = File.Open(filename, FileMode.Open))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SaveGameData));
                    saveGameData = (SaveGameData)serializer.Deserialize(stream);
                }
            }
            InitializeSerializedNormalLevels();

            // Restores the running totals from the loaded data before the level boxes and
            // achievements are rebuilt from it.
            free_totalDestroyed = saveGameData.totalOrbsDestroyed;
            totalAchievements = saveGameData.totalAchievements;
            kittyCount = saveGameData.kittyCount;
            LevelBoxNormalInit();
            LoadAchievements();
            // Level completion is applied only when the save data actually holds a level array.
            if (saveGameData.normalModeLevel != null)
            {
                LoadNormalLevelCompletion();
            }
        }

        /// <summary>
        /// On the first call after a controller is chosen, it sets up the level boxes, asks for a
        /// storage device with the "loadRequest" tag and starts the menu song. The flag makes that
        /// happen once. If the selector call throws, no load happens, but the flag is still set, so
        /// the request is not repeated.
        /// </summary>
        public void TitleScreen()
        {
            if (!hasDeviceBeenChosen && hasControllerBeenChosen)
            {
                LevelBoxNormalInit();
                try
                {
                    Guide.BeginShowStorageDeviceSelector(new AsyncCallback(FindStorageDevice), "loadRequest");
                }
                catch
                {
                }
                MediaPlayer.Play(menuSong);
                hasDeviceBeenChosen = true;
            }
            // Called on every frame of the title screen, whether or not a pad is connected.
            TransitionIn();

            if (controller_1.IsConnected)
            {
                if (controller_1.ThumbSticks.Left.Y != 0.0f)
                {
                    CheckThumbStickLeftY();
                }
                // The D-pad moves titleOption within 0 to 2. A move happens only while optionTimer
                // is 0, and each move makes optionTimer non-zero, so holding the pad does not step
                // through the options every frame.
                if (controller_1.IsButtonDown(Buttons.DPadUp) && titleOption > 0 && optionTimer == 0)
                {
                    sfx_menuChoose.Play(0.5f, 0.0f, 0.0f);
                    titleOption--;
                    optionTimer++;
                }
                if (controller_1.IsButtonDown(Buttons.DPadDown) && titleOption < 2 && optionTimer == 0)
                {
                    sfx_menuChoose.Play(0.5f, 0.0f, 0.0f);
                    titleOption++;
                    optionTimer++;
                }
                // Completion is applied again before acting on the choice, because the
                // asynchronous load may finish after the level boxes were set up.
                if (ButtonA())
                {
                    if (saveGameData.normalModeLevel != null)
                    {
                        LoadNormalLevelCompletion();
                    }
                    ChooseTitleOption();
                }
            }
            CheckOptionTimer();
            // Saved last, so the next frame's checks for a new press compare against this frame's
            // state.
            controller_1_old = controller_1;
        }

        public void FreeMode()
        {
            if (controller_1.IsConnected)
            {
                // Y acts only on the frame it is first pressed, and only while the game is
                // unpaused.
                if (controller_1.IsButtonDown(Buttons.Y) && controller_1_old.IsButtonUp(Buttons.Y) && !isPaused)
                {
                    ResetBalls(0);
                }

                // The left-shoulder free-mode menu can open or close only while paused and while
                // the jukebox is neither active nor expanding. The same rule in mirror form below
                // keeps the two menus from opening together. A menu closes only once it has
                // reached its resting X: playArea.Left for this menu and playArea.Right - 300 for
                // the jukebox.
                if (!menu_JukeBox.getActive() && !menu_JukeBox.getExpanding() && isPaused)
                {
                    if (ButtonLeftShoulder() && !menu_freeMode.getExpanding())
                    {
                        FreeModeMenuExpand();
                    }
                    if ((ButtonLeftShoulder() || ButtonB()) && menu_freeMode.getPosition().X == playArea.Left)
                    {
                        FreeModeMenuContract();
                    }
                }

                if (!menu_freeMode.getActive() && !menu_freeMode.getExpanding() && isPaused)
                {
                    if (ButtonRightShoulder() && !menu_JukeBox.getExpanding())
                    {
                        JukeBoxMenuExpand();
                    }
                    if ((ButtonRightShoulder() || ButtonB()) && menu_JukeBox.getPosition().X == playArea.Right - 300)
                    {
                        JukeBoxMenuContract();
                    }
                }

                if (menu_JukeBox.getActive())
                {
                    if (ButtonA())
                    {
                        // Jukebox items 0 to 5 pick songs, and items 6 and above pick sound
                        // effects.
                        if (menu_JukeBox.getItem() < 6)
                        {
                            ChangeSong();
                        }
                        if (menu_JukeBox.getItem() >= 6)
                        {
                            ChangeSFX();
                        }
                    }
                }

                CheckThumbStickLeftX();
                CheckThumbStickLeftY();
                CheckOptionTimer();
                // The old pad state is updated only while the pad is connected.
                controller_1_old = controller_1;
            }

            // Menu movement and the pause check run even when the pad is disconnected.
            FreeModeMenuActivation();
            FreeModeMenuCheckExpansion();
            JukeBoxMenuActivation();
            JukeBoxMenuCheckExpansion();
            CheckForPause();

            if (!isPaused)
            {
                // An explosion can start only while explosion time is -1, which is its idle value,
                // and while the free-mode menu is not contracting. It can be set off by A or by
                // clicking either stick. The explosion colour's alpha is then set to 90.
                if ((controller_1.IsButtonDown(Buttons.A) || controller_1.IsButtonDown(Buttons.LeftStick) || controller_1.IsButtonDown(Buttons.RightStick)) && explosion.getTime() == -1 && !menu_freeMode.getContracting())
                {
                    CheckInitialExplosion();
                    playerExplosionColor.A = 90;
                }
                else if (explosion.getTime() >= 240)
                {
                    chainTrigger = false;
                    explosion.setTime(-1);
                }
                // Combo steps, ball movement and the cursor update all sit inside the unpaused
                // branch, so pausing freezes the whole field.
                CheckComboExplosion();
                CheckComboExplosionStep2();
                MoveBalls();
                UpdateCursor();
            }
        }
    }
}
