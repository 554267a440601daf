/*
 * Checks CheckTime's interval timing against a set Engine.GameTime, and checks how the explosion
 * debris particles burst, move, change colour and die as updates add up.
 */
using System;
using DPSF.ParticleSystems;
using Microsoft.Xna.Framework;
using Xunit;
using YEngine;

namespace Tests
{
    public class CheckTimeTests
    {
        private static void At(double seconds)
        {
            Engine.GameTime = new GameTime(TimeSpan.FromSeconds(seconds), TimeSpan.Zero);
        }

        [Fact]
        public void FiresOnceTheTimeHasPassedThenStartsAgain()
        {
            // The first call at 10 s starts the count. The call at 12 s fires, because a full 2
            // seconds have passed, and it restarts the count, so 13 s is false.
            CheckTime timer = new CheckTime();
            At(10);
            Assert.False(timer.CheckTimeCounter(2));
            At(11.9);
            Assert.False(timer.CheckTimeCounter(2));
            At(12);
            Assert.True(timer.CheckTimeCounter(2));
            At(13);
            Assert.False(timer.CheckTimeCounter(2));
            At(14.5);
            // Clearing timeFlagStart makes the 14.5 s call start a new count, so the timer fires
            // at 16.5 s.
            timer.timeFlagStart = false;
            Assert.False(timer.CheckTimeCounter(2));
            At(16.5);
            Assert.True(timer.CheckTimeCounter(2));
        }
    }

    public class ParticleSystemTests
    {
        [Fact]
        public void DebrisBurstsMovesFadesAndDiesWithItsLifetime()
        {
            ExplosionDebrisParticleSystem debris = new ExplosionDebrisParticleSystem(null);
            debris.LoadEvents();
            debris.LifeTimeOfParticles = 0.5f;
            debris.ForceToApply = new Vector3(0, -20, 0);
            debris.EndColorOfUser = Color.Red;
            debris.Emitter.PositionData.Position = Vector3.Zero;
            debris.Emitter.BurstParticles = 15;

            // The updates add up to 0.6 seconds. All 15 particles burst on the first update, have
            // moved and changed colour by 0.3 seconds, and are gone once the 0.5-second lifetime
            // is passed.
            debris.Update(0.1f);
            Assert.Equal(15, debris.NumberOfActiveParticles);
            debris.Update(0.2f);
            Assert.All(debris.ActiveParticles, particle => Assert.NotEqual(Vector3.Zero, particle.Position));
            Assert.All(debris.ActiveParticles, particle => Assert.NotEqual(debris.ExplosionColor, particle.Color));
            debris.Update(0.3f);
            Assert.Equal(0, debris.NumberOfActiveParticles);
        }
    }
}
