/*
 * Ball holds a moving ball that is drawn as a square. It keeps a float position for movement, an
 * integer Rectangle for collision and drawing, and a centre point derived from that rectangle. The
 * position setters move the ball by an offset and keep the rectangle and centre in step, so each
 * step a caller can read the speeds and pass them back to setPosX and setPosY. isInField reports
 * whether the ball is still near the play area.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Euphorium
{
    class Ball
    {
        private bool isBlownUp; //Not currently in use, may be used at a later date though.
        private Vector2 position, origin; //origin currently only used to work out collisions with the cursor.
        private Color color; //Colour of the ball
        private float xSpeed, ySpeed; //Speed in (x,y) 
        private int radius; //Radius
        private int time; //Unused, may be changed for your own purpose
        private Rectangle posRect; //Integer copy of position (mainly for collision)

        public Ball(Color newColor, int newX, int newY, float newXSpeed, float newYSpeed, int newRadius, int newTime)
        {
            color = newColor;
            time = newTime;
            position.X = newX;
            position.Y = newY;
            xSpeed = newXSpeed;
            ySpeed = newYSpeed;
            radius = newRadius;
            // The radius is used as both width and height, so it is the side of the drawn square;
            // a ball at (100, 50) with radius 20 gets the rectangle (100, 50, 20, 20) and centre
            // (110, 60).
            posRect = new Rectangle((int)position.X, (int)position.Y, radius, radius);
            // The centre starts from the starting position; the position setters move it with the
            // ball.
            origin.X = posRect.X + posRect.Width / 2;
            origin.Y = posRect.Y + posRect.Height / 2;
        }
        /*Get*/
        public Vector2 getCenter()
        {
            return origin;
        }
        public bool getBlownUp()
        {
            return isBlownUp;
        }
        public Color getColor()
        {
            return color;
        }
        public float getPosX()
        {
            return position.X;
        }
        public float getPosY()
        {
            return position.Y;
        }
        public int getRadius()
        {
            return radius;
        }
        public Rectangle getRect()
        {
            return posRect;
        }
        public float getSpeedX()
        {
            return xSpeed;
        }
        public float getSpeedY()
        {
            return ySpeed;
        }
        public int getTime()
        {
            return time;
        }
        public bool isInField(int screenWidth, int screenHeight, Rectangle playArea)
        {
            // The comparisons are strict and allow a 5-pixel margin: with Left 0 and Right 800, X
            // counts as inside only when it is above -5 and below 805.
            if (position.X < playArea.Right + 5 && position.X > playArea.Left - 5 && position.Y < playArea.Bottom + 5 && position.Y > playArea.Top - 5)
            {
                return true;
            }
            else return false;
        }
        /*Set*/
        public void setBlownUp(bool newBlownUp)
        {
            isBlownUp = newBlownUp;
        }

        public void setColor(Color newColor)
        {
            color = newColor;
        }
        public void setPosX(float newXPos)
        {
            // The value is added rather than assigned, then truncated into the rectangle; from X
            // 100 with radius 20, an offset of 2.5 gives position 102.5, rectangle X 102 and
            // centre X 112.
            position.X += newXPos;
            posRect.X = (int)position.X;
            origin.X = posRect.X + posRect.Width / 2;
        }
        public void setPosY(float newYPos)
        {
            position.Y += newYPos;
            posRect.Y = (int)position.Y;
            origin.Y = posRect.Y + posRect.Height / 2;
        }
        public void setRadius(int newRadius)
        {
            radius = newRadius;
        }
        public void setSpeedX(float newXSpeed)
        {
            xSpeed = newXSpeed;
        }
        public void setSpeedY(float newYSpeed)
        {
            ySpeed = newYSpeed;
        }
        public void setTime(int newTime)
        {
            time = newTime;
        }
        /*Function*/
        public void Draw(SpriteBatch spriteBatch, Texture2D newBall)
        {
            // The texture is scaled to fill posRect, so the on-screen size follows the rectangle
            // and not the texture's own size.
            spriteBatch.Draw(newBall, posRect, color);
        }
    }
}
