namespace Euphorium
{
    /// <summary>
    /// A new achievement always starts locked.
    /// </summary>
    public class Achievement
    {
        bool unlocked; //Whether the achievement is unlocked or not//
        string description; //The description of the achievement//
        string title; //The title of the achievement//

        //Constructs with a title and description//
        public Achievement(string newTitle, string newDescription)
        {
            unlocked = false;
            title = newTitle;
            description = newDescription;
        }

        /* Sets whether the achievement is active or not */
        public void Activate(bool activeState)
        {
            unlocked = activeState;
        }

        /* Returns the title */
        public string getName()
        {
            return title;
        }

        /* Returns the description */
        public string getDescription()
        {
            return description;
        }

        /* Returns whether the achievement is unlocked or not */
        public bool isActivated()
        {
            return unlocked;
        }
    }
}
