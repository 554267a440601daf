// Stand-in for XNA's Gamer, SignedInGamer and SignedInEventArgs (Xbox-only GamerServices, missing from MonoGame): nobody is ever signed in.
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>A gamer profile.</summary>
    public abstract class Gamer
    {
        private static readonly SignedInGamerCollection signedInGamers = new SignedInGamerCollection();

        public string Gamertag { get; }

        /// <summary>The gamers signed in on this machine: none here.</summary>
        public static SignedInGamerCollection SignedInGamers
        {
            get { return signedInGamers; }
        }
    }

    /// <summary>A gamer signed in on this machine (none ever is in this stand-in).</summary>
    public class SignedInGamer : Gamer
    {
        private SignedInGamer()
        {
        }

        public GameDefaults GameDefaults { get; } = new GameDefaults();
    }

    /// <summary>A profile's game settings.</summary>
    public class GameDefaults
    {
        public bool InvertYAxis { get; }
    }

    /// <summary>The signed-in gamers, looked up by controller.</summary>
    public class SignedInGamerCollection
    {
        /// <summary>The gamer signed in on that controller, or null: nobody signs in here, so always null.</summary>
        public SignedInGamer this[PlayerIndex index]
        {
            get { return null; }
        }
    }

    /// <summary>Data of a sign-in event.</summary>
    public class SignedInEventArgs : EventArgs
    {
        public SignedInEventArgs(SignedInGamer gamer)
        {
            Gamer = gamer;
        }

        public SignedInGamer Gamer { get; }
    }
}
