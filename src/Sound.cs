/*
 * Wraps XACT audio in static state that Initialize must build first: the engine, the wave bank,
 * the sound bank and the Music and Sfx categories. Play and PlayCue find cue names by a Sounds
 * value's integer. PlayMusic keeps a single music cue in MusicCue and swaps or restarts it. The
 * volume methods step two 0–100 levels and push them to the categories. Update advances the
 * engine, and Shutdown disposes the banks before the engine.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Pong
{
    internal class Sound
    {
        /// <summary>
        /// Kept within 0–100 by IncVolumes and DecVolumes. SetVolumes divides by 50, so this
        /// default of 50 means a category volume of 1.0.
        /// </summary>
        public static int MusicVol = 50;
        public static int SFXVol = 50;

        private static AudioEngine engine;
        private static WaveBank wavebank;
        private static SoundBank soundbank;
        private static AudioCategory musicCategory;
        private static AudioCategory sfxCategory;
        public static Cue MusicCue;
        public static Sounds MusicIDPlaying;
        private static int counterPlay = 0;
        private static int counterPlayCue = 0;
        private static int counterStop = 0;

        /// <summary>
        /// Indexed by the integer value of a Sounds argument, so the order here must match those
        /// values.
        /// </summary>
        private static string[] cueNames = new string[] { 
            "menu_inputclick", 
            "sorcery", 
            "SYNTHHOR",
            "WHOOSH",
            "STEELYEC",
            "splash_dl8",            
            "MusicTracks", 
        };

        /// <summary>
        /// Returns the cue so callers can stop it or test IsStopped, as PlayMusic does. PlayCue
        /// hands nothing back.
        /// </summary>
        public static Cue Play(Sounds sound)
        {
            Cue cue = soundbank.GetCue(cueNames[(int)sound]);
            counterPlay++;
            cue.Play();
            return cue;
        }

        public static void PlayCue(Sounds sound)
        {
            counterPlayCue++;
            soundbank.PlayCue(cueNames[(int)sound]);
        }

        public static void StopMusic()
        {
            if (MusicCue != null)
            {
                MusicCue.Stop(AudioStopOptions.Immediate);
                MusicCue = null;
            }


        }

        /// <summary>
        /// Asking for the selected music again only restarts it if its cue is gone or stopped.
        /// Calling this every frame therefore leaves a playing track alone.
        /// </summary>
        public static void PlayMusic(Sounds sound)
        {
            //is this sound already playing
            if (sound == MusicIDPlaying)
            {
                //and is it stopped play it
                if (MusicCue == null || MusicCue.IsStopped == true)
                {
                    MusicCue = Sound.Play(MusicIDPlaying);
                }
                return;
            }

            //else stop it and start a new one
            if (MusicCue != null)
            {
                MusicCue.Stop(AudioStopOptions.Immediate);
                MusicCue = null;
            }

            MusicCue = Sound.Play(sound);
            MusicIDPlaying = sound;
        }

        public static void Update()
        {
            engine.Update();
        }

        public static void Stop(Cue cue)
        {
            counterStop++;
            cue.Stop(AudioStopOptions.Immediate);
        }

        public static void Initialize()
        {
            engine = new AudioEngine("content/audio/dreamland.xgs");
            wavebank = new WaveBank(engine, "content/audio/wavbank.xwb");
            soundbank = new SoundBank(engine, "content/audio/soundbank.xsb");
            musicCategory = engine.GetCategory("Music");
            sfxCategory = engine.GetCategory("Sfx");
            MusicCue = null;
        }

        /// <summary>
        /// The arguments act only as flags: any nonzero value steps that level by one. For example,
        /// SFXVol 100 goes to 101, is clamped back to 100, and both categories are reapplied.
        /// </summary>
        public static void IncVolumes(int _svol,int _mvol)
        {
            if (_svol != 0)
            {
                Sound.SFXVol++;
                if (Sound.SFXVol > 100)
                {
                    Sound.SFXVol = 100;
                }
            }

            if(_mvol != 0)
            {
                Sound.MusicVol++;
                if(Sound.MusicVol > 100)
                {
                    Sound.MusicVol = 100;
                }
            }

            SetVolumes(Sound.SFXVol, Sound.MusicVol);                      
        }    

        public static void DecVolumes(int _svol, int _mvol)
        {
            if (_svol != 0)
            {
                Sound.SFXVol--;
                if (Sound.SFXVol < 0)
                {
                    Sound.SFXVol = 0;
                }
            }
            if (_mvol != 0)
            {
                Sound.MusicVol--;
                if (Sound.MusicVol < 0)
                {
                    Sound.MusicVol = 0;
                }
            }            

            SetVolumes(Sound.SFXVol, Sound.MusicVol);
        }

        /// <summary>
        /// A value of 25 gives 0.5, 50 gives 1.0 and 100 gives 2.0.
        /// </summary>
        public static void SetVolumes(int _svol,int _mvol)
        {
            musicCategory.SetVolume(_mvol / 50.0f);
            sfxCategory.SetVolume(_svol / 50.0f);
        }

        /// <summary>
        /// Reverse of creation order, since both banks were built on the engine.
        /// </summary>
        public static void Shutdown()
        {
            soundbank.Dispose();
            wavebank.Dispose();
            engine.Dispose();
        }

        public static void ResetSoundBank()
        {
            // MusicCue is cleared because its cue came from the disposed bank. With it null, the
            // next PlayMusic for the same ID starts a fresh cue.
            soundbank.Dispose();
            MusicCue = null;
            soundbank = new SoundBank(engine, "content/audio/soundbank.xsb");
        }
    }
}
