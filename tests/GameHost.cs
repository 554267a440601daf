using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using GalnoRix;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs one TemplateGame, as Program starts it, on its own thread for the whole test run, with
    /// an SDL virtual game controller plugged in as player one's pad. Tests queue work onto the
    /// game's update loop and wait for conditions there.
    /// </summary>
    public sealed class GameHost : IDisposable
    {
        [DllImport("libSDL2-2.0.so.0")] private static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport("libSDL2-2.0.so.0")] private static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport("libSDL2-2.0.so.0")] private static extern int SDL_JoystickDetachVirtual(int deviceIndex);
        [DllImport("libSDL2-2.0.so.0")] private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport("libSDL2-2.0.so.0")] private static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport("libSDL2-2.0.so.0")] private static extern int SDL_PushEvent(byte[] sdlEvent);

        private static readonly Dictionary<Buttons, int> SdlButtons = new Dictionary<Buttons, int>
        {
            { Buttons.A, 0 }, { Buttons.B, 1 }, { Buttons.X, 2 }, { Buttons.Y, 3 }, { Buttons.Back, 4 }, { Buttons.Start, 6 },
            { Buttons.RightShoulder, 10 }, { Buttons.DPadUp, 11 }, { Buttons.DPadDown, 12 },
            { Buttons.DPadLeft, 13 }, { Buttons.DPadRight, 14 }
        };

        public TemplateGame Game;
        private readonly string storageRoot = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-" + Guid.NewGuid());
        private IntPtr pad;
        private readonly Thread thread;
        private readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private readonly ManualResetEventSlim started = new ManualResetEventSlim();
        private Exception failure;

        public GameHost()
        {
            Environment.SetEnvironmentVariable("STORAGE_ROOT", storageRoot);
            thread = new Thread(() =>
            {
                try
                {
                    using (Game = new TemplateGame())
                    {
                        Game.Components.Add(new Driver(this));
                        Game.Run();
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
                started.Set();
            });
            thread.Start();
            started.Wait(TimeSpan.FromMinutes(2));
            Assert.Null(failure);
        }

        private sealed class Driver : GameComponent
        {
            private readonly GameHost host;
            public Driver(GameHost host) : base(host.Game) { this.host = host; }

            public override void Update(GameTime gameTime)
            {
                if (host.pad == IntPtr.Zero)
                {
                    host.PlugIn();
                    host.started.Set();
                }
                while (host.work.TryTake(out Action action))
                    action();
            }
        }

        private IntPtr PlugIn()
        {
            return pad = SDL_JoystickOpen(SDL_JoystickAttachVirtual(1, 6, 15, 0));
        }

        /// <summary>
        /// Unplugs the virtual pad, or plugs a new one in, and waits until the game sees it.
        /// </summary>
        public void Plug(bool plugged)
        {
            On(g => plugged ? PlugIn() : (IntPtr)SDL_JoystickDetachVirtual(0));
            WaitUntil(g => GamePad.GetState(PlayerIndex.One).IsConnected == plugged);
        }

        /// <summary>
        /// Runs the action on the game's thread at its next update and waits for it.
        /// </summary>
        public T On<T>(Func<TemplateGame, T> action)
        {
            T result = default(T);
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() => { result = action(Game); done.Set(); });
                Assert.True(done.Wait(TimeSpan.FromSeconds(30)), "the game stopped updating");
            }
            return result;
        }

        /// <summary>
        /// Waits until the condition, read on the game's thread, holds.
        /// </summary>
        public void WaitUntil(Func<TemplateGame, bool> condition, int seconds = 120)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            while (!On(condition))
            {
                Assert.Null(failure);
                Assert.True(DateTime.UtcNow < end, "timed out waiting");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Presses and releases a pad button, each held until the game has read it for a few
        /// frames.
        /// </summary>
        public void Press(Buttons button)
        {
            Hold(button, true);
            Hold(button, false);
        }

        private void Hold(Buttons button, bool down)
        {
            On(g => SDL_JoystickSetVirtualButton(pad, SdlButtons[button], (byte)(down ? 1 : 0)));
            WaitUntil(g => GamePad.GetState(PlayerIndex.One).IsButtonDown(button) == down);
            Frames(4);
        }

        /// <summary>
        /// Moves a stick or trigger axis (0-1 left stick, 2-3 right stick, 4-5 triggers).
        /// </summary>
        public void Axis(int axis, short value)
        {
            On(g => SDL_JoystickSetVirtualAxis(pad, axis, value));
        }

        /// <summary>
        /// Presses (down) or releases a letter key through an SDL keyboard event, and waits until
        /// the game has read it for a few frames.
        /// </summary>
        public void Key(Keys key, bool down)
        {
            byte[] sdlEvent = new byte[56];
            BitConverter.GetBytes(down ? 0x300 : 0x301).CopyTo(sdlEvent, 0);
            sdlEvent[12] = (byte)(down ? 1 : 0);
            BitConverter.GetBytes(key - Keys.A + 4).CopyTo(sdlEvent, 16);
            BitConverter.GetBytes(key - Keys.A + 'a').CopyTo(sdlEvent, 20);
            On(g => SDL_PushEvent(sdlEvent));
            WaitUntil(g => Keyboard.GetState().IsKeyDown(key) == down);
            Frames(4);
        }

        public void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                On(g => 0);
        }

        /// <summary>
        /// The game's play state (TemplateGame.gameState).
        /// </summary>
        public string State
        {
            get { return On(g => Field(g, "gameState").ToString()); }
        }

        public void WaitForState(string state)
        {
            WaitUntil(g => Field(g, "gameState").ToString() == state);
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// Presses a button and waits for the game to stop.
        /// </summary>
        public void PressAndLeave(Buttons button)
        {
            On(g => SDL_JoystickSetVirtualButton(pad, SdlButtons[button], 1));
        }

        public bool WaitForExit(int seconds)
        {
            return thread.Join(TimeSpan.FromSeconds(seconds)) && failure == null;
        }

        public void Dispose()
        {
            if (thread.IsAlive)
            {
                work.Add(() => Game.Exit());
                thread.Join(TimeSpan.FromSeconds(30));
            }
            if (System.IO.Directory.Exists(storageRoot))
                System.IO.Directory.Delete(storageRoot, true);
        }
    }
}
