/*
 * ComboExplosion is an expanding, fading disc that Explode advances one frame per call. Each call
 * moves a time counter, grows the rectangle, lowers alpha through ChangeColor and draws through
 * Draw. Time marks the stage: below 60 the disc grows, from 60 up to 240 it fades, and at 240 or
 * more it ends with time set to -2 and radius set to 0, which callers can read back. With the menu
 * flag set, the animation is skipped and the icon is only drawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Euphorium
{
    class ComboExplosion
    {
        private bool isMenuActive, chainTrigger; //isMenuActive is used in achievements to display the achievement icon//chainTrigger is used to determine if the explosion is chaining or not
        private Color color;
        private int alpha, radius, x, y, time = -1;
        private Rectangle posRect;
        private Vector2 origin;

        //Constructor//
        public ComboExplosion(Color newColor, int newTime, int newRadius, int newX, int newY)
        {
            color = newColor;
            time = newTime;
            radius = newRadius;
            x = newX;
            y = newY;
            posRect = new Rectangle(newX, newY, newRadius, newRadius);
        }
        /* Get **/
        public bool getChainTrigger()
        {
            return chainTrigger;
        }
        public int getPosX()
        {
            return x;
        }
        public int getPosY()
        {
            return y;
        }
        public int getRadius()
        {
            return radius;
        }
        public Rectangle getRect()
        {
            return posRect;
        }

        public int getTime()
        {
            return time;
        }

        public Vector2 getCenter()
        {
            return origin;
        }
        /* Set **/
        public void setChainTrigger(bool newTrigger)
        {
            chainTrigger = newTrigger;
        }
        public void setColor(Color newColor)
        {
            color = newColor;
        }
        public void setMenuActive(bool newActive)
        {
            isMenuActive = newActive;
        }
        public void setPosX(int newX)
        {
            x = newX;
            posRect.X = newX;
        }
        public void setPosY(int newY)
        {
            y = newY;
            posRect.Y = newY;
        }
        public void setRadius(int newRadius)
        {
            radius = newRadius;
        }
        public void setTime(int newTime)
        {
            time = newTime;
        }
        /* Function **/
        public void Draw(SpriteBatch spriteBatch, Texture2D explosion, int x, int y, bool chainTrigger)
        {
            // The origin is given in texture pixels, so once Explode has set it to half the
            // texture size, the rectangle is drawn centred on (x, y); until then the origin is
            // zero and the rectangle's top-left corner sits at (x, y).
            spriteBatch.Draw(explosion, posRect, null, color, 0, origin, SpriteEffects.None, 1);
        }

        //Make it explode if the parameters are matched correctly//
        public void Explode(SpriteBatch spriteBatch, Texture2D explosion, int mousePosX, int mousePosY, bool chainTrigger, Color playerExplosionColor, int radiusIncrease)
        {
            if (!isMenuActive)
            {
                //Increase radius size when exploding//
                if (time < 60)
                {
                    // Starting from 0, twenty calls reach 60; each call also widens the square by
                    // radiusIncrease, so an increase of 2 adds 40 pixels over the growth stage.
                    time += 3;
                    // Alpha is reset to 200 on every growth step, whatever the passed colour had,
                    // so the fade always starts from 200.
                    color.A = 200;
                    radius += radiusIncrease;
                    posRect.Width += radiusIncrease;
                    posRect.Height += radiusIncrease;
                    origin.X = explosion.Width / 2;
                    origin.Y = explosion.Height / 2;
                    Draw(spriteBatch, explosion, mousePosX, mousePosY, chainTrigger);
                }
                //Begin to fade out//
                else if (time >= 60 && time < 240)
                {
                    // Going from 60 to 240 in steps of 5 takes 36 calls, and each takes 5 off
                    // alpha, so alpha falls from 200 to 20 before the final step.
                    time += 5;
                    ChangeColor();
                    Draw(spriteBatch, explosion, mousePosX, mousePosY, chainTrigger);
                }
                else if (time >= 240)
                {
                    ChangeColor();
                    time = -2; //Signal to say explosion has finished//
                    radius = 0;
                }
            }
            if (isMenuActive && time < 240) //List achievement icon in main menu                  
            {
                Draw(spriteBatch, explosion, mousePosX, mousePosY, chainTrigger);
            }
        }
        //Slowly change the opacity until it becomes transparent//
        public void ChangeColor()
        {
            // Alpha is a byte, so this guard keeps the subtraction from wrapping below zero, and
            // alpha settles at 5 or less.
            if (color.A > 5) //Change alpha byte over time
                color.A -= 5;
        }
    }
}
