// Stand-in for DPSF's particle and particle-system events (outside library, not served by any registry): ordered lists of functions the system runs.
using System;
using System.Collections.Generic;

namespace DPSF
{
    /// <summary>What the particle system's timeline does when it reaches LifetimeData.Lifetime.</summary>
    public enum PSLifetimeEndOption
    {
        /// <summary>The timeline runs on; timed events run once.</summary>
        Nothing,
        /// <summary>The timeline starts over, so the timed events run again every lifetime.</summary>
        DoEvent
    }

    /// <summary>Ids for particle system timed events.</summary>
    public enum PSTimedEventIDs
    {
        GenericTimedEvent
    }

    /// <summary>Group ids for particle system events.</summary>
    public enum PSEventGroupIds
    {
        ValueTimedEvent
    }

    /// <summary>
    /// Functions run on every active particle each update, lowest execution order first
    /// (equal orders in the order they were added).
    /// </summary>
    public class ParticleEvents<TParticle> where TParticle : DPSFParticle
    {
        private readonly List<(int Order, Action<TParticle, float> Function)> _everyTime = new List<(int, Action<TParticle, float>)>();

        public void AddEveryTimeEvent(Action<TParticle, float> function, int executionOrder = 0)
        {
            int index = _everyTime.Count;
            while (index > 0 && _everyTime[index - 1].Order > executionOrder)
            {
                index--;
            }
            _everyTime.Insert(index, (executionOrder, function));
        }

        public void RemoveAllEvents()
        {
            _everyTime.Clear();
        }

        internal void Run(TParticle particle, float elapsedSeconds)
        {
            for (int i = 0; i < _everyTime.Count; i++)
            {
                _everyTime[i].Function(particle, elapsedSeconds);
            }
        }
    }

    /// <summary>The particle system's own timeline length and what happens at its end.</summary>
    public class ParticleSystemLifetimeData
    {
        /// <summary>Seconds of one timeline; 0 means the timeline never ends.</summary>
        public float Lifetime;
        public PSLifetimeEndOption EndOfLifeOption = PSLifetimeEndOption.Nothing;
    }

    /// <summary>
    /// Timed events on the particle system's timeline (time in seconds from the start of the lifetime).
    /// </summary>
    public class ParticleSystemEvents
    {
        private class TimedEvent
        {
            public float Time;
            public Action<float> Function;
            public int ExecutionOrder;
            public int GroupId;
        }

        private readonly List<TimedEvent> _timed = new List<TimedEvent>();
        private float _elapsed;

        public ParticleSystemLifetimeData LifetimeData { get; } = new ParticleSystemLifetimeData();

        public void AddTimedEvent(float timeInSeconds, Action<float> function, int executionOrder, int groupId)
        {
            var e = new TimedEvent { Time = timeInSeconds, Function = function, ExecutionOrder = executionOrder, GroupId = groupId };
            // Kept sorted by time, then execution order, then the order added.
            int index = _timed.Count;
            while (index > 0 && (_timed[index - 1].Time > e.Time ||
                   (_timed[index - 1].Time == e.Time && _timed[index - 1].ExecutionOrder > e.ExecutionOrder)))
            {
                index--;
            }
            _timed.Insert(index, e);
        }

        public void RemoveAllEventsInGroup(int groupId)
        {
            _timed.RemoveAll(e => e.GroupId == groupId);
        }

        /// <summary>Advances the timeline and runs the timed events whose time falls in this step.</summary>
        internal void Update(float elapsedSeconds)
        {
            float start = _elapsed;
            float end = _elapsed + elapsedSeconds;
            float lifetime = LifetimeData.Lifetime;
            if (LifetimeData.EndOfLifeOption == PSLifetimeEndOption.DoEvent && lifetime > 0 && end >= lifetime)
            {
                // Finish this cycle, then start over; whole cycles skipped by one long step are not replayed.
                RunBetween(start, lifetime, elapsedSeconds);
                end %= lifetime;
                start = 0;
            }
            RunBetween(start, end, elapsedSeconds);
            _elapsed = end;
        }

        private void RunBetween(float start, float end, float elapsedSeconds)
        {
            // Copy first: an event may add or remove events.
            foreach (var e in _timed.ToArray())
            {
                if (e.Time >= start && e.Time < end)
                {
                    e.Function(elapsedSeconds);
                }
            }
        }
    }
}
