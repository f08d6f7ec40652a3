/*
 * Names the sound cues and music tracks that the splash code passes to Sound.PlayCue and
 * Sound.PlayMusic; members count up from zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;




namespace Pong
{
    public enum Sounds
    {
        MENU_POP = 0,

        SFX_LOGO,
        SFX_ANOUNCE1,
        SFX_ANOUNCE2,
        SFX_ANOUNCE3,
        MUSIC_SPLASH,
        MUSIC_TRACKS,
    };
}
