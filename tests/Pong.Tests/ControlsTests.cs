/*
 * Checks the sound and rumble controls of the live game: how volumes step and clamp, that the full
 * help list shows the music volume, how rumble timers run down through whole game frames, and when
 * a music cue is kept or replaced. The Sound volumes are shared, so tests that change them set
 * both back to 50 at the end.
 */
using Microsoft.Xna.Framework.Audio;
using Xunit;

namespace Pong.Tests
{
    public class ControlsTests : GameTest
    {
        [Fact]
        public void FullHelpListShowsTheMusicVolume()
        {
            OnGame(() =>
            {
                InComic();
                Sound.MusicVol = 42;
                // With bDisplayButtonHelp off, the frame below builds the full help list, and its
                // BUTTON_TL entry is expected to show the music volume in brackets.
                Game.bDisplayButtonHelp = false;
                try
                {
                    Frames(1);
                    Assert.Equal("Decrease Volume    (42)", Private<string[]>(typeof(Game1), "ButtonText")[Game.BUTTON_TL]);
                }
                finally
                {
                    // This runs in finally, so a failed assert can't leave the help mode or the
                    // volumes changed for other tests.
                    Game.bDisplayButtonHelp = true;
                    Sound.SetVolumes(Sound.SFXVol = 50, Sound.MusicVol = 50);
                }
            });
        }

        [Fact]
        public void VolumesStepByOneAndStopAt0And100()
        {
            OnGame(() =>
            {
                // From 99, two steps up give 100 and then stay at 100; DecVolumes(0, 1) lowers
                // only the music, so a zero step leaves the sound-effect volume alone.
                Sound.SFXVol = Sound.MusicVol = 99;
                Sound.IncVolumes(1, 1);
                Sound.IncVolumes(1, 1);
                Assert.Equal(100, Sound.SFXVol);
                Assert.Equal(100, Sound.MusicVol);
                Sound.DecVolumes(0, 1);
                Assert.Equal(100, Sound.SFXVol);
                Assert.Equal(99, Sound.MusicVol);

                // The same check going down from 1: the second step stays at 0.
                Sound.SFXVol = Sound.MusicVol = 1;
                Sound.DecVolumes(1, 1);
                Sound.DecVolumes(1, 1);
                Assert.Equal(0, Sound.SFXVol);
                Assert.Equal(0, Sound.MusicVol);
                Sound.SetVolumes(Sound.SFXVol = 50, Sound.MusicVol = 50);
            });
        }

        [Fact]
        public void RumbleRunsOutThroughTheGamesUpdatesAndIsOffWithoutRumbleOrAPad()
        {
            OnGame(() =>
            {
                InComic();
                float[] timers = Private<float[]>(Game, "fRumbleTimer");
                // The rumble is set for two frames' worth of time: after one game frame the timer
                // is still above zero, and after the second it has run out.
                Game.SetVibration(0, 2 * Frame, 1.0f, 1.0f);
                Frames(1);
                Assert.True(timers[0] > 0);
                Frames(1);
                Assert.True(timers[0] <= 0);

                // With bRumble off, setting a rumble on pad 1 leaves that pad's timer at 0.
                Game.bRumble = false;
                Game.SetVibration(1, 1.0f, 1.0f, 1.0f);
                Game.bRumble = true;
                Assert.Equal(0, timers[1]);
                // Index -1, meaning no pad, is only expected not to throw.
                Game.SetVibration(-1, 1.0f, 1.0f, 1.0f);
            });
        }

        [Fact]
        public void MusicRestartsOnlyWhenStoppedAndANewTrackReplacesTheOld()
        {
            OnGame(() =>
            {
                // StopMusic clears MusicCue; playing the same track again keeps the same cue,
                // while a different track stops the old cue and takes its place.
                Sound.StopMusic();
                Assert.Null(Sound.MusicCue);
                Sound.PlayMusic(Sounds.MUSIC_SPLASH);
                Cue splash = Sound.MusicCue;
                Assert.True(splash.IsPlaying);
                Sound.PlayMusic(Sounds.MUSIC_SPLASH);
                Assert.Same(splash, Sound.MusicCue);

                Sound.PlayMusic(Sounds.MUSIC_TRACKS);
                Assert.True(splash.IsStopped);
                Assert.True(Sound.MusicCue.IsPlaying);
                Assert.Equal(Sounds.MUSIC_TRACKS, Sound.MusicIDPlaying);

                // ResetSoundBank drops the music cue, and PlayMusic afterwards starts a new one.
                Sound.ResetSoundBank();
                Assert.Null(Sound.MusicCue);
                Sound.PlayMusic(Sounds.MUSIC_TRACKS);
                Assert.True(Sound.MusicCue.IsPlaying);

                // Play returns its cue so it can be stopped; PlayCue is only expected not to
                // throw.
                Cue click = Sound.Play(Sounds.MENU_POP);
                Assert.True(click.IsPlaying);
                Sound.Stop(click);
                Assert.True(click.IsStopped);
                Sound.PlayCue(Sounds.SFX_LOGO);
            });
        }
    }
}
