/*
 * Draws the level-select screen through the shared spriteBatch, so every call needs an active
 * Begin/End pair around it. levelSetDisplay (0 to 4) picks which of five tabs is highlighted and
 * what the panel body shows: values 0–3 show a page of level boxes, and 4 shows a scrolling medal
 * list plus overall totals. LevelBoxNormalDrawStats separately prints the figures for the level in
 * currentLevel from normalLevels, and it draws nothing while the stats tab is shown.
 * DrawStatsPageIcons uses the xPos and yPos fields as a cursor, advancing yPos by 100 per medal
 * and restoring both at the end, so each call lays the list out again from startYPos.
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
#endregion

namespace Euphorium
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Each tab sits at Top - Height + 1, so its bottom row overlaps the background's top row
        /// by one pixel. Inactive tabs are drawn before the background, which covers that row, and
        /// the active tab is drawn after it so it looks joined to the panel. Any levelSetDisplay
        /// outside 0–4 draws no tabs and no background.
        /// </summary>
        public void LevelBoxNormalDraw()
        {
            // The A prompt's x is playArea.Right / 2, not the centre of the play area: with Right
            // = 1000 it lands at 500 whatever Left is. It sits 5 px below the play area.
            spriteBatch.Draw(gfx_btn_a_choose, new Rectangle((playArea.Right) / 2, (playArea.Bottom) + 5, gfx_btn_a_choose.Width, gfx_btn_a_choose.Height), Color.White);
            spriteBatch.Draw(gfx_btn_rb_plain, new Rectangle((playArea.Left) + 93, (playArea.Bottom) + 10, gfx_btn_rb_plain.Width, gfx_btn_rb_plain.Height), Color.White);
            spriteBatch.Draw(gfx_btn_bTitle, rect_windows_bbtn, Color.White);

            // The tab x offsets from Left are 92, 217, 342, 467 and 592, 125 px apart, and they
            // repeat in every branch below, so moving a tab means editing every branch.
            if ((levelSetDisplay == 0))
            {
                spriteBatch.Draw(gfx_tab_medium_deact, new Rectangle((playArea.Left) + 217, (playArea.Top) - gfx_tab_medium_deact.Height + 1, gfx_tab_medium_deact.Width, gfx_tab_medium_deact.Height), Color.White);
                spriteBatch.Draw(gfx_tab_hard_deact, new Rectangle((playArea.Left) + 342, (playArea.Top) - gfx_tab_hard_deact.Height + 1, gfx_tab_hard_deact.Width, gfx_tab_hard_deact.Height), Color.White);
                spriteBatch.Draw(gfx_tab_insane_deact, new Rectangle((playArea.Left) + 467, (playArea.Top) - gfx_tab_insane_deact.Height + 1, gfx_tab_insane_deact.Width, gfx_tab_insane_deact.Height), Color.White);
                spriteBatch.Draw(gfx_tab_settings_deact, new Rectangle((playArea.Left) + 592, (playArea.Top) - gfx_tab_settings_deact.Height + 1, gfx_tab_settings_deact.Width, gfx_tab_settings_deact.Height), Color.White);

                // The background takes its width from the texture but is stretched to the full
                // play area height, starting 95 px right of Left.
                spriteBatch.Draw(gfx_levelSelectBG, new Rectangle((playArea.Left) + 95, (playArea.Top), gfx_levelSelectBG.Width, playArea.Height), Color.White);

                spriteBatch.Draw(gfx_tab_easy_act, new Rectangle((playArea.Left) + 92, (playArea.Top) - gfx_tab_easy_act.Height + 1, gfx_tab_easy_act.Width, gfx_tab_easy_act.Height), Color.White);
            }
            else if ((levelSetDisplay == 1))
            {

                spriteBatch.Draw(gfx_tab_easy_deact, new Rectangle((playArea.Left) + 92, (playArea.Top) - gfx_tab_easy_deact.Height + 1, gfx_tab_easy_deact.Width, gfx_tab_easy_deact.Height), Color.White);
                spriteBatch.Draw(gfx_tab_hard_deact, new Rectangle((playArea.Left) + 342, (playArea.Top) - gfx_tab_hard_deact.Height + 1, gfx_tab_hard_deact.Width, gfx_tab_hard_deact.Height), Color.White);
                spriteBatch.Draw(gfx_tab_insane_deact, new Rectangle((playArea.Left) + 467, (playArea.Top) - gfx_tab_insane_deact.Height + 1, gfx_tab_insane_deact.Width, gfx_tab_insane_deact.Height), Color.White);
                spriteBatch.Draw(gfx_tab_settings_deact, new Rectangle((playArea.Left) + 592, (playArea.Top) - gfx_tab_settings_deact.Height + 1, gfx_tab_settings_deact.Width, gfx_tab_settings_deact.Height), Color.White);

                spriteBatch.Draw(gfx_levelSelectBG, new Rectangle((playArea.Left) + 95, (playArea.Top), gfx_levelSelectBG.Width, playArea.Height), Color.White);

                spriteBatch.Draw(gfx_tab_medium_act, new Rectangle((playArea.Left) + 217, (playArea.Top) - gfx_tab_medium_act.Height + 1, gfx_tab_medium_act.Width, gfx_tab_medium_act.Height), Color.White);
            }
            else if ((levelSetDisplay == 2))
            {

                spriteBatch.Draw(gfx_tab_easy_deact, new Rectangle((playArea.Left) + 92, (playArea.Top) - gfx_tab_easy_deact.Height + 1, gfx_tab_easy_deact.Width, gfx_tab_easy_deact.Height), Color.White);
                spriteBatch.Draw(gfx_tab_medium_deact, new Rectangle((playArea.Left) + 217, (playArea.Top) - gfx_tab_medium_deact.Height + 1, gfx_tab_medium_deact.Width, gfx_tab_medium_deact.Height), Color.White);
                spriteBatch.Draw(gfx_tab_insane_deact, new Rectangle((playArea.Left) + 467, (playArea.Top) - gfx_tab_insane_deact.Height + 1, gfx_tab_insane_deact.Width, gfx_tab_insane_deact.Height), Color.White);
                spriteBatch.Draw(gfx_tab_settings_deact, new Rectangle((playArea.Left) + 592, (playArea.Top) - gfx_tab_settings_deact.Height + 1, gfx_tab_settings_deact.Width, gfx_tab_settings_deact.Height), Color.White);

                spriteBatch.Draw(gfx_levelSelectBG, new Rectangle((playArea.Left) + 95, (playArea.Top), gfx_levelSelectBG.Width, playArea.Height), Color.White);

                spriteBatch.Draw(gfx_tab_hard_act, new Rectangle((playArea.Left) + 342, (playArea.Top) - gfx_tab_hard_act.Height + 1, gfx_tab_hard_act.Width, gfx_tab_hard_act.Height), Color.White);
            }
            else if ((levelSetDisplay == 3))
            {

                spriteBatch.Draw(gfx_tab_easy_deact, new Rectangle((playArea.Left) + 92, (playArea.Top) - gfx_tab_easy_deact.Height + 1, gfx_tab_easy_deact.Width, gfx_tab_easy_deact.Height), Color.White);
                spriteBatch.Draw(gfx_tab_medium_deact, new Rectangle((playArea.Left) + 217, (playArea.Top) - gfx_tab_medium_deact.Height + 1, gfx_tab_medium_deact.Width, gfx_tab_medium_deact.Height), Color.White);
                spriteBatch.Draw(gfx_tab_hard_deact, new Rectangle((playArea.Left) + 342, (playArea.Top) - gfx_tab_hard_deact.Height + 1, gfx_tab_hard_deact.Width, gfx_tab_hard_deact.Height), Color.White);
                spriteBatch.Draw(gfx_tab_settings_deact, new Rectangle((playArea.Left) + 592, (playArea.Top) - gfx_tab_settings_deact.Height + 1, gfx_tab_settings_deact.Width, gfx_tab_settings_deact.Height), Color.White);

                spriteBatch.Draw(gfx_levelSelectBG, new Rectangle((playArea.Left) + 95, (playArea.Top), gfx_levelSelectBG.Width, playArea.Height), Color.White);

                spriteBatch.Draw(gfx_tab_insane_act, new Rectangle((playArea.Left) + 467, (playArea.Top) - gfx_tab_insane_act.Height + 1, gfx_tab_insane_act.Width, gfx_tab_insane_act.Height), Color.White);
            }
            else if ((levelSetDisplay == 4))
            {

                spriteBatch.Draw(gfx_tab_easy_deact, new Rectangle((playArea.Left) + 92, (playArea.Top) - gfx_tab_easy_deact.Height + 1, gfx_tab_easy_deact.Width, gfx_tab_easy_deact.Height), Color.White);
                spriteBatch.Draw(gfx_tab_medium_deact, new Rectangle((playArea.Left) + 217, (playArea.Top) - gfx_tab_medium_deact.Height + 1, gfx_tab_medium_deact.Width, gfx_tab_medium_deact.Height), Color.White);
                spriteBatch.Draw(gfx_tab_hard_deact, new Rectangle((playArea.Left) + 342, (playArea.Top) - gfx_tab_hard_deact.Height + 1, gfx_tab_hard_deact.Width, gfx_tab_hard_deact.Height), Color.White);
                spriteBatch.Draw(gfx_tab_insane_deact, new Rectangle((playArea.Left) + 467, (playArea.Top) - gfx_tab_insane_deact.Height + 1, gfx_tab_insane_deact.Width, gfx_tab_insane_deact.Height), Color.White);

                spriteBatch.Draw(gfx_levelSelectBG, new Rectangle((playArea.Left) + 95, (playArea.Top), gfx_levelSelectBG.Width, playArea.Height), Color.White);

                spriteBatch.Draw(gfx_tab_settings_act, new Rectangle((playArea.Left) + 592, (playArea.Top) - gfx_tab_settings_act.Height + 1, gfx_tab_settings_act.Width, gfx_tab_settings_act.Height), Color.White);
            }

            // The badge follows the selected level, not the tab being viewed: 1–20 easy, 21–40
            // medium, 41–60 hard. For example, currentLevel 45 shows hard even on the easy tab.
            // Levels 61–70 show insane only while tab 3 is open, and values of 20 or below
            // (including zero or negative) fall into the easy branch.
            if (currentLevel < 21)
            {
                spriteBatch.Draw(gfx_difficultyEasy, levelSelectDifficulty, Color.White);
            }
            else if (currentLevel >= 21 && currentLevel < 41)
            {
                spriteBatch.Draw(gfx_difficultyMedium, levelSelectDifficulty, Color.White);
            }
            else if (currentLevel >= 41 && currentLevel < 61)
            {
                spriteBatch.Draw(gfx_difficultyHard, levelSelectDifficulty, Color.White);
            }
            else if (currentLevel >= 61 && currentLevel <= 70 && levelSetDisplay == 3)
            {
                spriteBatch.Draw(gfx_difficultyInsane, levelSelectDifficulty, Color.White);
            }

            // Each level tab draws a fixed index range of normalLevelSelectBox: 0–19, 20–39, 40–59
            // and 60–69. The array therefore needs at least 70 entries. Every box is drawn with
            // the same box texture and font.
            if (levelSetDisplay == 0)
            {
                for (int counter = 0; counter < (20); counter++)
                {
                    normalLevelSelectBox[counter].Draw(spriteBatch, gfx_levelSelectBox, levelSelectFont);
                }
            }

            else if (levelSetDisplay == 1)
            {
                for (int counter = 20; counter < (40); counter++)
                {
                    normalLevelSelectBox[counter].Draw(spriteBatch, gfx_levelSelectBox, levelSelectFont);
                }
            }

            else if (levelSetDisplay == 2)
            {
                for (int counter = 40; counter < (60); counter++)
                {
                    normalLevelSelectBox[counter].Draw(spriteBatch, gfx_levelSelectBox, levelSelectFont);
                }
            }

            else if (levelSetDisplay == 3)
            {
                for (int counter = 60; counter < (70); counter++)
                {
                    normalLevelSelectBox[counter].Draw(spriteBatch, gfx_levelSelectBox, levelSelectFont);
                }
            }
            

            else if ((levelSetDisplay == 4))
            {
                // The stats tab replaces the level boxes with the medal list and then the totals
                // text.
                DrawStatsPageIcons();
                DrawStatsPageText();
            }
        }

        /// <summary>
        /// Prints the selected level's figures as two strings at separate positions: labels in blue
        /// and values in white. Line breaks in the two strings match one for one, so each value
        /// lines up with its label. currentLevel is treated as 1-based, since normalLevels is
        /// indexed with currentLevel - 1, so a value of 0 would index -1.
        /// </summary>
        public void LevelBoxNormalDrawStats()
        {
            if (levelSetDisplay != 4)
            {
                spriteBatch.DrawString(catFont, "Level\n\nGoal:\nBest:\n\nBlast Radius:\nOrb Speed:", normalLevelStatTextPos, Color.CornflowerBlue);
                // Goal and best are each shown out of totalOrbs. Speed is multiplied by 5 and
                // passed to Math.Round, whose default rounding sends halves to the even number: a
                // speed of 0.5 gives 2.5, which displays as 2.
                spriteBatch.DrawString(catFont, (currentLevel) + "\n\n" + normalLevels[(currentLevel) - 1].goalOrbs + "/" + normalLevels[(currentLevel) - 1].totalOrbs + "\n" + normalLevels[(currentLevel) - 1].best + "/" + normalLevels[(currentLevel) - 1].totalOrbs + "\n\n" + normalLevels[(currentLevel) - 1].radius + "\n" + Math.Round((normalLevels[(currentLevel) - 1].speed) * 5), normalLevelStatNumPos, Color.White);
            }
        }

        /// <summary>
        /// The two arrows are the title cursor rotated 90° and 270° about its top-left corner,
        /// which swings each 20x20 image off its rectangle. The 90° arrow ends up covering x
        /// Left+60..80 just below the track, and the 270° arrow covers the same columns just above
        /// it.
        /// </summary>
        public void DrawStatsPageIcons()
        {
            spriteBatch.Draw(gfx_cursor_Title, new Rectangle((playArea.Left) + 80, (playArea.Bottom) - 35, 20, 20), null, Color.Gray, MathHelper.ToRadians(90), new Vector2(0, 0), SpriteEffects.None, 0);
            spriteBatch.Draw(gfx_cursor_Title, new Rectangle((playArea.Left) + 60, (playArea.Bottom) - 375, 20, 20), null, Color.Gray, MathHelper.ToRadians(270), new Vector2(0, 0), SpriteEffects.None, 0);
            
            // The track is a single source pixel stretched to 20x340 and tinted dark gray at 0.22
            // alpha. It spans Bottom-375 to Bottom-35, between the two arrows.
            spriteBatch.Draw(gfx_scrollBar, new Rectangle((playArea.Left) + 60, (playArea.Bottom) - 375, 20, 340), new Rectangle(0, 0, 1, 1), new Color(Color.DarkGray, .22f));
            // The thumb is inset 1 px inside the track, and its vertical position comes directly
            // from scrollYPos.
            spriteBatch.Draw(gfx_scrollBar, new Rectangle((playArea.Left) + 61, scrollYPos, 18, 18), Color.White);

            // Walks the eleven medals in a fixed order and selects each one into the
            // printAchievement field. The medal at position k is laid out at the starting yPos
            // plus 100·k. For example, if the start is Top+200, medal 1 sits at Top+300.
            for (int counter = 0; counter < 11; counter++)
            {
                switch (counter)
                {
                    case 0: printAchievement = ach_orbs1;
                        break;
                    case 1: printAchievement = ach_orbs2;
                        break;
                    case 2: printAchievement = ach_orbs3;
                        break;
                    case 3: printAchievement = ach_orbs4;
                        break;
                    case 4: printAchievement = ach_easy;
                        break;
                    case 5: printAchievement = ach_medium;
                        break;
                    case 6: printAchievement = ach_hard;
                        break;
                    case 7: printAchievement = ach_insane;
                        break;
                    case 8: printAchievement = ach_kitty;
                        break;
                    case 9: printAchievement = ach_missOne;
                        break;
                    case 10: printAchievement = ach_rain;
                        break;
                }

                // Unlocked medals are drawn in full color with their name and description. The
                // else branch draws locked medals darkened to 0.25 gray with placeholder text.
                if (printAchievement.isActivated() == true)
                {
                    // A medal is drawn only when yPos lies strictly between Top+170 and Bottom-90.
                    // Medals outside that band are skipped, but they still take up their 100 px
                    // below, which is how scrolling hides them.
                    if (yPos < ((playArea.Bottom) - 90) && yPos > ((playArea.Top) + 170))
                    {
                        switch (counter)
                        {
                            case 0:
                                // The icon is right-aligned 3 px left of xPos. Every case uses
                                // gfx_ach_orbs1's width and height, so all eleven icons are drawn
                                // at that one size whatever their own texture size.
                                spriteBatch.Draw(gfx_ach_orbs1, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), Color.White);
                                break;

                            case 1:
                                spriteBatch.Draw(gfx_ach_orbs2, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), Color.White);
                                break;

                            case 2:
                                spriteBatch.Draw(gfx_ach_orbs3, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), Color.White);
                                break;

                            case 3:
                                spriteBatch.Draw(gfx_ach_orbs4, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), Color.White);
                                break;

                            case 4:
                                spriteBatch.Draw(gfx_ach_easy, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), Color.White);
                                break;

                            case 5:
                                spriteBatch.Draw(gfx_ach_medium, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), Color.White);
                                break;

                            case 6:
                                spriteBatch.Draw(gfx_ach_hard, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), Color.White);
                                break;

                            case 7:
                                spriteBatch.Draw(gfx_ach_insane, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), Color.White);
                                break;

                            case 8:
                                spriteBatch.Draw(gfx_ach_kitty, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), Color.White);
                                break;

                            case 9:
                                spriteBatch.Draw(gfx_ach_missOne, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), Color.White);
                                break;

                            case 10:
                                spriteBatch.Draw(gfx_ach_rain, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), Color.White);
                                break;
                        }

                        // The name starts 3 px right of xPos, on the same baseline as the icon's
                        // top.
                        spriteBatch.DrawString(catFont, printAchievement.getName(), new Vector2(xPos + 3, yPos), Color.LightGreen);

                        // A description containing a line break starts at yPos+25 instead of
                        // yPos+35. This raises two-line text by 10 px so it stays within the
                        // medal's row.
                        if (printAchievement.getDescription().Contains("\n"))
                        {
                            spriteBatch.DrawString(catFont, printAchievement.getDescription(), new Vector2(xPos + 3, yPos + 25), Color.White);
                        }
                        else
                        {
                            spriteBatch.DrawString(catFont, printAchievement.getDescription(), new Vector2(xPos + 3, yPos + 35), Color.White);
                        }
                    }
                }
                else if (printAchievement.isActivated() == false)
                {
                    if (yPos < ((playArea.Bottom) - 90) && yPos > ((playArea.Top) + 170))
                    {
                        switch (counter)
                        {
                            case 0:
                                spriteBatch.Draw(gfx_ach_orbs1, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), new Color(.25f, .25f, .25f));
                                break;

                            case 1:
                                spriteBatch.Draw(gfx_ach_orbs2, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), new Color(.25f, .25f, .25f));
                                break;

                            case 2:
                                spriteBatch.Draw(gfx_ach_orbs3, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), new Color(.25f, .25f, .25f));
                                break;

                            case 3:
                                spriteBatch.Draw(gfx_ach_orbs4, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), new Color(.25f, .25f, .25f));
                                break;

                            case 4:
                                spriteBatch.Draw(gfx_ach_easy, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), new Color(.25f, .25f, .25f));
                                break;

                            case 5:
                                spriteBatch.Draw(gfx_ach_medium, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), new Color(.25f, .25f, .25f));
                                break;

                            case 6:
                                spriteBatch.Draw(gfx_ach_hard, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), new Color(.25f, .25f, .25f));
                                break;

                            case 7:
                                spriteBatch.Draw(gfx_ach_insane, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), new Color(.25f, .25f, .25f));
                                break;

                            case 8:
                                spriteBatch.Draw(gfx_ach_kitty, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), new Color(.25f, .25f, .25f));
                                break;

                            case 9:
                                spriteBatch.Draw(gfx_ach_missOne, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), new Color(.25f, .25f, .25f));
                                break;

                            case 10:
                                spriteBatch.Draw(gfx_ach_rain, new Rectangle(xPos - (gfx_ach_orbs1.Width) - 3, yPos, (gfx_ach_orbs1.Width), (gfx_ach_orbs1.Height)), new Color(.25f, .25f, .25f));
                                break;
                        }

                        // Locked text starts at xPos itself rather than xPos+3, so it sits 3 px
                        // further left than unlocked names.
                        spriteBatch.DrawString(catFont, "LOCKED", new Vector2(xPos, yPos), Color.Gray);
                        // The two checks of Guide.IsTrialMode are complementary, so exactly one of
                        // the two locked messages is drawn at yPos+35.
                        if (!Guide.IsTrialMode)
                        {
                            spriteBatch.DrawString(catFont, "You have yet to earn this medal!", new Vector2(xPos, yPos + 35), Color.Gray);
                        }
                        if (Guide.IsTrialMode)
                        {
                            spriteBatch.DrawString(catFont, "Not available in trial!", new Vector2(xPos, yPos + 35), Color.Gray);
                        }
                    }
                }

                // yPos advances even for medals that were skipped, which keeps the spacing fixed
                // while the list scrolls.
                yPos += 100;
            }

            // Restores the cursor fields, with xPos at Left+193 and yPos at startYPos. The next
            // call then lays out the list from the current scroll start instead of continuing from
            // 1100 px further down.
            xPos = (playArea.Left) + 193;
            yPos = startYPos;
        }

        public void DrawStatsPageText()
        {
            spriteBatch.DrawString(catFont, "Total Time Played\n\nTotal Orbs Destroyed\n\nGame Completion", new Vector2((playArea.Left) + 105, (playArea.Top) + 5), Color.CornflowerBlue);
            // timeString is drawn with no leading newline, so it sits on the first label line.
            spriteBatch.DrawString(catFont, timeString, new Vector2((playArea.Left) + 610, (playArea.Top) + 5), Color.White, 0f, vect_timeStringOri, 1f, SpriteEffects.None, 0f);
            spriteBatch.DrawString(catFont, "\n\n" + free_totalDestroyed, new Vector2((playArea.Left) + 610, (playArea.Top) + 5), Color.White, 0f, vect_comboStatOriRight, 1f, SpriteEffects.None, 0f);
            // The float cast keeps the division from being integer division. With 4 medals,
            // 4/11·100 = 36.36, which rounds to 36%, whereas integer division would give 0. The
            // divisor 11 matches the number of medals listed above.
            spriteBatch.DrawString(catFont, "\n\n\n\n" + Math.Round((float)totalAchievements / 11 * 100, 0) + "%", new Vector2((playArea.Left) + 610, (playArea.Top) + 5), Color.White, 0f, vect_achPercentOriRight, 1f, SpriteEffects.None, 0f);
        }
    }
}
