using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;

namespace Pong
{
#if WINDOWS || XBOX
  static class Program
  {
      public static Game1 game;

    static void Main(string[] args)
    {
        using (game = new Game1())
        {
            game.Run();
        }
    }
  }
#endif

    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        public const int SCREEN_WIDTH = 1280;
        public const int SCREEN_HEIGHT = 720;

        public const int PLAYFIELD_WIDTH = 1280;
        public const int PLAYFIELD_HEIGHT = 650;
        public const int PLAYFIELD_OFFSET_Y = 35; // pixels from top of screen
        public const int MAX_GAMERS = 4;

        public const int NUM_LOGICALS_PER_FRAME = 1; // how many logicals for every drawing event

        public const int STAGE_1_ALPHA = 0;
        public const int STAGE_2_ALPHA = 1;
        public const int STAGE_3_ALPHA = 2;

        private static Color Col_White = new Color(244, 244, 244, 255);
        private static Color Col_Green = new Color(155, 255, 160, 255);
        private static Color Col_Yellow = new Color(255, 255, 109, 255);
        private static Color Col_Cyan = new Color(122, 255, 255, 255);
        private static Color Col_Red = new Color(255, 0, 0, 255);
        private static Color Col_Blue = new Color(40, 40, 255, 255);
        private static Color Col_Black = new Color(0, 0, 0, 255);

        private static Color Col_LtGrey = new Color(220, 220, 220, 255);
        private static Color Col_MidGrey = new Color(190, 190, 190, 255);
        private static Color Col_DarkGrey = new Color(160, 160, 160, 255);
        private static Color Col_BrightYellow = new Color(255, 255, 180, 255);

        private static Color Col_BarGreen = new Color(0, 255, 33, 255);
        private static Color Col_BarYellow = new Color(255, 216, 0, 255);
        private static Color Col_BarOrange = new Color(255, 106, 0, 255);
        private static Color Col_BarRed = new Color(255, 0, 0, 255);

        public static Color[] ColDefs = { Col_White, Col_Green, Col_Yellow, Col_Cyan, Col_Red, Col_Blue, Col_Black, Col_LtGrey, 
                                            Col_MidGrey, Col_DarkGrey, Col_BrightYellow, Col_BarGreen, Col_BarYellow, Col_BarOrange, Col_BarRed };

        private static string[] ButtonNames = { "buttons/xboxControllerButtonA", "buttons/xboxControllerButtonB", "buttons/xboxControllerButtonY",
                                                  "buttons/xboxControllerButtonX", "buttons/xboxControllerBack", "buttons/xboxControllerBack", "buttons/xboxControllerDPad", 
                                                  "buttons/xboxControllerLeftThumbStick", "buttons/xboxControllerRightThumbStick", "buttons/xboxControllerLeftShoulder", "buttons/xboxControllerRightShoulder", 
                                                  "buttons/xboxControllerLefttrigger", "buttons/xboxControllerRighttrigger", "buttons/xboxControllerRightThumbStick", "backgrounds/buttonhelp_bg" };

        private static string[] ButtonText = { "Next Page", "Prev Page", "Button Help", "Reset Page", "Trivia Challenge", "Comic", "Quick Move Around", "Scale Page", "Move Page", "Decrease Volume", "Increase Volume","Back 10 Pages","Skip 10 Pages", "Press to Invert Controls" , "X" };

        public int BUTTON_A = 0;
        public int BUTTON_B = 1;
        public int BUTTON_Y = 2;
        public int BUTTON_X = 3;
        public int BUTTON_SELECT = 4;
        public int BUTTON_DPAD = 6;
        public int BUTTON_JOYLEFT = 7;
        public int BUTTON_JOYRIGHT = 8;
        public int BUTTON_TL = 9;
        public int BUTTON_TR = 10;
        public int BUTTON_BL = 11;
        public int BUTTON_BR = 12;
        public int BUTTON_JOYRPRESS = 13;
        public int BUTTON_BG = 14;

        private Texture2D[] Buttons;
        private static Vector2[] ButtonSprPos;
        private static Vector2[] ButtonTextPos;
        private static float[] ButtonScales;

        private float[] fRumbleTimer = new float[MAX_GAMERS];
        
        public GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;

        public int BUTTON_STORY = 5;

        public Random Rand = new Random(0);

        private cStoryPage StoryPage;
        private cSplash Splash;
        private cPause Pause;
        public cXMarketing XMarketing;
        private cTrivia Trivia;
        public cEffectManager EffectManager;

        BloomComponent Bloom;

        private int iErrorTimer;
        private int iErrorType;
        public bool bPauseActive;
        public bool bXMarketingActive;
        public bool bRumble = true;
        public bool bSplashDone;
        public bool bDisplayButtonHelp = true;

        public static GamePadState[] PadInput;
        public static GamePadState[] OldPadInput;
        public static KeyboardState KeyInput;
        public static KeyboardState OldKeyInput;

        public int GAME_MODE_TRIVIA = 1;
        public int GAME_MODE_STORY = 0;
        public bool bStartPressed;
        public int iWhichjoy;
        public int iGameMode;
        public int iDifficulty = 1; // normal
        public SpriteFont Font0;
        public SpriteFont Font1;
        public SpriteFont Font2;
        public SpriteFont Font3;
        public SpriteFont[] Fonts;

        public float[] fAlpha = { 1.0f, 1.0f, 1.0f };
        public float fAspectRatio = 1.0f;

        public bool bBoughtYet = true;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            // Create the game component.
            Components.Add(new GamerServicesComponent(this));

            PadInput = new GamePadState[MAX_GAMERS];
            OldPadInput = new GamePadState[MAX_GAMERS];

            StoryPage = new cStoryPage();
            Splash = new cSplash();
            Pause = new cPause();
            XMarketing = new cXMarketing();
            Trivia = new cTrivia();
            EffectManager = new cEffectManager();
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            graphics.PreferredBackBufferWidth = SCREEN_WIDTH;
            graphics.PreferredBackBufferHeight = SCREEN_HEIGHT;
            graphics.ApplyChanges();

            fAspectRatio = graphics.GraphicsDevice.DisplayMode.AspectRatio;
            if (fAspectRatio > 1.4f) fAspectRatio = 1.0f;

            Guide.SimulateTrialMode = false;

            base.Initialize();

            if (Guide.IsTrialMode == true)
                bBoughtYet = false;
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            Sound.Initialize();

            Bloom = new BloomComponent(this);
            Components.Add(Bloom);
            Bloom.Settings = BloomSettings.PresetSettings[0];
            Bloom.Initialize();
            Bloom.Visible = false;

            ButtonSprPos = new Vector2[15];
            ButtonTextPos = new Vector2[15];
            ButtonScales = new float[15];

            int iYPos = 100;

            ButtonTextPos[BUTTON_A] = new Vector2(405, iYPos+13);
            ButtonSprPos[BUTTON_A] = new Vector2(360, iYPos);
            iYPos += 47;

            ButtonTextPos[BUTTON_B] = new Vector2(405,iYPos+13);
            ButtonSprPos[BUTTON_B] = new Vector2(360,iYPos);
            iYPos += 47;

            ButtonTextPos[BUTTON_JOYLEFT] = new Vector2(405, iYPos+13);
            ButtonSprPos[BUTTON_JOYLEFT] = new Vector2(360,iYPos);
            iYPos += 47;
            ButtonTextPos[BUTTON_JOYRIGHT] = new Vector2(405, iYPos + 13);
            ButtonSprPos[BUTTON_JOYRIGHT] = new Vector2(360, iYPos);
            iYPos += 48;

            ButtonTextPos[BUTTON_X] = new Vector2(405, iYPos+13);
            ButtonSprPos[BUTTON_X] = new Vector2(360, iYPos);
            iYPos += 48;

            ButtonTextPos[BUTTON_DPAD] = new Vector2(405, iYPos+13);
            ButtonSprPos[BUTTON_DPAD] = new Vector2(360, iYPos);
            iYPos += 49;

            ButtonTextPos[BUTTON_TL] = new Vector2(425, iYPos+5);
            ButtonSprPos[BUTTON_TL] = new Vector2(360, iYPos);
            iYPos += 30;
            ButtonTextPos[BUTTON_TR] = new Vector2(425, iYPos + 5);
            ButtonSprPos[BUTTON_TR] = new Vector2(360, iYPos);
            iYPos += 30;

            ButtonTextPos[BUTTON_BL] = new Vector2(390, iYPos+13); 
            ButtonSprPos[BUTTON_BL] = new Vector2(360, iYPos );
            iYPos += 51;
            ButtonTextPos[BUTTON_BR] = new Vector2(390, iYPos + 13);
            ButtonSprPos[BUTTON_BR] = new Vector2(360, iYPos );
            iYPos += 51;

            ButtonTextPos[BUTTON_JOYRPRESS] = new Vector2(405, iYPos + 13);
            ButtonSprPos[BUTTON_JOYRPRESS] = new Vector2(360, iYPos );

            ButtonTextPos[BUTTON_Y] = new Vector2(405, 613);
            ButtonSprPos[BUTTON_Y] = new Vector2(360, 600);

            ButtonTextPos[BUTTON_SELECT] = new Vector2(700, 613);
            ButtonSprPos[BUTTON_SELECT] = new Vector2(650, 595);

            ButtonTextPos[BUTTON_STORY] = new Vector2(700, 613);
            ButtonSprPos[BUTTON_STORY] = new Vector2(650, 595);

            StoryPage.Load();
            Splash.Load();
            Pause.Load();
            XMarketing.Load();
            Trivia.Load();
            EffectManager.Load();

            Font0 = Program.game.Content.Load<SpriteFont>("Fonts/ccdreamlandregular36"); // load menu font
            Font1 = Program.game.Content.Load<SpriteFont>("Fonts/automati14"); // load menu font
            Font2 = Program.game.Content.Load<SpriteFont>("Fonts/ccdreamlandregular24");

            Fonts = new SpriteFont[3] { Font0, Font1, Font2 };

            Buttons = new Texture2D[15];
            for (int iTemp = 0; iTemp < 15; iTemp++)
            {
                Buttons[iTemp] = Program.game.Content.Load<Texture2D>(ButtonNames[iTemp]);
                if (iTemp < 7)
                    ButtonScales[iTemp] = 0.6f;
                else
                    ButtonScales[iTemp] = 0.3f;
            }
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
            if (spriteBatch != null)
            {
                spriteBatch.Dispose();
                spriteBatch = null;
            }
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            float fTimeDelta = 1.0f / 60.0f;

            base.Update(gameTime);

            #region Read input
      
            Sound.Update();
            
            OldKeyInput = KeyInput;
            KeyInput = Keyboard.GetState();

            for (int i = 0; i < MAX_GAMERS; i++)
            {
                OldPadInput[i] = PadInput[i];
                PadInput[i] = GamePad.GetState((PlayerIndex)i);            
            }
            #endregion

            if (CheckBoughtStatus()) // returns true if the trial has just been bought by the player, plus saves state
				return;

            UpdateVibration(fTimeDelta);

            if (IsActive)
            {
                #region pit logic

                if (Rand.NextDouble() * 100 < 10f) // 10% chance per frame to spawn
                {
                    Vector2 vPitPos = new Vector2(100 + (int)(Rand.NextDouble() * (SCREEN_WIDTH - 200.0f)), 30 + (int)(Rand.NextDouble() * (690.0f - 30.0f)));
                    EffectManager.CreateAndPlaceEffect(vPitPos, 0);
                }
                EffectManager.Update();

                #endregion

                if (!bStartPressed)
                {
                    for (int i = 0; i < MAX_GAMERS; i++)
                    {
                        if (PadInput[i].Buttons.Start == ButtonState.Pressed || KeyInput.IsKeyDown(Keys.Space))
                        {
                            bStartPressed = true;
                            iWhichjoy = i;
                            break;
                        }
                    }
                }
                else if (!bPauseActive)
                {
                    // Game Logic          
                    int i = iWhichjoy;
                    if (PadInput[i].Buttons.LeftShoulder == ButtonState.Pressed)
                        Sound.DecVolumes(1, 1);

                    if (PadInput[i].Buttons.RightShoulder == ButtonState.Pressed)
                        Sound.IncVolumes(1, 1);

                    if (KeyInput.IsKeyDown(Keys.Y) && OldKeyInput.IsKeyUp(Keys.Y))
                        bDisplayButtonHelp = !bDisplayButtonHelp;

                    if (KeyInput.IsKeyDown(Keys.Insert) && OldKeyInput.IsKeyUp(Keys.Insert))
                        graphics.ToggleFullScreen();


                    bSplashDone = Splash.Update(fTimeDelta);
                    if (bSplashDone)
                    {
                        if (iGameMode == GAME_MODE_STORY)
                        {
                            StoryPage.Update(fTimeDelta);                        

                            if ((PadInput[i].Buttons.Back == ButtonState.Pressed && OldPadInput[i].Buttons.Back != ButtonState.Pressed) || (KeyInput.IsKeyDown(Keys.Back) && OldKeyInput.IsKeyUp(Keys.Back)))
                            {
                                iGameMode = GAME_MODE_TRIVIA;
                                Trivia.Get_Next_Question();
                            }
                        
                            if (PadInput[i].Buttons.Y == ButtonState.Pressed && OldPadInput[i].Buttons.Y != ButtonState.Pressed)
                                bDisplayButtonHelp = !bDisplayButtonHelp;
                        }
                        else // game mode is trivia
                        {
                            Trivia.Update(fTimeDelta);                        
                        }

                        if ((PadInput[i].Buttons.Start == ButtonState.Pressed && OldPadInput[i].Buttons.Start != ButtonState.Pressed) || (KeyInput.IsKeyDown(Keys.Escape) && OldKeyInput.IsKeyUp(Keys.Escape)))
                            Program.game.bPauseActive = !Program.game.bPauseActive;

                    }
                }
                else if (bSplashDone)
                {
                    if (bXMarketingActive)
                        XMarketing.Update(fTimeDelta);
                    else
                        Pause.Update(fTimeDelta);
                }
            }
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
           
            graphics.GraphicsDevice.Clear(Color.Black);

            // Draw Bg Effects in Base SpriteBatch, pre-bloom
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            EffectManager.Draw(spriteBatch, 0);
            spriteBatch.End();

            // Bloom process and draw
            Bloom.Draw(gameTime);            

            // Draw base sprites
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
            if (bXMarketingActive == false)
            {

                if (bSplashDone == false)  // check if the splash screen is done
                {                    
                    Splash.Draw(spriteBatch); 
                }
                else
                {
                    if (iGameMode == GAME_MODE_STORY)
                        StoryPage.Draw(spriteBatch); 
                    else
                        Trivia.Draw(spriteBatch); 


                    Draw_ButtonHelp(spriteBatch);
                
                }
            }

            if (bPauseActive)
            {
                if (bXMarketingActive)
                    XMarketing.Draw(spriteBatch);
                else
                    Pause.Draw(spriteBatch);
            }

            if (iErrorTimer > 0)
            {
                string sError;

                switch (iErrorType)
                {
                    case 1:
                        sError = "Only a Signed in Xbox Live Profile can Purchase the Game";
                        break;
                    case 2:
                        sError = "This Signed in Xbox Live Profile does not have Buying Privilages";
                        break;
                    default:
                        sError = "Not Available in Trial Mode (Sign in to Purchase)";
                        break;
                }

                Vector2 vPos = Vector2.Zero;
                Vector2 vOffsetPos = Vector2.Zero;


                vPos.X = 640 - Font1.MeasureString(sError).X / 2.0f;
                vPos.Y = 360;

                vOffsetPos.X = vPos.X + 3.0f;
                vOffsetPos.Y = vPos.Y + 3.0f;
                spriteBatch.DrawString(Font1, sError, vOffsetPos, Color.Black); // order sprite as mid text

                vOffsetPos.X = vPos.X - 3.0f;
                vOffsetPos.Y = vPos.Y - 3.0f;
                spriteBatch.DrawString(Font1, sError, vOffsetPos, Color.Black); // order sprite as mid text

                vOffsetPos.X = vPos.X + 3.0f;
                vOffsetPos.Y = vPos.Y - 3.0f;
                spriteBatch.DrawString(Font1, sError, vOffsetPos, Color.Black); // order sprite as mid text

                vOffsetPos.X = vPos.X - 3.0f;
                vOffsetPos.Y = vPos.Y + 3.0f;
                spriteBatch.DrawString(Font1, sError, vOffsetPos, Color.Black); // order sprite as mid text

                spriteBatch.DrawString(Font1, sError, vPos, Color.White); // order sprite as mid text

                iErrorTimer--;
            }                        

            spriteBatch.End();
          
        }

        public void SetVibration(int _iIndex, float _fTime, float _fLargeMotor, float _fSmallMotor)
        {
            if (bRumble == false || _iIndex == -1)
                return;

            fRumbleTimer[_iIndex] = _fTime;
            GamePad.SetVibration((PlayerIndex)_iIndex, _fLargeMotor, _fSmallMotor);
        }

        private void UpdateVibration(float _fTimeDelta)
        {
            for (int i = 0; i < MAX_GAMERS; i++)
            {

                if (fRumbleTimer[i] > 0.0f)
                {
                    fRumbleTimer[i] -= _fTimeDelta;

                    if (fRumbleTimer[i] <= 0.0f)
                        GamePad.SetVibration((PlayerIndex)i, 0.0f, 0.0f);
                }

            }
        }

        public void SingleButtonHelpDraw(int _index, SpriteBatch _Drawer)
        {

            Rectangle SrcRect = new Rectangle(0, 0, Buttons[_index].Width, Buttons[_index].Height);
            _Drawer.Draw(Buttons[_index], ButtonSprPos[_index], SrcRect, Color.White, 0.0f, Vector2.Zero, ButtonScales[_index], SpriteEffects.None, 0);

            // backing slab

            Vector4 temp = Game1.ColDefs[0].ToVector4();
            temp.W = 0.75f;
            Color colBg = new Color(temp);
            SrcRect = new Rectangle(0, 0, (int)(Program.game.Font2.MeasureString(ButtonText[_index]).X + 6), (int)Program.game.Font2.MeasureString(ButtonText[_index]).Y);
            _Drawer.Draw(Buttons[BUTTON_BG], ButtonTextPos[_index] + new Vector2(-2, -2), SrcRect, colBg, 0.0f, Vector2.Zero, 0.6f, SpriteEffects.None, 0);

            _Drawer.DrawString(Program.game.Font2, ButtonText[_index], ButtonTextPos[_index] + new Vector2(-2.0f, 2.0f), Color.Black, 0.0f, Vector2.Zero, 0.6f, SpriteEffects.None, 0); // order sprite as mid text            
            _Drawer.DrawString(Program.game.Font2, ButtonText[_index], ButtonTextPos[_index], Color.White, 0.0f, Vector2.Zero, 0.6f, SpriteEffects.None, 0); // order sprite as mid text            
        
        }

        private void Draw_ButtonHelp(SpriteBatch _Drawer)
        {
            if (iGameMode != GAME_MODE_STORY)
                return;

            if (bDisplayButtonHelp == false)
            {
                ButtonText[Program.game.BUTTON_TL] = "Decrease Volume    ("  + Sound.MusicVol.ToString() + ")";

                for (int i = 0; i < BUTTON_BG; i++)
                {
                    if (ButtonText[i] != "" && i != BUTTON_STORY)
                        SingleButtonHelpDraw(i, _Drawer);
                }

                return;
            }
                        
            if (ButtonText[BUTTON_Y] != "")
                SingleButtonHelpDraw(BUTTON_Y, _Drawer);

            if (ButtonText[BUTTON_SELECT] != "")
                SingleButtonHelpDraw(BUTTON_SELECT, _Drawer);
            
        }

        public void MarketplaceShow(int _iIndex)
        {
            PlayerIndex playerIndex = (PlayerIndex)_iIndex;
            SignedInGamer SignedGamer = Gamer.SignedInGamers[playerIndex];

            if (SignedGamer == null || !SignedGamer.IsSignedInToLive)
            {
                iErrorTimer = 180;

                if (Gamer.SignedInGamers.Count > 0)
                    iErrorType = 1;
                else
                    iErrorType = 0;
                return;
            }


            // Check if the player has the privilege to buy content
            if (SignedGamer.Privileges.AllowPurchaseContent)
            {
                // Enable the player to view the Marketplace
                Guide.ShowMarketplace(playerIndex);
                
                // once the Marketplace is closed, check if we are still in Trial Mode
                CheckBoughtStatus();
            }
            else
            {
                // tell the player they do not have privileges to view the store
                iErrorType = 2; 
                iErrorTimer = 180;
                return;
            }
        }

        public bool CheckBoughtStatus()
        {
            if (bBoughtYet == false && Guide.IsTrialMode == false)
            {
                bBoughtYet = true; // save state
                return true;
            }
			return false;
        }

        public static Vector2 FindAnimFrameOffsets(int _frame, int _width, int _height)
        {
            int iFrame = _frame;
            int lessBigWidth = (iFrame + 1) * _width;

            int yOffset = 0;
            int yCount = 0;
            int num_x = 2048 / _width; //number of frames  per width across

            while (lessBigWidth > 2048)
            {
                iFrame -= num_x;
                yCount++;
                lessBigWidth = (iFrame + 1) * _width;
            }

            lessBigWidth = (iFrame) * _width;
            yOffset = yCount * _height;

            return new Vector2(lessBigWidth, yOffset);

        }

    }
}
