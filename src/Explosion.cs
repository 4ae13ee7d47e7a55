using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace Euphorium
{
    class Explosion
    {
        private bool isMenuActive;
        private Color color;
        private int time = -1;
        private int radius;
        private int x;
        private int y;
        private Rectangle posRect;
        private Vector2 origin;

        // Constructor
        public Explosion(Color newColor, int newTime, int newRadius, int newX, int newY)
        {
            color = newColor;
            time = newTime;
            radius = newRadius;
            x = newX;
            y = newY;
        }

        // getter
        public Vector2 getCenter()
        {
            return origin;
        }

        // getter
        public int getRadius()
        {
            return radius;
        }

        // getter
        public Rectangle getRect()
        {
            return posRect;
        }

        // getter
        public int getTime()
        {
            return time;
        }

        // setter
        public void setMenuActive(bool newActive)
        {
            isMenuActive = newActive;
        }

        // setter
        public void setRadius(int newRadius)
        {
            radius = newRadius;
        }

        // setter
        public void setTime(int newTime)
        {
            time = newTime;
        }

        // Draws the explosion
        public void Draw(SpriteBatch spriteBatch, Texture2D explosion, int x, int y, bool chainTrigger, Color playerExplosionColor)
        {
            // These x and y parameters hide the fields of the same name, so the position given to
            // the constructor does not move the drawing.
            posRect.X = x; //Center x-val
            posRect.Y = y; //Center Y-val
            // The value held as radius is the full side of the drawn square, not half of it.
            posRect.Width = radius; // Increasing radius
            posRect.Height = radius; // Increasing radius

            // Origin is in texture pixels and is set only after this call. On the first draw it is
            // (0, 0), so the square's top-left sits at (x, y). From then on it is half the texture
            // size, which centers the sprite on (x, y). getCenter returns this origin, not a
            // screen position.
            spriteBatch.Draw(explosion, posRect, null, playerExplosionColor, 0, origin, SpriteEffects.None, 1f);
            origin.X = (explosion.Width / 2);
            origin.Y = (explosion.Height / 2);
        }

        // explode the explosion objects - calls Draw
        // This is used to "expand and shrink" explosions at a certain time frame
        public void Explode(SpriteBatch spriteBatch, Texture2D explosion, int mousePosX, int mousePosY, bool chainTrigger, Color playerExplosionColor, int radiusIncrease)
        {
            if (!isMenuActive)
            {
                // Starting from time 0, the growth phase lasts 20 calls (0, 3, ... 57), each
                // adding radiusIncrease. With radiusIncrease 5 the radius ends at 100. The hold
                // phase then takes 36 calls from 60 to 240.
                if (time < 60)
                {
                    time += 3; // Increasing radius faster than increasing time
                    radius += radiusIncrease;
                    Draw(spriteBatch, explosion, mousePosX, mousePosY, chainTrigger, playerExplosionColor);
                }
                else if (time >= 60 && time < 240) // increasing time frame so as to display the circle longer because radius stops increasing
                {
                    time += 5;
                    Draw(spriteBatch, explosion, mousePosX, mousePosY, chainTrigger, playerExplosionColor);
                }
                else if (time >= 240) // Explosion size reset after time frame of 240
                {
                    // -2 is below 60, so another call starts the growth phase again from radius 0.
                    time = -2;
                    radius = 0;
                }

            }

            // While the menu is active, time and radius stay frozen and the current size keeps
            // drawing. A time of 240 or more draws nothing and is not reset in this state.
            if (isMenuActive)
            {
                if (time < 240)
                {
                    Draw(spriteBatch, explosion, mousePosX, mousePosY, chainTrigger, playerExplosionColor);
                }
            }

        }
    }
}
