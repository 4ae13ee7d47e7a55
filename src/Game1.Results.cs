/*
 * Runs the end-of-level screen for the normal level sequence. Once a level is marked done and its
 * explosion and fade have finished, Results draws a half-transparent overlay with a win or loss
 * message and button prompts, then reads the first controller to go on, retry or return to level
 * select. It splits on currentLevel into levels 1 to 60, levels 61 to 69 and level 70, and each
 * range has its own win test and set of buttons. Each choice records progress through
 * SaveGameLevelUpdate and SaveGame, can unlock achievements that are copied into saveGameData,
 * resets the shared per-level flags and changes myState. DrawComboStatsNormal draws the destroyed
 * counter and the level label during play.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Euphorium
{
    public partial class Game1
    {
        /// <summary>
        /// Drawing and input handling happen in the same call, so this must run while spriteBatch
        /// is between Begin and End. Nothing is drawn or read until normalDone is set. Buttons are
        /// read with IsButtonDown, which reports a held state rather than a new press. Each action
        /// therefore ends by clearing normalDone, restarting the level or changing myState. The
        /// Next, B and Y tests are separate ifs, so buttons held together can run more than one
        /// action in the same call.
        /// </summary>
        public void Results()
        {
            //Normal mode
            if (currentLevel <= 60)
            {
                // The win test here is at least goalOrbs destroyed, so going past the goal still
                // wins. With goalOrbs of 10, destroying 10 or 12 wins, while 9 falls through to
                // the loss branch below.
                if (normal_totalDestroyed >= normalLevels[currentLevel - 1].goalOrbs && normalDone)
                {
                    // The screen waits until the explosion timer reports -1 and fadeAlphaGame has
                    // run down to zero or below. Until then the function draws nothing and ignores
                    // every button.
                    if (explosion.getTime() == -1 && fadeAlphaGame <= 0)
                    {
                        // hasFinishedSoundPlayed plays the win sound only on the first frame the
                        // screen shows. Each action below sets it back to false, so the next
                        // result screen plays its sound again.
                        if (!hasFinishedSoundPlayed)
                        {
                            //play win sound
                            sfx_levelWin.Play(0.75f, 0.0f, 0.0f);
                            hasFinishedSoundPlayed = true;
                        }

                        // The overlay is gfx_menu_freeMode stretched over the whole screen and
                        // tinted white at 0.5 alpha, so the finished board stays visible beneath
                        // it.
                        spriteBatch.Draw(gfx_menu_freeMode, new Rectangle(0, 0, screenWidth, screenHeight),
                                            new Color(Color.White, 0.5f));
                        // The message sits 25 pixels above the screen centre, scaled by 1.2 around
                        // the origin vect_winTextOri.
                        spriteBatch.DrawString(levelSelectFontBig, "You won!", new Vector2(vect_screenCenter.X, vect_screenCenter.Y - 25), Color.Green,
                                                0.0f, vect_winTextOri, 1.2f, SpriteEffects.None, 0.0f);

                        // The three prompts sit 90 pixels left of centre and are stacked 50 pixels
                        // apart: Next at +10, menu at +60 and retry at +110 below centre. Each is
                        // drawn at its texture's own size.
                        spriteBatch.Draw(gfx_btn_a_next, new Rectangle((int)vect_screenCenter.X - 90, (int)vect_screenCenter.Y + 10,
                                                                       gfx_btn_a_next.Width, gfx_btn_a_next.Height), Color.White);
                        spriteBatch.Draw(gfx_btn_bMenu, new Rectangle((int)vect_screenCenter.X - 90, (int)vect_screenCenter.Y + 60,
                                                                      gfx_btn_bMenu.Width, gfx_btn_bMenu.Height), Color.White);
                        spriteBatch.Draw(gfx_btn_y2, new Rectangle((int)vect_screenCenter.X - 90, (int)vect_screenCenter.Y + 110,
                                                                      gfx_btn_y2.Width, gfx_btn_y2.Height), Color.White);

                        //Next level
                        if ((controller_1.IsButtonDown(Buttons.A) || controller_1.IsButtonDown(Buttons.LeftStick) || controller_1.IsButtonDown(Buttons.RightStick)) && !menu_JukeBox.getActive() && optionTimer == 0)
                        {
                            //Yay!     
                            normalExplosionTrigger = false;
                            // Next also fires on either stick click. In this range it needs the
                            // jukebox menu closed and optionTimer at zero, but it does not test
                            // menu_freeMode as B and Y do. The destroyed counter is cleared first,
                            // so the following level starts counting from 0.
                            normal_totalDestroyed = 0;

                            // In the full game, clearing level 20, 40 or 60 unlocks ach_easy,
                            // ach_medium or ach_hard. isActivated makes each unlock happen only
                            // once. Every unlock takes the same steps: activate, increment
                            // totalAchievements, copy the count and the flag into saveGameData,
                            // play the sound, set currentAch, increment achTimer, then save at
                            // once if a storage device exists.
                            if (currentLevel == 20 && !ach_easy.isActivated() && !Guide.IsTrialMode)
                            {
                                ach_easy.Activate(true);
                                totalAchievements++;
                                // The running count and the per-achievement flag are mirrored into
                                // saveGameData next to the in-memory achievement state.
                                saveGameData.totalAchievements = totalAchievements;
                                saveGameData.ach_easy = true;
                                sfx_achieve.Play();
                                currentAch = ach_easy;
                                // currentAch records which achievement was just unlocked, and
                                // achTimer is incremented from its current value.
                                achTimer++;
                                if (storageDevice != null)
                                {
                                    // Any exception from SaveGame is caught and discarded. A
                                    // failed write therefore leaves play going on with only the
                                    // in-memory state updated.
                                    try
                                    {
                                        SaveGame(storageDevice);
                                    }
                                    catch (Exception) { }
                                }
                            }
                            // The same unlock sequence for the level-40 achievement.
                            if (currentLevel == 40 && !ach_medium.isActivated() && !Guide.IsTrialMode)
                            {
                                ach_medium.Activate(true);
                                totalAchievements++;
                                saveGameData.totalAchievements = totalAchievements;
                                saveGameData.ach_medium = true;
                                sfx_achieve.Play();
                                currentAch = ach_medium;
                                achTimer++;
                                if (storageDevice != null)
                                {
                                    try
                                    {
                                        SaveGame(storageDevice);
                                    }
                                    catch (Exception) { }
                                }
                            }
                            // The same unlock sequence for the level-60 achievement, the last
                            // level of this range.
                            if (currentLevel == 60 && !ach_hard.isActivated() && !Guide.IsTrialMode)
                            {
                                ach_hard.Activate(true);
                                totalAchievements++;
                                saveGameData.totalAchievements = totalAchievements;
                                saveGameData.ach_hard = true;
                                sfx_achieve.Play();
                                currentAch = ach_hard;
                                achTimer++;
                                if (storageDevice != null)
                                {
                                    try
                                    {
                                        SaveGame(storageDevice);
                                    }
                                    catch (Exception) { }
                                }
                            }

                            // In trial mode no further level is unlocked, but the cursor reset and
                            // SaveGameLevelUpdate below still run.
                            if (!Guide.IsTrialMode)
                            {
                                ActivateNextLevel();
                            }
                            // The cursor is placed at cursorPosX/cursorPosY with the radius of the
                            // level just finished. The trial jumps below call setPosition again
                            // after loading the new level's radius.
                            cursor.setPosition(cursorPosX, cursorPosY, radius);
                            // Wherever this method calls both, SaveGameLevelUpdate comes before
                            // SaveGame.
                            SaveGameLevelUpdate();

                            // This save is skipped in trial mode. The achievement saves above test
                            // only the storage device, but they are already blocked in trial mode
                            // by their own conditions.
                            if (storageDevice != null && !Guide.IsTrialMode)
                            {
                                try
                                {
                                    SaveGame(storageDevice);
                                }
                                catch (Exception) { }
                            }

                            // The full game moves to the following level through NextNormalLevel.
                            // Trial mode instead uses the routing just below.
                            if (!Guide.IsTrialMode)
                            {
                                NextNormalLevel();
                            }
                            // In trial mode, finishing level 4 jumps to 21 (4 + 17), and finishing
                            // 21 or 41 jumps ahead by 20, to 41 or 61. After level 4, play
                            // therefore resumes at the first level of each later block of twenty.
                            if (Guide.IsTrialMode)
                            {
                                if (currentLevel == 4)
                                {
                                    // After currentLevel changes, the ball count, speed and radius
                                    // are read from the new level's entry. The cursor is placed
                                    // again with the new radius and the balls are reset.
                                    // fadeAlphaGame returns to 1, which restarts the fade this
                                    // screen waits on.
                                    currentLevel += 17;
                                    normalDone = false;
                                    ballAmount = normalLevels[currentLevel - 1].totalOrbs;
                                    ballSpeed = normalLevels[currentLevel - 1].speed;
                                    radius = normalLevels[currentLevel - 1].radius;
                                    cursor.setPosition(cursorPosX, cursorPosY, radius);
                                    ResetBalls(0);
                                    fadeAlphaGame = 1.0f;
                                    fadeAlphaGameTime = 1;
                                    // optionTimer is incremented, which keeps the optionTimer == 0
                                    // condition on Next false until it is back at zero.
                                    sfx_goalShow.Play(0.5f, 0.0f, 0.0f);
                                    myState = GAMESTATE.MODE_NORMAL;
                                    optionTimer++;
                                }
                                else if (currentLevel == 21 || currentLevel == 41)
                                {
                                    // The same setup as the level-4 jump, with a step of 20: 21
                                    // becomes 41 and 41 becomes 61.
                                    currentLevel += 20;
                                    normalDone = false;
                                    ballAmount = normalLevels[currentLevel - 1].totalOrbs;
                                    ballSpeed = normalLevels[currentLevel - 1].speed;
                                    radius = normalLevels[currentLevel - 1].radius;
                                    cursor.setPosition(cursorPosX, cursorPosY, radius);
                                    ResetBalls(0);
                                    fadeAlphaGame = 1.0f;
                                    fadeAlphaGameTime = 1;
                                    sfx_goalShow.Play(0.5f, 0.0f, 0.0f);
                                    myState = GAMESTATE.MODE_NORMAL;
                                    optionTimer++;
                                }
                                else
                                {
                                    // Any trial level other than 4, 21 or 41 moves on through
                                    // NextNormalLevel, the same call the full game uses.
                                    NextNormalLevel();
                                }
                            }

                            // Both flags are reset after the level change, so the next finish
                            // plays its sound again and this screen stays hidden until normalDone
                            // is set again.
                            hasFinishedSoundPlayed = false;
                            normalDone = false;
                        }

                        //Back to level select
                        if (controller_1.IsButtonDown(Buttons.B) && !menu_JukeBox.getActive() && !menu_freeMode.getActive())
                        {
                            // Going back to the menu still unlocks the next level in the full
                            // game.
                            if (!Guide.IsTrialMode)
                            {
                                ActivateNextLevel();
                            }

                            // These achievement checks have no trial-mode test, unlike the same
                            // checks in the Next branch.
                            if (currentLevel == 20 && !ach_easy.isActivated())
                            {
                                ach_easy.Activate(true);
                                totalAchievements++;
                                saveGameData.totalAchievements = totalAchievements;
                                saveGameData.ach_easy = true;
                                sfx_achieve.Play();
                                currentAch = ach_easy;
                                achTimer++;
                                if (storageDevice != null)
                                {
                                    try
                                    {
                                        SaveGame(storageDevice);
                                    }
                                    catch (Exception) { }
                                }
                            }
                            if (currentLevel == 40 && !ach_medium.isActivated())
                            {
                                ach_medium.Activate(true);
                                totalAchievements++;
                                saveGameData.totalAchievements = totalAchievements;
                                saveGameData.ach_medium = true;
                                sfx_achieve.Play();
                                currentAch = ach_medium;
                                achTimer++;
                                if (storageDevice != null)
                                {
                                    try
                                    {
                                        SaveGame(storageDevice);
                                    }
                                    catch (Exception) { }
                                }
                            }
                            if (currentLevel == 60 && !ach_hard.isActivated())
                            {
                                ach_hard.Activate(true);
                                totalAchievements++;
                                saveGameData.totalAchievements = totalAchievements;
                                saveGameData.ach_hard = true;
                                sfx_achieve.Play();
                                currentAch = ach_hard;
                                achTimer++;
                                if (storageDevice != null)
                                {
                                    try
                                    {
                                        SaveGame(storageDevice);
                                    }
                                    catch (Exception) { }
                                }
                            }

                            // Going back restarts the menu song from the start and stores the
                            // finished level in normalLevelSelectPos.
                            MediaPlayer.Stop();
                            MediaPlayer.Play(menuSong);
                            normalLevelSelectPos = currentLevel;

                            SaveGameLevelUpdate();

                            // Unlike the save in the Next branch, this save also runs in trial
                            // mode whenever a storage device exists.
                            if (storageDevice != null)
                            {
                                try
                                {
                                    SaveGame(storageDevice);
                                }
                                catch (Exception) { }
                            }

                            hasFinishedSoundPlayed = false;
                            // normalDone is not cleared on this path. Only hasFinishedSoundPlayed
                            // is reset before the state switches to level select.
                            myState = GAMESTATE.MODE_NORMAL_LEVELSELECT;
                        }

                        //Retry
                        if (controller_1.IsButtonDown(Buttons.Y) && !menu_JukeBox.getActive() && !menu_freeMode.getActive())
                        {
                            // Retrying a won level with Y still unlocks the next level in the full
                            // game. It records and saves progress before RestartSameLevel reloads
                            // the current level. Unlike Next, the B and Y tests also need
                            // menu_freeMode inactive instead of optionTimer at zero.
                            normalExplosionTrigger = false;
                            normal_totalDestroyed = 0;

                            if (!Guide.IsTrialMode)
                            {
                                ActivateNextLevel();
                            }
                            SaveGameLevelUpdate();

                            if (storageDevice != null)
                            {
                                try
                                {
                                    SaveGame(storageDevice);
                                }
                                catch (Exception) { }
                            }
                            RestartSameLevel();
                            hasFinishedSoundPlayed = false;
                            normalDone = false;
                        }
                    }
                }
                else if (normal_totalDestroyed < normalLevels[currentLevel - 1].goalOrbs && normalDone)
                {
                    // A level in this range is lost when normalDone is set with fewer than
                    // goalOrbs destroyed. The loss screen waits for the same explosion and fade as
                    // the win screen.
                    if (explosion.getTime() == -1 && fadeAlphaGame <= 0)
                    {
                        // This flag makes the loss sound play once per result screen, just as it
                        // does for the win sound.
                        if (!hasFinishedSoundPlayed)
                        {
                            //play loss sound
                            sfx_levelLose.Play();
                            hasFinishedSoundPlayed = true;
                        }

                        // ach_missOne unlocks when the player ends exactly one short, such as 11
                        // destroyed against a goal of 12. It is checked on every frame of the loss
                        // screen without waiting for a button, isActivated limits it to one
                        // unlock, and trial mode never grants it.
                        if (!ach_missOne.isActivated() && normal_totalDestroyed == normalLevels[currentLevel - 1].goalOrbs - 1 && !Guide.IsTrialMode)
                        {
                            ach_missOne.Activate(true);
                            totalAchievements++;
                            saveGameData.totalAchievements = totalAchievements;
                            saveGameData.ach_missOne = true;
                            sfx_achieve.Play();
                            currentAch = ach_missOne;
                            achTimer++;
                            if (storageDevice != null)
                            {
                                try
                                {
                                    SaveGame(storageDevice);
                                }
                                catch (Exception) { }
                            }
                        }

                        //Retry
                        if ((controller_1.IsButtonDown(Buttons.A) || controller_1.IsButtonDown(Buttons.LeftStick) || controller_1.IsButtonDown(Buttons.RightStick)) && !menu_JukeBox.getActive() && !menu_freeMode.getActive())
                        {
                            // Retrying after a loss, with A or a stick click, unlocks nothing and
                            // skips SaveGameLevelUpdate. It saves, with exceptions discarded, and
                            // restarts the same level.
                            normalExplosionTrigger = false;
                            normal_totalDestroyed = 0;

                            try
                            {
                                SaveGame(storageDevice);
                            }
                            catch (Exception) { }
                            RestartSameLevel();
                            hasFinishedSoundPlayed = false;
                            normalDone = false;
                        }

                        //Back to level select
                        if (controller_1.IsButtonDown(Buttons.B) && !menu_JukeBox.getActive() && !menu_freeMode.getActive())
                        {
                            // Going back from a loss restarts the menu song, stores the level in
                            // normalLevelSelectPos and saves without SaveGameLevelUpdate.
                            // normalDone stays set.
                            MediaPlayer.Stop();
                            MediaPlayer.Play(menuSong);
                            normalLevelSelectPos = currentLevel;
                            try
                            {
                                SaveGame(storageDevice);
                            }
                            catch (Exception) { }
                            hasFinishedSoundPlayed = false;
                            myState = GAMESTATE.MODE_NORMAL_LEVELSELECT;
                        }

                        // On the loss screen the overlay is drawn after input is handled, so it is
                        // still drawn once on the frame a button takes effect. It offers only two
                        // prompts, retry at +10 and menu at +60.
                        spriteBatch.Draw(gfx_menu_freeMode, new Rectangle(0, 0, screenWidth, screenHeight),
                                            new Color(Color.White, 0.5f));
                        spriteBatch.DrawString(levelSelectFontBig, "You lost!", new Vector2(vect_screenCenter.X, vect_screenCenter.Y - 25), Color.Red,
                                                0.0f, vect_winTextOri, 1.2f, SpriteEffects.None, 0.0f);

                        spriteBatch.Draw(gfx_btn_a_retry, new Rectangle((int)vect_screenCenter.X - 90, (int)vect_screenCenter.Y + 10,
                                                                       gfx_btn_a_retry.Width, gfx_btn_a_retry.Height), Color.White);
                        spriteBatch.Draw(gfx_btn_bMenu, new Rectangle((int)vect_screenCenter.X - 90, (int)vect_screenCenter.Y + 60,
                                                                      gfx_btn_bMenu.Width, gfx_btn_bMenu.Height), Color.White);

                    }
                }
            }
            //Endless Mode
            else if (currentLevel > 60 && currentLevel < 70)
            {
                // Levels 61 to 69 win only on an exact match: destroyed must equal goalOrbs. With
                // a goal of 30, destroying 31 goes to the loss branch. None of this range's
                // buttons test optionTimer or menu_freeMode.
                if (normal_totalDestroyed == normalLevels[currentLevel - 1].goalOrbs && normalDone)
                {
                    // As in the normal range, nothing happens until the explosion timer is -1 and
                    // the fade is done.
                    if (explosion.getTime() == -1 && fadeAlphaGame <= 0)
                    {
                        if (!hasFinishedSoundPlayed)
                        {
                            //play win sound
                            sfx_levelWin.Play(0.75f, 0.0f, 0.0f);
                            hasFinishedSoundPlayed = true;
                        }

                        spriteBatch.Draw(gfx_menu_freeMode, new Rectangle(0, 0, screenWidth, screenHeight),
                                            new Color(Color.White, 0.5f));
                        spriteBatch.DrawString(levelSelectFontBig, "You won!", new Vector2(vect_screenCenter.X, vect_screenCenter.Y - 25), Color.Green,
                                                0.0f, vect_winTextOri, 1.2f, SpriteEffects.None, 0.0f);

                        spriteBatch.Draw(gfx_btn_a_next, new Rectangle((int)vect_screenCenter.X - 90, (int)vect_screenCenter.Y + 10,
                                                                       gfx_btn_a_next.Width, gfx_btn_a_next.Height), Color.White);
                        spriteBatch.Draw(gfx_btn_bMenu, new Rectangle((int)vect_screenCenter.X - 90, (int)vect_screenCenter.Y + 60,
                                                                      gfx_btn_bMenu.Width, gfx_btn_bMenu.Height), Color.White);

                        spriteBatch.Draw(gfx_btn_y2, new Rectangle((int)vect_screenCenter.X - 90, (int)vect_screenCenter.Y + 110,
                                                                      gfx_btn_y2.Width, gfx_btn_y2.Height), Color.White);

                        //Next level
                        if ((controller_1.IsButtonDown(Buttons.A) || controller_1.IsButtonDown(Buttons.LeftStick) || controller_1.IsButtonDown(Buttons.RightStick)) && !menu_JukeBox.getActive())
                        {
                            // Next clears the explosion trigger and the counter. In the full game
                            // it unlocks the next level. It then saves if a storage device exists,
                            // and that save is not gated on trial mode here.
                            normalExplosionTrigger = false;
                            normal_totalDestroyed = 0;

                            if (!Guide.IsTrialMode)
                            {
                                ActivateNextLevel();
                            }
                            SaveGameLevelUpdate();

                            if (storageDevice != null)
                            {
                                try
                                {
                                    SaveGame(storageDevice);
                                }
                                catch (Exception) { }
                            }

                            if (!Guide.IsTrialMode)
                            {
                                // The full game moves on with NextNormalLevel, as in the normal
                                // range.
                                NextNormalLevel();
                            }
                            if (Guide.IsTrialMode)
                            {
                                // A trial player who finishes any of levels 61 to 69 goes to the
                                // TRIALNAG state instead of another level. optionTimer is
                                // incremented on the way.
                                optionTimer++;
                                myState = GAMESTATE.TRIALNAG;
                            }

                            hasFinishedSoundPlayed = false;
                            normalDone = false;
                        }

                        //Back to level select
                        if (controller_1.IsButtonDown(Buttons.B) && !menu_JukeBox.getActive())
                        {
                            // In the full game, going back unlocks the next level before the menu
                            // song restarts.
                            if (!Guide.IsTrialMode)
                                ActivateNextLevel();

                            MediaPlayer.Stop();
                            MediaPlayer.Play(menuSong);
                            normalLevelSelectPos = currentLevel;
                            // Exactly one level select box ends up selected, the one for
                            // currentLevel. For level 65, index 64 gets Select(true) and every
                            // other index gets Select(false). The loop runs over
                            // normalLevels.Length, so normalLevelSelectBox needs at least that
                            // many entries.
                            for (int i = 0; i < normalLevels.Length; i++)
                            {
                                if (i != currentLevel-1)
                                    normalLevelSelectBox[i].Select(false);

                                if (i == currentLevel - 1)
                                    normalLevelSelectBox[i].Select(true);
                            }
                            SaveGameLevelUpdate();

                            if (storageDevice != null)
                            {
                                try
                                {
                                    SaveGame(storageDevice);
                                }
                                catch (Exception) { }
                            }
                            hasFinishedSoundPlayed = false;
                            myState = GAMESTATE.MODE_NORMAL_LEVELSELECT;
                        }

                        //Retry
                        if (controller_1.IsButtonDown(Buttons.Y) && !menu_JukeBox.getActive())
                        {
                            // Retrying a won level in this range works as in the normal range: it
                            // unlocks the next level in the full game, records and saves progress,
                            // then restarts.
                            normalExplosionTrigger = false;
                            normal_totalDestroyed = 0;

                            if (!Guide.IsTrialMode)
                            {
                                ActivateNextLevel();
                            }
                            SaveGameLevelUpdate();

                            if (storageDevice != null)
                            {
                                try
                                {
                                    SaveGame(storageDevice);
                                }
                                catch (Exception) { }
                            }
                            RestartSameLevel();
                            hasFinishedSoundPlayed = false;
                            normalDone = false;
                        }
                    }
                }
                else
                {
                    // The else is also reached while normalDone is false, so normalDone is tested
                    // again here. Any count other than goalOrbs, above or below it, is a loss in
                    // this range.
                    if (normal_totalDestroyed != normalLevels[currentLevel - 1].goalOrbs && normalDone)
                    {
                        if (explosion.getTime() == -1 && fadeAlphaGame <= 0)
                        {
                            // The loss sound plays once, on the first frame the loss screen shows.
                            if (!hasFinishedSoundPlayed)
                            {
                                //play loss sound
                                sfx_levelLose.Play();
                                hasFinishedSoundPlayed = true;
                            }

                            //Retry
                            if ((controller_1.IsButtonDown(Buttons.A) || controller_1.IsButtonDown(Buttons.LeftStick) || controller_1.IsButtonDown(Buttons.RightStick)) && !menu_JukeBox.getActive())
                            {
                                // Retrying after a loss saves with exceptions discarded, then
                                // restarts the level without unlocking or recording anything.
                                normalExplosionTrigger = false;
                                normal_totalDestroyed = 0;

                                try
                                {
                                    SaveGame(storageDevice);
                                }
                                catch (Exception) { }
                                RestartSameLevel();
                                hasFinishedSoundPlayed = false;
                                normalDone = false;
                            }

                            //Back to level select
                            if (controller_1.IsButtonDown(Buttons.B) && !menu_JukeBox.getActive())
                            {
                                // This branch does not call SaveGameLevelUpdate before saving.
                                MediaPlayer.Stop();
                                MediaPlayer.Play(menuSong);
                                normalLevelSelectPos = currentLevel;
                                // This resets the select boxes so only the box at index
                                // currentLevel - 1 stays selected, the same as in the win branch.
                                for (int i = 0; i < normalLevels.Length; i++)
                                {
                                    if (i != currentLevel - 1)
                                        normalLevelSelectBox[i].Select(false);

                                    if (i == currentLevel - 1)
                                        normalLevelSelectBox[i].Select(true);
                                }
                                if (storageDevice != null)
                                {
                                    try
                                    {
                                        SaveGame(storageDevice);
                                    }
                                    catch (Exception) { }
                                }
                                hasFinishedSoundPlayed = false;
                                myState = GAMESTATE.MODE_NORMAL_LEVELSELECT;
                            }

                            // The loss overlay and its two prompts are drawn after input, so they
                            // appear even on the frame an action was taken.
                            spriteBatch.Draw(gfx_menu_freeMode, new Rectangle(0, 0, screenWidth, screenHeight),
                                                new Color(Color.White, 0.5f));
                            spriteBatch.DrawString(levelSelectFontBig, "You lost!", new Vector2(vect_screenCenter.X, vect_screenCenter.Y - 25), Color.Red,
                                                    0.0f, vect_winTextOri, 1.2f, SpriteEffects.None, 0.0f);

                            spriteBatch.Draw(gfx_btn_a_retry, new Rectangle((int)vect_screenCenter.X - 90, (int)vect_screenCenter.Y + 10,
                                                                           gfx_btn_a_retry.Width, gfx_btn_a_retry.Height), Color.White);
                            spriteBatch.Draw(gfx_btn_bMenu, new Rectangle((int)vect_screenCenter.X - 90, (int)vect_screenCenter.Y + 60,
                                                                          gfx_btn_bMenu.Width, gfx_btn_bMenu.Height), Color.White);

                        }
                    }
                }
            }
            //Endless Mode
            else if (currentLevel == 70)
            {
                // Level 70 also wins only on an exact match with goalOrbs. Its win screen offers
                // just Next and Retry and has no B action. The retry prompt moves up to the +60
                // slot that other screens use for the menu prompt.
                if (normal_totalDestroyed == normalLevels[currentLevel - 1].goalOrbs && normalDone)
                {
                    if (explosion.getTime() == -1 && fadeAlphaGame <= 0)
                    {
                        // The win sound plays once per result screen here as well.
                        if (!hasFinishedSoundPlayed)
                        {
                            //play win sound
                            sfx_levelWin.Play(0.75f, 0.0f, 0.0f);
                            hasFinishedSoundPlayed = true;
                        }

                        spriteBatch.Draw(gfx_menu_freeMode, new Rectangle(0, 0, screenWidth, screenHeight),
                                            new Color(Color.White, 0.5f));
                        // The text is centred on the screen around half its size in the font it
                        // is drawn with.
                        spriteBatch.DrawString(levelSelectFontBig, "You finished the game!", new Vector2(vect_screenCenter.X, vect_screenCenter.Y - 25), Color.Green,
                                                0.0f, levelSelectFontBig.MeasureString("You finished the game!") / 2, 1.2f, SpriteEffects.None, 0.0f);

                        // The Next prompt is at +10, and the retry prompt takes the +60 slot below
                        // it.
                        spriteBatch.Draw(gfx_btn_a_next, new Rectangle((int)vect_screenCenter.X - 90, (int)vect_screenCenter.Y + 10,
                                                                       gfx_btn_a_next.Width, gfx_btn_a_next.Height), Color.White);
                        spriteBatch.Draw(gfx_btn_y2, new Rectangle((int)vect_screenCenter.X - 90, (int)vect_screenCenter.Y + 60,
                                                                      gfx_btn_y2.Width, gfx_btn_y2.Height), Color.White);

                        //Next level
                        if ((controller_1.IsButtonDown(Buttons.A) || controller_1.IsButtonDown(Buttons.LeftStick) || controller_1.IsButtonDown(Buttons.RightStick)) && !menu_JukeBox.getActive())
                        {
                            // Finishing level 70 unlocks ach_insane with the same steps as the
                            // other achievements. This check has no trial-mode test.
                            if (!ach_insane.isActivated())
                            {
                                ach_insane.Activate(true);
                                totalAchievements++;
                                saveGameData.totalAchievements = totalAchievements;
                                saveGameData.ach_insane = true;
                                sfx_achieve.Play();
                                currentAch = ach_insane;
                                achTimer++;
                                if (storageDevice != null)
                                {
                                    try
                                    {
                                        SaveGame(storageDevice);
                                    }
                                    catch (Exception) { }
                                }
                            }

                            // gameWon is set and the gameplay music stops. The level select is
                            // placed on level 70 with only its box selected, and progress is
                            // recorded and saved.
                            gameWon = true;
                            MediaPlayer.Stop();
                            hasFinishedSoundPlayed = false;
                            normalLevelSelectPos = currentLevel;
                            for (int i = 0; i < normalLevels.Length; i++)
                            {
                                if (i != currentLevel - 1)
                                    normalLevelSelectBox[i].Select(false);

                                if (i == currentLevel - 1)
                                    normalLevelSelectBox[i].Select(true);
                            }

                            SaveGameLevelUpdate();
                            // This save has no storageDevice test. Anything SaveGame throws is
                            // discarded by the empty catch.
                            try
                            {
                                SaveGame(storageDevice);
                            }
                            catch (Exception)
                            { }
                            // music1 starts and creditsYPos is set to screenHeight, the bottom
                            // edge of the screen, before the state switches to CREDITS.
                            MediaPlayer.Play(music1);
                            creditsYPos = screenHeight;
                            myState = GAMESTATE.CREDITS;
                        }

                        //Retry
                        if (controller_1.IsButtonDown(Buttons.Y) && !menu_JukeBox.getActive())
                        {
                            // Retrying level 70 skips ActivateNextLevel, unlike the retry paths
                            // for won levels in the earlier ranges. It still records and saves
                            // progress before restarting.
                            normalExplosionTrigger = false;
                            normal_totalDestroyed = 0;

                            SaveGameLevelUpdate();

                            if (storageDevice != null)
                            {
                                try
                                {
                                    SaveGame(storageDevice);
                                }
                                catch (Exception) { }
                            }
                            RestartSameLevel();
                            hasFinishedSoundPlayed = false;
                            normalDone = false;
                        }
                    }
                }
                else
                {
                    // As in levels 61 to 69, any count other than goalOrbs loses once normalDone
                    // is set.
                    if (normal_totalDestroyed != normalLevels[currentLevel - 1].goalOrbs && normalDone)
                    {
                        if (explosion.getTime() == -1 && fadeAlphaGame <= 0)
                        {
                            // The loss sound plays only on the first frame this screen shows.
                            if (!hasFinishedSoundPlayed)
                            {
                                //play loss sound
                                sfx_levelLose.Play();
                                hasFinishedSoundPlayed = true;
                            }
                            //Retry
                            if ((controller_1.IsButtonDown(Buttons.A) || controller_1.IsButtonDown(Buttons.LeftStick) || controller_1.IsButtonDown(Buttons.RightStick)) && !menu_JukeBox.getActive())
                            {
                                // Retry after a loss on level 70 saves, with exceptions discarded,
                                // and restarts. Here hasFinishedSoundPlayed is reset before
                                // RestartSameLevel rather than after it.
                                normalExplosionTrigger = false;
                                normal_totalDestroyed = 0;
                                try
                                {
                                    SaveGame(storageDevice);
                                }
                                catch (Exception) { }
                                hasFinishedSoundPlayed = false;
                                RestartSameLevel();
                                normalDone = false;
                            }

                            //Back to level select
                            if (controller_1.IsButtonDown(Buttons.B) && !menu_JukeBox.getActive())
                            {
                                // Going back after a loss on level 70 restarts the menu song,
                                // selects only the level-70 box and saves without
                                // SaveGameLevelUpdate.
                                MediaPlayer.Stop();
                                MediaPlayer.Play(menuSong);
                                normalLevelSelectPos = currentLevel;
                                for (int i = 0; i < normalLevels.Length; i++)
                                {
                                    if (i != currentLevel - 1)
                                        normalLevelSelectBox[i].Select(false);

                                    if (i == currentLevel - 1)
                                        normalLevelSelectBox[i].Select(true);
                                }
                                try
                                {
                                    SaveGame(storageDevice);
                                }
                                catch (Exception) { }
                                hasFinishedSoundPlayed = false;
                                myState = GAMESTATE.MODE_NORMAL_LEVELSELECT;
                            }

                            // The loss overlay is drawn the same way as in the other ranges, after
                            // input is handled.
                            spriteBatch.Draw(gfx_menu_freeMode, new Rectangle(0, 0, screenWidth, screenHeight),
                                                new Color(Color.White, 0.5f));
                            spriteBatch.DrawString(levelSelectFontBig, "You lost!", new Vector2(vect_screenCenter.X, vect_screenCenter.Y - 25), Color.Red,
                                                    0.0f, vect_winTextOri, 1.2f, SpriteEffects.None, 0.0f);

                            spriteBatch.Draw(gfx_btn_a_retry, new Rectangle((int)vect_screenCenter.X - 90, (int)vect_screenCenter.Y + 10,
                                                                           gfx_btn_a_retry.Width, gfx_btn_a_retry.Height), Color.White);
                            spriteBatch.Draw(gfx_btn_bMenu, new Rectangle((int)vect_screenCenter.X - 90, (int)vect_screenCenter.Y + 60,
                                                                          gfx_btn_bMenu.Width, gfx_btn_bMenu.Height), Color.White);

                        }
                    }
                }
            }
        }


        /// <summary>
        /// Draws the in-play stats only when showUI is ALL or TOP. On the left is a counter such as
        /// "Destroyed: 7/10", built from normal_totalDestroyed and the current level's goalOrbs.
        /// The level label is anchored 25 pixels above the top-right corner of playArea, with
        /// origin vect_levelText. The number shown is the entry's number plus one, so a stored 4
        /// shows as "Level 5". Both lines index normalLevels with currentLevel - 1, so currentLevel
        /// must be at least 1.
        /// </summary>
        public void DrawComboStatsNormal()
        {
            if (showUI == SHOWUI.ALL || showUI == SHOWUI.TOP)
            {
                spriteBatch.DrawString(catFont, "Destroyed: " + normal_totalDestroyed + "/" + normalLevels[currentLevel - 1].goalOrbs, vect_comboStatPosLeft, Color.White);
                spriteBatch.DrawString(catFont, "Level " + (normalLevels[currentLevel-1].number+1), new Vector2(playArea.Right, playArea.Top - 25), Color.White,
                                        0.0f, vect_levelText, 1.0f, SpriteEffects.None, 0.0f);
            }
        }
    }
}
