/*
 * Turns left-stick, D-pad and A-button input into menu moves, setting changes and state changes,
 * and declares the game-state enums and the level and save structs. CheckThumbStickLeftX and
 * CheckThumbStickLeftY move through the jukebox grid, the free-mode settings menu and the title
 * options; ChooseTitleOption acts on the chosen title entry; ExitToMenu resets play and returns to
 * the title or level select. Most actions share optionTimer as a cooldown: they run only while it
 * is zero and then raise it, so a held stick does not repeat every frame. Menu input is taken only
 * when a menu sits exactly at its resting X position.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace Euphorium
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        // Rectangle for physical boundaries of the orbs
        static Rectangle playArea = new Rectangle(128, 72, 1024, 576);

        // - ENUM
        public enum GAMESTATE
        {
            TITLE,
            MODE_NORMAL,
            /// <summary>
            /// Entered from title option 0, and by ExitToMenu when leaving normal mode.
            /// </summary>
            MODE_NORMAL_LEVELSELECT,
            MODE_PUZZLE,
            MODE_FREE,
            CREDITS,
            /// <summary>
            /// Entered instead of MODE_FREE when title option 1 is chosen while Guide.IsTrialMode
            /// is true.
            /// </summary>
            TRIALNAG,
        }

        public enum SHOWUI
        {
            ALL,
            TOP,
            BOTTOM,
            OFF
        }

        // - REBINDING

        public void CheckThumbStickLeftX()
        {
            // The jukebox and free-mode menus are read in free and normal modes only.
            if (myState == GAMESTATE.MODE_FREE || myState == GAMESTATE.MODE_NORMAL)
            {
                // Requires an exact X match, so input is ignored while the menu is still sliding
                // into place.
                if (menu_JukeBox.getActive() && menu_JukeBox.getPosition().X == playArea.Right - 300)
                {
                    // The jukebox items form two columns of six rows: 0,1,2,6,7,8 on the left and
                    // 3,4,5,9,10,11 on the right, so moving three items crosses columns. For
                    // example, item 4 with the stick pushed left becomes item 1. These horizontal
                    // moves are not gated on optionTimer.
                    if (controller_1.ThumbSticks.Left.X < -0.5f)
                    {
                        // Only right-column items can move left; on a left-column item the stick
                        // does nothing.
                        if (menu_JukeBox.getItem() == 3 || menu_JukeBox.getItem() == 4 || menu_JukeBox.getItem() == 5
                            || menu_JukeBox.getItem() == 9 || menu_JukeBox.getItem() == 10 || menu_JukeBox.getItem() == 11)
                        {
                            menu_JukeBox.prevItem();
                            menu_JukeBox.prevItem();
                            menu_JukeBox.prevItem();
                            sfx_menuChoose.Play(0.25f, 0, 0);
                            // Raising optionTimer blocks the vertical jukebox moves, which wait
                            // for it to be zero.
                            optionTimer++;
                        }
                    }
                    if (controller_1.ThumbSticks.Left.X > 0.5f)
                    {
                        if (menu_JukeBox.getItem() == 0 || menu_JukeBox.getItem() == 1 || menu_JukeBox.getItem() == 2
                            || menu_JukeBox.getItem() == 6 || menu_JukeBox.getItem() == 7 || menu_JukeBox.getItem() == 8)
                        {
                            menu_JukeBox.nextItem();
                            menu_JukeBox.nextItem();
                            menu_JukeBox.nextItem();
                            sfx_menuChoose.Play(0.25f, 0, 0);
                            optionTimer++;
                        }
                    }
                }
                // The free-mode settings menu is read only when resting at the play area's left
                // edge. Item 1 is the orb count, 2 the speed, 3 the size, 4 the cursor radius and
                // 5 the exit entry.
                if (menu_freeMode.getActive() && menu_freeMode.getPosition().X == playArea.Left)
                {
                    // Settings can be changed only in free mode, but the exit entry below also
                    // works in normal mode.
                    if (myState == GAMESTATE.MODE_FREE)
                    {
                        // The stick changes the orb count without checking optionTimer, so a held
                        // stick moves it by one every call, kept between 1 and arraySize.
                        if (controller_1.ThumbSticks.Left.X > 0.5f && menu_freeMode.getItem() == 1 && ballAmount < arraySize)
                        {
                            sfx_menuTick.Play(0.1f, 0, 0);
                            ballAmount++;
                        }
                        if (controller_1.ThumbSticks.Left.X < -0.5f && menu_freeMode.getItem() == 1 && ballAmount > 1)
                        {
                            sfx_menuTick.Play(0.1f, 0, 0);
                            ballAmount--;
                        }
                        // Speed moves in steps of 0.2 with a 10-call cooldown. The bound checks
                        // are made before the step, so the value can reach one step past 0 or 10
                        // only when float rounding leaves it just inside the bound.
                        if (controller_1.ThumbSticks.Left.X > 0.5f && menu_freeMode.getItem() == 2 && ballSpeed < 10 && optionTimer == 0)
                        {
                            sfx_menuTick.Play(0.1f, 0, 0);
                            ballSpeed += 0.2f;
                            optionTimer += 10;
                        }
                        if (controller_1.ThumbSticks.Left.X < -0.5f && menu_freeMode.getItem() == 2 && ballSpeed > 0 && optionTimer == 0)
                        {
                            sfx_menuTick.Play(0.1f, 0, 0);
                            ballSpeed -= 0.2f;
                            optionTimer += 10;
                        }
                        if (controller_1.ThumbSticks.Left.X > 0.5f && menu_freeMode.getItem() == 3 && ballSize < 10 && optionTimer == 0)
                        {
                            sfx_menuTick.Play(0.1f, 0, 0);
                            ballSize++;
                            optionTimer += 10;
                        }
                        if (controller_1.ThumbSticks.Left.X < -0.5f && menu_freeMode.getItem() == 3 && ballSize > 1 && optionTimer == 0)
                        {
                            sfx_menuTick.Play(0.1f, 0, 0);
                            ballSize--;
                            optionTimer += 10;
                        }
                        // Radius stays within 1 to 20. The cursor is repositioned with the new
                        // radius so its size follows the setting at once.
                        if (controller_1.ThumbSticks.Left.X > 0.5f && menu_freeMode.getItem() == 4 && radius < 20 && optionTimer == 0)
                        {
                            sfx_menuTick.Play(0.1f, 0, 0);
                            radius++;
                            cursor.setPosition(cursorPosX, cursorPosY, radius);
                            optionTimer += 7;
                        }
                        if (controller_1.ThumbSticks.Left.X < -0.5f && menu_freeMode.getItem() == 4 && radius > 1 && optionTimer == 0)
                        {
                            sfx_menuTick.Play(0.1f, 0, 0);
                            radius--;
                            cursor.setPosition(cursorPosX, cursorPosY, radius);
                            optionTimer += 7;
                        }
                        // The D-pad repeats the four stick adjustments with a shorter cooldown of
                        // 5. Unlike the stick, the D-pad change to the orb count is also gated on
                        // optionTimer.
                        if (controller_1.IsButtonDown(Microsoft.Xna.Framework.Input.Buttons.DPadRight) && menu_freeMode.getItem() == 1 && ballAmount < arraySize && optionTimer == 0)
                        {
                            sfx_menuTick.Play(0.1f, 0, 0);
                            ballAmount++;
                            optionTimer += 5;
                        }
                        if (controller_1.IsButtonDown(Microsoft.Xna.Framework.Input.Buttons.DPadLeft) && menu_freeMode.getItem() == 1 && ballAmount > 1 && optionTimer == 0)
                        {
                            sfx_menuTick.Play(0.1f, 0, 0);
                            ballAmount--;
                            optionTimer += 5;
                        }
                        if (controller_1.IsButtonDown(Microsoft.Xna.Framework.Input.Buttons.DPadRight) && menu_freeMode.getItem() == 2 && ballSpeed < 10 && optionTimer == 0)
                        {
                            sfx_menuTick.Play(0.1f, 0, 0);
                            ballSpeed += 0.2f;
                            optionTimer += 5;
                        }
                        if (controller_1.IsButtonDown(Microsoft.Xna.Framework.Input.Buttons.DPadLeft) && menu_freeMode.getItem() == 2 && ballSpeed > 0 && optionTimer == 0)
                        {
                            sfx_menuTick.Play(0.1f, 0, 0);
                            ballSpeed -= 0.2f;
                            optionTimer += 5;
                        }
                        if (controller_1.IsButtonDown(Microsoft.Xna.Framework.Input.Buttons.DPadRight) && menu_freeMode.getItem() == 3 && ballSize < 10 && optionTimer == 0)
                        {
                            sfx_menuTick.Play(0.1f, 0, 0);
                            ballSize++;
                            optionTimer += 5;
                        }
                        if (controller_1.IsButtonDown(Microsoft.Xna.Framework.Input.Buttons.DPadLeft) && menu_freeMode.getItem() == 3 && ballSize > 1 && optionTimer == 0)
                        {
                            sfx_menuTick.Play(0.1f, 0, 0);
                            ballSize--;
                            optionTimer += 5;
                        }
                        if (controller_1.IsButtonDown(Microsoft.Xna.Framework.Input.Buttons.DPadRight) && menu_freeMode.getItem() == 4 && radius < 20 && optionTimer == 0)
                        {
                            sfx_menuTick.Play(0.1f, 0, 0);
                            radius++;
                            cursor.setPosition(cursorPosX, cursorPosY, radius);
                            optionTimer += 5;
                        }
                        if (controller_1.IsButtonDown(Microsoft.Xna.Framework.Input.Buttons.DPadLeft) && menu_freeMode.getItem() == 4 && radius > 1 && optionTimer == 0)
                        {
                            sfx_menuTick.Play(0.1f, 0, 0);
                            radius--;
                            cursor.setPosition(cursorPosX, cursorPosY, radius);
                            optionTimer += 5;
                        }
                    }
                    // Choosing item 5 steps back four items to item 1, so the menu opens on the
                    // orb count next time, then saves and leaves the mode.
                    if (ButtonA() && menu_freeMode.getItem() == 5)
                    {
                        menu_freeMode.prevItem();
                        menu_freeMode.prevItem();
                        menu_freeMode.prevItem();
                        menu_freeMode.prevItem();
                        // A failed save is swallowed so leaving the mode is never blocked;
                        // ExitToMenu then attempts its own save as well.
                        if (storageDevice != null)
                        {
                            try
                            {
                                SaveGame(storageDevice);
                            }
                            catch
                            {
                            }
                        }
                        isPaused = false;
                        optionTimer++;
                        ExitToMenu();
                    }
                }
            }
        }

        /// <summary>
        /// Title options range from 0 to 2 and do not wrap; each step raises optionTimer for one
        /// cooldown.
        /// </summary>
        public void CheckThumbStickLeftY()
        {
            if (myState == GAMESTATE.TITLE)
            {
                if (controller_1.ThumbSticks.Left.Y > 0.5f && titleOption > 0 && optionTimer == 0)
                {
                    sfx_menuChoose.Play(0.5f, 0, 0);
                    titleOption--;
                    optionTimer++;
                }
                if (controller_1.ThumbSticks.Left.Y < -0.5f && titleOption < 2 && optionTimer == 0)
                {
                    sfx_menuChoose.Play(0.5f, 0, 0);
                    titleOption++;
                    optionTimer++;
                }
            }
            if (myState == GAMESTATE.MODE_FREE || myState == GAMESTATE.MODE_NORMAL)
            {
                if (menu_JukeBox.getActive() && menu_JukeBox.getPosition().X == playArea.Right - 300)
                {
                    if (optionTimer == 0)
                    {
                        // Moving down runs through the same column and crosses from the top block
                        // to the bottom one: items 2 and 5 jump by four to 6 and 9. Items 8 and 11
                        // are the bottom of each column and do not move. For example, 1 becomes 2,
                        // 2 becomes 6, and 8 stays 8.
                        if (controller_1.ThumbSticks.Left.Y < -0.5f)
                        {
                            if (menu_JukeBox.getItem() == 2 || menu_JukeBox.getItem() == 5)
                            {
                                menu_JukeBox.nextItem();
                                menu_JukeBox.nextItem();
                                menu_JukeBox.nextItem();
                                menu_JukeBox.nextItem();
                                sfx_menuChoose.Play(0.25f, 0, 0);
                                optionTimer++;
                            }
                            else if (menu_JukeBox.getItem() <= 11 && menu_JukeBox.getItem() != 2 && menu_JukeBox.getItem() != 5 && menu_JukeBox.getItem() != 8 && menu_JukeBox.getItem() != 11)
                            {
                                menu_JukeBox.nextItem();
                                sfx_menuChoose.Play(0.25f, 0, 0);
                                optionTimer++;
                            }
                        }
                        // Moving up mirrors moving down: 6 becomes 2 and 9 becomes 5, while 0, 3,
                        // 6 and 9 do not step by one because they head a column or have been
                        // handled by the jump above.
                        if (controller_1.ThumbSticks.Left.Y > 0.5f)
                        {
                            if (menu_JukeBox.getItem() == 6 || menu_JukeBox.getItem() == 9)
                            {
                                menu_JukeBox.prevItem();
                                menu_JukeBox.prevItem();
                                menu_JukeBox.prevItem();
                                menu_JukeBox.prevItem();
                                sfx_menuChoose.Play(0.25f, 0, 0);
                                optionTimer++;
                            }
                            else if (menu_JukeBox.getItem() >= 0 && menu_JukeBox.getItem() != 0 && menu_JukeBox.getItem() != 3 && menu_JukeBox.getItem() != 6 && menu_JukeBox.getItem() != 9)
                            {
                                menu_JukeBox.prevItem();
                                sfx_menuChoose.Play(0.25f, 0, 0);
                                optionTimer++;
                            }
                        }
                    }
                }
                // Vertical moves in the free-mode menu are left to the menu's own nextItem and
                // prevItem; this method sets no bounds on them.
                if (menu_freeMode.getActive() && menu_freeMode.getPosition().X == playArea.Left)
                {
                    if (optionTimer == 0)
                    {
                        if (controller_1.ThumbSticks.Left.Y < -0.5f)
                        {
                            menu_freeMode.nextItem();
                            sfx_menuChoose.Play(0.25f, 0, 0);
                            optionTimer++;
                        }
                        if (controller_1.ThumbSticks.Left.Y > 0.5f)
                        {
                            menu_freeMode.prevItem();
                            sfx_menuChoose.Play(0.25f, 0, 0);
                            optionTimer++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each entry runs only when optionTimer is zero and raises it, so the button press that
        /// starts a mode cannot also trigger input in that mode. Setting fadeAlpha to 1 starts each
        /// new screen fully faded.
        /// </summary>
        public void ChooseTitleOption()
        {
            if (myState == GAMESTATE.TITLE && optionTimer == 0)
            {
                if (titleOption == 0)
                {
                    sfx_menuSelect.Play();
                    fadeAlpha = 1;
                    optionTimer++;
                    // Normal mode always opens on the first level set.
                    levelSetDisplay = 0;
                    myState = GAMESTATE.MODE_NORMAL_LEVELSELECT;
                }
                else if (titleOption == 1 && !Guide.IsTrialMode)
                {
                    sfx_menuSelect.Play();
                    fadeAlpha = 1;
                    optionTimer++;
                    myState = GAMESTATE.MODE_FREE;
                    MediaPlayer.Play(music1);
                }
                else if (titleOption == 1 && Guide.IsTrialMode)
                {
                    sfx_menuSelect.Play();
                    fadeAlpha = 1;
                    optionTimer++;
                    myState = GAMESTATE.TRIALNAG;
                    MediaPlayer.Play(music1);
                }
                else if (titleOption == 2)
                {
                    sfx_menuChoose.Play();
                    // Content is unloaded before Exit is requested.
                    UnloadContent();
                    this.Exit();
                }
            }
        }

        /// <summary>
        /// Runs only while the free-mode menu is further right than -300. It closes that menu,
        /// resets the play state, saves, and sends free mode to the title and normal mode to level
        /// select.
        /// </summary>
        public void ExitToMenu()
        {
            if (menu_freeMode.getPosition().X > -300)
            {
                menu_freeMode.Activate(false);
                menu_freeMode.Contract(true);
                menu_freeMode.Expand(false);
                menu_freeMode.contractX();
                chainTrigger = false;
                comboCount = 0;
                normal_totalDestroyed = 0;
                fadeAlpha = 1;
                ResetBalls(0);
                // The radius is read from the level being left, before currentLevel is reset
                // below. currentLevel must be between 1 and normalLevels.Length here, or the index
                // fails.
                radius = normalLevels[currentLevel - 1].radius;
                MediaPlayer.Stop();
                titleOption = 0;
                // A time of -1 clears any running explosion.
                explosion.setTime(-1);
                if (storageDevice != null)
                {
                    try
                    {
                        SaveGame(storageDevice);
                    }
                    catch
                    {
                    }
                }
                // In states other than free and normal, the reset and save still happen but the
                // state does not change.
                if (myState == GAMESTATE.MODE_FREE)
                {
                    myState = GAMESTATE.TITLE;
                }
                else if (myState == GAMESTATE.MODE_NORMAL)
                {
                    // Each level set holds 20 levels, so set n starts at level 20n + 1. For
                    // example, levelSetDisplay 2 gives level 41, whose box is index 40. If
                    // levelSetDisplay is above 3, the current level is kept.
                    if (levelSetDisplay == 0)
                    {
                        normalLevelSelectPos = 1;
                        currentLevel = 1;
                    }
                    else if (levelSetDisplay == 1)
                    {
                        normalLevelSelectPos = 21;
                        currentLevel = 21;
                    }
                    else if (levelSetDisplay == 2)
                    {
                        normalLevelSelectPos = 41;
                        currentLevel = 41;
                    }
                    else if (levelSetDisplay == 3)
                    {
                        normalLevelSelectPos = 61;
                        currentLevel = 61;
                    }

                    // Exactly one level box ends up selected: the one at index currentLevel - 1.
                    // All the others are cleared.
                    for (int cnt = 0; cnt < normalLevels.Length; cnt++)
                    {
                        if (cnt != currentLevel - 1)
                        {
                            normalLevelSelectBox[cnt].Select(false);
                        }
                        if (cnt == currentLevel - 1)
                        {
                            normalLevelSelectBox[cnt].Select(true);
                        }
                    }

                    myState = GAMESTATE.MODE_NORMAL_LEVELSELECT;
                }
            }
        }

        /// <summary>
        /// Describes one normal-mode level. The whole array is stored inside SaveGameData, so
        /// completion state and best scores persist with the save. ExitToMenu reads radius from it
        /// as the cursor radius.
        /// </summary>
        public struct NormalModeLevel
        {
            public bool completed;
            public int difficulty;
            public int goalOrbs;
            public int number;
            public int radius;
            public int totalOrbs;
            public int best;
            public float speed;
        } //end struct

        /// <summary>
        /// Every field is public, so a serializer that writes public fields stores them all;
        /// renaming or removing a field changes the stored format.
        /// </summary>
        [Serializable]
        public struct SaveGameData
        {
            // Options
            public Vector3 time;

            // Achievements
            // Overall//
            public int totalAchievements;
            /// <summary>
            /// Together with kittyCount, these are totals kept across sessions, alongside the
            /// achievement flags below.
            /// </summary>
            public int totalOrbsDestroyed;
            public int kittyCount;

            // Sound settings
            public float volumeSFX;
            /// <summary>
            /// Stored next to the sound-effect volume so both levels are restored on load.
            /// </summary>
            public float volumeBGM;

            // Achievements: overall and categorical
            public bool ach_orbs1;
            /// <summary>
            /// The four orb achievements sit next to each other, one per tier, alongside the
            /// per-difficulty flags that follow.
            /// </summary>
            public bool ach_orbs2;
            public bool ach_orbs3;
            public bool ach_orbs4;
            public bool ach_easy;
            public bool ach_medium;
            public bool ach_hard;
            public bool ach_insane;

            // Achievements: misc.
            public bool ach_kitty;
            /// <summary>
            /// Miscellaneous achievements are stored as independent flags; each stays set once
            /// earned.
            /// </summary>
            public bool ach_rain;
            public bool ach_missOne;
            public bool ach_perfect1;
            public bool ach_perfect2;

            // Normal Mode levels
            public NormalModeLevel[] normalModeLevel;

        }
    }
}
