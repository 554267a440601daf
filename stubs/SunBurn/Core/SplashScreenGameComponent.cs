// Stand-in for SunBurn's SplashScreenGameComponent (outside library, not served by any registry): shows nothing, completes after a short time.
using System;
using Microsoft.Xna.Framework;

namespace SynapseGaming.LightingSystem.Core
{
    /// <summary>
    /// The renderer's start-up splash. Draws nothing; <see cref="DisplayComplete"/> becomes true once
    /// <see cref="DisplayTime"/> of game time has passed in its updates.
    /// </summary>
    public class SplashScreenGameComponent : DrawableGameComponent
    {
        /// <summary>Game time the splash stays up.</summary>
        public static readonly TimeSpan DisplayTime = TimeSpan.FromSeconds(1.5);

        private TimeSpan shown = TimeSpan.Zero;

        public SplashScreenGameComponent(Game game, GraphicsDeviceManager graphics)
            : base(game)
        {
            DisplayComplete = false;
        }

        /// <summary>True once the latest splash component has been shown for <see cref="DisplayTime"/>.</summary>
        public static bool DisplayComplete { get; private set; }

        public override void Update(GameTime gameTime)
        {
            if (!DisplayComplete)
            {
                shown += gameTime.ElapsedGameTime;
                DisplayComplete = shown >= DisplayTime;
            }
            base.Update(gameTime);
        }
    }
}
