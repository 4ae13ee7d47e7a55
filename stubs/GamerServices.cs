// Stand-in for Microsoft.Xna.Framework.GamerServices (the console's sign-in, trial and store
// services), which MonoGame does not have. It keeps the game's calls working: the trial check
// stays in force (unpaid), nobody is signed in, and no store, sign-in or message box opens.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum MessageBoxIcon { None, Error, Warning, Alert }

    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game)
        {
        }
    }

    public static partial class Guide
    {
        /// <summary>
        /// Starts true (unpaid). Nothing in the program sets it; only a test's own call may.
        /// </summary>
        public static bool SimulateTrialMode = true;

        public static bool IsTrialMode
        {
            get { return SimulateTrialMode; }
        }

        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
        }

        public static void ShowMarketplace(PlayerIndex player)
        {
        }

        public static IAsyncResult BeginShowMessageBox(string title, string text, IEnumerable<string> buttons, int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            return Complete(callback, state);
        }

        public static int? EndShowMessageBox(IAsyncResult result)
        {
            return null;
        }

        // Completes an asynchronous call at once and hands the result to its callback.
        private static IAsyncResult Complete(AsyncCallback callback, object state)
        {
            TaskCompletionSource<object> source = new TaskCompletionSource<object>(state);
            source.SetResult(null);
            if (callback != null)
            {
                callback(source.Task);
            }
            return source.Task;
        }
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent
        {
            get { return false; }
        }
    }

    public class SignedInGamer
    {
        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
    }

    public class SignedInGamerCollection
    {
        public SignedInGamer this[PlayerIndex index]
        {
            get { return null; }
        }
    }

    public class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }
}
