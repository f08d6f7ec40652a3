/*
 * Drives the pause menu, and the end screen it leads to, through pad one, with the trial state set
 * by Bought. Each test watches Game1's private error timer and the game's Exiting event to tell
 * what a button did. Exit is detected by a handler that cancels it, so the one game keeps running
 * for the tests after it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Pong.Tests
{
    public class PauseTests : GameTest
    {
        private static void OpenEndScreen()
        {
            InComic();
            Game.bPauseActive = true;
            // B on the pause menu is expected to open the end screen while the game stays paused.
            Press(Buttons.B);
            Screen<cPause>().Update(Frame);
            Assert.True(Game.bPauseActive);
            Assert.True(Game.bXMarketingActive);
        }

        /// <summary>Presses A on the end screen; true when the game was asked to exit.</summary>
        private static bool PressAOnEndScreen()
        {
            bool exited = false;
            // The handler cancels the exit so the game and its window stay alive, and the flag
            // records that an exit was asked for.
            EventHandler<ExitingEventArgs> exiting = (sender, e) => { exited = true; e.Cancel = true; };
            Game.Exiting += exiting;
            try
            {
                Press(Buttons.A);
                Screen<cXMarketing>().Update(Frame);
                // A whole game frame runs after the screen's own update before the flag is read.
                Frames(1);
            }
            finally
            {
                Game.Exiting -= exiting;
            }
            return exited;
        }

        [Fact]
        public void PadAResumesAndTrialYTriesToBuyWithNoProfileSignedIn()
        {
            OnGame(() =>
            {
                Bought(false);
                InComic();
                var pause = Screen<cPause>();
                Game.bPauseActive = true;
                Press(Buttons.Y);
                pause.Update(Frame);
                // In trial with no profile signed in, Y sets an error timer of 180; one game frame
                // counts it down to 179.
                Assert.Equal(180, Private<int>(Game, "iErrorTimer"));
                Assert.Equal(0, Private<int>(Game, "iErrorType")); // "Not Available in Trial Mode (Sign in to Purchase)"
                Frames(1);
                Assert.Equal(179, Private<int>(Game, "iErrorTimer"));

                // A on the pause menu resumes play.
                Press(Buttons.A);
                pause.Update(Frame);
                Assert.False(Game.bPauseActive);
            });
        }

        [Fact]
        public void TrialEndScreenOpensOnTheUpsellPageThenAClosesItAndASecondAExits()
        {
            OnGame(() =>
            {
                Bought(false);
                OpenEndScreen();
                var end = Screen<cXMarketing>();
                // In trial the end screen opens on the upsell page and Y there gives the same
                // error; the first A only closes the upsell page, and the second A asks to exit.
                Assert.True(end.bUpsellActive);

                Press(Buttons.Y);
                end.Update(Frame);
                Assert.Equal(180, Private<int>(Game, "iErrorTimer"));

                Assert.False(PressAOnEndScreen());
                Assert.False(end.bUpsellActive);
                Assert.True(PressAOnEndScreen());
            });
        }

        [Fact]
        public void BuyingEndsTheTrialOnceAndTheEndScreenExitsAtOnce()
        {
            OnGame(() =>
            {
                Bought(false);
                // CheckBoughtStatus returns true only on the call that first sees IsTrialMode
                // false; the call after that is false again.
                Assert.False(Game.CheckBoughtStatus());
                Guide.IsTrialMode = false; // the store's purchase
                Assert.True(Game.CheckBoughtStatus());
                Assert.False(Game.CheckBoughtStatus());

                OpenEndScreen();
                // After buying, the end screen opens without the upsell page and the first A
                // exits.
                Assert.False(Screen<cXMarketing>().bUpsellActive);
                Assert.True(PressAOnEndScreen());
            });
        }
    }
}
