// Stand-in for XNA's Guide, MessageBoxIcon and GamerServicesComponent (Xbox-only GamerServices, missing from MonoGame): trial until a test says otherwise, marketplace buys nothing, message boxes answer with the first button, nobody signs in.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>The system guide: trial state, marketplace, message boxes, sign-in.</summary>
    public static class Guide
    {
        /// <summary>
        /// The trial state <see cref="IsTrialMode"/> reports; true (unpaid) by default. Only tests
        /// set it; the game must not.
        /// </summary>
        public static bool SimulateTrialMode { get; set; } = true;

        /// <summary>True while the game is an unpaid trial.</summary>
        public static bool IsTrialMode
        {
            get { return SimulateTrialMode; }
        }

        /// <summary>True while a guide screen is shown; boxes here close at once, so never.</summary>
        public static bool IsVisible
        {
            get { return false; }
        }

        /// <summary>Opens the marketplace for the player; nothing is bought, so trial mode stays.</summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
        }

        /// <summary>Opens the sign-in screen; nobody signs in.</summary>
        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
        }

        /// <summary>Shows a message box; it closes at once with the first button and calls the callback.</summary>
        public static IAsyncResult BeginShowMessageBox(PlayerIndex player, string title, string text,
            IEnumerable<string> buttons, int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            return CompletedAsyncResult.Complete((int?)0, callback, state);
        }

        /// <summary>Index of the button that closed the box (0).</summary>
        public static int? EndShowMessageBox(IAsyncResult result)
        {
            return (int?)((CompletedAsyncResult)result).Value;
        }
    }

    /// <summary>Icon of a message box.</summary>
    public enum MessageBoxIcon
    {
        None,
    }

    /// <summary>The component that runs the gamer services; nothing to run here.</summary>
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }
}
