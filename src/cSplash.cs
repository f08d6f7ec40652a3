/*
 * Plays the timed intro sequence: fTimeLine accumulates elapsed seconds, and each image slot fades
 * and scales in and out inside its own time window. Update returns false until the timeline passes
 * 23 seconds, then returns true after starting the track music. Draw renders whichever slots are
 * still visible plus a flashing Press Start prompt. Slot numbers in fAlphas, fScales, iSFX and
 * Images follow the order of ImageNames, and Load must run before Draw because DrawImage reads the
 * loaded textures.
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
    public class cSplash
    {


        /// <summary>
        /// Times below are seconds on fTimeLine. The fade and scale rates further down are added
        /// per Update call, so how long a fade lasts depends on the frame rate.
        /// </summary>
        private const float SPLASH_END_TIME = 23.0f;

        private const float FADEIN_COPY = 0.25f;
        private const float FADEIN_SG_LOGO = 1.0f;
        private const float FADEOUT_SG_LOGO = 7.4f;
        /// <summary>
        /// Once past this time the prompt appears and Start or Space can skip the rest.
        /// </summary>
        private const float FADEOUT_PRESSSTART = 8.5f;
        private const float FADEIN_PROUDLY = 8.5f;
        private const float FADEOUT_PROUDLY = 12.0f;
        private const float FADEIN_DLC = 14.0f;
        private const float FADEIN_BOOKONE = 16.5f;
        private const float FADEIN_FENMENIX = 18.5f;

        /// <summary>
        /// The timeline stops advancing here until the player skips, holding slots 3, 4, 5 and 2 on
        /// screen because their fade-outs start later.
        /// </summary>
        private const float PAUSE_PRESSSTART = 21.25f;

        private const float FADEOUT_FENMENIX = 21.5f;
        private const float FADEOUT_BOOKONE = 21.5f;
        private const float FADEOUT_DLC = 21.5f;
        private const float FADEOUT_COPY = 22.0f;

        private const float LOGO_SCALEIN = 0.010f;
        private const float LOGO_FADEIN = 0.004f;
        private const float LOGO_FADEOUT = 0.016f;
        private const float LOGO_MAX_SCALE = 0.9f;
        private const float LOGO_XPOS = 640.0f;
        private const float LOGO_YPOS = 280.0f;

        private const float PROUDLY_FADEIN = 0.01f;
        private const float PROUDLY_FADEOUT = 0.02f;
        private const float PROUDLY_MAX_SCALE = 1.1f;
        private const float PROUDLY_XPOS = 640.0f;
        private const float PROUDLY_YPOS = 280.0f;

        private const float DLC_FADEIN = 0.007f;
        private const float DLC_FADEOUT = 0.034f;
        private const float DLC_MAX_SCALE = 0.95f;
        private const float DLC_XPOS = 640.0f;
        private const float DLC_YPOS = 240.0f;

        private const float BOOKONE_FADEIN = 0.1f;
        private const float BOOKONE_FADEOUT = 0.14f;
        private const float BOOKONE_XPOS = 640.0f;
        private const float BOOKONE_YPOS = 500.0f;


        private const float FENMENIX_FADEIN = 0.01f;
        private const float FENMENIX_FADEOUT = 0.14f;
        private const float FENMENIX_MAX_SCALE = 0.7f;
        private const float FENMENIX_XPOS = 640.0f;
        private const float FENMENIX_YPOS = 550.0f;

        private const float COPY_FADEIN = 0.005f;
        private const float COPY_FADEOUT = 0.075f;
        private const float COPY_XPOS = 640.0f;
        private const float COPY_YPOS = 640.0f;



        //compare these for each image in the same order
        private static string[] ImageNames = new string[]
        {
             "backgrounds/SorceryBanner",
             "backgrounds/proudlypresents",
             "backgrounds/copyright2009_lge",
             "backgrounds/DLC",
             "backgrounds/bookone",
             "backgrounds/scottsava",
             "backgrounds/copyrights"
        };


        /// <summary>
        /// Ten entries, of which Load fills 0 to 6.
        /// </summary>
        private Texture2D[] Images;

        public int iCurPage;    // where we currently are
        public int iNewPage;    // transition into this page
        public int iSwitchPage;

        public float fAlphaFadeOut;
        public float fAlphaFadeIn;  // fading in page - can be more than 1 page to fade in at same time
        public float fMainRatio;

        public float fPosX;
        public float fPosY;

        public float fTimeLine;

        public bool bBaseSoundPlayed;

        public bool bSkippedSplash;

        /// <summary>
        /// Per-slot opacity, each clamped to 0..1 by Update.
        /// </summary>
        public float[] fAlphas = new float[10];
        /// <summary>
        /// Starting scale for each slot; Update grows some of them toward a cap.
        /// </summary>
        public float[] fScales = { 0.75f, 0.9f, 1.0f, 0.8f, 1.0f, 0.5f, 1.0f, 1.0f, 1.0f, 1.0f };
        /// <summary>
        /// One-shot flags so each slot's sound cue plays only once.
        /// </summary>
        public int[] iSFX = new int[10];
        public cSplash()
        {
            iSwitchPage = 0;
            fAlphaFadeOut = 1;
            fAlphaFadeIn = 0;
            fMainRatio = 1.0f;
            fPosY = fPosX = 0.0f;
        }

        public void Load()
        {
            int i = 0;
            Images = new Texture2D[10];

            // The upper bound of 6 matches the seven names in ImageNames.
            for (i = 0; i <=6; i++)
            {
                Images[i] = Program.game.Content.Load<Texture2D>(ImageNames[i]);
            }
        }

        public bool Update(float _fTimeDelta)
        {
            // Before 8.5 s time runs normally. After it, the pad chosen by iWhichjoy or the Space
            // key sets the skip flag, and time only keeps running while below 21.25 s, so without
            // a skip the sequence waits there.
            if (fTimeLine > FADEOUT_PRESSSTART && bSkippedSplash == false)
            {
                int which = Program.game.iWhichjoy;
                if (Game1.PadInput[which].Buttons.Start==ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.Space))
                {
                    bSkippedSplash = true;
                }
                if (fTimeLine < PAUSE_PRESSSTART)
                {
                    fTimeLine += _fTimeDelta;
                }
            }
            else if (bSkippedSplash == true)
            {
                // After a skip the timeline runs 12 times faster, reusing FADEOUT_PROUDLY as the
                // multiplier; from the 21.25 s hold, the remaining 1.75 s pass in about 0.15 s of
                // real time.
                fTimeLine += (_fTimeDelta * FADEOUT_PROUDLY);
            }
            else
            {
                fTimeLine += _fTimeDelta;
            }

            // Past 23 s the method returns true before any fading, calling PlayMusic for the
            // tracks on that call and on any later call.
            if (fTimeLine > SPLASH_END_TIME)
            {
                Sound.PlayMusic(Sounds.MUSIC_TRACKS );
                return true;
            }


            // basic one time fade in of screens
            if (bBaseSoundPlayed == false)
            {
                // Splash music starts on the first call that does not end the sequence; the flag
                // keeps it from restarting.
                bBaseSoundPlayed = true;
                Sound.PlayMusic(Sounds.MUSIC_SPLASH);
            }

            // Scale goes from 0.75 to the 0.9 cap in about 150 updates, and the logo sound plays
            // once when the cap is first hit.
            if (fTimeLine > FADEIN_SG_LOGO && fTimeLine < FADEOUT_SG_LOGO)
            {
                fAlphas[0] += LOGO_FADEIN;
                fScales[0] += 0.001f;
                if (fAlphas[0] > 1.0f)
                {
                    fAlphas[0] = 1.0f;
                }
                if (fScales[0] > LOGO_MAX_SCALE)
                {
                    fScales[0] = LOGO_MAX_SCALE;
                    if (iSFX[0] == 0)
                    {
                        iSFX[0] = 1;
                        Sound.PlayCue(Sounds.SFX_LOGO);
                    }
                }


            }

            // Fade-out runs at 0.016 per call, so a fully opaque logo takes about 63 calls to
            // vanish; it is clamped at 0.
            if (fTimeLine > FADEOUT_SG_LOGO)
            {
                fAlphas[0] -= LOGO_FADEOUT;
                if (fAlphas[0] < 0)
                {
                    fAlphas[0] = 0;
                }
             
            }


            // Slot 1 fades in over 100 calls at 0.01 and grows from 0.9 to the 1.1 cap over 200
            // calls.
            if (fTimeLine > FADEIN_PROUDLY && fTimeLine < FADEOUT_PROUDLY)
            {
                fAlphas[1] += PROUDLY_FADEIN;
                fScales[1] += 0.001f;
                if (fAlphas[1] > 1.0f)
                {
                    fAlphas[1] = 1.0f;
                }
                if (fScales[1] > PROUDLY_MAX_SCALE)
                {
                    fScales[1] = PROUDLY_MAX_SCALE;
                }


            }

            if (fTimeLine > FADEOUT_PROUDLY)
            {
                fAlphas[1] -= PROUDLY_FADEOUT;
                if (fAlphas[1] < 0)
                {
                    fAlphas[1] = 0;
                }

            }

            // Slot 3 plays its announcement on the first call inside the window, grows from 0.8 to
            // 0.95 over 150 calls and reaches full opacity after about 143.
            if (fTimeLine > FADEIN_DLC && fTimeLine < FADEOUT_DLC)
            {
                fAlphas[3] += DLC_FADEIN;
                fScales[3] += 0.001f;
                if (fAlphas[3] > 1.0f)
                {
                    fAlphas[3] = 1.0f;
                }
                if (fScales[3] > DLC_MAX_SCALE)
                {
                    fScales[3] = DLC_MAX_SCALE;
                }

                if (iSFX[3] == 0)
                {
                    iSFX[3] = 1;
                    Sound.PlayCue(Sounds.SFX_ANOUNCE1);
                }
            }

            if (fTimeLine > FADEOUT_DLC)
            {
                fAlphas[3] -= DLC_FADEOUT;
                if (fAlphas[3] < 0)
                {
                    fAlphas[3] = 0;
                }

            }

            // Slot 4 fades in within 10 calls and keeps its starting scale of 1.0; the else branch
            // covers only times after the window.
            if (fTimeLine > FADEIN_BOOKONE && fTimeLine < FADEOUT_BOOKONE)
            {
                fAlphas[4] += BOOKONE_FADEIN;
                if (fAlphas[4] > 1.0f)
                {
                    fAlphas[4] = 1.0f;
                }
            }
            else if (fTimeLine > FADEOUT_BOOKONE)
            {
                fAlphas[4] -= BOOKONE_FADEOUT;
                if (fAlphas[4] < 0)
                {
                    fAlphas[4] = 0;
                }

            }

            // Slot 5 grows twice as fast as the others, 0.002 per call, from 0.5 to the 0.7 cap in
            // 100 calls, and plays its own announcement once.
            if (fTimeLine > FADEIN_FENMENIX && fTimeLine < FADEOUT_FENMENIX)
            {
                fAlphas[5] += FENMENIX_FADEIN;
                fScales[5] += 0.002f;
                if (fAlphas[5] > 1.0f)
                {
                    fAlphas[5] = 1.0f;
                }
                if (fScales[5] > FENMENIX_MAX_SCALE)
                {
                    fScales[5] = FENMENIX_MAX_SCALE;
                }


                if (iSFX[5] == 0)
                {
                    iSFX[5] = 1;
                    Sound.PlayCue(Sounds.SFX_ANOUNCE3);
                }
            }
            else if (fTimeLine > FADEOUT_FENMENIX)
            {
                fAlphas[5] -= FENMENIX_FADEOUT;
                if (fAlphas[5] < 0)
                {
                    fAlphas[5] = 0;
                }

            }

            // Slot 2 is on from 0.25 s, reaching full opacity after 200 calls, and fades out in
            // about 14 calls after 22 s.
            if (fTimeLine > FADEIN_COPY && fTimeLine < FADEOUT_COPY)
            {
                fAlphas[2] += COPY_FADEIN;
                if (fAlphas[2] > 1.0f)
                {
                    fAlphas[2] = 1.0f;
                }
            }
            else if (fTimeLine > FADEOUT_COPY)
            {
                fAlphas[2] -= COPY_FADEOUT;
                if (fAlphas[2] < 0)
                {
                    fAlphas[2] = 0;
                }

            }

            return false;

        }

        public void Draw(SpriteBatch _Drawer)
        {
            // Images appear only after the game's start flag is set. Slot 2 is drawn last so it
            // sits over the others, and near-zero alphas are skipped.
            if (Program.game.bStartPressed == true)
            {
                if (fAlphas[0] > 0.0001f)
                {
                    DrawImage(_Drawer, 0, LOGO_XPOS, LOGO_YPOS, fAlphas[0], fScales[0]);
                }
                if (fAlphas[1] > 0.0001f)
                {
                    DrawImage(_Drawer, 1, PROUDLY_XPOS, PROUDLY_YPOS, fAlphas[1], fScales[1]);
                }



                if (fAlphas[3] > 0.0001f)
                {
                    DrawImage(_Drawer, 3, DLC_XPOS, DLC_YPOS, fAlphas[3], fScales[3]);
                }



                if (fAlphas[4] > 0.0001f)
                {
                    DrawImage(_Drawer, 4, BOOKONE_XPOS, BOOKONE_YPOS, fAlphas[4], fScales[4]);

                }


                if (fAlphas[5] > 0.0001f)
                {
                    DrawImage(_Drawer, 5, FENMENIX_XPOS, FENMENIX_YPOS, fAlphas[5], fScales[5]);
                }
                if (fAlphas[2] > 0.0001f)
                {
                    DrawImage(_Drawer, 2, COPY_XPOS, COPY_YPOS, fAlphas[2], fScales[2]);
                }

            }


            if (bSkippedSplash == false)
            {
                // The prompt shows before start is pressed, over image 6 with its text higher at y
                // 338, and again after 8.5 s at y 578, until the player skips.
                if (Program.game.bStartPressed == false || fTimeLine > FADEOUT_PRESSSTART)
                {
                    int yoff = 578;
                    if (Program.game.bStartPressed == false)
                    {
                        yoff = 420 - 82;
                        DrawImage(_Drawer, 6, 620, 360, 1.0f, 1.0f);
                    }
           

                    // NextDouble is below 1, so r is 0 to 4 and the text takes a random one of the
                    // first five ColDefs colours every frame.
                    int r = (int)(5 * Program.game.Rand.NextDouble());

                    Vector4 vCol = Game1.ColDefs[r].ToVector4();
                    Color cCol = new Color(vCol);

                    // press start to play
                    _Drawer.DrawString(Program.game.Font2, "Press Start", new Vector2(538, yoff), cCol);
                }
            }

        }

        /// <summary>
        /// Centres the image on (_X, _Y) after scaling: a 400-pixel-wide image at scale 0.75 is 300
        /// wide, so at X 640 its left edge is 490.
        /// </summary>
        public void DrawImage(SpriteBatch _Drawer, int _Index, float _X, float _Y, float _Alpha, float _Scale)
        {
            int iX = Images[_Index].Width;
            int iY = Images[_Index].Height;

            iX = (int)(iX * _Scale);
            iY = (int)(iY * _Scale);

            int xoff = (int)_X - (iX / 2);
            int yoff = (int)_Y - (iY / 2);

            // ColDefs[0] tints the image, with only its alpha replaced.
            Vector4 vCol = Game1.ColDefs[0].ToVector4();
            vCol.W = _Alpha;

            Color cCol = new Color(vCol);

            // Width is also multiplied by fAlphaFadeOut, which the constructor sets to 1; smaller
            // values narrow the image from its left edge, off centre.
            Rectangle rRect = new Rectangle(xoff, yoff, (int)(iX * fAlphaFadeOut), iY);
            _Drawer.Draw(Images[_Index], rRect, cCol);
            


        }

    }
}
