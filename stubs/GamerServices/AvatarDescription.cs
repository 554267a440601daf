// Stand-in for XNA's AvatarDescription (Xbox-only GamerServices, missing from MonoGame): random descriptions are valid; nobody signs in, so a gamer's description is not.
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>Describes an avatar's look. Holds only whether it describes a usable avatar.</summary>
    public class AvatarDescription
    {
        private AvatarDescription(bool isValid)
        {
            IsValid = isValid;
        }

        /// <summary>True when the description can build an avatar.</summary>
        public bool IsValid { get; }

        /// <summary>A new random avatar description (valid).</summary>
        public static AvatarDescription CreateRandom()
        {
            return new AvatarDescription(true);
        }

        /// <summary>
        /// Starts reading the gamer's avatar. Completes at once and calls the callback; the result
        /// is an invalid description since no gamer here has an avatar.
        /// </summary>
        public static IAsyncResult BeginGetFromGamer(Gamer gamer, AsyncCallback callback, object state)
        {
            return CompletedAsyncResult.Complete(new AvatarDescription(false), callback, state);
        }

        public static AvatarDescription EndGetFromGamer(IAsyncResult result)
        {
            return (AvatarDescription)((CompletedAsyncResult)result).Value;
        }
    }
}
