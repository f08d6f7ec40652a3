/*
 * Shows an end-of-game marketing screen and, while a trial upsell is flagged, a purchase prompt in
 * its place. Load must run before Draw because Draw indexes the loaded textures. Update reads the
 * shared gamepad state in Game1 for the controller index held by Program.game. A press of A either
 * exits the game or dismisses the upsell, and Y opens the marketplace. Draw and Update both branch
 * on bUpsellActive.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using Pong;

namespace Pong
{
    public class cXMarketing
    {
        /// <summary>
        /// Sized for ten, but Load fills only the first three slots: 0 is the background, 1 the A
        /// button icon and 2 the Y button icon.
        /// </summary>
        private Texture2D[] Images;
        private static string[] ImageNames = { @"backgrounds/xmarketing", @"buttons/xboxControllerButtonA", @"buttons/xboxControllerButtonY" };
		private static string sXMarkText = "XBLIG Products by SelveVel \n\n A Shooter\n  A Side Scrolling Arcade Style Shooter\n ACEBALL\n  A Modern Bat and Ball game.\n Pellmell\n  A Frenetic Original Shooter\n\nCheck them out at\n      www.SelveVel.com.";
		private static string sUpsellText = "              Buy this Book Now\n\nAnd get the whole 100 page Graphic Novel\n\n\nReviewers Quotes\n  '100 Pages of sheer enjoyment'.\n  'Fun for all ages'.\n  'I nearly wet myself with glee'.\n  'It'sa greeeaaaat!'\n\n" ;
        public float fTimeLine;
		/// <summary>
		/// When true, the purchase prompt replaces the marketing text in both Update and Draw.
		/// </summary>
		public bool bUpsellActive;
		
        public cXMarketing()
        {
		    fTimeLine=0;
			bUpsellActive=false;
		}

        public void Load()
        {
            int i;
            Images=new Texture2D[10];
            // Loads textures in ImageNames order, so Draw's indices match that array.
            for(i=0; i<3; i++)
            {
			   Images[i]=Program.game.Content.Load<Texture2D>(ImageNames[i]);
           }
		}
								  			
									  
  		
        public void Update(float _fTimeDelta)
        {
            int whichjoy;
            whichjoy=Program.game.iWhichjoy;

		  	// Once the game is no longer a trial, the upsell is forced off, so A goes back to
		  	// exiting.
		  	if (Guide.IsTrialMode==false)
		  	{
			  	bUpsellActive=false;
		  	}
			if (bUpsellActive==false)
			{
	            // Fires only on the frame A goes down, since last frame's state must be not
	            // pressed, so a held button acts once.
	            if (Game1.PadInput[whichjoy].Buttons.A == ButtonState.Pressed && Game1.OldPadInput[whichjoy].Buttons.A != ButtonState.Pressed)
                {
					Program.game.Exit();
				}
			} 
			else
			{
			
			    if (Guide.IsTrialMode==true)
			    {
	                if (Game1.PadInput[whichjoy].Buttons.Y == ButtonState.Pressed && Game1.OldPadInput[whichjoy].Buttons.Y != ButtonState.Pressed)
		            {
				        Program.game.MarketplaceShow(whichjoy);
			        }
			    }
			    
			    
	            // Dismisses the upsell; A is still held next frame, so the edge test stops that
	            // same press from also exiting.
	            if (Game1.PadInput[whichjoy].Buttons.A == ButtonState.Pressed && Game1.OldPadInput[whichjoy].Buttons.A != ButtonState.Pressed)
                {
					bUpsellActive=false;
				}
			} 			
			
			
		}          
		


        public void Draw(SpriteBatch _Drawer)
        {
            Rectangle ImageRect;
            Vector4 col;
            Color texCol;
            int iWhichCol;
            
              
              col=Game1.ColDefs[0].ToVector4();
              texCol=new Color(col);
              
              if (bUpsellActive==true)
              {
                 // NextDouble is in [0,1), so scaling by 3 and truncating gives 0, 1 or 2. For
                 // example, 0.7 becomes 2.1 and then 2, so the text colour flickers among the
                 // first three ColDefs each frame.
                 iWhichCol=(int)(3.0f*(float)Program.game.Rand.NextDouble());
                 col=Game1.ColDefs[iWhichCol].ToVector4();
                 texCol=new Color(col);
                 _Drawer.DrawString(Program.game.Font1,sUpsellText,new Vector2(380,120),texCol);
                 _Drawer.Draw(Images[2],new Vector2(621,506),Color.White);
                 // The spaces in the string leave a gap where the button icon drawn just above
                 // sits.
                 _Drawer.DrawString(Program.game.Font2,"Press          to BUY",new Vector2(500,530),texCol);
                 _Drawer.Draw(Images[1],new Vector2(601,586),Color.White);
                 _Drawer.DrawString(Program.game.Font2,"Press          to Finish",new Vector2(480,610),texCol);
              }   
              else
              {
                 ImageRect=new Rectangle(340,320,616,228);
                 // The background is tinted with ColDefs[0] and drawn before the text.
                 _Drawer.Draw(Images[0],ImageRect,texCol);
                 iWhichCol=(int)(3.0f*(float)Program.game.Rand.NextDouble());
                 col=Game1.ColDefs[iWhichCol].ToVector4();
                 texCol=new Color(col);
                 _Drawer.DrawString(Program.game.Font1,sXMarkText,new Vector2(440,100),texCol);
                 _Drawer.Draw(Images[1],new Vector2(601,556),Color.White);
                 _Drawer.DrawString(Program.game.Font2,"Press          to Finish",new Vector2(480,580),texCol);
              }  
        }
    }
}
