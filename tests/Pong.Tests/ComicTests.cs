/*
 * Runs the comic screen of the live game by hand. Each test puts the game in story mode, sets pad
 * one through Game1's input arrays, calls the screen's Update or Draw itself, and then checks the
 * page, zoom and pan fields that cStoryPage keeps as statics. Those statics are shared by every
 * test, so each test sets the page or resets the view before it relies on them. Turn is the step
 * most tests use: a one-update press, then neutral updates until the cross-fade counter
 * iSwitchPage is back to zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Pong.Tests
{
    public class ComicTests : GameTest
    {
        /// <summary>
        /// Screen finds this by field type on the live Game1, so it is the same object the game's
        /// own frames update.
        /// </summary>
        private static cStoryPage Comic => Screen<cStoryPage>();

        /// <summary>Presses the buttons on the comic, then lets any cross-fade finish.</summary>
        private static void Turn(params Buttons[] buttons)
        {
            Press(buttons);
            // The previous pad state is all up, so this one update reads the buttons as a fresh
            // press.
            Comic.Update(Frame);
            // The buttons are released before the fade loop, so later updates cannot read the same
            // press again.
            Pad(new GamePadState());
            // The loop stops after 100 updates at most; the assert below fails the test if the
            // fade is still running then.
            for (int i = 0; i < 100 && cStoryPage.iSwitchPage > 0; i++)
                Comic.Update(Frame);
            Assert.Equal(0, cStoryPage.iSwitchPage);
        }

        /// <summary>Holds the pad in this state for a number of updates.</summary>
        private static void Hold(GamePadState state, int updates)
        {
            // Old and new state are the same, so no button edge is seen and only the held stick
            // values act over the updates.
            Game1.OldPadInput[0] = Game1.PadInput[0] = state;
            for (int i = 0; i < updates; i++)
                Comic.Update(Frame);
        }

        private static GamePadState Sticks(float leftX, float rightX, float rightY)
        {
            // Only the left stick's X and both right-stick axes are set, with no triggers and no
            // buttons.
            return new GamePadState(new Vector2(leftX, 0), new Vector2(rightX, rightY), 0, 0, new Buttons[0]);
        }

        [Fact]
        public void PagesCrossFadeOneAtATimeAndJumpTenWithinTheBook()
        {
            OnGame(() =>
            {
                Bought(true);
                InComic();
                // A on page 5 starts a fade to page 6: iCurPage stays 5 and iNewPage holds the
                // target until Turn's neutral updates finish the fade.
                cStoryPage.iCurPage = 5;
                Press(Buttons.A);
                Comic.Update(Frame);
                Assert.Equal(5, cStoryPage.iCurPage); // fading over to page 6
                Assert.Equal(6, cStoryPage.iNewPage);
                // Turn with no buttons presses nothing and only lets the running fade finish.
                Turn();
                Assert.Equal(6, cStoryPage.iCurPage);
                Turn(Buttons.B);
                Assert.Equal(5, cStoryPage.iCurPage);

                cStoryPage.iCurPage = 3;
                // The triggers jump ten pages but clamp at the ends: 3 back by ten stops at 0, and
                // 95 forward by ten stops at 100.
                Turn(Buttons.LeftTrigger);
                Assert.Equal(0, cStoryPage.iCurPage);
                cStoryPage.iCurPage = 95;
                Turn(Buttons.RightTrigger);
                Assert.Equal(100, cStoryPage.iCurPage);
                // A on the last page, 100, leaves the page where it is.
                Turn(Buttons.A);
                Assert.Equal(100, cStoryPage.iCurPage);
            });
        }

        [Fact]
        public void TrialStopsAtPageFiftyAndDrawsTheUpsellPageThereUntilBought()
        {
            OnGame(() =>
            {
                Bought(false);
                InComic();
                // X puts the view back to scale 1 at 0,0, as the view test checks, so the centre
                // pixel read below falls on the page.
                Turn(Buttons.X);
                cStoryPage.iCurPage = 45;
                // 45 plus ten would be 55, but in trial the jump stops at 50, and A there does not
                // go on.
                Turn(Buttons.RightTrigger);
                Assert.Equal(50, cStoryPage.iCurPage);
                Turn(Buttons.A);
                Assert.Equal(50, cStoryPage.iCurPage);

                // Slot 101 of the private page array, one past page 100, is swapped for a 1x1 red
                // texture, so the drawn colour shows whether that slot or the page itself was
                // drawn.
                Texture2D[] pages = Private<Texture2D[]>(Comic, "Pages");
                Texture2D upsell = pages[101];
                using (var red = new Texture2D(Game.GraphicsDevice, 1, 1))
                {
                    red.SetData(new[] { Color.Red });
                    pages[101] = red;
                    try
                    {
                        // In trial on page 50 the draw must come from the red slot 101.
                        Color trialPage = DrawnAtCentre(Comic.Draw);
                        Assert.True(trialPage.R > 200 && trialPage.G == 0, trialPage.ToString());
                        Bought(true);
                        Color fullPage = DrawnAtCentre(Comic.Draw);
                        // Once bought, the page is drawn instead; equal, nonzero red and green
                        // can't come from the red texture.
                        Assert.True(fullPage.G > 0 && fullPage.G == fullPage.R, fullPage.ToString());
                    }
                    finally
                    {
                        // The finally block puts the real image back, so later tests and frames
                        // draw it even when an assert fails.
                        pages[101] = upsell;
                    }
                }
                // Now that the game is bought, A goes past page 50.
                Turn(Buttons.A);
                Assert.Equal(51, cStoryPage.iCurPage);
            });
        }

        [Fact]
        public void ViewZoomsAndPansToItsLimitsMovesToASideResetsOnXAndInvertsOnTheRightStickPress()
        {
            OnGame(() =>
            {
                InComic();
                Turn(Buttons.X);
                // Holding the left stick fully right for 200 updates drives the zoom up to its 4.0
                // cap; holding it fully left drives it down to the 0.75 floor.
                Hold(Sticks(1, 0, 0), 200);
                Assert.Equal(4.0f, cStoryPage.fPageScale);
                Hold(Sticks(-1, 0, 0), 200);
                Assert.Equal(0.75f, cStoryPage.fPageScale);
                // Holding the right stick right and down (Y at -1) for 400 updates pans to the
                // limits 480 and 600 at scale 0.75.
                Hold(Sticks(0, 1, -1), 400);
                Assert.Equal(480f, cStoryPage.fPosX);
                Assert.Equal(600f, cStoryPage.fPosY);
                // D-pad up and left move the view to a side, and the test expects the fixed
                // position 312, 480.
                Turn(Buttons.DPadUp, Buttons.DPadLeft);
                Assert.Equal(312f, cStoryPage.fPosX);
                Assert.Equal(480f, cStoryPage.fPosY);

                Turn(Buttons.X);
                Assert.Equal(1.0f, cStoryPage.fPageScale);
                Assert.Equal(0f, cStoryPage.fPosX);
                Assert.Equal(0f, cStoryPage.fPosY);

                // A right-stick press inverts the zoom: the same rightward left stick now shrinks
                // the view below 1 in one update, and a second press turns it back.
                Turn(Buttons.RightStick);
                Hold(Sticks(1, 0, 0), 1);
                Assert.True(cStoryPage.fPageScale < 1.0f);
                Turn(Buttons.RightStick);
                Hold(Sticks(1, 0, 0), 2);
                Assert.True(cStoryPage.fPageScale > 1.0f);
                // The test ends with X, so the view is left at scale 1 at 0,0.
                Turn(Buttons.X);
            });
        }
    }
}
