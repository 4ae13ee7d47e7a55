using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Euphorium
{
    class Cursor
    {
        private Vector2 position;
        private Vector2 origin;
        private Rectangle posRect;
        private int radius;

        // Constructor
        public Cursor(Rectangle playArea, int newRadius)
        {
            this.radius = newRadius;
            // posRect is still the default zero rectangle here, so origin starts at (12, 12).
            // setPosition later replaces it with half of the 22-pixel size, (11, 11).
            origin.X = posRect.X + 12; // set origin to middle of cursor
            origin.Y = posRect.Y + 12;
        }

        // Determins if the cursor Vector2 is in the field
        // this is so Vector2 does not self destruct on menu buttons or the level-in-progress counter
        public bool isInField(int screenWidth, int screenHeight, Rectangle playArea)
        {
            // anything outside of the activity screen is not in field
            if((position.X < (playArea.Right + 15)) && (position.X > (playArea.Left - 15)) && position.Y < (playArea.Bottom + 15)
                && (position.Y > (playArea.Top - 15)))
            {
                return true;
            }
            else
                return false;
        }

        // getter
        public Rectangle getRect()
        {
            return posRect;
        }

        // setter
        // sets cursor position and size, marked by the posRect rectangle
        public void setPosition(float newX, float newY, int newRadius)
        {
            // The cursor box is always 22 by 22 with its top-left at the position, truncated to
            // whole pixels. newRadius only sizes the crosshair.
            position = new Vector2(newX, newY);
            posRect.X = (int)position.X;
            posRect.Y = (int)position.Y;
            radius = newRadius;
            posRect.Width = 22;
            posRect.Height = 22;
            origin.X = posRect.Width / 2;
            origin.Y = posRect.Height / 2;
        }

        // Draws the cursor and the circle around it, modified by explosion radius powerup
        public void Draw(SpriteBatch spriteBatch, Texture2D texture, Texture2D xHairTexture, int currentLevel)
        {
            // The crosshair is radius * 22 wide, shifted by radius * 11 - 11 so its middle matches
            // the cursor's middle. Radius 2 gives a 44-pixel square from X - 11, centered at X +
            // 11.
            spriteBatch.Draw(texture, posRect, Color.White);

            // doesn't draw the "x" around cursor yet on orb waves
            if(currentLevel != 20 && currentLevel < 61)
                spriteBatch.Draw(xHairTexture, new Rectangle(posRect.X - (radius * 11) + 11, posRect.Y - (radius * 11) + 11, radius * 22, radius * 22), Color.White);
            
            origin.X = posRect.Width / 2;
            origin.Y = posRect.Height / 2;
        }

    }
}
