/*
 * Runs the per-frame update and draw routines for several game states: the normal-mode level
 * select, normal-mode play, the credits roll, the trial screen and the play-time clock, plus the
 * two sliding side menus. During normal play, NormalMode reads the pad and drives the menus. When
 * unpaused, one press sets off an explosion at the cursor; CheckComboExplosion then catches balls
 * inside that blast, CheckComboExplosionStep2 spreads the chain through each caught ball's own
 * ComboExplosion, and MoveBalls moves and bounces the rest. The methods share fields rather than
 * passing values: controller_1 and controller_1_old, optionTimer as an input gate that actions
 * require to be zero and then increment, and the balls and comboExplosion arrays, which are
 * indexed in parallel.
 */
#region Using Statements
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace Euphorium
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>

    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Normal Level Methods
        /// <summary>
        /// Level boxes sit in a grid five wide, so left and right step the position by one and up
        /// and down by five. levelSetDisplay picks a page, and each page has its own bounds: 1-20,
        /// 21-40, 41-60, then 61-70. Page 4 holds no levels and scrolls startYPos instead. After
        /// input, the method also rebuilds and measures the achievement percentage and play-time
        /// strings, so they are recomputed every frame this screen is shown.
        /// </summary>
        public void NormalLevelSelect()
        {
            int i;
            if (levelSetDisplay == 0)
            {
                // Each direction is tested on its own, so a diagonal stick can call
                // LevelBoxNormalChoose twice in one frame. Only the page bounds are checked, so
                // stepping right from 5 lands on 6, the start of the next row.
                if ((controller_1.ThumbSticks.Left.X > 0.5f || controller_1.IsButtonDown(Buttons.DPadRight)) && normalLevelSelectPos < 20)
                {
                    LevelBoxNormalChoose(1);
                }
                if ((controller_1.ThumbSticks.Left.X < -0.5f || controller_1.IsButtonDown(Buttons.DPadLeft)) && normalLevelSelectPos > 1)
                {
                    LevelBoxNormalChoose(-1);
                }
                // Down needs a row below. On page 0, 16-20 form the bottom row, so from 12 down
                // gives 17, but from 17 nothing happens.
                if ((controller_1.ThumbSticks.Left.Y < -0.5f || controller_1.IsButtonDown(Buttons.DPadDown)) && normalLevelSelectPos < 16)
                {
                    LevelBoxNormalChoose(5);
                }
                // Up needs a row above, so 1-5 stay put.
                if ((controller_1.ThumbSticks.Left.Y > 0.5f || controller_1.IsButtonDown(Buttons.DPadUp)) && normalLevelSelectPos > 5)
                {
                    LevelBoxNormalChoose(-5);
                }
            }
            else if (levelSetDisplay == 1)
            {
                if ((controller_1.ThumbSticks.Left.X > 0.5f || controller_1.IsButtonDown(Buttons.DPadRight)) && normalLevelSelectPos < 40)
                {
                    LevelBoxNormalChoose(1);
                }
                if ((controller_1.ThumbSticks.Left.X < -0.5f || controller_1.IsButtonDown(Buttons.DPadLeft)) && normalLevelSelectPos > 21)
                {
                    LevelBoxNormalChoose(-1);
                }
                if ((controller_1.ThumbSticks.Left.Y < -0.5f || controller_1.IsButtonDown(Buttons.DPadDown)) && normalLevelSelectPos < 36)
                {
                    LevelBoxNormalChoose(5);
                }
                if ((controller_1.ThumbSticks.Left.Y > 0.5f || controller_1.IsButtonDown(Buttons.DPadUp)) && normalLevelSelectPos > 25)
                {
                    LevelBoxNormalChoose(-5);
                }
            }
            else if (levelSetDisplay == 2)
            {
                if ((controller_1.ThumbSticks.Left.X > 0.5f || controller_1.IsButtonDown(Buttons.DPadRight)) && normalLevelSelectPos < 60)
                {
                    LevelBoxNormalChoose(1);
                }
                if ((controller_1.ThumbSticks.Left.X < -0.5f || controller_1.IsButtonDown(Buttons.DPadLeft)) && normalLevelSelectPos > 41)
                {
                    LevelBoxNormalChoose(-1);
                }
                if ((controller_1.ThumbSticks.Left.Y < -0.5f || controller_1.IsButtonDown(Buttons.DPadDown)) && normalLevelSelectPos < 56)
                {
                    LevelBoxNormalChoose(5);
                }
                if ((controller_1.ThumbSticks.Left.Y > 0.5f || controller_1.IsButtonDown(Buttons.DPadUp)) && normalLevelSelectPos > 45)
                {
                    LevelBoxNormalChoose(-5);
                }
            }
            else if (levelSetDisplay == 3)
            {
                // The last page has ten boxes in two rows: 61-65 can only move down and 66-70 only
                // up.
                if ((controller_1.ThumbSticks.Left.X > 0.5f || controller_1.IsButtonDown(Buttons.DPadRight)) && normalLevelSelectPos < 70)
                {
                    LevelBoxNormalChoose(1);
                }
                if ((controller_1.ThumbSticks.Left.X < -0.5f || controller_1.IsButtonDown(Buttons.DPadLeft)) && normalLevelSelectPos > 61)
                {
                    LevelBoxNormalChoose(-1);
                }
                if ((controller_1.ThumbSticks.Left.Y < -0.5f || controller_1.IsButtonDown(Buttons.DPadDown)) && normalLevelSelectPos < 66)
                {
                    LevelBoxNormalChoose(5);
                }
                if ((controller_1.ThumbSticks.Left.Y > 0.5f || controller_1.IsButtonDown(Buttons.DPadUp)) && normalLevelSelectPos > 65)
                {
                    LevelBoxNormalChoose(-5);
                }
            }

            // A starts a level only on pages 0-3; page 4 has no level to start.
            if (ButtonA() && levelSetDisplay < 4)
            {
                BeginNormalLevel();
            }
            // B resets the selection to level 1 before returning to the title; levelSetDisplay
            // itself is left as it was.
            if (ButtonB())
            {
                currentLevel = 1;
                normalLevelSelectPos = 1;
                // Box indexes are zero-based while levels are one-based, so level currentLevel is
                // box currentLevel - 1. This loop leaves exactly that box selected and clears
                // every other.
                for (i = 0; i < normalLevels.Length; i++)
                {
                    if (i != currentLevel - 1)
                        normalLevelSelectBox[i].Select(false);
                    if (i == currentLevel - 1)
                        normalLevelSelectBox[i].Select(true);
                }
                fadeAlpha = 1.0f;
                myState = GAMESTATE.TITLE;
            }
            if (levelSetDisplay == 4)
            {
                // Page 4 scrolls in steps: each move shifts startYPos by 100 and scrollYPos by 45
                // the other way. Down is allowed while startYPos is above playArea.Top - 515, up
                // while it is below playArea.Top + 173. Both directions need optionTimer to be
                // zero and then increment it, so no further step is taken while it is nonzero.
                if ((controller_1.ThumbSticks.Left.Y < -0.5f || controller_1.IsButtonDown(Buttons.DPadDown)) && (startYPos > playArea.Top - 515) && optionTimer == 0)
                {
                    startYPos -= 100;
                    scrollYPos += 45;
                    sfx_menuTick.Play();
                    optionTimer++;
                }
                else if ((controller_1.ThumbSticks.Left.Y > 0.5f || controller_1.IsButtonDown(Buttons.DPadUp)) && (startYPos < playArea.Top + 173) && optionTimer == 0)
                {
                    startYPos += 100;
                    scrollYPos -= 45;
                    sfx_menuTick.Play();
                    optionTimer++;
                }
                if (startYPos >= playArea.Top + arraySize)
                {
                    startYPos = playArea.Top + 173;
                }
            }

            // RB moves to the next page and puts the selection on its first level (21, 41, 61).
            // Entering page 4 plays the tab sound but leaves the selection alone.
            if (ButtonRightShoulder() && levelSetDisplay < 4)
            {
                levelSetDisplay++;
                if (levelSetDisplay == 1)
                {
                    normalLevelSelectPos = 21;
                    currentLevel = 21;
                    sfx_tabTick.Play();
                }
                else if (levelSetDisplay == 2)
                {
                    normalLevelSelectPos = 41;
                    currentLevel = 41;
                    sfx_tabTick.Play();
                }
                else if (levelSetDisplay == 3)
                {
                    normalLevelSelectPos = 61;
                    currentLevel = 61;
                    sfx_tabTick.Play();
                }
                else if (levelSetDisplay == 4)
                {
                    sfx_tabTick.Play();
                }

                for (i = 0; i < normalLevels.Length; i++)
                {
                    if (i != currentLevel - 1)
                        normalLevelSelectBox[i].Select(false);
                    if (i == currentLevel - 1)
                        normalLevelSelectBox[i].Select(true);
                }
            }
            // LB moves back a page. Returning from page 4 to page 3 keeps the old selection,
            // because page 4 never changed it; the other pages reset to their first level.
            if (ButtonLeftShoulder() && levelSetDisplay > 0)
            {
                levelSetDisplay--;
                if (levelSetDisplay == 0)
                {
                    normalLevelSelectPos = 1;
                    currentLevel = 1;
                    sfx_tabTick.Play();
                }
                else if (levelSetDisplay == 1)
                {
                    normalLevelSelectPos = 21;
                    currentLevel = 21;
                    sfx_tabTick.Play();
                }
                else if (levelSetDisplay == 2)
                {
                    normalLevelSelectPos = 41;
                    currentLevel = 41;
                    sfx_tabTick.Play();
                }
                else if (levelSetDisplay == 3)
                {
                    sfx_tabTick.Play();
                }

                for (i = 0; i < normalLevels.Length; i++)
                {
                    if (i != currentLevel - 1)
                        normalLevelSelectBox[i].Select(false);
                    if (i == currentLevel - 1)
                        normalLevelSelectBox[i].Select(true);
                }
            }
            CheckOptionTimer();
            // The percentage is totalAchievements over 11, times 100, rounded to a whole number: 4
            // gives 36.36, shown as 36%. The leading newlines add height only, since the measured
            // width is that of the widest line.
            vect_string2Length = catFont.MeasureString("\n\n\n\n" + Math.Round(totalAchievements / 11f * 100f, 0) + "%");
            // Only the width is kept, as the X origin. Used as a DrawString origin, it puts the
            // text's right edge on the draw position.
            vect_achPercentOriRight.X = vect_string2Length.X;
            vect_achPercentOriRight.Y = 0;
            // Builds X:YY:ZZ as hours, minutes and seconds, padding minutes and seconds to two
            // digits but not hours: 1, 5, 7 becomes "1:05:07" and 12, 30, 9 becomes "12:30:09".
            if (saveGameData.time.Z < 10 && saveGameData.time.Y < 10)
                timeString = saveGameData.time.X + ":0" + saveGameData.time.Y + ":0" + saveGameData.time.Z;
            else if (saveGameData.time.Z < 10 && saveGameData.time.Y >= 10)
                timeString = saveGameData.time.X + ":" + saveGameData.time.Y + ":0" + saveGameData.time.Z;
            else if (saveGameData.time.Z >= 10 && saveGameData.time.Y < 10)
                timeString = saveGameData.time.X + ":0" + saveGameData.time.Y + ":" + saveGameData.time.Z;
            else
                timeString = saveGameData.time.X + ":" + saveGameData.time.Y + ":" + saveGameData.time.Z;

            // Gives the time string the same right-aligning origin as the percentage.
            vect_timeStringLength = catFont.MeasureString(timeString);
            vect_timeStringOri.X = vect_timeStringLength.X;
            vect_timeStringOri.Y = 0;
            // This copy is made last, after every input read in this method.
            controller_1_old = controller_1;

        }
        #endregion
        #region NormalMode Methods
        /// <summary>
        /// Per-frame update for normal play. Pad input (menu toggles, jukebox picks, stick and
        /// timer checks) is read only while the pad is connected. Menu sliding, activation and the
        /// pause check run every frame, so a menu already moving still finishes. Balls, explosions
        /// and the cursor update only while unpaused.
        /// </summary>
        public void NormalMode()
        {
            if (controller_1.IsConnected)
            {
                // The left menu can be toggled only while paused, and only with the jukebox
                // neither open nor moving.
                if (!menu_JukeBox.getActive() && !menu_JukeBox.getExpanding() && isPaused)
                {
                    if (ButtonLeftShoulder() && !menu_freeMode.getExpanding())
                    {
                        FreeModeMenuExpand();
                    }
                    // Both checks read the same press. The first needs the menu not expanding; the
                    // second needs it fully open at playArea.Left, the position
                    // FreeModeMenuCheckExpansion clamps it to.
                    if ((ButtonLeftShoulder() || ButtonB()) && menu_freeMode.getPosition().X == playArea.Left)
                    {
                        FreeModeMenuContract();
                    }
                }
                // The jukebox mirrors the left menu on RB. It is fully open at playArea.Right -
                // 300 and is not available in trial mode.
                if (!menu_freeMode.getActive() && !menu_freeMode.getExpanding() && isPaused && !Guide.IsTrialMode)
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
                if (menu_JukeBox.getActive() && isPaused)
                {
                    if (ButtonA())
                    {
                        // Items 0-5 pick a song; 6 and up pick a sound set.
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
                controller_1_old = controller_1;
            }
            FreeModeMenuActivation();
            FreeModeMenuCheckExpansion();
            JukeBoxMenuActivation();
            JukeBoxMenuCheckExpansion();
            CheckForPause();
            if (!isPaused)
            {
                // An explosion time of -1 is the idle value; a finished explosion is set back to
                // -1 below.
                if ((controller_1.IsButtonDown(Buttons.A) || controller_1.IsButtonDown(Buttons.LeftStick) || controller_1.IsButtonDown(Buttons.RightStick)) && explosion.getTime() == -1)
                {
                    // The fade-in must finish first, and only one explosion goes off per level:
                    // normalExplosionTrigger stays set until the level starts again.
                    if (fadeAlphaGame <= 0.0f && normalExplosionTrigger == false)
                    {
                        CheckInitialExplosion();
                        playerExplosionColor.A = 90;
                        normalExplosionTrigger = true;
                    }
                }
                else if (explosion.getTime() >= 240)
                {
                    // Once the first explosion's time reaches 240, the level's chain is closed.
                    // Clearing chainTrigger stops CheckComboExplosion catching balls from it,
                    // normalDone is raised, and the time returns to the idle -1.
                    chainTrigger = false;
                    normalDone = true;
                    explosion.setTime(-1);
                }
                // Order matters: balls inside the first blast are caught first, then the chain
                // spreads through the combo explosions, and only then do surviving balls move and
                // the cursor update.
                CheckComboExplosion();
                CheckComboExplosionStep2();

                MoveBalls();
                UpdateCursor();
            }
            controller_1_old = controller_1;
        }
        #endregion
        #region Credits Methods
        /// <summary>
        /// The credits scroll by lowering creditsYPos each frame until it reaches -2250: by 0.5
        /// with no vertical input, 2 when pushing up and 0.25 when pushing down. The up and down
        /// blocks are independent, so one stick up and the other down add to 2.25. The last step
        /// can pass -2250 slightly: -2249.5 minus 2 gives -2251.5. Leaving needs A or Start after
        /// that point.
        /// </summary>
        public void Credits()
        {
            if (controller_1.ThumbSticks.Left.Y == 0 && controller_1.ThumbSticks.Right.Y == 0 && controller_1.IsButtonUp(Buttons.DPadDown) && controller_1.IsButtonUp(Buttons.DPadUp))
            {
                if (creditsYPos > -2250)
                {
                    //slowly roll down credits
                    creditsYPos -= 0.5f;
                }
            }
            if (controller_1.ThumbSticks.Left.Y > 0 || controller_1.ThumbSticks.Right.Y > 0 || controller_1.IsButtonDown(Buttons.DPadUp))
            {
                //speed roll up credits
                if (creditsYPos > -2250)
                {
                    creditsYPos -= 2f;
                }
            }
            if (controller_1.ThumbSticks.Left.Y < 0 || controller_1.ThumbSticks.Right.Y < 0 || controller_1.IsButtonDown(Buttons.DPadDown))
            {
                //slow down credits
                if (creditsYPos > -2250)
                {
                    creditsYPos -= 0.25f;
                }
            }
            if ((controller_1.IsButtonDown(Buttons.A) || controller_1.IsButtonDown(Buttons.Start)) && creditsYPos <= -2250)
            {
                sfx_levelWin.Play();
                MediaPlayer.Play(menuSong);
                // Raises optionTimer, the gate other screens check before acting on a press, then
                // fades into the title.
                optionTimer++;
                fadeAlpha = 1.0f;
                myState = GAMESTATE.TITLE;
            }
        }
        public void CreditsDraw()
        {
            // Both images are centred on x = 620 by an origin of half their width. The second sits
            // 1500 below the first, so at -2250 its top is at -750.
            spriteBatch.Draw(gfx_credits1, new Rectangle(620, (int)creditsYPos, gfx_credits1.Width, gfx_credits1.Height), null, Color.White, 0, new Vector2(gfx_credits1.Width / 2, 0), SpriteEffects.None, 0);
            spriteBatch.Draw(gfx_credits2, new Rectangle(620, (int)(creditsYPos + 1500), gfx_credits2.Width, gfx_credits2.Height), null, Color.White, 0, new Vector2(gfx_credits2.Width / 2, 0), SpriteEffects.None, 0);
        }
        #endregion
        #region GameTimer
        /// <summary>
        /// Counts calls and rolls every 60 into a second, then seconds into minutes and minutes
        /// into hours. The whole cascade runs in one call, so 0:59:59 with a full tick becomes
        /// 1:00:00 at once. Rollover tests for equality, so each field must stay below 60 for it to
        /// fire.
        /// </summary>
        public void GameTimer()
        {
            timeTicker++;
            if (timeTicker == 60)
            {
                saveGameData.time.Z++;
                timeTicker = 0;
            }
            if (saveGameData.time.Z == 60)
            {
                saveGameData.time.Y++;
                saveGameData.time.Z = 0;
            }
            if (saveGameData.time.Y == 60)
            {
                saveGameData.time.X++;
                saveGameData.time.Y = 0;
            }
        }
        #endregion
        #region TrialNag

        public void TrialNag()
        {
            // All three choices need optionTimer to be zero. A returns to the title with the menu
            // song; B exits the game.
            if (controller_1.IsButtonDown(Buttons.A) && optionTimer == 0)
            {
                MediaPlayer.Play(menuSong);
                myState = GAMESTATE.TITLE;
                optionTimer++;
            }
            if (ButtonB() && optionTimer == 0)
            {
                this.Exit();
            }
            if (ButtonX() && optionTimer == 0)
            {
                // Opening the Marketplace needs a signed-in gamer on currentController with
                // purchase rights. Otherwise an error box or the sign-in screen is shown.
                var signedInGamer = Gamer.SignedInGamers[currentController];
                if (signedInGamer != null)
                {
                    if (signedInGamer.Privileges.AllowPurchaseContent)
                    {
                        try
                        {
                            // Any exception from opening the Marketplace is caught and dropped;
                            // the state still returns to the title below.
                            Guide.ShowMarketplace(PlayerIndex.One);
                        }
                        catch
                        {

                        }
                    }
                    else
                    {
                        string title = "Unable to open Marketplace!";
                        string text = "This account is not authorized to purchase XBOX Live Indie Games, or there was an error during connection. Try starting the game with a different controller, logging on to a different account or purchasing from the XBOX Dashboard.";
                        string[] ok = { "Ok" };
                        // The message box is shown asynchronously, with confirmwarning as its
                        // callback, so this frame goes on to the title without waiting.
                        Guide.BeginShowMessageBox(title, text, ok, 0, MessageBoxIcon.Error, confirmwarning, null);
                    }
                }
                else
                {
                    // Opens the sign-in panel with one pane, not limited to online profiles.
                    Guide.ShowSignIn(1, false);
                }

                // Every X outcome ends on the title screen with optionTimer raised.
                optionTimer++;
                myState = GAMESTATE.TITLE;
            }
            CheckOptionTimer();
        }
        public void TrialNagDraw()
        {
            spriteBatch.Draw(gfx_nagScreen, new Rectangle(0, 0, gfx_nagScreen.Width, gfx_nagScreen.Height), Color.White);
        }
        #endregion
        #region ActivateNextLevel

        /// <summary>
        /// currentLevel is one-based (level n is entry n - 1), so index currentLevel is the level
        /// after the one just played. Both that entry and the current one get completed set, and
        /// the next level's box is activated. currentLevel must be below normalLevels.Length, since
        /// index currentLevel is read.
        /// </summary>
        public void ActivateNextLevel()
        {
            normalLevels[currentLevel].completed = true;
            if (currentLevel > 0)
            {
                normalLevels[currentLevel - 1].completed = true;
            }
            normalLevelSelectBox[currentLevel].Activate();
        }
        #endregion
        #region Free Mode Menu Methods
        /// <summary>
        /// The menu is made active only when fully open at playArea.Left and inactive only when
        /// fully closed at -300; while it slides, its state is left as it was. The first explosion
        /// and the first ballAmount combo explosions get the same flag.
        /// </summary>
        public void FreeModeMenuActivation()
        {
            int i;
            if (menu_freeMode.getPosition().X == playArea.Left)
            {
                menu_freeMode.Activate(true);
                explosion.setMenuActive(true);
                for (i = 0; i < ballAmount; i++)
                {
                    comboExplosion[i].setMenuActive(true);
                }
            }
            // Closing is skipped while the jukebox is active, so the explosions stay flagged for
            // that menu.
            if (menu_freeMode.getPosition().X == -300 && !menu_JukeBox.getActive())
            {
                menu_freeMode.Activate(false);
                menu_freeMode.Contract(false);
                explosion.setMenuActive(false);
                for (i = 0; i < ballAmount; i++)
                {
                    comboExplosion[i].setMenuActive(false);
                }
            }
        }
        public void FreeModeMenuContract()
        {
            // SoundEffect.Play takes volume, pitch and pan: here half volume, normal pitch,
            // centred.
            sfx_menuClose.Play(.5f, 0, 0);
            menu_freeMode.Expand(false);
            menu_freeMode.Contract(true);
        }
        public void FreeModeMenuExpand()
        {
            sfx_menuOpen.Play(.5f, 0, 0);
            menu_freeMode.Expand(true);
            menu_freeMode.Contract(false);
        }
        /// <summary>
        /// Each call slides the menu one step, and positions past either end are clamped back. The
        /// clamps matter because FreeModeMenuActivation and the LB/B checks in NormalMode compare
        /// the position for equality with playArea.Left and -300.
        /// </summary>
        public void FreeModeMenuCheckExpansion()
        {
            if (menu_freeMode.getExpanding() && menu_freeMode.getPosition().X < playArea.Left)
            {
                menu_freeMode.expandX();
            }
            if (menu_freeMode.getPosition().X > playArea.Left)
            {
                menu_freeMode.setXPos(playArea.Left);
            }
            if (menu_freeMode.getContracting() && menu_freeMode.getPosition().X > -300)
            {
                menu_freeMode.contractX();
            }
            if (menu_freeMode.getPosition().X < -300)
            {
                menu_freeMode.setXPos(-300);
            }
        }
        #endregion
        #region Jukebox Menu Methods
        /// <summary>
        /// The jukebox opens leftward from 1580 to playArea.Right - 300. It becomes active at or
        /// left of the open position, and inactive at or right of 1580 while the left menu is
        /// inactive.
        /// </summary>
        public void JukeBoxMenuActivation()
        {
            int i;
            if (menu_JukeBox.getPosition().X <= playArea.Right - 300)
            {
                menu_JukeBox.Activate(true);
                explosion.setMenuActive(true);
                for (i = 0; i < ballAmount; i++)
                {
                    comboExplosion[i].setMenuActive(true);
                }
            }
            if (menu_JukeBox.getPosition().X >= 1580 && !menu_freeMode.getActive())
            {
                menu_JukeBox.Activate(false);
                explosion.setMenuActive(false);
                for (i = 0; i < ballAmount; i++)
                {
                    comboExplosion[i].setMenuActive(false);
                }
            }
        }
        public void JukeBoxMenuContract()
        {
            // Pitch -1 plays the jukebox's open and close sounds an octave lower than the left
            // menu's.
            sfx_menuClose.Play(.5f, -1, 0);
            menu_JukeBox.Expand(false);
            menu_JukeBox.Contract(true);
        }
        public void JukeBoxMenuExpand()
        {
            sfx_menuOpen.Play(.5f, -1, 0);
            menu_JukeBox.Expand(true);
            menu_JukeBox.Contract(false);
        }
        /// <summary>
        /// Mirrors FreeModeMenuCheckExpansion, moving left to open and clamping to playArea.Right -
        /// 300 and 1580.
        /// </summary>
        public void JukeBoxMenuCheckExpansion()
        {
            if (menu_JukeBox.getExpanding() && menu_JukeBox.getPosition().X > playArea.Right - 300)
            {
                menu_JukeBox.expandX();
            }
            if (menu_JukeBox.getPosition().X < playArea.Right - 300)
            {
                menu_JukeBox.setXPos(playArea.Right - 300);
            }
            if (menu_JukeBox.getContracting() && menu_JukeBox.getPosition().X < 1580)
            {
                menu_JukeBox.contractX();
            }
            if (menu_JukeBox.getPosition().X > 1580)
            {
                menu_JukeBox.setXPos(1580);
            }
        }
        #endregion
        #region ComboExplosion checks
        /// <summary>
        /// The catch box is centred on the first explosion and reaches half the radius each way,
        /// with uneven margins: -2/+3 in X and -4/+3 in Y. With explosionPosX 400 and radius 100, a
        /// ball's X must lie strictly between 348 and 453. Each caught ball gets its own
        /// ComboExplosion at its position, colour and radius, which Step2 uses to catch further
        /// balls.
        /// </summary>
        public void CheckComboExplosion()
        {
            for (int i = 0; i < arraySize; i++)
            {
                // A ball is caught once, when it is inside the first explosion's box while
                // chainTrigger is set; the running combo explosions catch the rest in
                // CheckComboExplosionStep2.
                if (balls[i].getPosX() > explosionPosX - explosion.getRadius() / 2 - 2 && balls[i].getPosX() < explosionPosX + explosion.getRadius() / 2 + 3
                     && balls[i].getPosY() > explosionPosY - explosion.getRadius() / 2 - 4 && balls[i].getPosY() < explosionPosY + explosion.getRadius() / 2 + 3
                     && !balls[i].getBlownUp() && chainTrigger)
                {
                    comboCount++;
                    free_totalDestroyed++;

                    // kittyCount counts catches only while sound set 4 is chosen, and
                    // normal_totalDestroyed only in normal mode; comboCount and
                    // free_totalDestroyed count every catch.
                    if (currentSFX == 4)
                    {
                        kittyCount++;
                    }

                    if (myState == GAMESTATE.MODE_NORMAL)
                    {
                        normal_totalDestroyed++;
                    }
                    comboExplosion[i] = new ComboExplosion(balls[i].getColor(), -1, balls[i].getRadius(), (int)balls[i].getPosX(), (int)balls[i].getPosY());
                    comboExplosion[i].setChainTrigger(true);
                    balls[i].setBlownUp(true);
                    // Sound set 1 always plays at pitch 0; the others use the shared pitch field.
                    switch (currentSFX)
                    {
                        case 0:
                            sfx_1.Play(1, pitch, 0);
                            break;
                        case 1:
                            sfx_2.Play(.65f, 0, 0);
                            break;
                        case 2:
                            sfx_5.Play(.15f, pitch, 0);
                            break;
                        case 3:
                            sfx_3.Play(.5f, pitch, 0);
                            break;
                        case 4:
                            sfx_4.Play(.5f, pitch, 0);
                            break;
                        case 5:
                            sfx_6.Play(1, pitch, 0);
                            break;
                    }
                }
                else if (comboExplosion[i].getTime() >= 240)
                {
                    // Reached only when ball i was not caught this frame. A combo explosion whose
                    // time has reached 240 stops chaining and returns to the idle -1.
                    comboExplosion[i].setChainTrigger(false);
                    comboExplosion[i].setTime(-1);
                }
            }
        }
        /// <summary>
        /// Tests each ball not yet blown up against every combo explosion whose chain is on, an
        /// arraySize by arraySize pass each frame. A ball caught here gets a live ComboExplosion at
        /// once, so later balls in the same pass can be caught by it, while balls earlier in the
        /// order wait for the next frame. This pass plays no sound but calls PitchGenerate after
        /// each catch.
        /// </summary>
        public void CheckComboExplosionStep2()
        {
            //hits combo explosion balls
            for (int i = 0; i < arraySize; i++)
            {
                for (int j = 0; j < arraySize; j++)
                {
                    if (!balls[i].getBlownUp() && comboExplosion[j].getChainTrigger())
                    {
                        if (balls[i].getPosX() > comboExplosion[j].getPosX() - comboExplosion[j].getRadius() / 2 - 2 && balls[i].getPosX() < comboExplosion[j].getPosX() + comboExplosion[j].getRadius() / 2 + 3
                           && balls[i].getPosY() > comboExplosion[j].getPosY() - comboExplosion[j].getRadius() / 2 - 4 && balls[i].getPosY() < comboExplosion[j].getPosY() + comboExplosion[j].getRadius() / 2 + 3
                           && comboExplosion[j].getChainTrigger())
                        {
                            comboCount++;
                            free_totalDestroyed++;

                            if (currentSFX == 4)
                            {
                                kittyCount++;
                            }

                            if (myState == GAMESTATE.MODE_NORMAL)
                            {
                                normal_totalDestroyed++;
                            }
                            comboExplosion[i] = new ComboExplosion(balls[i].getColor(), -1, balls[i].getRadius(), (int)balls[i].getPosX(), (int)balls[i].getPosY());
                            comboExplosion[i].setChainTrigger(true);
                            balls[i].setBlownUp(true);
                            PitchGenerate();
                        }
                    }
                    else if (comboExplosion[i].getTime() >= 240)
                    {
                        comboExplosion[i].setChainTrigger(false);
                        comboExplosion[i].setTime(-1);
                    }
                }
            }
        }
        /// <summary>
        /// Sets chainTrigger so CheckComboExplosion starts catching, plays the chosen sound at
        /// pitch -1, and centres the blast on the cursor rectangle. The pitch field stays -1 until
        /// something else changes it.
        /// </summary>
        public void CheckInitialExplosion()
        {
            //first explosion
            chainTrigger = true;
            pitch = -1;
            switch (currentSFX)
            {
                case 0:
                    sfx_1.Play(1, pitch, 0);
                    break;
                case 1:
                    sfx_2.Play(.65f, 0, 0);
                    break;
                case 2:
                    sfx_5.Play(.15f, pitch, 0);
                    break;
                case 3:
                    sfx_3.Play(.5f, pitch, 0);
                    break;
                case 4:
                    sfx_4.Play(.5f, pitch, 0);
                    break;
                case 5:
                    sfx_6.Play(1, pitch, 0);
                    break;
            }
            // Centre of the cursor rectangle: one 40 wide at X 100 gives 120.
            explosionPosX = (cursor.getRect().X + cursor.getRect().Width / 2);
            explosionPosY = (cursor.getRect().Y + cursor.getRect().Height / 2);

            explosion.setRadius(radius);
        }
        #endregion
        #region MoveBalls
        /// <summary>
        /// Balls not yet blown up are moved by handing their speed to setPosX and setPosY. They
        /// bounce by flipping the sign of one speed component when past an edge: right beyond
        /// playArea.Right - 20, left below playArea.Left + 10, with -20 at the bottom and +10 at
        /// the top. Blown-up balls skip both steps, and bounces are only checked while isInField
        /// holds.
        /// </summary>
        public void MoveBalls()
        {
            for (int i = 0; i < arraySize; i++)
            {
                if (balls[i].getBlownUp() == false)
                {
                    balls[i].setPosX(balls[i].getSpeedX());
                    balls[i].setPosY(balls[i].getSpeedY());
                }
                if (balls[i].isInField(screenWidth, screenHeight, playArea) && balls[i].getBlownUp() == false)
                {
                    if (balls[i].getPosX() > playArea.Right - 20)
                    {
                        balls[i].setSpeedX(-balls[i].getSpeedX());
                    }
                    if (balls[i].getPosX() < playArea.Left + 10)
                    {
                        balls[i].setSpeedX(-balls[i].getSpeedX());
                    }
                    if (balls[i].getPosY() > playArea.Bottom - 20)
                    {
                        balls[i].setSpeedY(-balls[i].getSpeedY());
                    }
                    if (balls[i].getPosY() < playArea.Top + 10)
                    {
                        balls[i].setSpeedY(-balls[i].getSpeedY());
                    }
                }
            }
        }
        #endregion
        #region RectInit
        /// <summary>
        /// The button prompt rectangles sit just below the play area, so playArea must be set
        /// first. Some X values scale playArea.Right: with 1280, the A button starts at 1280 / 2.55
        /// ≈ 501 and the Y button at 1280 / 1.75 ≈ 731, truncated by the int cast.
        /// </summary>
        public void RectInit()
        {
            rect_achievement = new Rectangle(playArea.Left + 269, playArea.Top, 485, 94);
            rect_windows_abtn = new Rectangle((int)(playArea.Right / 2.55), playArea.Bottom + 5, 163, 37);
            rect_windows_abtn2 = new Rectangle(playArea.Right / 2, playArea.Bottom + 5, 163, 37);
            rect_windows_bbtn = new Rectangle(playArea.Right - 263, playArea.Bottom + 5, 263, 37);
            rect_windows_lbbtn = new Rectangle(playArea.Left, playArea.Bottom + 10, 250, 33);
            rect_windows_rbbtn = new Rectangle(playArea.Right - 283, playArea.Bottom + 10, 283, 33);
            rect_windows_ybtn = new Rectangle((int)(playArea.Right / 1.75), playArea.Bottom + 5, 212, 36);
        }
        #endregion
        #region ResetBalls
        public void ResetBalls(int randomAngle)
        {
            // 9001 is above the 240 at which NormalMode clears the first explosion, so the next
            // unpaused NormalMode frame takes that finished branch.
            explosion.setTime(9001);
            for (int i = 0; i < arraySize; i++)
            {
                // Every slot is first marked blown up, so slots from ballAmount up to arraySize
                // stay inert: they neither move nor get caught.
                balls[i].setBlownUp(true);
                comboExplosion[i].setChainTrigger(false);
            }
            for (int i = 0; i < ballAmount; i++)
            {
                // Each colour channel falls in 75-254, since Next's upper bound is exclusive,
                // which keeps balls away from black. Positions stay 35 inside every edge.
                ballColor = new Color((byte)random.Next(75, 255), (byte)random.Next(75, 255), (byte)random.Next(75, 255));
                balls[i] = new Ball(ballColor, random.Next(playArea.Left + 35, playArea.Right - 35),
                   random.Next(playArea.Top + 35, playArea.Bottom - 35), ballXSpeed, ballYSpeed, ballSize, -1);
                // The randomAngle argument is overwritten before use and serves only as a scratch
                // variable for a random angle of 0-359 degrees. Speed along that heading is always
                // ballSpeed.
                randomAngle = random.Next(0, 360);
                ballAngle = MathHelper.ToRadians(randomAngle);
                // With an angle of 90, cos is about 0 and sin is 1, so the ball moves straight
                // along +Y at ballSpeed.
                balls[i].setSpeedY((float)(ballSpeed * Math.Sin(ballAngle)));
                balls[i].setSpeedX((float)(ballSpeed * Math.Cos(ballAngle)));
            }
            // Clears the combo counter for the new round.
            comboCount = 0;
        }
        #endregion
    }

}
