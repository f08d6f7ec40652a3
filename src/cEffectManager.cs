/*
 * Keeps a fixed pool of 1000 cEffect slots and a static table of effect templates shared by all of
 * them. The constructor fills every slot up front. Load fills each template's texture and must run
 * before any effect is drawn. Callers claim a free slot with CreateAndPlaceEffect, and Update and
 * Draw sweep every slot; Draw passes a depth so each slot renders only in its own layer. A slot
 * becomes reusable as soon as its effect clears bActive.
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
    public class cEffectManager
    {
        public const int MAX_EFFECTS = 1000;

        /// <summary>
        /// Template ids index Effects and sNAMES; EFFECTS_NUM must equal the length of both arrays.
        /// </summary>
        public const int EFFECTS_TWINKLE = 0;
        public const int EFFECTS_NUM = 1;


        public int iNumLoaded;
        public int iNumActiveEffects;

        public cEffect[] Effect = new cEffect[MAX_EFFECTS];

        /// <summary>
        /// Twinkle template: 48x48 frames, 8 frames at 5 updates each, not looping, colour index 0,
        /// no fade, no movement, depth 0, no expansion.
        /// </summary>
        private static sEFFECTS Effect_00 = new sEFFECTS(48,48, 8, 5, false, 48,48, 0, false, 0, 0f,0f,false, 0, false, 0f);

        public string[] sNAMES = { "fx_twinkle" };


        /// <summary>
        /// Declared after Effect_00 so the static initialiser, which runs in text order, copies the
        /// already built struct.
        /// </summary>
        public static sEFFECTS[] Effects = { Effect_00 };


        /// <summary>
        /// This is a struct, so templates are edited in place through the array element, as Load
        /// does with pTexture.
        /// </summary>
        public struct sEFFECTS
        {
            public Texture2D pTexture;		//the texture to use for the effect

            public int iWidth;
            public int iHeight;

            public int iDrawWidth;
            public int iDrawHeight;

            public int iNumFrames;

            public int iAnimSpeed;			// the speed the animation behaves

            public bool bPing;				// loops the animation instead of ending it


            public int iColorIndex;		// the base color to use
            public bool bFade;				// fade the effect in color over time

            public int iFadeTimer;			// how fast to fade the effect

            public float fXVelocity;		// change in movement for each scan - positive / negative either way
            public float fYVelocity;

            public bool bAccumulativeVelocity;	// direction based movement


            public int iDepth;

            public bool bExpand;
            public float fExpandSpeed;
            public sEFFECTS(
                int _iWidth,
                int _iHeight,
                int _iNumFrames,
                int _iAnimSpeed,
                bool _bPing,
                int _iDrawWidth,
                int _iDrawHeight,
                int _iColorIndex,
                bool _fade,
                int _iFadeTimer,
                float _fXVelocity,
                float _fYVelocity,
                bool _bAccumulativeVelocity,
                int _iDepth,
                bool _bExpand,
                float _fExpandSpeed)
            {
                pTexture=null;
                iWidth = _iWidth;
                iHeight = _iHeight;
                iNumFrames = _iNumFrames;
                iAnimSpeed = _iAnimSpeed;
                bPing = _bPing;
                iDrawWidth=_iDrawWidth;
                iDrawHeight = _iDrawHeight;
                iColorIndex = _iColorIndex;
                bFade = _fade;
                iFadeTimer = _iFadeTimer;
                fXVelocity = _fXVelocity;
                fYVelocity = _fYVelocity;
                bAccumulativeVelocity = _bAccumulativeVelocity;
                iDepth = _iDepth;
                bExpand = _bExpand;
                fExpandSpeed = _fExpandSpeed;
            }
        }

        public cEffectManager()
        {
            for (int i = 0; i < MAX_EFFECTS; i++)
            {
                Effect[i] = new cEffect(i);
            }
        }

        public void Load()
        {
            iNumLoaded = 0;

            // Textures are loaded from the backgrounds folder under the name in sNAMES at the same
            // index.
            for (int i = 0; i < EFFECTS_NUM; i++)
            {
                Effects[i].pTexture = Program.game.Content.Load<Texture2D>("backgrounds/" + sNAMES[i]);
            }

            iNumActiveEffects = 0;



        }

        /// <summary>
        /// Needs Load to have run first; a null pTexture would throw here.
        /// </summary>
        public void Unload()
        {
            for (int i = 0; i < EFFECTS_NUM; i++)
            {
                Effects[i].pTexture.Dispose();
                Effects[i].pTexture = null;
            }

        }

        public void Update()
        {
            // The count is rebuilt from scratch each frame, after each slot's Update, so it
            // excludes effects that ended this frame.
            iNumActiveEffects = 0;

            for (int i = 0; i < MAX_EFFECTS; i++)
            {
                Effect[i].Update();

                if (Effect[i].bActive == true)
                {
                    iNumActiveEffects += 1;
                }

            }
        }

        public void Draw(SpriteBatch _Drawer, int _depth)
        {
            for (int i = 0; i < MAX_EFFECTS; i++)
            {
                Effect[i].Draw(_Drawer, _depth);
            }

        }

        /// <summary>
        /// Takes the first inactive slot in index order and returns its index, or -1 when all 1000
        /// are busy; colour 0 means the template's colour.
        /// </summary>
        public int CreateAndPlaceEffect(Vector2 _pos, int _which)
        {
            for (int i = 0; i < MAX_EFFECTS; i++)
            {
                if (Effect[i].bActive == false)
                {
                    Effect[i].Init(_pos, _which,0);
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Same search, but when the pool is full the effect is silently dropped and nothing is
        /// returned.
        /// </summary>
        public void CreateAndPlaceEffect(Vector2 _pos, int _which, int _color)
        {
            for (int i = 0; i < MAX_EFFECTS; i++)
            {
                if (Effect[i].bActive == false)
                {
                    Effect[i].Init(_pos, _which, _color);
                    return;
                }
            }
        }

        public void StopAllEffects()
        {
            for (int i = 0; i < MAX_EFFECTS; i++)
            {
                Effect[i].bActive = false;
            }

            iNumActiveEffects = 0;
        }
    }
}
