// Stand-in for XNA's Gamer, SignedInGamer and SignedInEventArgs (Xbox-only GamerServices, missing from MonoGame): nobody is signed in unless a test signs a gamer in.
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>A gamer profile.</summary>
    public abstract class Gamer
    {
        private static readonly SignedInGamerCollection signedInGamers = new SignedInGamerCollection();

        public string Gamertag { get; protected set; }

        /// <summary>The gamers signed in on this machine.</summary>
        public static SignedInGamerCollection SignedInGamers
        {
            get { return signedInGamers; }
        }
    }

    /// <summary>A gamer signed in on this machine.</summary>
    public class SignedInGamer : Gamer
    {
        private SignedInGamer(string gamertag)
        {
            Gamertag = gamertag;
        }

        public GameDefaults GameDefaults { get; } = new GameDefaults();

        /// <summary>Raised when a gamer signs in.</summary>
        public static event EventHandler<SignedInEventArgs> SignedIn;

        /// <summary>
        /// Signs a local gamer with that gamertag and default settings in on the pad and raises
        /// <see cref="SignedIn"/>. Only tests call it; the game must not.
        /// </summary>
        public static SignedInGamer SimulateSignIn(PlayerIndex index, string gamertag)
        {
            SignedInGamer gamer = new SignedInGamer(gamertag);
            SignedInGamers[index] = gamer;
            SignedIn?.Invoke(null, new SignedInEventArgs(gamer));
            return gamer;
        }
    }

    /// <summary>A profile's game settings.</summary>
    public class GameDefaults
    {
        public bool InvertYAxis { get; }
    }

    /// <summary>The signed-in gamers, looked up by controller.</summary>
    public class SignedInGamerCollection
    {
        private readonly SignedInGamer[] gamers = new SignedInGamer[4];

        /// <summary>The gamer signed in on that controller, or null.</summary>
        public SignedInGamer this[PlayerIndex index]
        {
            get { return gamers[(int)index]; }
            internal set { gamers[(int)index] = value; }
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
