using System.Linq;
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
	/// <summary>
	/// This is the main type for your game.
	/// </summary>
	public partial class Game1 : Microsoft.Xna.Framework.Game
	{
		
		
		//	Achievement stuff, fyi.


		public void AchievementDraw(Achievement newAch)
		{
			spriteBatch.Draw(gfx_achievement, rect_achievement, Color.White);
			spriteBatch.DrawString(catFont, newAch.getName(), new Vector2(rect_achievement.X + 100, rect_achievement.Y + 45), Color.White);
			if (newAch == ach_easy)
			{
				// Every icon uses the size of gfx_ach_kitty, so all the icon textures are assumed
				// to share those dimensions.
				spriteBatch.Draw(gfx_ach_easy, new Rectangle(rect_achievement.Left + 7, rect_achievement.Top + 7, gfx_ach_kitty.Width, gfx_ach_kitty.Height), Color.White);
			}
			if (newAch == ach_medium)
			{
				spriteBatch.Draw(gfx_ach_medium, new Rectangle(rect_achievement.Left + 7, rect_achievement.Top + 7, gfx_ach_kitty.Width, gfx_ach_kitty.Height), Color.White);
			}
			if (newAch == ach_hard)
			{
				spriteBatch.Draw(gfx_ach_hard, new Rectangle(rect_achievement.Left + 7, rect_achievement.Top + 7, gfx_ach_kitty.Width, gfx_ach_kitty.Height), Color.White);
			}
			if (newAch == ach_insane)
			{
				spriteBatch.Draw(gfx_ach_insane, new Rectangle(rect_achievement.Left + 7, rect_achievement.Top + 7, gfx_ach_kitty.Width, gfx_ach_kitty.Height), Color.White);
			}
			if (newAch == ach_orbs1)
			{
				spriteBatch.Draw(gfx_ach_orbs1, new Rectangle(rect_achievement.Left + 7, rect_achievement.Top + 7, gfx_ach_kitty.Width, gfx_ach_kitty.Height), Color.White);
			}
			if (newAch == ach_orbs2)
			{
				spriteBatch.Draw(gfx_ach_orbs2, new Rectangle(rect_achievement.Left + 7, rect_achievement.Top + 7, gfx_ach_kitty.Width, gfx_ach_kitty.Height), Color.White);
			}
			if (newAch == ach_orbs3)
			{
				spriteBatch.Draw(gfx_ach_orbs3, new Rectangle(rect_achievement.Left + 7, rect_achievement.Top + 7, gfx_ach_kitty.Width, gfx_ach_kitty.Height), Color.White);
			}
			if (newAch == ach_orbs4)
			{
				spriteBatch.Draw(gfx_ach_orbs4, new Rectangle(rect_achievement.Left + 7, rect_achievement.Top + 7, gfx_ach_kitty.Width, gfx_ach_kitty.Height), Color.White);
			}
			if (newAch == ach_kitty)
			{
				spriteBatch.Draw(gfx_ach_kitty, new Rectangle(rect_achievement.Left + 7, rect_achievement.Top + 7, gfx_ach_kitty.Width, gfx_ach_kitty.Height), Color.White);
			}
			if (newAch == ach_missOne)
			{
				spriteBatch.Draw(gfx_ach_missOne, new Rectangle(rect_achievement.Left + 7, rect_achievement.Top + 7, gfx_ach_kitty.Width, gfx_ach_kitty.Height), Color.White);
			}
			if (newAch == ach_rain)
			{
				spriteBatch.Draw(gfx_ach_rain, new Rectangle(rect_achievement.Left + 7, rect_achievement.Top + 7, gfx_ach_kitty.Width, gfx_ach_kitty.Height), Color.White);
			}
			
		
		}

		#region Differnet Methods
		
		//	This method is for centering
		//	the text displayed after the level is completed
		//	or the game is lost.
		public void CenterText()
		{


			vect_stringLengthWin = levelSelectFontBig.MeasureString("You lost!");
			vect_winTextOri.X = vect_stringLengthWin.X / 2;
			vect_winTextOri.Y = vect_stringLengthWin.Y / 2;

			// currentLevel is 1-based and indexes normalLevels at currentLevel - 1, so it must be
			// at least 1 whenever this runs, even in free mode.
			vect_stringLengthCenter = levelSelectFont.MeasureString("Level "
								 + normalLevels[currentLevel - 1].number +
								 "\nDestroy " + normalLevels[currentLevel - 1].goalOrbs +
								 " out of " + normalLevels[currentLevel - 1].totalOrbs +
								 " orbs!");
			vect_goalTextOri.X = vect_stringLengthCenter.X / 2;
			vect_goalTextOri.Y = vect_stringLengthCenter.Y / 2;

			vect_stringLengthLevel = catFont.MeasureString("Level " + normalLevels[currentLevel - 1].number);
			// Only the width is stored, as a right-edge origin, while the other origins are half
			// sizes meant for centering.
			vect_levelText.X = vect_stringLengthLevel.X;

			vect_pauseStringLength = levelSelectFontBig.MeasureString("Paused");
			vect_pauseStringCenter.X = vect_pauseStringLength.X / 2;
			vect_pauseStringCenter.Y = vect_pauseStringLength.Y / 2;

		}

		//	This method loads any achievements that the player has unlocked.
		//	Is called in Update, not Initialize.
		public void LoadAchievements()
		{
			// Only true flags are applied, so an achievement already active stays active even when
			// the save says false.
			if (saveGameData.ach_orbs1)
				ach_orbs1.Activate(true);
			if (saveGameData.ach_orbs2)
				ach_orbs2.Activate(true);
			if (saveGameData.ach_orbs3)
				ach_orbs3.Activate(true);
			if (saveGameData.ach_orbs4)
				ach_orbs4.Activate(true);
			if (saveGameData.ach_easy)
				ach_easy.Activate(true);
			if (saveGameData.ach_hard)
				ach_hard.Activate(true);
			if (saveGameData.ach_insane)
				ach_insane.Activate(true);
			if (saveGameData.ach_kitty)
				ach_kitty.Activate(true);
			if (saveGameData.ach_medium)
				ach_medium.Activate(true);
			if (saveGameData.ach_missOne)
				ach_missOne.Activate(true);
			if (saveGameData.ach_rain)
				ach_rain.Activate(true);

		}

		//	This method checks the achievements for unlocking.
		//	This is checked every update, so be careful of that when
		//	dealing with if-statements. (Works the other way around too.)
		//	THIS CHECK IS ONLY FOR FREE MODE!
		public void CheckAchievements()
		{
			// achTimer counts 1..159 while an unlock banner is shown and resets to 0 at 160. A
			// value of 0 means idle, and the unlock blocks start it by raising it to 1.
			if (achTimer > 0 && achTimer < 160)
			{
				achTimer++;
			}
			else
			{
				if (achTimer >= 160)
				{
					achTimer = 0;
				}
			}
			// Each threshold checks its own flag, so one frame can unlock several tiers at once.
			// currentAch then ends as the last one unlocked.
			if (free_totalDestroyed >= 5000 && !ach_orbs1.isActivated() && !Guide.IsTrialMode)
			{
				ach_orbs1.Activate(true);
				totalAchievements++;
				saveGameData.totalAchievements = totalAchievements;
				saveGameData.ach_orbs1 = true;
				sfx_achieve.Play();
				currentAch = ach_orbs1;
				achTimer++;
			}
			if (free_totalDestroyed >= 10000 && !ach_orbs2.isActivated() && !Guide.IsTrialMode)
			{
				ach_orbs2.Activate(true);
				totalAchievements++;
				saveGameData.totalAchievements = totalAchievements;
				saveGameData.ach_orbs2 = true;
				sfx_achieve.Play();
				currentAch = ach_orbs2;
				achTimer++;
			}
			if (free_totalDestroyed >= 20000 && !ach_orbs3.isActivated() && !Guide.IsTrialMode)
			{
				ach_orbs3.Activate(true);
				totalAchievements++;
				saveGameData.totalAchievements = totalAchievements;
				saveGameData.ach_orbs3 = true;
				sfx_achieve.Play();
				currentAch = ach_orbs3;
				achTimer++;
			}
			if (free_totalDestroyed >= 50000 && !ach_orbs4.isActivated() && !Guide.IsTrialMode)
			{
				ach_orbs4.Activate(true);
				totalAchievements++;
				saveGameData.totalAchievements = totalAchievements;
				saveGameData.ach_orbs4 = true;
				sfx_achieve.Play();
				currentAch = ach_orbs4;
				achTimer++;
			}
			if (kittyCount >= 2000 && !ach_kitty.isActivated())
			{
				ach_kitty.Activate(true);
				totalAchievements++;
				saveGameData.totalAchievements = totalAchievements;
				saveGameData.ach_kitty = true;
				sfx_achieve.Play();
				currentAch = ach_kitty;
				// The save is attempted only when a storage device exists. Any exception is
				// swallowed, so the flag still lives in saveGameData and is written by the next
				// successful save.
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
				achTimer++;
			}


			//	These achievements only activate in Free.

			if (free_totalDestroyed >= 25000 && !ach_orbs1.isActivated())
			{
				ach_orbs1.Activate(true);
				saveGameData.ach_orbs1 = true;
				sfx_achieve.Play();
			}
			if (free_totalDestroyed >= 50000 && !ach_orbs2.isActivated())
			{
				ach_orbs2.Activate(true);
				saveGameData.ach_orbs2 = true;
				sfx_achieve.Play();
			}
			if (free_totalDestroyed >= 100000 && !ach_orbs3.isActivated())
			{
				ach_orbs3.Activate(true);
				saveGameData.ach_orbs3 = true;
				sfx_achieve.Play();
			}
			if (free_totalDestroyed >= 200000 && !ach_orbs4.isActivated())
			{
				ach_orbs4.Activate(true);
				saveGameData.ach_orbs4 = true;
				sfx_achieve.Play();
			}
			
		}



		//	This method checks and does a lot of things.
		//	1. It checks for any orbs still exploding.
		//	2. It checks when the player has beaten
		//		any normal mode level. It then runs the method
		//		"Results()".
		//	3. It constantly checks for combo count, and
		//		after it is even above 0 runs the method
		//		"Results()".
		public void CheckCombo()
		{
			int check = 0;

			//	Shortens numbers of words, in a way.
			vect_stringLength = catFont.MeasureString(free_totalDestroyed + "");
			// The origin is the full text width with Y at 0, so the total is drawn right-aligned
			// at its position.
			vect_comboStatOriRight.X = vect_stringLength.X;
			vect_comboStatOriRight.Y = 0;

			// check counts explosions still live, and a time of -1 marks an explosion as finished.
			// Only when none remain, including the player's own explosion, is the chain treated as
			// over.
			for (int i = 0; i < ballAmount; i++)
			{
				if (comboExplosion[i].getTime() > -1)
				{
					check++;
				}
			}
			if (explosion.getTime() > -1)
			{
				check++;
			}
			if (check == 0)
			{
				if (myState == GAMESTATE.MODE_FREE)
				{
					comboCount = 0;
					saveGameData.totalOrbsDestroyed = free_totalDestroyed;
					saveGameData.kittyCount = kittyCount;
				}

				// Results runs only after the player's explosion was triggered and the level was
				// marked done, so an idle board in normal mode never ends the level.
				if (myState == GAMESTATE.MODE_NORMAL && normalExplosionTrigger == true && normalDone == true)
				{
					if (currentLevel <= 60)
					{
						if (normal_totalDestroyed > normalLevels[currentLevel - 1].best)
						{
							normalLevels[currentLevel - 1].best = normal_totalDestroyed;
						}
					}


					// Levels past 60 keep a best only when it does not exceed goalOrbs, so
					// overshooting the goal is never recorded for them.
					if (currentLevel > 60)
					{
						if (normal_totalDestroyed > normalLevels[currentLevel - 1].best && normal_totalDestroyed <= normalLevels[currentLevel - 1].goalOrbs)
						{
							normalLevels[currentLevel - 1].best = normal_totalDestroyed;
						}
					}
					saveGameData.totalOrbsDestroyed = free_totalDestroyed;
					saveGameData.kittyCount = kittyCount;
					Results();
				}

			}


			//	Other checks below.
			if (comboCount >= 150 && radius <= 1 && currentSFX == 1 && currentSong == 5 && !ach_rain.isActivated())
			{
				ach_rain.Activate(true);
				totalAchievements++;
				saveGameData.totalAchievements = totalAchievements;
				saveGameData.ach_rain = true;
				sfx_achieve.Play();
				currentAch = ach_rain;
				achTimer++;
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
			}
		}


		//	Checks to see if the orbs are intersecting. 
		public bool CheckCollision(Vector2 origin1, Vector2 origin2, float r1, float r2)
		{
			// Both sides are squared: the squared distance against the squared sum of the radii.
			float distanceBetween = Vector2.DistanceSquared(origin1, origin2);
			float distanceRadii = (r1 + r2) * (r1 + r2);

			if (distanceBetween < distanceRadii)
			{
				return true;
			}
			else
				return false;
		}

		//	Switches to the sound effect picked in the juke box
		//	and plays it once.
		public void ChangeSFX()
		{
			// Juke box items 0 to 5 are songs, so effect items start at index 6. Item 6 maps to
			// effect 0, and any index outside 6 to 11 matches no case and plays nothing.
			currentSFX = menu_JukeBox.getItem() - 6;

			// The case numbers do not follow the sfx names: case 2 plays sfx_5 and case 5 plays
			// sfx_6. PitchGenerate uses the same mapping, so the two switches must change
			// together.
			switch (currentSFX)
			{
				case 0:
					{
						sfx_1.Play(1.0f, 0.0f, 0.0f);
						break;
					}
				case 1:
					{
						sfx_2.Play(1.0f, 0.0f, 0.0f);
						break;
					}
				case 2:
					{
						sfx_5.Play(1.0f, 0.0f, 0.0f);
						break;
					}
				case 3:
					{
						sfx_3.Play(1.0f, 0.0f, 0.0f);
						break;
					}
				case 4:
					{
						sfx_4.Play(1.0f, 0.0f, 0.0f);
						break;
					}
				case 5:
					{
						sfx_6.Play(1.0f, 0.0f, 0.0f);
						break;
					}
			}
		}

		//	Plays different songs.
		public void ChangeSong()
		{
			sfx_menuSelect.Play(0.5f, 0.0f, 0.0f);
			currentSong = menu_JukeBox.getItem();

			// Each song sets its own MediaPlayer volume before playing, because the volume carries
			// over from the previous song. Cases 2 and 3 play music4 and music3 respectively.
			switch (currentSong)
			{
				case 0:
					{
						MediaPlayer.Volume = 1.0f;
						MediaPlayer.Play(music1);

						break;
					}
				case 1:
					{
						MediaPlayer.Volume = 1.0f;
						MediaPlayer.Play(music2);

						break;
					}
				case 2:
					{
						MediaPlayer.Volume = 0.4f;
						MediaPlayer.Play(music4);

						break;
					}
				case 3:
					{
						MediaPlayer.Volume = 0.4f;
						MediaPlayer.Play(music3);

						break;
					}
				case 4:
					{
						MediaPlayer.Volume = 0.5f;
						MediaPlayer.Play(music6);
						
						break;
					}
				case 5:
					{
						MediaPlayer.Volume = 0.4f;
						MediaPlayer.Play(music5);
						break;
					}
			}
		}

		//	This method checks for the option timer.
		//	This prevents the player from accidentely
		//	unpausing during menu options.
		public void CheckOptionTimer()
		{
			// optionTimer counts from 1 to 14 after a Start press, and Start is ignored until it
			// is back at 0. That gives about 15 frames of lockout, so holding Start does not
			// toggle pause every frame.
			if (optionTimer > 0)
			{
				optionTimer++;
			}
			if (optionTimer >= 15)
			{
				optionTimer = 0;
			}

		}

		//	This method controls all the pausing for
		//	all gameStates. Not sure if I should call it,
		//	but I left it in CheckForPause().
		public void ControlPauseActivation()
		{
			// Explosions are told a menu is active every frame while paused and told otherwise
			// while running, so this state follows isPaused one frame at most behind.
			if (isPaused)
			{
				
				explosion.setMenuActive(true);
				for (int i = 0; i < ballAmount; i++)
				{
					comboExplosion[i].setMenuActive(true);
				}
			}

			if (!isPaused)
			{
				
				explosion.setMenuActive(false);
				for (int i = 0; i < ballAmount; i++)
				{
					comboExplosion[i].setMenuActive(false);
				}
			}
			
		}

		//	In order to actually pause:
		//	1. Press start.
		//	2. Take away orb explosions.
		//	3. Display the Pause text. 
		//
		//	In order to unpause: 
		//	1. Go to menu options.
		//	2. Not be in the Expanding part of the Juke Box method.
		//	3. Push Start.
		//	
		//	And that is it! :)
		//	It is a little confusing imo. But believe it or not,
		//	with the way our game is set up it does make a pretty
		//	good amount of sense.
		public void CheckForPause()
		{
			ControlPauseActivation();

			// Start is read as held, not as newly pressed, so optionTimer alone prevents repeated
			// toggles.
			if (controller_1.IsButtonDown(Buttons.Start) && optionTimer == 0)
			{
				if (!isPaused)
				{
					sfx_pause.Play(0.65f, 0.0f, 0.0f);
					optionTimer++;
					CenterText();
					isPaused = true;
				}
				else
					if (isPaused && (!menu_freeMode.getActive()) && (!menu_JukeBox.getActive() && !menu_JukeBox.getExpanding()) && !menu_freeMode.getExpanding())
					{
						optionTimer++;
						CenterText();

						for (int i = 0; i < ballAmount; i++)
						{
							comboExplosion[i].setMenuActive(false);
						}
						isPaused = false;

					}

			}
			
		}

		//	This method displays everything pause-related.
		public void PauseDraw()
		{
			// Drawn over the whole screen at half alpha, so the paused game shows through behind
			// the menus.
			spriteBatch.Draw(gfx_menu_freeMode, new Rectangle(0, 0, screenWidth, screenHeight), new Color(Color.White, 0.5f));
			spriteBatch.DrawString(levelSelectFontBig, "Paused", vect_screenCenter, Color.White, 0.0f, vect_pauseStringCenter, 1.2f, SpriteEffects.None, 0.0f);

			menu_freeMode.Draw(spriteBatch, (int)myState, gfx_menu_freeMode, gfx_cursor_Title, catFont, catFontBig, ballAmount, ballSpeed, ballSize, radius);
			menu_JukeBox.Draw(spriteBatch, gfx_menu_freeMode, catFont, catFontBig);

			if (menu_freeMode.getActive() || menu_freeMode.getExpanding())
			{
				spriteBatch.Draw(gfx_btn_lb2, rect_windows_lbbtn, Color.White);

				if (!Guide.IsTrialMode)
				{
					spriteBatch.Draw(gfx_btn_rb, rect_windows_rbbtn, Color.White);
				}
			}
			else if (menu_JukeBox.getActive() || menu_JukeBox.getExpanding())
			{
				spriteBatch.Draw(gfx_btn_lb, rect_windows_lbbtn, Color.White);

				if (!Guide.IsTrialMode)
				{
					spriteBatch.Draw(gfx_btn_rb2, rect_windows_rbbtn, Color.White);
				}
			}
			else
			{
				spriteBatch.Draw(gfx_btn_lb, rect_windows_lbbtn, Color.White);

				if (!Guide.IsTrialMode)
				{
					spriteBatch.Draw(gfx_btn_rb, rect_windows_rbbtn, Color.White);
				}
			}
		}

		public void PausedGame()
		{
			
		}

		//	Every time we make an explosion the pitch goes up,
		//	until it reaches the top.
		//	This also contains IMPORTANT STUFF. LIKE CVOLUMING THE TONE OF SFX_2. >.<  My Ears!
		public void PitchGenerate()
		{
			// A sound always plays with the pitch at or below 1.0 before the step is added, so
			// each explosion is heard once whether or not the pitch has topped out.
			if (pitch <= 1.0f)
			{
				switch (currentSFX)
				{
					case 0:
						{
							sfx_1.Play(1.0f, pitch, 0.0f);
							break;
						}
					case 1:
						{
							// This sound always plays at pitch 0 and a lower volume, no matter how
							// far the pitch has risen.
							sfx_2.Play(0.65f, 0.0f, 0.0f);
							break;
						}
					case 2:
						{
							sfx_5.Play(0.15f, pitch, 0.0f);
							break;
						}
					case 3:
						{
							sfx_3.Play(0.5f, pitch, 0.0f);
							break;
						}
					case 4:
						{
							sfx_4.Play(0.5f, pitch, 0.0f);
							break;
						}
					case 5:
						{
							sfx_6.Play(1.0f, pitch, 0.0f);
							break;
						}
				}
				// The step shrinks as orbs increase, so the pitch climbs over about ballAmount / 2
				// explosions. With 40 orbs the step is 0.05, and the pitch goes from 0 past 1.0
				// after 21 sounds, after which the else branch holds it at 1.0.
				pitch += (2.0f / ballAmount);
			}
			else
				if (pitch >= 0.9f)
				{
					pitch = 1.0f;
					switch (currentSFX)
					{
						case 0:
							{
								sfx_1.Play(1.0f, pitch, 0.0f);
								break;
							}
						case 1:
							{
								sfx_2.Play(0.65f, 0.0f, 0.0f);
								break;
							}
						case 2:
							{
								sfx_5.Play(0.15f, pitch, 0.0f);
								break;
							}
						case 3:
							{
								sfx_3.Play(0.5f, pitch, 0.0f);
								break;
							}
						case 4:
							{
								sfx_4.Play(0.5f, pitch, 0.0f);
								break;
							}
						case 5:
							{
								sfx_6.Play(1.0f, pitch, 0.0f);
								break;
							}
					}
				}
		}

		//	These button functions are for readability purposes only.
		//	IsButtonDown & IsButtonUp are long as heck. D: So I wrote
		//	these two oneliners. 
		public bool ButtonA()
		{
			// True only on the first frame of a press, which needs controller_1_old to hold the
			// previous frame's state.
			if (controller_1.IsButtonDown(Buttons.A) && controller_1_old.IsButtonUp(Buttons.A))
			{
				return true;
			}
			else
				return false;
		}
		public bool ButtonB()
		{
			if (controller_1.IsButtonDown(Buttons.B) && controller_1_old.IsButtonUp(Buttons.B))
			{
				return true;
			}
			else
				return false;
		}
		public bool ButtonX()
		{
			if (controller_1.IsButtonDown(Buttons.X) && controller_1_old.IsButtonUp(Buttons.X))
			{
				return true;
			}
			else
				return false;
		}
		public bool ButtonLeftShoulder()
		{
			if (controller_1.IsButtonDown(Buttons.LeftShoulder) && controller_1_old.IsButtonUp(Buttons.LeftShoulder))
			{
				return true;
			}
			else
				return false;
		}
		public bool ButtonRightShoulder()
		{
			if (controller_1.IsButtonDown(Buttons.RightShoulder) && controller_1_old.IsButtonUp(Buttons.RightShoulder))
			{
				return true;
			}
			else
				return false;
		}

		//	Draws the title screen. Not sure if I should call it DrawTitle,
		//	or TitleDraw. 
		public void DrawTitle()
		{
			spriteBatch.Draw(gfx_titleScreen, new Rectangle(0, 0, gfx_titleScreen.Width, gfx_titleScreen.Height), Color.White);

			if (hasControllerBeenChosen)
			{
				if (titleOption == 0)
				{
					spriteBatch.DrawString(catFont, "Normal Mode", new Vector2(920, 440), Color.Yellow);
					if (Guide.IsTrialMode)
					{
						spriteBatch.DrawString(catFont, "Free Mode", new Vector2(940, 520), Color.Gray);
					}
					else
					{
						spriteBatch.DrawString(catFont, "Free Mode", new Vector2(940, 520), Color.White);
					}
					spriteBatch.DrawString(catFont, "Exit Game", new Vector2(941, 600), Color.White);

					spriteBatch.Draw(gfx_cursor_Title, new Rectangle(900, 449, 10, 10), Color.White);
					spriteBatch.Draw(gfx_cursor_Title, new Rectangle(1098, 461, 10, 10), null, Color.White, MathHelper.ToRadians(180), new Vector2(0, 0), SpriteEffects.None, 0);
				}
				if (titleOption == 1)
				{
					spriteBatch.DrawString(catFont, "Normal Mode", new Vector2(920, 440), Color.White);
					if (Guide.IsTrialMode)
					{
						spriteBatch.DrawString(catFont, "Free Mode", new Vector2(940, 520), Color.Gray);
					}
					else
					{
						spriteBatch.DrawString(catFont, "Free Mode", new Vector2(940, 520), Color.Yellow);
					}
					spriteBatch.DrawString(catFont, "Exit Game", new Vector2(941, 600), Color.White);

					spriteBatch.Draw(gfx_cursor_Title, new Rectangle(920, 529, 10, 10), Color.White);
					spriteBatch.Draw(gfx_cursor_Title, new Rectangle(1084, 541, 10, 10), null, Color.White, MathHelper.ToRadians(180), new Vector2(0, 0), SpriteEffects.None, 0);
				}
				if (titleOption == 2)
				{
					spriteBatch.DrawString(catFont, "Normal Mode", new Vector2(920, 440), Color.White);
					if (Guide.IsTrialMode)
					{
						spriteBatch.DrawString(catFont, "Free Mode", new Vector2(940, 520), Color.Gray);
					}
					else
					{
						spriteBatch.DrawString(catFont, "Free Mode", new Vector2(940, 520), Color.White);
					}
					spriteBatch.DrawString(catFont, "Exit Game", new Vector2(941, 600), Color.Yellow);

					spriteBatch.Draw(gfx_cursor_Title, new Rectangle(920, 609, 10, 10), Color.White);
					spriteBatch.Draw(gfx_cursor_Title, new Rectangle(1084, 621, 10, 10), null, Color.White, MathHelper.ToRadians(180), new Vector2(0, 0), SpriteEffects.None, 0);
				}
			}
			else
			{
				spriteBatch.DrawString(catFont, "Press Start", new Vector2(940, 520), Color.White);
			}
		}

		//	This method is more for fun than anything. Called
		//	when the player hits the Start Button on the title menu
		//	or hits the "back" button while at a level select screen
		//	or play mode.
		public void TransitionIn()
		{
			// A fadeAlpha of -1 acts as the signal to start the fade in. It is set only from a
			// value in (-1, 0], so a fade already under way is not restarted.
			if (fadeAlpha <= 0 && fadeAlpha > -1)
			{
				fadeAlpha = -1;
			}
		}

		//	A gameplay transition in for when the explosion happens in
		//	normal mode. Sometimes the player is ready to go back... sometimes
		//	he/she is not. This takes care of that possibility. :) It is pretty
		//	neat to see honestly. :D
		public void TransitionInGame()
		{
			// The fade in the game holds for the first 60 calls, then drops by 0.015 per call. A
			// fade starting at 1.0 therefore reaches 0 about 67 calls later.
			fadeAlphaGameTime++;
			if (fadeAlphaGameTime > 60)
			{
				fadeAlphaGame -= 0.015f;
			}
		}

		#endregion

		
	}
}
