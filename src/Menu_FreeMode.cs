/*
 * Holds and draws a five-row settings panel for free mode: orb amount, orb speed, orb size,
 * explosion radius and a return row. The caller keeps the setting values and passes them into Draw
 * on each call; the class keeps only the panel's position, size, highlighted row and three flags.
 * nextItem and prevItem move the highlight between rows 1 and 5, and Draw colours that row yellow.
 * expandX and contractX shift the panel sideways one fixed step per call, while the active,
 * expanding and contracting flags are only stored and returned, never acted on here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Euphorium
{
    // Menu for free mode
    // same idea as game over menu, so a lot of this code is the same
    class Menu_FreeMode
    {
        private int xPos; // X position of the box
        private int yPos; // Y position of the box
        /// <summary>
        /// Draw does not use this value as given: the background box is drawn 35 pixels narrower
        /// than it, while height is used in full.
        /// </summary>
        private int width; // Width of the box
        private int height; // Height of the box
        private int itemSelect; // Which item is selected currently
        /// <summary>
        /// Set only through Activate and read through getActive; Draw never checks it, so the
        /// caller decides whether the panel is drawn at all.
        /// </summary>
        private bool isActive;

        // meant for the animation to expand
        private bool isExpanding;

        // meant for the animation to contract
        private bool isContracting;

        // Constructor
        public Menu_FreeMode(int newX, int newY, int newWidth, int newHeight, int newItem)
        {
            xPos = newX;
            yPos = newY;
            width = newWidth;
            height = newHeight;
            // Stored as given without clamping; with a value outside 1 to 5, Draw paints only the
            // background box and no rows until nextItem or prevItem walks it back into range one
            // step per call.
            itemSelect = newItem;
        }

        // getter
        public bool getActive()
        {
            return isActive;
        }

        // getter
        public bool getContracting()
        {
            return isContracting;
        }

        // getter
        public bool getExpanding()
        {
            return isExpanding;
        }

        // getter
        public int getItem()
        {
            return itemSelect;
        }

        // getter
        public Vector2 getPosition()
        {
            // Built fresh from the int fields on each call, so the many calls in Draw all see the
            // same position and the (int) casts there lose nothing.
            return new Vector2(xPos, yPos);
        }

        // setter
        public void Activate(bool newState)
        {
            isActive = newState;
        }


        // setter
        public void Contract(bool newState)
        {
            // Only records the flag; nothing in this class reads it except getContracting, so the
            // caller must call contractX itself while it is set.
            isContracting = newState;
        }

        // setter
        public void Expand(bool newState)
        {
            // Only records the flag; the caller must call expandX itself while it is set and clear
            // it when done.
            isExpanding = newState;
        }

        // increases item value to go to next item
        public void nextItem()
        {
            // Row 5 is the return row and the last one, so calls stop there: 4 becomes 5, and 5
            // stays 5.
            if (itemSelect < 5)
            {
                itemSelect++;
            }
        }

        // decreases item value to go to prev item
        public void prevItem()
        {
            // Row 1 is the top row: 2 becomes 1, and 1 stays 1.
            if (itemSelect > 1)
            {
                itemSelect--;
            }
        }

        // Sets the x position
        public void setXPos(int newX)
        {
            xPos = newX;
        }

        // Sets the y position
        public void setYPos(int newY)
        {
            yPos = newY;
        }

        // Draws all items in the box and extra rectangles for hovering
        public void Draw(SpriteBatch spriteBatch, int gameState, Texture2D texture, Texture2D cursor, SpriteFont catFont, SpriteFont catFontBig, int ballAmount, float ballSpeed, int ballSize, int radius)
        {
            // white rect for the box
            spriteBatch.Draw(texture, new Rectangle(xPos, yPos, width - 35, height), new Color(Color.White, 0.7f));

            // draws different item values color depending on if it is selected or not
            if (itemSelect == 1)
            {
                // Markers beside the highlighted value are drawn only when gameState is 4; the
                // text rows are drawn in every state, and the box behind them is white at 70%
                // opacity.
                if (gameState == 4)
                {
                    // The left marker is the cursor texture turned 180 degrees about its top-left
                    // corner, so it lands above and left of the rectangle's position: placed at
                    // X+234, Y+24 it covers X+224 to X+234 and Y+14 to Y+24, the same band as the
                    // right marker at Y+14. It shows only while ballAmount is above 0.
                    if (ballAmount > 0)
                        spriteBatch.Draw(cursor, new Rectangle((int)getPosition().X + 234, (int)getPosition().Y + 24, 10, 10), null, Color.White, MathHelper.ToRadians(180), new Vector2(0, 0), SpriteEffects.None, 0f);
                    // The right marker disappears once ballAmount reaches 175; these checks only
                    // decide whether markers show and do not limit the values themselves.
                    if (ballAmount < 175)
                        spriteBatch.Draw(cursor, new Rectangle((int)getPosition().X + 294, (int)getPosition().Y + 14, 10, 10), null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0f);

                }
                // Rows sit 35 pixels apart at Y+5, 40, 75, 110 and 145, with labels at X+5 and
                // values at X+240, between the two markers; the highlighted row is yellow and
                // every other row is a white label with a light gray value.
                spriteBatch.DrawString(catFont, "Orb Amount", new Vector2(getPosition().X + 5, getPosition().Y + 5), Color.Yellow);
                spriteBatch.DrawString(catFont, "" + ballAmount, new Vector2(getPosition().X + 240, getPosition().Y + 5), Color.Yellow);
                spriteBatch.DrawString(catFont, "Orb Speed", new Vector2(getPosition().X + 5, getPosition().Y + 40), Color.White);
                // Speed is shown as ballSpeed times 5 truncated to an int: 2.3 gives 11.5,
                // displayed as 11.
                spriteBatch.DrawString(catFont, "" + (int)(ballSpeed * 5), new Vector2(getPosition().X + 240, getPosition().Y + 40), Color.LightGray);
                spriteBatch.DrawString(catFont, "Orb Size", new Vector2(getPosition().X + 5, getPosition().Y + 75), Color.White);
                spriteBatch.DrawString(catFont, "" + ballSize, new Vector2(getPosition().X + 240, getPosition().Y + 75), Color.LightGray);
                spriteBatch.DrawString(catFont, "Explosion Radius", new Vector2(getPosition().X + 5, getPosition().Y + 110), Color.White);
                spriteBatch.DrawString(catFont, "" + radius, new Vector2(getPosition().X + 240, getPosition().Y + 110), Color.LightGray);
                // The return row has no value beside it and is indented to X+50.
                spriteBatch.DrawString(catFont, "Return to Menu", new Vector2(getPosition().X + 50, getPosition().Y + 145), Color.White);
            }
            if (itemSelect == 2)
            {
                if (gameState == 4)
                {
                    // Each branch repeats the marker pattern 35 pixels lower per row: for row 2
                    // the left marker sits at Y+59 and the right one at Y+49, keeping the 10-pixel
                    // offset that the rotation needs.
                    if (ballSpeed > 0)
                        spriteBatch.Draw(cursor, new Rectangle((int)getPosition().X + 234, (int)getPosition().Y + 59, 10, 10), null, Color.White, MathHelper.ToRadians(180), new Vector2(0, 0), SpriteEffects.None, 0f);
                    // The check uses the displayed scale, so the right marker hides once ballSpeed
                    // reaches 10 (shown as 50); the left one hides at a speed of 0 or below.
                    if ((ballSpeed * 5) < 50)
                        spriteBatch.Draw(cursor, new Rectangle((int)getPosition().X + 294, (int)getPosition().Y + 49, 10, 10), null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0f);
                }

                spriteBatch.DrawString(catFont, "Orb Amount", new Vector2(getPosition().X + 5, getPosition().Y + 5), Color.White);
                spriteBatch.DrawString(catFont, "" + ballAmount, new Vector2(getPosition().X + 240, getPosition().Y + 5), Color.LightGray);
                spriteBatch.DrawString(catFont, "Orb Speed", new Vector2(getPosition().X + 5, getPosition().Y + 40), Color.Yellow);
                // The number is formatted the same way as in the row 1 branch, only with the
                // string concatenated after it.
                spriteBatch.DrawString(catFont, (int)(ballSpeed * 5) + "", new Vector2(getPosition().X + 240, getPosition().Y + 40), Color.Yellow);
                spriteBatch.DrawString(catFont, "Orb Size", new Vector2(getPosition().X + 5, getPosition().Y + 75), Color.White);
                spriteBatch.DrawString(catFont, "" + ballSize, new Vector2(getPosition().X + 240, getPosition().Y + 75), Color.LightGray);
                spriteBatch.DrawString(catFont, "Explosion Radius", new Vector2(getPosition().X + 5, getPosition().Y + 110), Color.White);
                spriteBatch.DrawString(catFont, "" + radius, new Vector2(getPosition().X + 240, getPosition().Y + 110), Color.LightGray);
                spriteBatch.DrawString(catFont, "Return to Menu", new Vector2(getPosition().X + 50, getPosition().Y + 145), Color.White);
            }
            if (itemSelect == 3)
            {
                if (gameState == 4)
                {
                    // Orb size markers show between the limits 0 and 10, with the same 180-degree
                    // placement as the rows above.
                    if (ballSize > 0)
                        spriteBatch.Draw(cursor, new Rectangle((int)getPosition().X + 234, (int)getPosition().Y + 94, 10, 10), null, Color.White, MathHelper.ToRadians(180), new Vector2(0, 0), SpriteEffects.None, 0f);
                    if (ballSize < 10)
                        spriteBatch.Draw(cursor, new Rectangle((int)getPosition().X + 294, (int)getPosition().Y + 84, 10, 10), null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0f);
                }

                spriteBatch.DrawString(catFont, "Orb Amount", new Vector2(getPosition().X + 5, getPosition().Y + 5), Color.White);
                spriteBatch.DrawString(catFont, "" + ballAmount, new Vector2(getPosition().X + 240, getPosition().Y + 5), Color.LightGray);
                spriteBatch.DrawString(catFont, "Orb Speed", new Vector2(getPosition().X + 5, getPosition().Y + 40), Color.White);
                spriteBatch.DrawString(catFont, (int)(ballSpeed * 5) + "", new Vector2(getPosition().X + 240, getPosition().Y + 40), Color.LightGray);
                spriteBatch.DrawString(catFont, "Orb Size", new Vector2(getPosition().X + 5, getPosition().Y + 75), Color.Yellow);
                spriteBatch.DrawString(catFont, "" + ballSize, new Vector2(getPosition().X + 240, getPosition().Y + 75), Color.Yellow);
                spriteBatch.DrawString(catFont, "Explosion Radius", new Vector2(getPosition().X + 5, getPosition().Y + 110), Color.White);
                spriteBatch.DrawString(catFont, "" + radius, new Vector2(getPosition().X + 240, getPosition().Y + 110), Color.LightGray);
                spriteBatch.DrawString(catFont, "Return to Menu", new Vector2(getPosition().X + 50, getPosition().Y + 145), Color.White);
            }
            if (itemSelect == 4)
            {
                if (gameState == 4)
                {
                    if (radius > 0)
                        spriteBatch.Draw(cursor, new Rectangle((int)getPosition().X + 234, (int)getPosition().Y + 129, 10, 10), null, Color.White, MathHelper.ToRadians(180), new Vector2(0, 0), SpriteEffects.None, 0f);
                    // Explosion radius markers show between the limits 0 and 20; the value is
                    // printed as a plain integer.
                    if (radius < 20)
                        spriteBatch.Draw(cursor, new Rectangle((int)getPosition().X + 294, (int)getPosition().Y + 119, 10, 10), null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0f);
                }

                spriteBatch.DrawString(catFont, "Orb Amount", new Vector2(getPosition().X + 5, getPosition().Y + 5), Color.White);
                spriteBatch.DrawString(catFont, "" + ballAmount, new Vector2(getPosition().X + 240, getPosition().Y + 5), Color.LightGray);
                spriteBatch.DrawString(catFont, "Orb Speed", new Vector2(getPosition().X + 5, getPosition().Y + 40), Color.White);
                spriteBatch.DrawString(catFont, (int)(ballSpeed * 5) + "", new Vector2(getPosition().X + 240, getPosition().Y + 40), Color.LightGray);
                spriteBatch.DrawString(catFont, "Orb Size", new Vector2(getPosition().X + 5, getPosition().Y + 75), Color.White);
                spriteBatch.DrawString(catFont, "" + ballSize, new Vector2(getPosition().X + 240, getPosition().Y + 75), Color.LightGray);
                spriteBatch.DrawString(catFont, "Explosion Radius", new Vector2(getPosition().X + 5, getPosition().Y + 110), Color.Yellow);
                spriteBatch.DrawString(catFont, "" + radius, new Vector2(getPosition().X + 240, getPosition().Y + 110), Color.Yellow);
                spriteBatch.DrawString(catFont, "Return to Menu", new Vector2(getPosition().X + 50, getPosition().Y + 145), Color.White);
            }

            // Row 5 draws no markers in any gameState, since the return row has no value to
            // change.
            if (itemSelect == 5)
            {
                spriteBatch.DrawString(catFont, "Orb Amount", new Vector2(getPosition().X + 5, getPosition().Y + 5), Color.White);
                spriteBatch.DrawString(catFont, "" + ballAmount, new Vector2(getPosition().X + 240, getPosition().Y + 5), Color.LightGray);
                spriteBatch.DrawString(catFont, "Orb Speed", new Vector2(getPosition().X + 5, getPosition().Y + 40), Color.White);
                spriteBatch.DrawString(catFont, (int)(ballSpeed * 5) + "", new Vector2(getPosition().X + 240, getPosition().Y + 40), Color.LightGray);
                spriteBatch.DrawString(catFont, "Orb Size", new Vector2(getPosition().X + 5, getPosition().Y + 75), Color.White);
                spriteBatch.DrawString(catFont, "" + ballSize, new Vector2(getPosition().X + 240, getPosition().Y + 75), Color.LightGray);
                spriteBatch.DrawString(catFont, "Explosion Radius", new Vector2(getPosition().X + 5, getPosition().Y + 110), Color.White);
                spriteBatch.DrawString(catFont, "" + radius, new Vector2(getPosition().X + 240, getPosition().Y + 110), Color.LightGray);
                spriteBatch.DrawString(catFont, "Return to Menu", new Vector2(getPosition().X + 50, getPosition().Y + 145), Color.Yellow);
            }
        }

        // used for expanding box animation
        public void expandX()
        {
            // The step out is 25 pixels but the step back is 20, so four expandX calls move the
            // panel 100 pixels while four contractX calls return only 80; no bound is checked, so
            // the caller decides when to stop.
            xPos += 25;
        }

        // used for contracting box animation
        public void contractX()
        {
            // No lower bound is checked, so repeated calls keep moving the panel left past any
            // edge until the caller stops calling.
            xPos -= 20;
        }
    }
}
