using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace Euphorium
{
    internal class LevelSelectBox
    {
        private String lastString;
        private Vector2 stringLength;
        private int level;
        private int x;
        private int y;
        private Rectangle posRect;
        private Vector2 textOrigin;
        private Vector2 textPos;
        private bool isActivated;
        private bool isSelected;

        // Constructor - sets the box's level, position and if it has been reached yet
        public LevelSelectBox(int newX, int newY, int newLevel, bool selected)
        {
            x = newX;
            y = newY;
            level = newLevel;
            // The box is a fixed 64 by 64. Draw places the text at x + 32, y + 32, so those
            // offsets must change with this size.
            posRect = new Rectangle(newX, newY, 64, 64);
            textPos = new Vector2(posRect.X + posRect.Width, posRect.Y + posRect.Height / 2);
            isSelected = selected;
        }

        public void Activate()
        {
            isActivated = true;
        }

        // getter
        public bool isActive()
        {
            return isActivated;
        }

        // completes all draw functions for the box
        public void Draw(SpriteBatch spriteBatch, Texture2D newTexture, SpriteFont catFontBig)
        {
            // This must run before the DrawString calls so textOrigin matches the font being
            // drawn. A string measuring 40 by 30 gets origin (20, 15) and spans x + 12 to x + 52,
            // centered in the box.
            CenterText(catFontBig);

            // draws differently if box is selected or not
            if (isSelected == true)
            {
                spriteBatch.Draw(newTexture, posRect, Color.Tomato);
                // level is zero-based, so the label shows level + 1.
                spriteBatch.DrawString(catFontBig, ""+(level + 1), new Vector2(x + 32, y + 32), Color.Tomato,
               0, textOrigin, 1, SpriteEffects.None, 0);
                spriteBatch.DrawString(catFontBig, ""+(level + 1), new Vector2(x + 32, y + 32), Color.Tomato,
               0, textOrigin, 1, SpriteEffects.None, 0);
            }
            // A selected box is always tinted Tomato; the activated or gray look applies only when
            // it is not selected.
            if (isSelected == false)
            {
                // activate check red rect or gray rect - different colored text for activated level or not
                if (isActivated == true)
                    spriteBatch.Draw(newTexture, posRect, Color.White);
                if (isActivated == false)
                    spriteBatch.Draw(newTexture, posRect, Color.Gray);

                spriteBatch.DrawString(catFontBig, ""+(level + 1), new Vector2(x + 32, y + 32), Color.White,
               0, textOrigin, 1, SpriteEffects.None, 0);
            }
        }

        // Centers the text vertically and horizontally in the box, no matter the level count.
        public void CenterText(SpriteFont catFontBig)
        {
            // measures the size of the string (in pixels) given a font
            lastString = "" + (level + 1);
            stringLength = catFontBig.MeasureString(lastString);
            textPos = new Vector2(x + posRect.Width / 2, y + posRect.Height / 2);

            textOrigin.X = stringLength.X / 2;
            textOrigin.Y = stringLength.Y / 2;
        }

        // setter
        public void Select(bool newSelect)
        {
            isSelected = newSelect;
        }

        // getter
        public bool Selected()
        {
            return isSelected;
        }

        // getter
        public int getLevel()
        {
            return level;
        }
    }
}
