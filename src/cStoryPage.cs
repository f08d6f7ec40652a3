/*
 * Shows a picture book one page image at a time, with zoom, pan and a page-turn fade. Load fills
 * the first 102 textures from pageNames: the cover at index 0, the inside cover at 1, numbered
 * pages from 2 up to 100, and an upsell image at 101. Update reads the active pad and keyboard and
 * starts a forward or backward turn through iSwitchPage, iNewPage and the two alpha values, then
 * steps that turn on each call. Draw reads the same static state to lay out and blend the pages.
 * In trial mode, paging stops at 50 and Draw shows the upsell image in that slot.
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
    public class cStoryPage
    {
        /// <summary>
        /// Highest index reachable by paging; 100 is the last numbered page, one below the upsell
        /// image.
        /// </summary>
        const int MAX_PAGE_NUM = 100;
        /// <summary>
        /// Trial limit. Draw swaps index 50 for TRIAL_PAGE_INDEX, so in the trial the last page
        /// reached is the upsell image.
        /// </summary>
        const int MAX_TRIAL_PAGE_NUM = 50;
        const int TRIAL_PAGE_INDEX = 101;
        /// <summary>
        /// Bounds for fPageScale, a zoom multiplier applied on top of the fit-to-screen scale in
        /// Draw.
        /// </summary>
        const float MIN_PAGE_SCALE = 0.75f;
        const float MAX_PAGE_SCALE = 4.0f;
        const float PAGE_SCALE_SPEED = 0.04f;
        /// <summary>
        /// Pan per Update call at full stick deflection and zoom 1. Update multiplies it by
        /// fPageScale, so a magnified page pans faster.
        /// </summary>
        const float PAGE_MOVE_SPEED = 3.0f;
        /// <summary>
        /// Pan limits: the stick clamps fPosY to ±600 and fPosX to ±480. DPad up and down use
        /// PAGE_X_RANGE, setting fPosY to ±480.
        /// </summary>
        const float PAGE_Y_RANGE = 600f;
        const float PAGE_X_RANGE = 480f;
        /// <summary>
        /// Default width multiplier, used when the texture height is none of the values Draw
        /// checks.
        /// </summary>
        const float PAGE_WIDTH_ASPECT = 1.5f;

        /// <summary>
        /// Static, so shared by all instances. The constructor resets them, and Update and Draw
        /// both read them.
        /// </summary>
        public static int iCurPage = 0;
        public static int iNewPage = 0;
        /// <summary>
        /// 0 when idle, 1 during a forward turn and 2 during a backward turn. Page buttons,
        /// triggers, X and the DPad are read only while it is below 1.
        /// </summary>
        public static int iSwitchPage;
        public static float fPosX = 0;
        public static float fPosY = 0;
        public static float fPageScale = 1.0f;
        
        /// <summary>
        /// Sign applied to both thumbsticks; pressing the right stick flips it between 1 and -1.
        /// </summary>
        float inverted = 1.0f;
        float variable = 1.15f;

        /// <summary>
        /// Alpha of iCurPage, and through the width also how much of it is drawn. fAlphaFadeIn is
        /// the alpha of iNewPage while a turn runs.
        /// </summary>
        public static float fAlphaFadeOut;
        public static float fAlphaFadeIn;

        Texture2D[] Pages;

        private static string[] pageNames = new string[]{ "backgrounds/Dreamland_Book_01_Cover_front",
                                                          "backgrounds/Dreamland_Book_inside_Cover",
                                                          "backgrounds/Dreamland_Book_01_Page_001",
                                                          "backgrounds/Dreamland_Book_01_Page_002",
                                                          "backgrounds/Dreamland_Book_01_Page_003",
                                                          "backgrounds/Dreamland_Book_01_Page_004",
                                                          "backgrounds/Dreamland_Book_01_Page_005",
                                                          "backgrounds/Dreamland_Book_01_Page_006",
                                                          "backgrounds/Dreamland_Book_01_Page_007",
                                                          "backgrounds/Dreamland_Book_01_Page_008",
                                                          "backgrounds/Dreamland_Book_01_Page_009",
                                                          "backgrounds/Dreamland_Book_01_Page_010",
                                                          "backgrounds/Dreamland_Book_01_Page_011",
                                                          "backgrounds/Dreamland_Book_01_Page_012",
                                                          "backgrounds/Dreamland_Book_01_Page_013",
                                                          "backgrounds/Dreamland_Book_01_Page_014",
                                                          "backgrounds/Dreamland_Book_01_Page_015",
                                                          "backgrounds/Dreamland_Book_01_Page_016",
                                                          "backgrounds/Dreamland_Book_01_Page_017",
                                                          "backgrounds/Dreamland_Book_01_Page_018",
                                                          "backgrounds/Dreamland_Book_01_Page_019",
                                                          "backgrounds/Dreamland_Book_01_Page_020",
                                                          "backgrounds/Dreamland_Book_01_Page_021",
                                                          "backgrounds/Dreamland_Book_01_Page_022",
                                                          "backgrounds/Dreamland_Book_01_Page_023",
                                                          "backgrounds/Dreamland_Book_01_Page_024",
                                                          "backgrounds/Dreamland_Book_01_Page_025",
                                                          "backgrounds/Dreamland_Book_01_Page_026",
                                                          "backgrounds/Dreamland_Book_01_Page_027",
                                                          "backgrounds/Dreamland_Book_01_Page_028",
                                                          "backgrounds/Dreamland_Book_01_Page_029",
                                                          "backgrounds/Dreamland_Book_01_Page_030",
                                                          "backgrounds/Dreamland_Book_01_Page_031",
                                                          "backgrounds/Dreamland_Book_01_Page_032",
                                                          "backgrounds/Dreamland_Book_01_Page_033",
                                                          "backgrounds/Dreamland_Book_01_Page_034",
                                                          "backgrounds/Dreamland_Book_01_Page_035",
                                                          "backgrounds/Dreamland_Book_01_Page_036",
                                                          "backgrounds/Dreamland_Book_01_Page_037",
                                                          "backgrounds/Dreamland_Book_01_Page_038",
                                                          "backgrounds/Dreamland_Book_01_Page_039",
                                                          "backgrounds/Dreamland_Book_01_Page_040",
                                                          "backgrounds/Dreamland_Book_01_Page_041",
                                                          "backgrounds/Dreamland_Book_01_Page_042",
                                                          "backgrounds/Dreamland_Book_01_Page_043",
                                                          "backgrounds/Dreamland_Book_01_Page_044",
                                                          "backgrounds/Dreamland_Book_01_Page_044a",
                                                          "backgrounds/Dreamland_Book_01_Page_045",
                                                          "backgrounds/Dreamland_Book_01_Page_046",
                                                          "backgrounds/Dreamland_Book_01_Page_047",
                                                          "backgrounds/Dreamland_Book_01_Page_048",
                                                          "backgrounds/Dreamland_Book_01_Page_049",
                                                          "backgrounds/Dreamland_Book_01_Page_050",
                                                          "backgrounds/Dreamland_Book_01_Page_051",
                                                          "backgrounds/Dreamland_Book_01_Page_052",
                                                          "backgrounds/Dreamland_Book_01_Page_053",
                                                          "backgrounds/Dreamland_Book_01_Page_054",
                                                          "backgrounds/Dreamland_Book_01_Page_055",
                                                          "backgrounds/Dreamland_Book_01_Page_056",
                                                          "backgrounds/Dreamland_Book_01_Page_057",
                                                          "backgrounds/Dreamland_Book_01_Page_058",
                                                          "backgrounds/Dreamland_Book_01_Page_059",
                                                          "backgrounds/Dreamland_Book_01_Page_060",
                                                          "backgrounds/Dreamland_Book_01_Page_061",
                                                          "backgrounds/Dreamland_Book_01_Page_062",
                                                          "backgrounds/Dreamland_Book_01_Page_063",
                                                          "backgrounds/Dreamland_Book_01_Page_064",
                                                          "backgrounds/Dreamland_Book_01_Page_065",
                                                          "backgrounds/Dreamland_Book_01_Page_066",
                                                          "backgrounds/Dreamland_Book_01_Page_067",
                                                          "backgrounds/Dreamland_Book_01_Page_068",
                                                          "backgrounds/Dreamland_Book_01_Page_069",
                                                          "backgrounds/Dreamland_Book_01_Page_070",
                                                          "backgrounds/Dreamland_Book_01_Page_071",
                                                          "backgrounds/Dreamland_Book_01_Page_072",
                                                          "backgrounds/Dreamland_Book_01_Page_073",
                                                          "backgrounds/Dreamland_Book_01_Page_074",
                                                          "backgrounds/Dreamland_Book_01_Page_075",
                                                          "backgrounds/Dreamland_Book_01_Page_076",
                                                          "backgrounds/Dreamland_Book_01_Page_077",
                                                          "backgrounds/Dreamland_Book_01_Page_078",
                                                          "backgrounds/Dreamland_Book_01_Page_079",
                                                          "backgrounds/Dreamland_Book_01_Page_080",
                                                          "backgrounds/Dreamland_Book_01_Page_081",
                                                          "backgrounds/Dreamland_Book_01_Page_082",
                                                          "backgrounds/Dreamland_Book_01_Page_083",
                                                          "backgrounds/Dreamland_Book_01_Page_084",
                                                          "backgrounds/Dreamland_Book_01_Page_085",
                                                          "backgrounds/Dreamland_Book_01_Page_086",
                                                          "backgrounds/Dreamland_Book_01_Page_087",
                                                          "backgrounds/Dreamland_Book_01_Page_088",
                                                          "backgrounds/Dreamland_Book_01_Page_089",
                                                          "backgrounds/Dreamland_Book_01_Page_090",
                                                          "backgrounds/Dreamland_Book_01_Page_091",
                                                          "backgrounds/Dreamland_Book_01_Page_092",
                                                          "backgrounds/Dreamland_Book_01_Page_093",
                                                          "backgrounds/Dreamland_Book_01_Page_094",
                                                          "backgrounds/Dreamland_Book_01_Page_095",
                                                          "backgrounds/Dreamland_Book_01_Page_096",
                                                          "backgrounds/Dreamland_Book_01_Page_097",
                                                          "backgrounds/Dreamland_Book_01_Page_098",
                                                          "backgrounds/upsell_page"};
        /// <summary>
        /// Resets the shared static state, so a new instance starts at the cover with no zoom, pan
        /// or turn.
        /// </summary>
        public cStoryPage()
        {
            iCurPage = 0;
            fPageScale = 1.0f;
            fPosX = 0f;
            fPosY = 0f;
            iSwitchPage = 0;
            fAlphaFadeOut = 1.0f;
            fAlphaFadeIn = 0.0f;
        }

        public void Load()
        {
            int i;

            Pages = new Texture2D[300];

            // Indices 0 to 101 are filled one per pageNames entry in order, so page numbers from
            // Update index this array directly.
            for (i = 0; i < 102; i++)
            {
                Pages[i] = Program.game.Content.Load<Texture2D>(pageNames[i]);
            }
          
        }

        public void Update(float _fTimeDelta)
        {
            // The limit is re-read on each call, so it follows the trial state if that changes.
            int iMaxPageNum = MAX_PAGE_NUM;

            if (Guide.IsTrialMode)
            {
                iMaxPageNum = MAX_TRIAL_PAGE_NUM;
            }

            int whichjoy = Program.game.iWhichjoy;

            // A turn starts only when none is running, so a press during a fade is dropped rather
            // than queued.
            if (iSwitchPage < 1)
            {
                // Forward: the current page stays in iCurPage and fades out while iNewPage fades
                // in. iCurPage changes only when the fade ends.
                if (Game1.PadInput[whichjoy].Buttons.A == ButtonState.Pressed && Game1.OldPadInput[whichjoy].Buttons.A != ButtonState.Pressed  || Game1.KeyInput.IsKeyDown(Keys.A))
                {
                    if (iCurPage < iMaxPageNum)
                    {
                        iNewPage = iCurPage + 1;
                        iSwitchPage = 1;
                        fAlphaFadeOut = 1.0f;
                        fAlphaFadeIn = 0.0f;
                    }
                }
                else if (Game1.PadInput[whichjoy].Buttons.B == ButtonState.Pressed && Game1.OldPadInput[whichjoy].Buttons.B != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.B))
                {
                    if (iCurPage > 0)
                    {
                        // Backward: iCurPage drops to the earlier page at once, and iNewPage keeps
                        // the page being left. The alphas start reversed, so the page being left,
                        // drawn with fAlphaFadeIn, starts fully visible while the earlier page
                        // grows back in.
                        iNewPage = iCurPage;
                        iCurPage = iNewPage - 1;
                        iSwitchPage = 2;
                        fAlphaFadeOut = 0.0f;
                        fAlphaFadeIn = 1.0f;
                    }
                }

                // Triggers are analog and not edge-tested, so holding one repeats the jump each
                // time the previous turn finishes. These checks are not in an else with A and B,
                // so in the same call they overwrite what A or B set. For example, iCurPage 4
                // gives iNewPage 4 and iCurPage -6, which is clamped to 0.
                if (Game1.PadInput[whichjoy].Triggers.Left > 0.9f || Game1.KeyInput.IsKeyDown(Keys.U))
                {
                    if (iCurPage > 0)
                    {
                        iNewPage = iCurPage;
                        iCurPage = iNewPage - 10;
                        if (iCurPage < 0)
                        {
                            iCurPage = 0;
                        }
                        iSwitchPage = 2;
                        fAlphaFadeOut = 0.0f;
                        fAlphaFadeIn = 1.0f;
                    }
                }
                if (Game1.PadInput[whichjoy].Triggers.Right > 0.9f || Game1.KeyInput.IsKeyDown(Keys.I))
                {
                    // With the full limit of 100, iCurPage 95 gives iNewPage 105, which is clamped
                    // to 100. At iCurPage 99 the test fails because 100 is not below 100, so only
                    // A can reach the last page from there.
                    if (iCurPage + 1 < iMaxPageNum)
                    {
                        iNewPage = iCurPage + 10;
                        if (iNewPage > iMaxPageNum)
                        {
                            iNewPage = iMaxPageNum;
                        }
                        iSwitchPage = 1;
                        fAlphaFadeOut = 1.0f;
                        fAlphaFadeIn = 0.0f;
                    }
                }

                // Returns to the centred, fit-to-screen view.
                if (Game1.PadInput[whichjoy].Buttons.X == ButtonState.Pressed && Game1.OldPadInput[whichjoy].Buttons.X != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.X))
                {
                    fPageScale = 1.0f;
                    fPosX = 0; fPosY = 0;
                }

                // DPad presses snap to fixed pan positions rather than moving gradually.
                if (Game1.PadInput[whichjoy].DPad.Up == ButtonState.Pressed && Game1.OldPadInput[whichjoy].DPad.Up != ButtonState.Pressed)
                {
                    fPosY = PAGE_X_RANGE;
                }
                if (Game1.PadInput[whichjoy].DPad.Down == ButtonState.Pressed && Game1.OldPadInput[whichjoy].DPad.Down != ButtonState.Pressed)
                {
                    fPosY = -PAGE_X_RANGE;
                }
                if (Game1.PadInput[whichjoy].DPad.Left == ButtonState.Pressed && Game1.OldPadInput[whichjoy].DPad.Left != ButtonState.Pressed)
                {
                    fPosX = 312f;

                }
                if (Game1.PadInput[whichjoy].DPad.Right == ButtonState.Pressed && Game1.OldPadInput[whichjoy].DPad.Right != ButtonState.Pressed)
                {
                    fPosX = -312f;
                }
            }

            // Read on every call, even during a turn.
            if(Game1.PadInput[whichjoy].Buttons.RightStick == ButtonState.Pressed && Game1.OldPadInput[whichjoy].Buttons.RightStick != ButtonState.Pressed)
            {
                inverted *= -1f;
            }

            // All four axes take the same sign, so inverting reverses both the zoom direction and
            // the pan direction.
            float Right_X = Game1.PadInput[whichjoy].ThumbSticks.Right.X * inverted;
            float Right_Y = Game1.PadInput[whichjoy].ThumbSticks.Right.Y * inverted;
            float Left_X = Game1.PadInput[whichjoy].ThumbSticks.Left.X * inverted;
            float Left_Y = Game1.PadInput[whichjoy].ThumbSticks.Left.Y * inverted;


            // Right or down on the left stick zooms in, and left or up zooms out, with a 0.2 dead
            // zone. The larger deflection sets the rate: Left_X 0.5 with Left_Y -0.8 adds 0.04 ×
            // 0.8 = 0.032. The zoom-in test comes first, so it wins when both branches could
            // apply.
            if (Left_X > .2f || Left_Y < -.2f)
            {
                if (Left_X > -Left_Y)
                {
                    fPageScale += (PAGE_SCALE_SPEED * Left_X);
                }
                else fPageScale += (PAGE_SCALE_SPEED * -Left_Y);
                if (fPageScale > MAX_PAGE_SCALE)
                {
                    fPageScale = MAX_PAGE_SCALE;
                }
            }
            else if (Left_X < -.2f || Left_Y > .2f)
            {
                if (-Left_X > Left_Y)
                {
                    fPageScale -= (PAGE_SCALE_SPEED * -Left_X);
                }
                else fPageScale -= (PAGE_SCALE_SPEED * Left_Y);
                if (fPageScale < MIN_PAGE_SCALE)
                {
                    fPageScale = MIN_PAGE_SCALE;
                }
            }

            // With inverted at 1, a stick pushed down raises fPosY, and Draw adds fPosY to the
            // screen Y, so the page moves down. For example, Right_Y -1 at fPageScale 2 adds 3 × 2
            // = 6 per call until fPosY reaches 600.
            if (Right_Y < -.2f)
            {
                fPosY += ((Math.Abs(Right_Y)) * (PAGE_MOVE_SPEED * fPageScale));
                if (fPosY > PAGE_Y_RANGE)
                {
                    fPosY = PAGE_Y_RANGE;
                }
            }
            else if (Right_Y > .2f)
            {
                fPosY -= ((Math.Abs(Right_Y)) * (PAGE_MOVE_SPEED * fPageScale));
                if (fPosY < -PAGE_Y_RANGE)
                {
                    fPosY = -PAGE_Y_RANGE;
                }
            }
            if (Right_X > .2f)
            {
                fPosX += ((Math.Abs(Right_X)) * (PAGE_MOVE_SPEED * fPageScale));
                if (fPosX > PAGE_X_RANGE)
                {
                    fPosX = PAGE_X_RANGE;
                }
            }
            else if (Right_X < -.2f)
            {
                fPosX -= ((Math.Abs(Right_X)) * (PAGE_MOVE_SPEED * fPageScale));
                if (fPosX < -PAGE_X_RANGE)
                {
                    fPosX = -PAGE_X_RANGE;
                }
            }

            // The fade advances a fixed 0.02 per call, not scaled by _fTimeDelta, so a turn takes
            // roughly 50 calls.
            switch (iSwitchPage)
            {

                default:
                    break;

                case 1:
                    fAlphaFadeIn += 0.02f;
                    fAlphaFadeOut -= 0.02f;
                    // Only the forward case commits iCurPage here, because the backward case set
                    // it when the turn began.
                    if (fAlphaFadeOut <= 0f)
                    {
                        iSwitchPage = 0;
                        fAlphaFadeOut = 1.0f;
                        fAlphaFadeIn = 0.0f;
                        iCurPage = iNewPage;
                    }
                    break;
                case 2:
                    fAlphaFadeIn -= 0.02f;
                    fAlphaFadeOut += 0.02f;
                    if (fAlphaFadeIn <= 0f)
                    {
                        iSwitchPage = 0;
                        fAlphaFadeOut = 1.0f;
                        fAlphaFadeIn = 0.0f;
                    }
                    break;
            }
        }

        public void Draw(SpriteBatch _Drawer)
        {
            int iPage = iCurPage;
            int iNext = iNewPage;

            // In trial mode, index 50 is replaced by the upsell image for both pages, so turning
            // forward from 49 fades into it. The page label below still uses iCurPage.
            if (Guide.IsTrialMode)
            {
                if (iNext == MAX_TRIAL_PAGE_NUM)
                {
                    iNext = TRIAL_PAGE_INDEX;
                }

                if (iPage == MAX_TRIAL_PAGE_NUM)
                {
                    iPage = TRIAL_PAGE_INDEX;
                }
            }

            // The layout comes from the current page's texture and is reused for iNext, so both
            // pages share one rectangle.
            int iW = Pages[iPage].Width;
            int iH = Pages[iPage].Height;
            // Taking the smaller of the two ratios keeps the whole page on screen at fPageScale 1.
            float fScaleW = Game1.SCREEN_WIDTH / (float)iW;
            float fScaleH = Game1.SCREEN_HEIGHT / (float)iH;
            float fScale = fScaleW;
            if (fScaleW > fScaleH) fScale = fScaleH;
            fScale *= fPageScale;
            // The width stretch is chosen by texture height: 1024 gives 0.75, 1536 gives 1.1265,
            // and 2048 or any other height gives 1.5. It is then multiplied by the game's
            // fAspectRatio and the fitted scale.
            float fAspectW = PAGE_WIDTH_ASPECT;
            if (iH == 1024)
            {
                fAspectW = 0.75f;
            }
            else if (iH == 1536)
            {
                fAspectW = 1.1265f;
            }
            else if (iH == 2048)
            {
                fAspectW = 1.5f;
            }            
            iW = (int)(iW * fAspectW * Program.game.fAspectRatio * fScale);
            iH = (int)(iH * fScale);
            // Centres the scaled page, then offsets it by the pan. For example, with fPosX 0 and a
            // page exactly as wide as the screen, newX is 0.
            int newX = ((Game1.SCREEN_WIDTH - iW) / 2) + (int)fPosX;
            int newY = ((Game1.SCREEN_HEIGHT - iH) / 2) + (int)fPosY;
            
            // The incoming page is drawn only during a turn, and before the current page.
            if (iSwitchPage > 0)
            {
                Vector4 col = Game1.ColDefs[0].ToVector4();
                col.W = fAlphaFadeIn;
                Color texCol = new Color(col);
                Rectangle Dimensions = new Rectangle(newX, newY, iW, iH);
                _Drawer.Draw(Pages[iNext], Dimensions, texCol);
            }

            Vector4 col2 = Game1.ColDefs[0].ToVector4();
            col2.W = fAlphaFadeOut;
            Color texCol2 = new Color(col2);
            // The width follows fAlphaFadeOut from a fixed left edge. A forward turn narrows the
            // current page toward the left, and a backward turn widens the earlier page back out
            // from the left.
            Rectangle Dimensions2 = new Rectangle(newX, newY, (int)(iW * fAlphaFadeOut), iH);
            _Drawer.Draw(Pages[iPage], Dimensions2, texCol2);

            // The cover at 0 gets no label. Two black copies, one pixel up-left and two pixels
            // down-right, sit under the white text as a shadow.
            if (iCurPage > 0)
            {
                _Drawer.DrawString(Program.game.Font1, "Page " + iCurPage, new Vector2(359, 99), Color.Black);
                _Drawer.DrawString(Program.game.Font1, "Page " + iCurPage, new Vector2(362, 102), Color.Black);
                _Drawer.DrawString(Program.game.Font1, "Page " + iCurPage, new Vector2(360, 100), Color.White);
            }
        }
    }
}
