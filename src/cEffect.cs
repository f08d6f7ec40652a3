/*
 * Runs one pooled sprite effect whose settings are read, on every call, from its template in
 * cEffectManager.Effects. Init copies depth, colour and draw size from the template and marks the
 * slot active. Update then advances the animation frame, fade timer, growth and movement once per
 * call, and Draw renders it only when asked for its own depth. An effect ends itself by clearing
 * bActive, which frees the slot for the manager to reuse.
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
    public class cEffect
    {
        private int iIndex;             // self in array
        private int iColor;				// which colour to draw with

        public Vector2 vPosition;       // position in world to draw at
        public Vector2 vVelocity;

        private int iCurTime;           // current time since last frame changed
        private int iCurFrame;          // current animation frame we are on
        /// <summary>
        /// Index into cEffectManager.Effects; it must be in range before Update or Draw run.
        /// </summary>
        private int iEffectID;          // which effect are we emulating

        /// <summary>
        /// Counts updates up to the template's iFadeTimer, then deactivates the effect.
        /// </summary>
        private int iFadeTimer;         // time until next fade is applied
        public bool bActive;			// running or not...

        public int iDepth;
        public int iDrawWidth;
        public int iDrawHeight;

        public float fBaseAlpha;

        public float fExpand;


        public cEffect(int _index)
        {
            iIndex = _index;
        }

        public void Unload()
        {
        }

        /// <summary>
        /// A _color of 0 means use the template's colour, so colour index 0 cannot be picked
        /// explicitly unless the template already uses it.
        /// </summary>
        public void Init(Vector2 _pos, int _which, int _color)
        {
            vPosition = _pos;
            bActive = true;
            iCurFrame = 0;
            iCurTime = 0;

            iEffectID = _which;

            if (_color == 0)
            {
                iColor = cEffectManager.Effects[iEffectID].iColorIndex;
            }
            else
            {
                iColor = _color;
            }



            iFadeTimer = 0;

            vVelocity = Vector2.Zero;


            iDepth = cEffectManager.Effects[iEffectID].iDepth;

            // Draw size starts as the template's iDrawWidth/iDrawHeight; expansion later replaces
            // it with iWidth/iHeight scaled.
            iDrawWidth = cEffectManager.Effects[iEffectID].iDrawWidth;
            iDrawHeight = cEffectManager.Effects[iEffectID].iDrawHeight;

            fBaseAlpha = 1.0f;
            fExpand = 0.0f;
        }

        public void Update()
        {

            if (bActive == false)
            {
                return;
            }

            if (cEffectManager.Effects[iEffectID].iNumFrames > 1)
            {
                // The frame steps when incrementing iCurTime crosses a multiple of iAnimSpeed:
                // with speed 5, 4/5 = 0 but 5/5 = 1, so it advances every fifth update. The left
                // division is evaluated before the increment. The 8-frame, speed-5 twinkle
                // therefore ends after 40 updates.
                if ((iCurTime / cEffectManager.Effects[iEffectID].iAnimSpeed) != (++iCurTime / cEffectManager.Effects[iEffectID].iAnimSpeed))
                {
                    iCurFrame += 1;
                    if (iCurFrame >= cEffectManager.Effects[iEffectID].iNumFrames)
                    {
                        // Looping effects restart at frame 0; others deactivate, which returns the
                        // slot to the pool.
                        if (cEffectManager.Effects[iEffectID].bPing == true)
                        {
                            iCurFrame = 0;
                        }
                        else
                        {
                            bActive = false;
                        }
                    }
                }
            }

            if (cEffectManager.Effects[iEffectID].iFadeTimer > 0)
            {
                iFadeTimer++;
                if (iFadeTimer >= cEffectManager.Effects[iEffectID].iFadeTimer)
                {
                    iFadeTimer = 0;
                    bActive = false;
                }
            }

            // Size grows from the source frame size: with fExpand at 0.5, a 48-pixel frame draws
            // 72 pixels wide.
            if (cEffectManager.Effects[iEffectID].bExpand == true)
            {
                fExpand += cEffectManager.Effects[iEffectID].fExpandSpeed;

                iDrawWidth= (int)(cEffectManager.Effects[iEffectID].iWidth * (1.0f + fExpand));
                iDrawHeight = (int)(cEffectManager.Effects[iEffectID].iHeight * (1.0f + fExpand));
            }

            // Accumulative velocity adds the template value every update, acting as constant
            // acceleration; otherwise the effect moves at a fixed speed.
            if (cEffectManager.Effects[iEffectID].bAccumulativeVelocity == true)
            {
                vVelocity.X += cEffectManager.Effects[iEffectID].fXVelocity;
                vVelocity.Y += cEffectManager.Effects[iEffectID].fYVelocity;
            }
            else
            {
                vVelocity.X = cEffectManager.Effects[iEffectID].fXVelocity;
                vVelocity.Y = cEffectManager.Effects[iEffectID].fYVelocity;
            }

            vPosition += vVelocity;

        }

        public void Draw(SpriteBatch _Drawer, int _depth)
        {
            Vector4 vCol;
            Color cCol;

            if (bActive == false)
            {
                return;
            }

            if (iDepth != _depth)
            {
                return;
            }

            if (iDepth == 2)
            {
                bActive = true;
            }


            // The source rectangle picks the current frame from the sheet; the destination
            // rectangle puts vPosition at the top-left corner, not the centre.
            Vector2 vOff = Game1.FindAnimFrameOffsets(iCurFrame, cEffectManager.Effects[iEffectID].iWidth,
                cEffectManager.Effects[iEffectID].iHeight);

            Rectangle rRec = new Rectangle((int)vOff.X, (int)vOff.Y, cEffectManager.Effects[iEffectID].iWidth,
                                            cEffectManager.Effects[iEffectID].iHeight);


            Rectangle rect = new Rectangle((int)vPosition.X, (int)vPosition.Y, iDrawWidth, iDrawHeight);


            vCol = Game1.ColDefs[iColor].ToVector4();
            // Alpha ends as the lowest of the game's global fAlpha[2], fBaseAlpha and, for fading
            // effects, the fade factor below.
            vCol.W = Program.game.fAlpha[2];

            if (fBaseAlpha < vCol.W)
            {
                vCol.W = fBaseAlpha;
            }


            if (cEffectManager.Effects[iEffectID].bFade == true)
            {
                float ff = 1.0f;
                if (cEffectManager.Effects[iEffectID].iFadeTimer > 0)
                {
                    // % = ((max value - current value ) / max value) / 255
                    ff = ( 255 * (((float)cEffectManager.Effects[iEffectID].iFadeTimer - (float)iFadeTimer) / (float)cEffectManager.Effects[iEffectID].iFadeTimer) ) / 255.0f;

                }
                else
                {

                    // Without a fade timer the fade follows the animation: frame 2 of 8 gives (8 -
                    // 2) / 8 = 0.75. The multiply and divide by 255 cancel out.
                    ff = (255 * (((float)cEffectManager.Effects[iEffectID].iNumFrames - (float)iCurFrame) / (float)cEffectManager.Effects[iEffectID].iNumFrames)) / 255.0f; 
                }

                // ff is now 0 to 1

               
                
                if (vCol.W > ff)
                {
                    vCol.W = ff;
                }

            }

            

            cCol = new Color(vCol);

            _Drawer.Draw(cEffectManager.Effects[iEffectID].pTexture, rect, rRec, cCol);


            



        }


    }
}
