using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;
using System.Net.NetworkInformation;
namespace Euphorium
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Each stick moves the cursor only while the other stick is centred, so holding both
        /// sticks at once moves nothing. At full deflection the cursor moves 5 pixels per update.
        /// </summary>
        public void UpdateCursor() 
        {
            //if the player are holding the up, right, down, and left of the left thumb stick
            if (controller_1.ThumbSticks.Left.X != 0 && controller_1.ThumbSticks.Right.X == 0 && 
                controller_1.ThumbSticks.Right.Y == 0) {
                //add the left X thumb stick value multiplied by 5 to the current cursor position
                cursorPosX += controller_1.ThumbSticks.Left.X * 5;
            }
            if (controller_1.ThumbSticks.Left.Y != 0 && controller_1.ThumbSticks.Right.X == 0 &&
                controller_1.ThumbSticks.Right.Y == 0) {
                // Thumbstick Y is positive when pushed up, but screen Y grows downward, so the
                // value is subtracted.
                cursorPosY -= controller_1.ThumbSticks.Left.Y * 5;
            }
            if (controller_1.ThumbSticks.Right.X != 0 && controller_1.ThumbSticks.Left.X == 0 &&
                controller_1.ThumbSticks.Left.Y == 0) {
                cursorPosX += controller_1.ThumbSticks.Right.X * 5;
            }
            if (controller_1.ThumbSticks.Right.Y != 0 && controller_1.ThumbSticks.Left.X == 0 &&
                controller_1.ThumbSticks.Left.Y == 0) {
                cursorPosY -= controller_1.ThumbSticks.Right.Y * 5;
            }
            //just make sure that the cursor not go beyond the left of the play area
            if (cursorPosX < playArea.Left + 5) {
                // The clamps run after the moves, so however far the stick pushed, the cursor
                // position ends inside the play area. The cursor's left and top edges stay 5
                // pixels in, and the position is held at least 25 pixels short of the right and
                // bottom edges, which leaves room for the cursor's own width and height.
                cursorPosX = playArea.Left + 5;
            }
            //if the cursor reach the right of the play area
            if (cursorPosX > playArea.Right - 25) {
                //give the cursorPosx variable the play area right value minus 25
                cursorPosX = playArea.Right - 25;
            }
            if (cursorPosY < playArea.Top + 5) {
                cursorPosY = playArea.Top + 5;
            }
            if (cursorPosY > playArea.Bottom - 25) {
                cursorPosY = playArea.Bottom - 25;
            }
            cursor.setPosition(cursorPosX, cursorPosY, radius);
        }

        public void DrawBackground() {
            spriteBatch.Draw(gfx_bgtest, playArea, Color.White);
        }
        public void DrawBalls() 
        {//this function contruct all the ball that exist on the array
            for (int i = 0; i < arraySize; ++i)
            {
                if (!balls[i].getBlownUp())
                {
                    balls[i].Draw(spriteBatch, gfx_ball);
                }
            }
        }

        /// <summary>
        /// Put simply, the button prompts are drawn only when showUI is ALL or BOTTOM.
        /// </summary>
        public void DrawBottomUI() { 
            //the bottom UI is drawn when nothing is hidden or only the bottom is shown
            if (!((showUI != SHOWUI.ALL) && !(showUI == SHOWUI.BOTTOM))) { 
                //if the game state is in free mode
                if (myState == GAMESTATE.MODE_FREE){
                    //and if the game are not paused
                    if (!isPaused) {
                        spriteBatch.Draw(gfx_btn_a, rect_windows_abtn, Color.White);
                        spriteBatch.Draw(gfx_btn_y, rect_windows_ybtn, Color.White);
                    }
                }
                if (myState == GAMESTATE.MODE_NORMAL)
                {
                    //and if the game are not paused
                    if (!isPaused)
                    {
                        spriteBatch.Draw(gfx_btn_a, rect_windows_abtn2, Color.White);
                    }
                }
            }
        }
        /// <summary>
        /// comboExplosion[i] belongs to balls[i], so both arrays must hold at least arraySize
        /// entries in the same order. The colour is copied from the ball only during the first
        /// ticks, times 0 to 4, and each explosion stops being drawn once its time reaches 240.
        /// </summary>
        public void DrawComboExplosion() { 
            //draw combo explosion always below the base explosion 
            for (int i = 0; i < arraySize; ++i) {
                //if the combo explosion is effected from the base explosion
                if (comboExplosion[i].getChainTrigger()) {
                    //if the combo explosion time is below 5 and not negative
                    if (comboExplosion[i].getTime() < 5 && comboExplosion[i].getTime() > -1) {
                        //then give it the same color as the ball
                        comboExplosion[i].setColor(new Color(balls[i].getColor(), 1f));
                    }
                    //as long as the explosion time is below 240
                    if (comboExplosion[i].getTime() < 240) {
                        //explode the explosions
                        comboExplosion[i].Explode(spriteBatch, gfx_ball, (int)balls[i].getPosX(), (int)balls[i].getPosY(), chainTrigger, balls[i].getColor(), radius);
                    }
                }
            }
        }

        public void DrawComboStats() {
            // The combo text is drawn only when showUI is ALL or TOP, the opposite side from the
            // bottom prompts.
            if (!(showUI != SHOWUI.ALL && showUI != SHOWUI.TOP)) {
                spriteBatch.DrawString(catFont, "Current Combo: " + comboCount, vect_comboStatPosLeft, Color.White);
            }
        }
        /// <summary>
        /// The solid covers are drawn first and the border pieces after them, so the borders end up
        /// on top. Swapping the order would hide the borders.
        /// </summary>
        public void DrawCoverUp() {
            //for fading, cover up the upper part of the screen to make it look good
            spriteBatch.Draw(gfx_menu_freeMode, new Rectangle(0, 0, screenWidth, screenHeight- playArea.Bottom), Color.White);
            //cover the right side of the screen with the same color as the background
            spriteBatch.Draw(gfx_menu_freeMode, new Rectangle(playArea.Right, 0, screenWidth- playArea.Right, screenHeight), Color.White);
            //cover the left side of the screen with the same color as the background
            spriteBatch.Draw(gfx_menu_freeMode, new Rectangle(0, 0, screenWidth - playArea.Right, screenHeight), Color.White);
            //cover the bottom of the screen with the same color as the background
            spriteBatch.Draw(gfx_menu_freeMode, new Rectangle(0, playArea.Bottom, screenWidth, screenHeight - playArea.Bottom), Color.White);
            //left
            spriteBatch.Draw(gfx_bg_left, new Rectangle(playArea.Left, playArea.Top, gfx_bg_left.Width, playArea.Height), Color.White);
            //Top
            spriteBatch.Draw(gfx_bg_top, new Rectangle(playArea.Left, playArea.Top, playArea.Width, gfx_bg_top.Height), Color.White);
            //right
            spriteBatch.Draw(gfx_bg_right, new Rectangle(playArea.Right - gfx_bg_right.Width, playArea.Top, gfx_bg_right.Width, playArea.Height), Color.White);
            //bottom
            spriteBatch.Draw(gfx_bg_bottom, new Rectangle(playArea.Left, playArea.Bottom - gfx_bg_bottom.Height, playArea.Width, gfx_bg_bottom.Height), Color.White);
        }
        //draws the player's explosion that starts the chain reaction
        public void DrawExplosion() {
            //only when the chain reaction has been triggered
            if (chainTrigger) {
                //if the explosion time is greater than 120 and the alpha is above 0
                if (explosion.getTime() > 120 && playerExplosionColor.A > 0) {
                    //then slowly decrease the alpha
                    playerExplosionColor.A -= 3;
                }
                //draw the explosion effect
                explosion.Explode(spriteBatch, gfx_ball, explosionPosX, explosionPosY, chainTrigger, playerExplosionColor, radius);
            }
        }

        /// <summary>
        /// fadeAlpha is used as the alpha of a full-screen black layer, so higher values give a
        /// darker screen.
        /// </summary>
        public void DrawFade() {
            //This is used to create a fading effect 
            spriteBatch.Draw(gfx_menu_freeMode, screenRect, new Color(Color.Black, fadeAlpha));
        }

        public void DrawFadeGame() {
            //this set the center of the text based on the max length and height
            //of the text
            CenterText();
            //when the player changed the level, every time the game is going to play
            //new level, the game are going to execute this code that looks like a fading
            //effect
            spriteBatch.Draw(gfx_menu_freeMode, screenRect, new Color(Color.Black, fadeAlphaGame));

            //levels up to 60 show the goal of the level
            if (currentLevel <= 60) {
                // currentLevel counts from 1 while the array counts from 0, hence currentLevel -
                // 1. The displayed number adds 1 to the stored number, so a stored 0 shows as
                // "Level 1".
                spriteBatch.DrawString(levelSelectFont, "Level " + (normalLevels[currentLevel - 1].number + 1) + "" +
                "\nDestroy " + normalLevels[currentLevel - 1].goalOrbs + " out of " +
                normalLevels[currentLevel - 1].totalOrbs + " orbs!", vect_screenCenter,
                new Color(Color.White, fadeAlphaGame), 0f, vect_goalTextOri, 1f, SpriteEffects.None, 0f);
            }
            // Levels 61 to 70 need the exact goal count rather than at least that many, so their
            // text says "exactly".
            if (currentLevel > 60) {
                //it goes same as game level 1-60, but this text will remind you
                //to hit the exact number of balls
                spriteBatch.DrawString(levelSelectFont, "Level " + (normalLevels[currentLevel - 1].number + 1) + "" +
                "\nDestroy exactly " + normalLevels[currentLevel - 1].goalOrbs + " out of " +
                normalLevels[currentLevel - 1].totalOrbs + " orbs!", vect_screenCenter,
                new Color(Color.White, fadeAlphaGame), 0f, vect_goalTextOri, 1f, SpriteEffects.None, 0f);
            }
        }
        /// <summary>
        /// Unlike NextNormalLevel, this leaves comboCount and fadeAlphaGameTime unchanged.
        /// </summary>
        public void BeginNormalLevel() { 
            //as the songs start to play normally
            MediaPlayer.Play(music1);
            //play the selection sound effects
            sfx_menuSelect.Play();
            //reset the amount of destroyed balls
            normal_totalDestroyed = 0;
            //in normal mode, as the player didnt have the chance to choose, then the explode
            //trigger is always false
            normalExplosionTrigger = false;
            //If it just started playing then normal done is false 
            normalDone = false;
            //every time the normal mode started, ballamount always follow the levelData
            ballAmount = normalLevels[currentLevel - 1].totalOrbs;
            //same goes to ball speed
            ballSpeed = normalLevels[currentLevel - 1].speed;
            //and the ball radius
            radius =normalLevels[currentLevel - 1].radius;
            // The radius is assigned before this call so the cursor takes the new level's radius.
            // ResetBalls also runs after the amount, speed and radius are set, so the balls are
            // built with this level's values.
            cursor.setPosition(cursorPosX, cursorPosY,radius);
            //reset balls
            ResetBalls(0);
            //so fade alpha goal start from here
            fadeAlphaGame = 1;
            //play sound effects
            sfx_goalShow.Play(0.5f, 0, 0);
            //its official, we activate normal mode
            myState = GAMESTATE.MODE_NORMAL;
        }
        /// <summary>
        /// A null array or one with fewer than 70 entries is replaced with a new array of 70
        /// entries. Any entries it held are dropped.
        /// </summary>
        public void InitializeSerializedNormalLevels ()
        {
            //if the normal mode data is null or the length of the array is less than 70
            if (!(saveGameData.normalModeLevel != null && saveGameData.normalModeLevel.Length >= normalLevels.Length))
            {
                //then initialize the normalmodelevel with size of 70
                saveGameData.normalModeLevel = new NormalModeLevel[normalLevels.Length];
            }
        }
        /// <summary>
        /// This reads saveGameData.normalModeLevel[i] for every level, so it must run after
        /// InitializeSerializedNormalLevels has made sure that array holds at least 70 entries.
        /// Completion is only ever set to true here, never cleared, while best is always
        /// overwritten from the save.
        /// </summary>
        public void LoadNormalLevelCompletion() {
            //a time to sync the game data with normalLevels from level data
            for (int i = 0; i < normalLevels.Length; ++i)
            {
                //if the level is completed
                if (saveGameData.normalModeLevel[i].completed)
                {
                    //set the completed variable in normalLevels true
                    //means to it when saving the game again
                    normalLevels[i].completed = true;
                    //and activate the matching level selection box
                    normalLevelSelectBox[i].Activate();
                }
                //sync up als other data
                normalLevels[i].best = saveGameData.normalModeLevel[i].best;
            }
            //loading is done
            loadingDone = true;
        }
        /// <summary>
        /// The box at currentLevel - 1 + movement must exist, so the caller has to keep that index
        /// between 0 and 69. The selection moves only when the target box is active, so locked
        /// levels stop it. optionTimer must be reset to 0 elsewhere before the next move can
        /// happen.
        /// </summary>
        public void LevelBoxNormalChoose(int movement) {
            //only move when the option timer is reset
            if (optionTimer == 0) {
                //if the next level select box are active
                if (normalLevelSelectBox[currentLevel - 1 + movement].isActive()) {
                    //change the selection to next box
                    normalLevelSelectPos += movement;
                }
                //initialize the level select selection
                for (int i = 0; i < normalLevelSelectBox.Length; ++i) {
                    //if the level select position equal to the the select position
                    if (normalLevelSelectBox[i].getLevel() + 1 == normalLevelSelectPos) {
                        //then determine that the level are selected
                        normalLevelSelectBox[i].Select(true);
                        //and make it the current level
                        currentLevel = normalLevelSelectBox[i].getLevel() + 1;
                    } else {//otherwise don't select it
                        // Every other box is deselected, so at most one box glows at a time.
                        normalLevelSelectBox[i].Select(false);
                    }
                }
                //play menu check in sound effects
                sfx_menuChoose.Play(0.25f, 0, 0);
                //goal is to avoid button repeats when the player are holding A or D key
                optionTimer += 1;
            }
        }
        /// <summary>
        /// Boxes form pages of 20, each 4 rows of 5, spaced 100 pixels apart across and 85 down.
        /// For example, box 5 starts the second row at X = Left + 130 and Y = Top + 215.
        /// </summary>
        public void LevelBoxNormalInit() {
            //initialize the base position of the leve select button
            //based from the left of the screen
            levelBoxX = playArea.Left + 130;
            //and from the top
            levelBoxY = playArea.Top +130;
            //initialize the start out position for normal mode
            normalLevelSelectPos = 1;
            // A box is activated either from the save data or from normalLevels[i].completed,
            // whichever of the two is true.
            for (int i = 0; i < normalLevelSelectBox.Length; ++i) {
                //load the input of the LSB in normal mode
                normalLevelSelectBox[i] = new LevelSelectBox(levelBoxX,levelBoxY, i, false);
                //if the saving data are not null
                if (storageDevice != null && saveGameData.normalModeLevel != null)
                {
                    //if the save game deduce that the current level are completed
                    if (saveGameData.normalModeLevel[i].completed)
                    {
                        //then enable the level seletion box in level select mode
                        normalLevelSelectBox[i].Activate();
                    }
                }
                //if the LBS position are in this position, the move it to the next line
                if (i == 4 || i == 9 || i == 14 || i == 24 || i == 29 || i == 34 ||
                    i == 39 || i == 44 || i == 49 || i == 54 || i == 59 || i == 64) {
                    //and add the base position of the X position to the start again
                    levelBoxX = playArea.Left + 130;
                    //but add the Y position to the next line of height
                    levelBoxY += 85;
                } else {//otherwise
                    //just add 100 to the base position of X
                    levelBoxX += 100;
                }
                // Boxes 19, 39 and 59 end a page, so the next box starts again at the top left.
                // This is also why 19 is missing from the row-break list.
                if (i == 19 || i == 39 || i == 59) {
                    levelBoxX = playArea.Left + 130;
                    levelBoxY = playArea.Top + 130;
                }

                //if level data are completed
                if (normalLevels[i].completed) {
                    //then trip the level select box anyway to complete
                    //the level data
                    normalLevelSelectBox[i].Activate();
                }
            }//and set the first value true so it will glow in the level select mode
            // This matches normalLevelSelectPos = 1, which puts the initial highlight on level 1.
            normalLevelSelectBox[0].Select(true);
        }
        /// <summary>
        /// currentLevel must be below 70 before this call, otherwise normalLevels[currentLevel - 1]
        /// reads past the end of the array.
        /// </summary>
        public void NextNormalLevel() {
            //reset combo count
            comboCount = 0;
            //normal level + 1
            currentLevel += 1;
            //Normal Done = false
            normalDone = false;
            //echo normal level current ball amount
            ballAmount = normalLevels[currentLevel- 1].totalOrbs;
            //echo normal level speed
            ballSpeed = normalLevels[currentLevel - 1].speed;
            //echo normal level radius
            radius = normalLevels[currentLevel - 1].radius;
            cursor.setPosition(cursorPosX, cursorPosY, radius);
            ResetBalls(0);
            fadeAlphaGame = 1;
            // fadeAlphaGameTime is reset along with fadeAlphaGame, so the goal text fades again
            // from its start.
            fadeAlphaGameTime = 1;

            sfx_goalShow.Play(0.5f, 0, 0);
            myState = GAMESTATE.MODE_NORMAL;
        }

        /// <summary>
        /// Unlike NextNormalLevel, comboCount is kept and the cursor is not updated with the
        /// radius.
        /// </summary>
        public void RestartSameLevel() {
            //Normal Done = false
            normalDone = false;
            //echo normal level current ball amount
            ballAmount = normalLevels[currentLevel - 1].totalOrbs;
            //echo normal level speed
            ballSpeed = normalLevels[currentLevel - 1].speed;
            //echo normal level radius
            radius = normalLevels[currentLevel - 1].radius;
            // Setting the level values before ResetBalls gives the replay the same balls setup as
            // the first try.
            ResetBalls(0);
            fadeAlphaGame = 1;

            fadeAlphaGameTime = 1;
            

            sfx_goalShow.Play(0.5f, 0, 0);
            myState = GAMESTATE.MODE_NORMAL;
        }
    }
}
