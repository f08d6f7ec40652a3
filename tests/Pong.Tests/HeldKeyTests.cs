/*
 * Each test holds a key for four whole game frames and then releases it for one frame, twice over.
 * The toggle it drives must flip on the first frame of the first press, stay flipped while the key
 * is held, and flip back on the second press.
 */
using System;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Pong.Tests
{
    /// <summary>A key held over several frames toggles once, on the frame it goes down.</summary>
    public class HeldKeyTests : GameTest
    {
        private static void PressTwice(Keys key, Func<bool> state)
        {
            // The starting value is read rather than assumed, because earlier tests may have left
            // pause, help or full screen either way.
            bool before = state();
            for (int press = 1; press <= 2; press++)
            {
                for (int frame = 0; frame < 4; frame++)
                {
                    Frames(1, key);
                    Assert.Equal(press == 1 ? !before : before, state());
                }
                // A frame with no key held lets the next press be seen as new.
                Frames(1);
            }
        }

        [Fact]
        public void EscapePausesAndResumesOncePerPress()
        {
            OnGame(() =>
            {
                InComic();
                PressTwice(Keys.Escape, () => Game.bPauseActive);
            });
        }

        [Fact]
        public void YSwitchesTheHelpListOncePerPress()
        {
            OnGame(() =>
            {
                InComic();
                PressTwice(Keys.Y, () => Game.bDisplayButtonHelp);
            });
        }

        [Fact]
        public void InsertTogglesFullScreenOncePerPress()
        {
            OnGame(() =>
            {
                InComic();
                PressTwice(Keys.Insert, () => Game.graphics.IsFullScreen);
            });
        }

        [Fact]
        public void BackspaceOpensTheTriviaAndReturnsToTheComicOncePerPress()
        {
            OnGame(() =>
            {
                InComic();
                // Trivia_Reset puts the trivia back at its start before Backspace opens it; the
                // second press must leave trivia mode.
                Screen<cTrivia>().Trivia_Reset();
                PressTwice(Keys.Back, () => Game.iGameMode == Game.GAME_MODE_TRIVIA);
            });
        }
    }
}
