/*
 * Draws a translucent panel listing six music labels and six sound-effect labels, with the label
 * at the current selection index highlighted, and holds the panel's position and a few state flags
 * for a caller. The selection index is an integer from 0 to 11 that nextItem and prevItem step one
 * place at a time. Draw reads that index and the current xPos and yPos each time it runs, so
 * changes made through the setters or expandX and contractX show up on the next frame. The
 * Activate, Expand and Contract flags are only stored here and reported back through the getters,
 * so a caller decides what they mean and when to set or clear them.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Euphorium
{
	/// <summary>
	/// Each instance keeps its own position, size, selection and flags; no state is static or
	/// shared between instances.
	/// </summary>
	class Menu_Jukebox
	{
		/// <summary>
		/// Top-left corner of the panel in screen pixels. Every text position in Draw is an offset
		/// from this point, so moving it moves the whole panel.
		/// </summary>
		private int xPos;
		private int yPos;
		/// <summary>
		/// Width and height size only the background rectangle. The label offsets in Draw are fixed
		/// pixel values, so a narrow panel does not move or clip the text; at width 150 the right
		/// column at X+170 would sit outside the panel.
		/// </summary>
		private int width;
		private int height;
		/// <summary>
		/// Index of the highlighted label. Values 0 to 2 are the left music column, 3 to 5 the
		/// right music column, 6 to 8 the left sound-effect column and 9 to 11 the right
		/// sound-effect column.
		/// </summary>
		private int itemSelect;

		/// <summary>
		/// These three flags start false because no initializer or constructor sets them. Only the
		/// setter methods below change them, and only the getters read them.
		/// </summary>
		private bool isActive;
		private bool isExpanding;
		private bool isContracting;

		/// <summary>
		/// Stores the values as given with no range checks. A newItem outside 0 to 11 matches none
		/// of the branches in Draw, so only the background is drawn. That lasts until nextItem or
		/// prevItem brings the index back into range, and neither method can move it from a value
		/// above 11 or below 0.
		/// </summary>
		public Menu_Jukebox(int newX, int newY, int newWidth, int newHeight, int newItem)
		{
			xPos = newX;
			yPos = newY;
			width = newWidth;
			height = newHeight;
			itemSelect = newItem;
		}

		/// <summary>
		/// Reports the flag last passed to Activate, or false if Activate has never been called.
		/// </summary>
		public bool getActive()
		{
			return isActive;
		}

		/// <summary>
		/// Reports the value last passed to Contract. It does not depend on contractX having been
		/// called.
		/// </summary>
		public bool getContracting()
		{
			return isContracting; 
		}

		/// <summary>
		/// Reports the value last passed to Expand. It does not depend on expandX having been
		/// called.
		/// </summary>
		public bool getExpanding()
		{
			return isExpanding;
		}

		/// <summary>
		/// Returns the raw index, so a caller can map it to a label. For example, 4 is the label
		/// drawn at X+170, Y+60.
		/// </summary>
		public int getItem()
		{
			return itemSelect;
		}

		/// <summary>
		/// Builds a new Vector2 from the current integer fields on every call, so the result always
		/// reflects the latest moves.
		/// </summary>
		public Vector2 getPosition()
		{
			return new Vector2(xPos, yPos);
		}

		/// <summary>
		/// Each setter writes only its own flag. Calling Expand(true) does not clear isContracting,
		/// so a caller that wants the two to be exclusive has to reset the other one itself.
		/// </summary>
		public void Activate(bool newState)
		{
			isActive = newState;
		}

		/// <summary>
		/// Stores the flag only; the panel does not move until contractX is called.
		/// </summary>
		public void Contract(bool newState)
		{
			isContracting = newState;
		}

		/// <summary>
		/// Stores the flag only; the panel does not move until expandX is called.
		/// </summary>
		public void Expand(bool newState)
		{
			isExpanding = newState;
		}

		/// <summary>
		/// Moves one step forward and stops at 11 without wrapping. From 11 the call does nothing.
		/// From 2 ("Rockin'") it goes to 3 ("Speakeasy"), so the highlight jumps from the bottom of
		/// the left column to the top of the right column.
		/// </summary>
		public void nextItem()
		{
			if (itemSelect < 11)
			{
				itemSelect++;
			}
		}

		/// <summary>
		/// Moves one step back and stops at 0 without wrapping. From 6 ("Bloop") it goes to 5
		/// ("Rainy Day"), which crosses from the sound-effect section into the music section.
		/// </summary>
		public void prevItem()
		{
			if (itemSelect > 0)
			{
				itemSelect--;
			}
		}

		/// <summary>
		/// Sets the position directly, with no bounds check against the screen.
		/// </summary>
		public void setXPos(int newX)
		{
			xPos = newX;
		}

		/// <summary>
		/// Same as setXPos, for the vertical coordinate.
		/// </summary>
		public void setYPos(int newY)
		{
			yPos = newY;
		}

		/// <summary>
		/// Draw must run between the SpriteBatch's Begin and End calls. It draws the background
		/// first so that the text, drawn later in the same batch, appears on top of it under the
		/// default sort mode.
		/// </summary>
		public void Draw(SpriteBatch spriteBatch, Texture2D texture, SpriteFont catFont, SpriteFont catFontBig)
		{
			// Stretches the given texture over the panel's rectangle and tints it with
			// CornflowerBlue built with a 0.7 alpha value, so the panel is partly see-through.
			spriteBatch.Draw(texture, new Rectangle(xPos, yPos, width, height), new Color(Color.CornflowerBlue, 0.7f));
			// The twelve blocks below each test one exact index, so at most one of them runs per
			// call. Every block draws the same 14 strings at the same offsets: two CornflowerBlue
			// section headers and twelve labels. The only difference between blocks is which
			// single label is drawn in Yellow; all the others are White.
			if (itemSelect == 0)
			{
				// The music header sits 5 pixels below the top edge and 96 pixels in from the
				// left. Its labels use rows at Y+30, Y+60 and Y+90, in columns at X+20 and X+170.
				spriteBatch.DrawString(catFont, "- Music -", new Vector2(getPosition().X + 96, getPosition().Y + 5), Color.CornflowerBlue);
				// At index 0 the first label is highlighted. With the panel at (100, 50),
				// "Entranced" is drawn at (120, 80).
				spriteBatch.DrawString(catFont, "Entranced", new Vector2(getPosition().X + 20, getPosition().Y + 30), Color.Yellow);
				spriteBatch.DrawString(catFont, "Jumpin'", new Vector2(getPosition().X + 20, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rockin'", new Vector2(getPosition().X + 20, getPosition().Y + 90), Color.White);
				// The right music column starts at index 3, so its three labels belong to indices
				// 3, 4 and 5 from top to bottom.
				spriteBatch.DrawString(catFont, "Speakeasy", new Vector2(getPosition().X + 170, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Oldschool", new Vector2(getPosition().X + 170, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rainy Day", new Vector2(getPosition().X + 170, getPosition().Y + 90), Color.White);
				// The sound-effect header sits at Y+120 and 57 pixels in from the left. Its labels
				// use rows at Y+150, Y+180 and Y+210, again in columns at X+20 and X+170.
				spriteBatch.DrawString(catFont, "- Sound Effects -", new Vector2(getPosition().X + 57, getPosition().Y + 120), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Bloop", new Vector2(getPosition().X + 20, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Drip", new Vector2(getPosition().X + 20, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Poof", new Vector2(getPosition().X + 20, getPosition().Y + 210), Color.White);
				spriteBatch.DrawString(catFont, "Chiptune", new Vector2(getPosition().X + 170, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Kitty!", new Vector2(getPosition().X + 170, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Squeaky", new Vector2(getPosition().X + 170, getPosition().Y + 210), Color.White);
			}
			// Index 1 highlights the middle row of the left music column.
			if (itemSelect == 1)
			{
				spriteBatch.DrawString(catFont, "- Music -", new Vector2(getPosition().X + 96, getPosition().Y + 5), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Entranced", new Vector2(getPosition().X + 20, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Jumpin'", new Vector2(getPosition().X + 20, getPosition().Y + 60), Color.Yellow);
				spriteBatch.DrawString(catFont, "Rockin'", new Vector2(getPosition().X + 20, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "Speakeasy", new Vector2(getPosition().X + 170, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Oldschool", new Vector2(getPosition().X + 170, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rainy Day", new Vector2(getPosition().X + 170, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "- Sound Effects -", new Vector2(getPosition().X + 57, getPosition().Y + 120), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Bloop", new Vector2(getPosition().X + 20, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Drip", new Vector2(getPosition().X + 20, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Poof", new Vector2(getPosition().X + 20, getPosition().Y + 210), Color.White);
				spriteBatch.DrawString(catFont, "Chiptune", new Vector2(getPosition().X + 170, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Kitty!", new Vector2(getPosition().X + 170, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Squeaky", new Vector2(getPosition().X + 170, getPosition().Y + 210), Color.White);
			}
			// Index 2 highlights the bottom row of the left music column, the last item before the
			// selection crosses into the right column.
			if (itemSelect == 2)
			{
				spriteBatch.DrawString(catFont, "- Music -", new Vector2(getPosition().X + 96, getPosition().Y + 5), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Entranced", new Vector2(getPosition().X + 20, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Jumpin'", new Vector2(getPosition().X + 20, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rockin'", new Vector2(getPosition().X + 20, getPosition().Y + 90), Color.Yellow);
				spriteBatch.DrawString(catFont, "Speakeasy", new Vector2(getPosition().X + 170, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Oldschool", new Vector2(getPosition().X + 170, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rainy Day", new Vector2(getPosition().X + 170, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "- Sound Effects -", new Vector2(getPosition().X + 57, getPosition().Y + 120), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Bloop", new Vector2(getPosition().X + 20, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Drip", new Vector2(getPosition().X + 20, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Poof", new Vector2(getPosition().X + 20, getPosition().Y + 210), Color.White);
				spriteBatch.DrawString(catFont, "Chiptune", new Vector2(getPosition().X + 170, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Kitty!", new Vector2(getPosition().X + 170, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Squeaky", new Vector2(getPosition().X + 170, getPosition().Y + 210), Color.White);
			}
			// Index 3 highlights the top row of the right music column, at X+170, Y+30.
			if (itemSelect == 3)
			{
				spriteBatch.DrawString(catFont, "- Music -", new Vector2(getPosition().X + 96, getPosition().Y + 5), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Entranced", new Vector2(getPosition().X + 20, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Jumpin'", new Vector2(getPosition().X + 20, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rockin'", new Vector2(getPosition().X + 20, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "Speakeasy", new Vector2(getPosition().X + 170, getPosition().Y + 30), Color.Yellow);
				spriteBatch.DrawString(catFont, "Oldschool", new Vector2(getPosition().X + 170, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rainy Day", new Vector2(getPosition().X + 170, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "- Sound Effects -", new Vector2(getPosition().X + 57, getPosition().Y + 120), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Bloop", new Vector2(getPosition().X + 20, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Drip", new Vector2(getPosition().X + 20, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Poof", new Vector2(getPosition().X + 20, getPosition().Y + 210), Color.White);
				spriteBatch.DrawString(catFont, "Chiptune", new Vector2(getPosition().X + 170, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Kitty!", new Vector2(getPosition().X + 170, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Squeaky", new Vector2(getPosition().X + 170, getPosition().Y + 210), Color.White);
			}
			// Index 4 highlights the middle row of the right music column.
			if (itemSelect == 4)
			{
				spriteBatch.DrawString(catFont, "- Music -", new Vector2(getPosition().X + 96, getPosition().Y + 5), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Entranced", new Vector2(getPosition().X + 20, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Jumpin'", new Vector2(getPosition().X + 20, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rockin'", new Vector2(getPosition().X + 20, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "Speakeasy", new Vector2(getPosition().X + 170, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Oldschool", new Vector2(getPosition().X + 170, getPosition().Y + 60), Color.Yellow);
				spriteBatch.DrawString(catFont, "Rainy Day", new Vector2(getPosition().X + 170, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "- Sound Effects -", new Vector2(getPosition().X + 57, getPosition().Y + 120), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Bloop", new Vector2(getPosition().X + 20, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Drip", new Vector2(getPosition().X + 20, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Poof", new Vector2(getPosition().X + 20, getPosition().Y + 210), Color.White);
				spriteBatch.DrawString(catFont, "Chiptune", new Vector2(getPosition().X + 170, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Kitty!", new Vector2(getPosition().X + 170, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Squeaky", new Vector2(getPosition().X + 170, getPosition().Y + 210), Color.White);
			}
			// Index 5 highlights the last music label. The next index moves the highlight into the
			// sound-effect section.
			if (itemSelect == 5)
			{
				spriteBatch.DrawString(catFont, "- Music -", new Vector2(getPosition().X + 96, getPosition().Y + 5), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Entranced", new Vector2(getPosition().X + 20, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Jumpin'", new Vector2(getPosition().X + 20, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rockin'", new Vector2(getPosition().X + 20, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "Speakeasy", new Vector2(getPosition().X + 170, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Oldschool", new Vector2(getPosition().X + 170, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rainy Day", new Vector2(getPosition().X + 170, getPosition().Y + 90), Color.Yellow);
				spriteBatch.DrawString(catFont, "- Sound Effects -", new Vector2(getPosition().X + 57, getPosition().Y + 120), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Bloop", new Vector2(getPosition().X + 20, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Drip", new Vector2(getPosition().X + 20, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Poof", new Vector2(getPosition().X + 20, getPosition().Y + 210), Color.White);
				spriteBatch.DrawString(catFont, "Chiptune", new Vector2(getPosition().X + 170, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Kitty!", new Vector2(getPosition().X + 170, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Squeaky", new Vector2(getPosition().X + 170, getPosition().Y + 210), Color.White);
			}
			// Index 6 highlights the first sound-effect label. With the panel at (100, 50),
			// "Bloop" is drawn at (120, 200).
			if (itemSelect == 6)
			{
				spriteBatch.DrawString(catFont, "- Music -", new Vector2(getPosition().X + 96, getPosition().Y + 5), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Entranced", new Vector2(getPosition().X + 20, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Jumpin'", new Vector2(getPosition().X + 20, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rockin'", new Vector2(getPosition().X + 20, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "Speakeasy", new Vector2(getPosition().X + 170, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Oldschool", new Vector2(getPosition().X + 170, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rainy Day", new Vector2(getPosition().X + 170, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "- Sound Effects -", new Vector2(getPosition().X + 57, getPosition().Y + 120), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Bloop", new Vector2(getPosition().X + 20, getPosition().Y + 150), Color.Yellow);
				spriteBatch.DrawString(catFont, "Drip", new Vector2(getPosition().X + 20, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Poof", new Vector2(getPosition().X + 20, getPosition().Y + 210), Color.White);
				spriteBatch.DrawString(catFont, "Chiptune", new Vector2(getPosition().X + 170, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Kitty!", new Vector2(getPosition().X + 170, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Squeaky", new Vector2(getPosition().X + 170, getPosition().Y + 210), Color.White);
			}
			// Index 7 highlights the middle row of the left sound-effect column, at Y+180.
			if (itemSelect == 7)
			{
				spriteBatch.DrawString(catFont, "- Music -", new Vector2(getPosition().X + 96, getPosition().Y + 5), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Entranced", new Vector2(getPosition().X + 20, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Jumpin'", new Vector2(getPosition().X + 20, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rockin'", new Vector2(getPosition().X + 20, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "Speakeasy", new Vector2(getPosition().X + 170, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Oldschool", new Vector2(getPosition().X + 170, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rainy Day", new Vector2(getPosition().X + 170, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "- Sound Effects -", new Vector2(getPosition().X + 57, getPosition().Y + 120), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Bloop", new Vector2(getPosition().X + 20, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Drip", new Vector2(getPosition().X + 20, getPosition().Y + 180), Color.Yellow);
				spriteBatch.DrawString(catFont, "Poof", new Vector2(getPosition().X + 20, getPosition().Y + 210), Color.White);
				spriteBatch.DrawString(catFont, "Chiptune", new Vector2(getPosition().X + 170, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Kitty!", new Vector2(getPosition().X + 170, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Squeaky", new Vector2(getPosition().X + 170, getPosition().Y + 210), Color.White);
			}
			// Index 8 highlights the bottom row of the left sound-effect column, at Y+210.
			if (itemSelect == 8)
			{
				spriteBatch.DrawString(catFont, "- Music -", new Vector2(getPosition().X + 96, getPosition().Y + 5), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Entranced", new Vector2(getPosition().X + 20, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Jumpin'", new Vector2(getPosition().X + 20, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rockin'", new Vector2(getPosition().X + 20, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "Speakeasy", new Vector2(getPosition().X + 170, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Oldschool", new Vector2(getPosition().X + 170, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rainy Day", new Vector2(getPosition().X + 170, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "- Sound Effects -", new Vector2(getPosition().X + 57, getPosition().Y + 120), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Bloop", new Vector2(getPosition().X + 20, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Drip", new Vector2(getPosition().X + 20, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Poof", new Vector2(getPosition().X + 20, getPosition().Y + 210), Color.Yellow);
				spriteBatch.DrawString(catFont, "Chiptune", new Vector2(getPosition().X + 170, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Kitty!", new Vector2(getPosition().X + 170, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Squeaky", new Vector2(getPosition().X + 170, getPosition().Y + 210), Color.White);
			}
			// Index 9 highlights the top row of the right sound-effect column.
			if (itemSelect == 9)
			{
				spriteBatch.DrawString(catFont, "- Music -", new Vector2(getPosition().X + 96, getPosition().Y + 5), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Entranced", new Vector2(getPosition().X + 20, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Jumpin'", new Vector2(getPosition().X + 20, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rockin'", new Vector2(getPosition().X + 20, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "Speakeasy", new Vector2(getPosition().X + 170, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Oldschool", new Vector2(getPosition().X + 170, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rainy Day", new Vector2(getPosition().X + 170, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "- Sound Effects -", new Vector2(getPosition().X + 57, getPosition().Y + 120), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Bloop", new Vector2(getPosition().X + 20, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Drip", new Vector2(getPosition().X + 20, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Poof", new Vector2(getPosition().X + 20, getPosition().Y + 210), Color.White);
				spriteBatch.DrawString(catFont, "Chiptune", new Vector2(getPosition().X + 170, getPosition().Y + 150), Color.Yellow);
				spriteBatch.DrawString(catFont, "Kitty!", new Vector2(getPosition().X + 170, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Squeaky", new Vector2(getPosition().X + 170, getPosition().Y + 210), Color.White);
			}
			// Index 10 highlights the middle row of the right sound-effect column.
			if (itemSelect == 10)
			{
				spriteBatch.DrawString(catFont, "- Music -", new Vector2(getPosition().X + 96, getPosition().Y + 5), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Entranced", new Vector2(getPosition().X + 20, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Jumpin'", new Vector2(getPosition().X + 20, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rockin'", new Vector2(getPosition().X + 20, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "Speakeasy", new Vector2(getPosition().X + 170, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Oldschool", new Vector2(getPosition().X + 170, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rainy Day", new Vector2(getPosition().X + 170, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "- Sound Effects -", new Vector2(getPosition().X + 57, getPosition().Y + 120), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Bloop", new Vector2(getPosition().X + 20, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Drip", new Vector2(getPosition().X + 20, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Poof", new Vector2(getPosition().X + 20, getPosition().Y + 210), Color.White);
				spriteBatch.DrawString(catFont, "Chiptune", new Vector2(getPosition().X + 170, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Kitty!", new Vector2(getPosition().X + 170, getPosition().Y + 180), Color.Yellow);
				spriteBatch.DrawString(catFont, "Squeaky", new Vector2(getPosition().X + 170, getPosition().Y + 210), Color.White);
			}
			// Index 11 is the last index that nextItem can reach, so this highlight on the
			// bottom-right label is the furthest point of the selection.
			if (itemSelect == 11)
			{
				spriteBatch.DrawString(catFont, "- Music -", new Vector2(getPosition().X + 96, getPosition().Y + 5), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Entranced", new Vector2(getPosition().X + 20, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Jumpin'", new Vector2(getPosition().X + 20, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rockin'", new Vector2(getPosition().X + 20, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "Speakeasy", new Vector2(getPosition().X + 170, getPosition().Y + 30), Color.White);
				spriteBatch.DrawString(catFont, "Oldschool", new Vector2(getPosition().X + 170, getPosition().Y + 60), Color.White);
				spriteBatch.DrawString(catFont, "Rainy Day", new Vector2(getPosition().X + 170, getPosition().Y + 90), Color.White);
				spriteBatch.DrawString(catFont, "- Sound Effects -", new Vector2(getPosition().X + 57, getPosition().Y + 120), Color.CornflowerBlue);
				spriteBatch.DrawString(catFont, "Bloop", new Vector2(getPosition().X + 20, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Drip", new Vector2(getPosition().X + 20, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Poof", new Vector2(getPosition().X + 20, getPosition().Y + 210), Color.White);
				spriteBatch.DrawString(catFont, "Chiptune", new Vector2(getPosition().X + 170, getPosition().Y + 150), Color.White);
				spriteBatch.DrawString(catFont, "Kitty!", new Vector2(getPosition().X + 170, getPosition().Y + 180), Color.White);
				spriteBatch.DrawString(catFont, "Squeaky", new Vector2(getPosition().X + 170, getPosition().Y + 210), Color.Yellow);
			}
		}

		/// <summary>
		/// Each call moves the panel 25 pixels left and leaves its width unchanged. Calls add up:
		/// starting at x 300, two calls leave x at 250.
		/// </summary>
		public void expandX()
		{
			xPos -= 25;
		}

		/// <summary>
		/// Each call moves the panel 20 pixels right. Starting at x 300, one expandX and then one
		/// contractX leave x at 295, not at 300.
		/// </summary>
		public void contractX()
		{
			xPos += 20;
		}
	}
}
