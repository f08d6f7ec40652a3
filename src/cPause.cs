/*
 * Runs and draws the pause overlay, and Load must fill the textures before Draw. Update compares
 * Game1's current and previous pad and key state and flips Program.game.bPauseActive on Start or
 * Escape. While paused, A resumes and B opens the end screen. In trial mode, Y on any pad opens
 * the marketplace for that pad. Update also advances a timeline whose sine makes Draw's background
 * pulse.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using Pong;

namespace Pong
{
    public class cPause
    {
        Texture2D[] Images;
        static private string[] ImageNames = new string[]{"backgrounds/backg_pause",
                                                          "buttons/xboxControllerButtonA",
                                                          "buttons/xboxControllerButtonB",
                                                          "buttons/xboxControllerButtonY"};

        public float[] fAlphas = new float[10];
        public float[] fScales = new float[] { 0.75f, 0.9f, 1f, 0.6f, 1f, 0.5f, 1f, 1f, 1f, 1f };
        public int[] iSFX = new int[10];
        public float fTimeLine;
        public bool bBaseSoundPlayed;
        public float fExpandVal;

        public cPause()
        {            
            fTimeLine = 0;
        }

        public void Load()
        {
            int i;

            // Indices follow ImageNames, which Draw relies on: 0 is the background, then the A, B
            // and Y button icons.
            Images = new Texture2D[10];
            
            for (i = 0; i < 4; i++)
            {
                //texture
                Images[i] = Program.game.Content.Load<Texture2D>(ImageNames[i]);
            }            
        }

        public bool Update(float _fTimeDelta)
        {
            int whichjoy = Program.game.iWhichjoy;          

            // Every pad is scanned, not only the active one, so any player can open the
            // marketplace.
            for (int i = 0; i < Game1.MAX_GAMERS; i++)
            {
                if (Guide.IsTrialMode)
                {
                if (Game1.PadInput[i].Buttons.Y == ButtonState.Pressed && Game1.OldPadInput[i].Buttons.Y != ButtonState.Pressed)                
                    {
                        Program.game.MarketplaceShow(i);                       
                    }
                }

            }

            if(Game1.PadInput[whichjoy].Buttons.Start == ButtonState.Pressed && Game1.OldPadInput[whichjoy].Buttons.Start != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.Escape) && Game1.OldKeyInput.IsKeyUp(Keys.Escape))
            {                
                // Start on the active pad or Escape toggles pause, each on a new press only.
                Program.game.bPauseActive = !Program.game.bPauseActive;
            }

            // Runs after the toggle, so it sees a pause set in this same call. Pad A and B count
            // only on a new press, while the A and B keys act on every call they are held.
            if (Program.game.bPauseActive)
            {
                if (Game1.PadInput[whichjoy].Buttons.A == ButtonState.Pressed && Game1.OldPadInput[whichjoy].Buttons.A != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.A))
                {
                    Program.game.bPauseActive = !Program.game.bPauseActive;                        
                }

                if (Game1.PadInput[whichjoy].Buttons.B == ButtonState.Pressed && Game1.OldPadInput[whichjoy].Buttons.B != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.B))
                {
                    Program.game.bXMarketingActive = true;                    
                    // In the trial the end screen opens on its upsell page.
                    Program.game.XMarketing.bUpsellActive = Guide.IsTrialMode;
                }
            }

            fTimeLine += _fTimeDelta;
            // Swings between -1 and 1, completing one full cycle per about 6.28 units of
            // accumulated time.
            fExpandVal = (float)System.Math.Sin(fTimeLine);
             
            return false;
        }

        public void Draw(SpriteBatch _Drawer)
        {            
           Vector4 col = Game1.ColDefs[0].ToVector4();
            col.W = 0.85f;
            Color texCol = new Color(col);
            // The rectangle stays centred on (640, 360) as it pulses. An fExpandVal of -1 gives
            // (0, 0, 1280, 720), 0 gives (-100, -50, 1480, 820) and 1 gives (-200, -100, 1680,
            // 920).
            Rectangle Dimensions = new Rectangle(-100 - (int)(fExpandVal * 100),
                                                -50 - (int)(fExpandVal * 50),
                                                1480 + (int)(fExpandVal * 200),
                                                820 + (int)(fExpandVal * 100));
            _Drawer.Draw(Images[0], Dimensions, texCol);

            int cutoff = 5;
            // NextDouble is below 1, so the index runs 0 to 4 and the title colour changes at
            // random each draw.
            int iCol = (int)(((float)Program.game.Rand.NextDouble()) * cutoff);
            col = Game1.ColDefs[iCol].ToVector4();
            texCol = new Color(col);

            _Drawer.DrawString(Program.game.Font0, "Paused", new Vector2(550, 160), texCol);

            // Each icon sits over the run of spaces in the string that follows it, so moving one
            // means moving the other.
            _Drawer.Draw(Images[1], new Vector2(750 - 179, 350 + 16), Color.White);
            _Drawer.DrawString(Program.game.Font2, "Press          to Resume", new Vector2(750 - 300, 350 + 40), texCol);

            _Drawer.Draw(Images[2], new Vector2(750 - 289, 400 + 46), Color.White);
            _Drawer.DrawString(Program.game.Font2, "Press          to Quit to Dashboard", new Vector2(750 - 410, 400 + 70), texCol);

            // Shown only in trial mode, matching Update, which handles Y only there.
            if (Guide.IsTrialMode)
            {
                _Drawer.Draw(Images[3], new Vector2(750 - 149, 250 + 26), Color.White);
                _Drawer.DrawString(Program.game.Font2, "Press          to Buy", new Vector2(750 - 270, 250 + 50), texCol);
            }
        }

    }
}
