/*
 * Covers the game from its title screen through the intro: the wait for start while twinkle
 * effects come and go, the effect pool's lifetime and size, the sprite-sheet frame arithmetic, and
 * the timing of the intro's skip and hold. The intro tests reset the cSplash timeline and the
 * input through IntroFromStart, then call the screen's Update directly instead of running whole
 * frames.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Pong.Tests
{
    public class StartTests : GameTest
    {
        /// <summary>The game's intro at its start, read with these keys held and no pad button.</summary>
        private static cSplash IntroFromStart(KeyboardState keys)
        {
            var splash = Screen<cSplash>();
            // Timeline 0 with the skip flag off is the intro's start; the pad is cleared so only
            // the given keys count.
            splash.fTimeLine = 0;
            splash.bSkippedSplash = false;
            Game.iWhichjoy = 0;
            Game1.PadInput[0] = new GamePadState();
            Game1.KeyInput = keys;
            return splash;
        }

        [Fact]
        public void TitleScreenWaitsForStartWithTwinklesThenSpaceStartsTheIntro()
        {
            OnGame(() =>
            {
                // The back buffer is expected to be 1280x720, the same size DrawnAtCentre draws
                // into.
                Assert.Equal(1280, Game.GraphicsDevice.PresentationParameters.BackBufferWidth);
                Assert.Equal(720, Game.GraphicsDevice.PresentationParameters.BackBufferHeight);
                var splash = Screen<cSplash>();
                Game.bStartPressed = Game.bSplashDone = Game.bPauseActive = false;
                splash.fTimeLine = 0;

                var active = new List<int>();
                // Four seconds of frames with no input: start stays unpressed, the timeline stays
                // at 0, and the active-effect count must both rise and fall between neighbouring
                // frames.
                for (int frame = 0; frame < 240; frame++)
                {
                    Frames(1);
                    active.Add(Game.EffectManager.iNumActiveEffects);
                }
                Assert.False(Game.bStartPressed);
                Assert.Equal(0, splash.fTimeLine);
                Assert.Contains(active.Zip(active.Skip(1)), pair => pair.Second > pair.First); // twinkles appear
                Assert.Contains(active.Zip(active.Skip(1)), pair => pair.Second < pair.First); // and end

                // Two frames with Space held start the intro and make pad index 0 the one the
                // keyboard plays as.
                Frames(2, Keys.Space);
                Assert.True(Game.bStartPressed);
                Assert.Equal(0, Game.iWhichjoy); // the keyboard plays as the first pad
                Assert.True(splash.fTimeLine > 0);
            });
        }

        [Fact]
        public void TwinkleLivesFortyUpdatesAndAFullPoolRefusesMore()
        {
            OnGame(() =>
            {
                cEffectManager effects = Game.EffectManager;
                // The pool is cleared first so slot numbers start at 0; a twinkle is still active
                // after 39 updates and gone after the 40th.
                effects.StopAllEffects();
                int slot = effects.CreateAndPlaceEffect(Vector2.Zero, cEffectManager.EFFECTS_TWINKLE);
                for (int i = 0; i < 39; i++)
                    effects.Update();
                Assert.True(effects.Effect[slot].bActive);
                effects.Update();
                Assert.False(effects.Effect[slot].bActive);

                // New effects fill slots in order from 0 to MAX_EFFECTS-1, and one more returns
                // -1.
                for (int i = 0; i < cEffectManager.MAX_EFFECTS; i++)
                    Assert.Equal(i, effects.CreateAndPlaceEffect(Vector2.Zero, 0));
                Assert.Equal(-1, effects.CreateAndPlaceEffect(Vector2.Zero, 0));
                effects.StopAllEffects();
            });
        }

        [Fact]
        public void AnimationFramesWrapToTheNextRowOfTheSheet()
        {
            // With 48-pixel frames, frame 41 sits at x 41*48 in the first row and frame 42 wraps
            // to x 0 one row (48) down, so a row holds 42 frames.
            Assert.Equal(new Vector2(41 * 48, 0), Game1.FindAnimFrameOffsets(41, 48, 48));
            Assert.Equal(new Vector2(0, 48), Game1.FindAnimFrameOffsets(42, 48, 48));
        }

        [Fact]
        public void IntroSkipIsReadOnlyAfterEightAndAHalfSecondsAndEndsWithTheMainMusic()
        {
            OnGame(() =>
            {
                cSplash splash = IntroFromStart(new KeyboardState(Keys.Space));
                // Space is held from the start, yet Update returns false and the skip flag stays
                // off until the timeline passes 8.5 s.
                while (splash.fTimeLine <= 8.5f)
                    Assert.False(splash.Update(Frame));
                Assert.False(splash.bSkippedSplash);

                // The first update past 8.5 s takes the skip. With the keys then released, the
                // intro must finish in under 100 updates, beyond 23 s, with the main track
                // playing.
                splash.Update(Frame);
                Assert.True(splash.bSkippedSplash);
                Game1.KeyInput = new KeyboardState();
                int updates = 0;
                while (!splash.Update(Frame))
                    updates++;
                Assert.True(splash.fTimeLine > 23.0f);
                Assert.True(updates < 100);
                Assert.Equal(Sounds.MUSIC_TRACKS, Sound.MusicIDPlaying);
            });
        }

        [Fact]
        public void IntroWithoutSkipHoldsAtTwentyOneAndAQuarterSeconds()
        {
            OnGame(() =>
            {
                cSplash splash = IntroFromStart(new KeyboardState());
                // After forty seconds of updates with no key, the intro has not ended and its
                // timeline has stopped within one frame of 21.25 s.
                for (int i = 0; i < 60 * 40; i++)
                    Assert.False(splash.Update(Frame));
                Assert.InRange(splash.fTimeLine, 21.25f, 21.25f + Frame);
            });
        }
    }
}
