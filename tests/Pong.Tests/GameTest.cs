using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pong.Tests
{
    /// <summary>
    /// One real Game1 as Program.Main makes it, started and run on a thread of its own: its window
    /// and graphics device belong to that thread, so every test body runs there through OnGame.
    /// </summary>
    public abstract class GameTest
    {
        public const float Frame = 1.0f / 60.0f;
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static GameTest()
        {
            BlockingCollection<Action> queue = work; // a static read from that thread would wait for this constructor
            new Thread(() => { foreach (Action job in queue.GetConsumingEnumerable()) job(); }) { IsBackground = true }.Start();
            OnGame(() =>
            {
                Program.game = new Game1();
                Program.game.IsFixedTimeStep = false; // each frame run is one Update and one Draw
                Program.game.RunOneFrame();
            });
        }

        protected static Game1 Game => Program.game;

        protected static void OnGame(Action body)
        {
            ExceptionDispatchInfo failure = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { body(); }
                    catch (Exception e) { failure = ExceptionDispatchInfo.Capture(e); }
                    done.Set();
                });
                done.Wait();
            }
            failure?.Throw();
        }

        /// <summary>The game's own object of type T, held in one of Game1's fields.</summary>
        protected static T Screen<T>()
        {
            return (T)typeof(Game1).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .First(f => f.FieldType == typeof(T)).GetValue(Game);
        }

        protected static T Private<T>(object owner, string name)
        {
            Type type = owner as Type ?? owner.GetType();
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                .GetValue(owner is Type ? null : owner);
        }

        /// <summary>Runs whole frames of the game with these keys held on the keyboard.</summary>
        protected static void Frames(int count, params Keys[] held)
        {
            typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new List<Keys>(held) });
            for (int i = 0; i < count; i++)
                Game.RunOneFrame();
        }

        /// <summary>Pad one presses these buttons (up the frame before), as a screen's Update reads it.</summary>
        protected static void Press(params Buttons[] buttons)
        {
            Pad(new GamePadState(Vector2.Zero, Vector2.Zero, buttons.Contains(Buttons.LeftTrigger) ? 1 : 0,
                buttons.Contains(Buttons.RightTrigger) ? 1 : 0, buttons));
        }

        protected static void Pad(GamePadState state)
        {
            Game1.OldPadInput[0] = new GamePadState();
            Game1.PadInput[0] = state;
            Game1.KeyInput = Game1.OldKeyInput = new KeyboardState();
        }

        /// <summary>Past the intro, in the comic, unpaused.</summary>
        protected static void InComic()
        {
            Screen<cSplash>().fTimeLine = 24.0f;
            Game.bStartPressed = true;
            Game.iWhichjoy = 0;
            Game.bPauseActive = Game.bXMarketingActive = false;
            Game.iGameMode = Game.GAME_MODE_STORY;
            Frames(1);
        }

        /// <summary>The store's answer: only a test stands for a purchase, or goes back to the trial.</summary>
        protected static void Bought(bool bought)
        {
            Guide.IsTrialMode = !bought;
            Game.bBoughtYet = bought;
        }

        /// <summary>The colour that a draw leaves at the centre of a black 1280x720 frame.</summary>
        protected static Color DrawnAtCentre(Action<SpriteBatch> draw)
        {
            using (var target = new RenderTarget2D(Game.GraphicsDevice, 1280, 720))
            using (var batch = new SpriteBatch(Game.GraphicsDevice))
            {
                Game.GraphicsDevice.SetRenderTarget(target);
                Game.GraphicsDevice.Clear(Color.Black);
                batch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                draw(batch);
                batch.End();
                Game.GraphicsDevice.SetRenderTarget(null);
                var pixel = new Color[1];
                target.GetData(0, new Rectangle(640, 360, 1, 1), pixel, 0, 1);
                return pixel[0];
            }
        }
    }
}
