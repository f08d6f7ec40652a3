#region Using Statements

//XNA Stuff
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
// General .NET

#endregion

namespace Pong
{
	/// <summary>
	/// This is the main class for trivia.
	/// </summary>
	public class cTrivia
	{

		/// <summary>
		/// Variables
		/// </summary>

        const int NUM_TRIVIA = 101;

		// Textures
		Texture2D[] Images;

		// Screen control
		const int TRIVIA_MAIN = 0;
		/// <summary>
		/// Draw compares screen ids by range: anything above TRIVIA_START and below TRIVIA_TALLY
		/// shows the score. The question and both result screens must therefore keep values between
		/// those two.
		/// </summary>
		const int TRIVIA_START = 1;
		const int TRIVIA_QUESTION = 2;
		const int TRIVIA_RESULT_GOOD = 3;
		const int TRIVIA_RESULT_BAD = 4;
		const int TRIVIA_TALLY = 5;

        // Integers
        public int iQuestionID;
        /// <summary>
        /// Zero-based count of questions already answered or timed out in this round.
        /// Update_Question ends the round when it reaches iDifficulty, and Draw shows it plus one
        /// as the current question.
        /// </summary>
        public int iQuestionNumber;

		// Floats
		public float fTimeLine;
		/// <summary>
		/// Alpha used by every sub-screen draw. It falls from 1 toward 0 while the old screen fades
		/// out and is set back to 1 when the new screen takes over.
		/// </summary>
		public float fFade = 1.0f;

		// Integers
		public int iTriviaScreenActive;
		/// <summary>
		/// Update and Draw dispatch on iTriviaScreenActive. A change is requested by writing
		/// iNewTriviaScreenActive, and Update copies it over once the fade finishes. Writing both
		/// at once, as Update_Question and Trivia_Reset do, skips the fade.
		/// </summary>
		public int iNewTriviaScreenActive;
		/// <summary>
		/// Questions in the chosen round, worked out from NUM_TRIVIA 101: 10, 25, 50 or 100. Zero
		/// means no level has been picked, and Update_Main relies on this to accept a choice only
		/// once.
		/// </summary>
		public int iDifficulty;
		/// <summary>
		/// Running score: 100 per correct answer plus that answer's speed bonus.
		/// </summary>
		public int iScore;
		/// <summary>
		/// Correct answers this round. The count rises when the player leaves the CORRECT screen,
		/// and the tally shows it.
		/// </summary>
		public int iRight;
		/// <summary>
		/// Speed bonus of the most recent correct answer, kept so Draw_Good can show it.
		/// </summary>
		public int iBonus;

        /// <summary>
        /// GET AN IMAGE BEFORE THE GAME MODE BECOMES TRIVIA CHALLENGE
        /// </summary>
        public void Load()
        {
            int i = 0;

            // Load all textures at start
            Images = new Texture2D[10];

            // Only the five names in ImageNames are loaded, in the same order, into slots 0 to 4:
            // the background, then the A, B, X and Y button icons. The draw methods index these by
            // number, and the other slots of the ten-element array are not filled here.
            for (i = 0; i < 5; i++)
            {
                // Content.Load goes through the game's shared ContentManager, so each name is an
                // asset path relative to its content root, without a file extension.
                Images[i] = Program.game.Content.Load<Texture2D>(ImageNames[i]);
            }


            // Resetting here leaves the class on the main screen, with no level chosen and every
            // question marked unasked.
            Trivia_Reset();
        }

        /// <summary>
        /// Call this to clear trivia out and get ready for a new game
        /// </summary>
        public void Trivia_Reset()
        {
            // A zero timeline lets Update_Main accept a level choice on its first update; callers
            // that need a wait set fTimeLine after this call.
            fTimeLine = 0.0f;
            // Both screen fields are set to TRIVIA_MAIN together, so a reset lands on the main
            // screen at once with no fade.
            iTriviaScreenActive = 0;
            iNewTriviaScreenActive = 0;
            // Zero difficulty re-opens the level choice in Update_Main.
            iDifficulty = 0;
            iScore = 0;
            iRight = 0;
            fFade = 1.0f;
            // iQuestionID is not changed here; it keeps the last picked id until Get_Next_Question
            // runs again.
            iQuestionNumber = 0;

            // bQuestionsAsked is static, so clearing it here affects every cTrivia instance.
            for (int i = 0; i < NUM_TRIVIA; i++)
            {
                // Every id becomes unasked again, so questions can repeat across rounds but
                // Get_Next_Question avoids repeats within one round.
                bQuestionsAsked[i] = false;
            }
        }

        /// <summary>
        /// This picks the next question that has not been asked yet
        /// </summary>
        public void Get_Next_Question()
        {

            // The random pick below ranges over the first fNumTrivia entries only. NextDouble
            // returns a value in [0,1), so the full game gives 0..100 and the trial gives 0..10.
            float fNumTrivia = NUM_TRIVIA;

            // Check for trial version, we don't want questions about aiens in the free version!
            if (!Guide.IsTrialMode)
            {
                // Full version, all questions
                fNumTrivia = NUM_TRIVIA;
            }
            else
            {
                // Trial version, first 11 questions are free from aliens
                fNumTrivia = 11;
            }

            // Get a new question
            iQuestionID = (int)(Program.game.Rand.NextDouble() * fNumTrivia);

            // check if question already asked
            if (bQuestionsAsked[iQuestionID])
            {
                // Loop through questions until a new question is found
                for (int i = 0; i < NUM_TRIVIA; i++)
                {
                    // The id advances before it is tested, so the starting id is the last one
                    // checked again. It wraps within the range the pick used, so the trial keeps
                    // to its first 11 questions.
                    iQuestionID++;
                    // Example: in the trial, id 10 steps to 11, meets this test and wraps to 0. In
                    // the full game, 100 steps to 101 and wraps to 0.
                    if (iQuestionID >= fNumTrivia)
                    {
                        iQuestionID = 0;
                    }

                    // If a new Question is fund use it
                    if (!bQuestionsAsked[iQuestionID])
                    {
                        // If no unasked id turns up, the loop runs all NUM_TRIVIA steps and the id
                        // it stopped on is marked and used again. In the full game that is the
                        // starting id, since 101 steps bring it full circle.
                        break;
                    }
                }
            }

            // Set the question as asked for next time
            bQuestionsAsked[iQuestionID] = true;

        }

        /// <summary>
        /// INPUT AND UPDATES - TIMING IN GLOBAL TRIVIA UPDATE HERE
        /// </summary>
        /// <param name="_fTimeDelta"></param>
        public void Update(float _fTimeDelta)
        {
            // index of current controller - lots of stuff will need this...so lets grab once
            int _index = Program.game.iWhichjoy;

            // Are we moving screens!
            if (iTriviaScreenActive != iNewTriviaScreenActive)
            {
                // The fade moves by a fixed step per Update call, not by _fTimeDelta. Starting
                // from 1.0, it takes about 40 calls to pass the threshold below, and during that
                // time the old screen is still updated and drawn.
                fFade -= 0.025f;
                // A small threshold is used instead of exact zero because repeated float
                // subtraction of 0.025 need not land exactly on 0.
                if (fFade <= 0.0001f)
                {
                    // Full alpha is restored before the switch, so the incoming screen is drawn
                    // opaque from its first frame.
                    fFade = 1.0f;
                    iTriviaScreenActive = iNewTriviaScreenActive;
                }
            }
            else
            {
                // The timeline runs down only when no fade is in progress. Each wait and the
                // ten-second answer clock therefore start once the new screen is in place, and a
                // pending time-out cannot fire again mid-fade.
                fTimeLine -= _fTimeDelta;
            }
           

            // Which screen is active?
            switch (iTriviaScreenActive)
            {
				// Dispatch follows the fade step, so on the call that finishes a fade the new
				// screen is updated on that same call, before it is ever drawn.
				case TRIVIA_MAIN:
					Update_Main(_index);
					break;
				case TRIVIA_START:
					Update_Start(_index);
					break;
				case TRIVIA_QUESTION:
					Update_Question(_index);
					break;
				case TRIVIA_RESULT_GOOD:
					Update_Good(_index);
					break;
                case TRIVIA_RESULT_BAD:
					Update_Bad(_index);
					break;
				case TRIVIA_TALLY:
					Update_Tally(_index);
					break;
            }

        }

        /// <summary>
        /// Trivia Draw ALL DRAWING GOES IN THIS SCREEN AND SUB DRAW SCREENS
        /// </summary>
        /// <param name="_Drawer"></param>
        public void Draw(SpriteBatch _Drawer)
        {
            // Screen Colors!
            Vector4 vCol = Game1.ColDefs[6].ToVector4();
            // ColDefs[6] tints the background panel; this tint ignores fFade, so the panel never
            // fades.
            Color Col = new Color(vCol);

			// HEADER ALWAYS
			Rectangle TriviaBackground = new Rectangle(340, 320, 616, 228);
			// The panel and title are drawn on every screen before the sub-screen's content, so
			// that content lands on top of them.
			_Drawer.Draw(Images[0], TriviaBackground, Col);

            
			// Scrambled Colors
            int iCol = (int)(3.0f * (float)Program.game.Rand.NextDouble());
            // NextDouble is in [0,1), so iCol is 0, 1 or 2. The title takes one of the first three
            // ColDefs afresh on each draw, which makes it flicker.
            vCol = Game1.ColDefs[iCol].ToVector4();
            Col = new Color(vCol);
			// The title lines use the flickering color without fFade, so they stay solid through
			// screen changes.
			_Drawer.DrawString(Program.game.Font2, "Dreamland Chronicles", new Vector2(440, 80), Col);
			_Drawer.DrawString(Program.game.Font2, "Trivia Challenge", new Vector2(500, 110), Col);

			// Score
			if(iTriviaScreenActive > TRIVIA_START && iTriviaScreenActive < TRIVIA_TALLY)
			{
				// Score shows only on TRIVIA_QUESTION, TRIVIA_RESULT_GOOD and TRIVIA_RESULT_BAD,
				// by the range test on the screen ids.
				_Drawer.DrawString(Program.game.Font1, "Score " + iScore, new Vector2(460, 180), Col);
				// The counter is hidden once iQuestionNumber reaches iDifficulty, so a finished
				// 10-question round never shows Question 11.
				if(iDifficulty > iQuestionNumber)
				{
					// iQuestionNumber is zero-based, so the display adds one: the first question
					// reads Question 1.
					_Drawer.DrawString(Program.game.Font1, "Question " + (iQuestionNumber + 1), new Vector2(720, 180), Col);
				}
			}
            
            // Which screen is active?
            switch (iTriviaScreenActive)
            {
				case TRIVIA_MAIN:
					Draw_Main(_Drawer);
					break;
				case TRIVIA_START:
					Draw_Start(_Drawer);
					break;
				case TRIVIA_QUESTION:
					Draw_Question(_Drawer);
					break;
				case TRIVIA_RESULT_GOOD:
					Draw_Good(_Drawer);
					break;
                case TRIVIA_RESULT_BAD:
					Draw_Bad(_Drawer);
					break;
				case TRIVIA_TALLY:
					Draw_Tally(_Drawer);
					break;
            }
        }
        #region Main Screen

        /// <summary>
        /// Update Controls the input and screen transition input for this screen
        /// </summary>
        /// <param name="_index"></param>
        public void Update_Main(int _index)
        {
            // Choices are taken only while no level is set and after any wait left by the tally
            // has run out. Setting iDifficulty below blocks further choices while the screen fades
            // to TRIVIA_START.
            if (iDifficulty == 0 && fTimeLine < 0.0001f)
            {
                // && binds tighter than ||. A gamepad press counts only on the frame the button
                // goes down compared with last frame's state, while the keyboard key counts on any
                // frame it is held.
                if (Game1.PadInput[_index].Buttons.A == ButtonState.Pressed && Game1.OldPadInput[_index].Buttons.A != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.A))
                {
                    // Easy: 101 / 10 in integer division is 10 questions.
                    iDifficulty = NUM_TRIVIA / 10;
                    // The half-second wait runs on the start screen once it is active, and
                    // Update_Start takes no A until it ends.
                    fTimeLine = 0.5f;
                    // Only the target is set here; Update fades the main screen out before
                    // TRIVIA_START becomes active.
                    iNewTriviaScreenActive = TRIVIA_START;
                }
				// Back uses a press-edge test on both pad and keyboard. It leaves trivia by
				// switching the game mode to story, and the trivia fields stay as they are.
				if (Game1.PadInput[_index].Buttons.Back == ButtonState.Pressed && Game1.OldPadInput[_index].Buttons.Back != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.Back) && Game1.OldKeyInput.IsKeyUp(Keys.Back))
				{
					// GAME_MODE_STORY is read from the game instance, so the next frame's mode
					// dispatch in the game decides what runs instead of this class.
					Program.game.iGameMode = Program.game.GAME_MODE_STORY;
				}

                // Medium, Hard and Epic are read only outside trial mode, matching the unavailable
                // rows that Draw_Main shows in the trial.
                if (Guide.IsTrialMode == false)
                {
                    // Full version only, so only advanced the difficulty
                    if (Game1.PadInput[_index].Buttons.B == ButtonState.Pressed && Game1.OldPadInput[_index].Buttons.B != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.B))
                    {
                        // Medium: 101 / 4 in integer division is 25 questions.
                        iDifficulty = NUM_TRIVIA / 4;
                        fTimeLine = 0.5f;
                        iNewTriviaScreenActive = TRIVIA_START;
                    }
                    if (Game1.PadInput[_index].Buttons.X == ButtonState.Pressed && Game1.OldPadInput[_index].Buttons.X != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.X))
                    {
                        // Hard: 101 / 2 in integer division is 50 questions.
                        iDifficulty = NUM_TRIVIA / 2;
                        fTimeLine = 0.5f;
                        iNewTriviaScreenActive = TRIVIA_START;
                    }
                    // If several level buttons register on one frame, the later checks overwrite
                    // iDifficulty, so Y beats X, X beats B and B beats A.
                    if (Game1.PadInput[_index].Buttons.Y == ButtonState.Pressed && Game1.OldPadInput[_index].Buttons.Y != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.Y))
                    {
                        // Epic: NUM_TRIVIA - 1 is 100 questions out of the 101 available.
                        iDifficulty = NUM_TRIVIA - 1;
                        fTimeLine = 0.5f;
                        iNewTriviaScreenActive = TRIVIA_START;
                    }
                }
            }
        }
        
        /// <summary>
        /// Draw_Main
        /// </summary>
        /// <param name="_Drawer"></param>
        public void Draw_Main(SpriteBatch _Drawer)
        {
            // Screen Colors!
            Vector4 vCol = Game1.ColDefs[0].ToVector4();
            // The alpha channel takes fFade, so this screen fades out while the main screen is
            // being left.
            vCol.W = fFade;
            Color Col = new Color(vCol);


            // Like the other sub-screens, its text and icons are placed at fixed pixel positions
            // inside the panel drawn by Draw.
            _Drawer.DrawString(Program.game.Font1, "Please select challenge level", new Vector2(460, 280), Col);


            // Images[1] to Images[4] are the A, B, X and Y icons, each drawn beside its level row.
            // The rows step 50 pixels, and each icon sits 11 pixels above its text line.
            _Drawer.Draw(Images[1], new Vector2(460, 329), Col);
            // Counts are worked out from NUM_TRIVIA exactly as in Update_Main, so the labels stay
            // in step with the number of questions actually asked.
            _Drawer.DrawString(Program.game.Font1, "Easy (" + NUM_TRIVIA / 10 + " questions)", new Vector2(500, 340), Col);

            if (Guide.IsTrialMode == false)
            {
                // The full version lists every level with its question count: 25, 50 and 100 for
                // B, X and Y.
                _Drawer.Draw(Images[2], new Vector2(460, 379), Col);
                _Drawer.DrawString(Program.game.Font1, "medium (" + NUM_TRIVIA / 4 + " questions)", new Vector2(500, 390), Col);

                _Drawer.Draw(Images[3], new Vector2(460, 429), Col);
                _Drawer.DrawString(Program.game.Font1, "Hard (" + NUM_TRIVIA / 2 + " questions)", new Vector2(500, 440), Col);

                _Drawer.Draw(Images[4], new Vector2(460, 479), Col);
                _Drawer.DrawString(Program.game.Font1, "Epic (" + (NUM_TRIVIA - 1) + " questions)", new Vector2(500, 490), Col);

            }
            else
            {
                // Full version only

                // Screen Colors!
                vCol = Game1.ColDefs[4].ToVector4();
                // Trial rows are drawn in ColDefs[4] instead of ColDefs[0], still faded by fFade,
                // and carry no counts because Update_Main ignores B, X and Y in the trial.
                vCol.W = fFade;
                Col = new Color(vCol);

                // The icons keep the same positions as in the full version, so the layout does not
                // shift between modes.
                _Drawer.Draw(Images[2], new Vector2(460, 379), Col);

                _Drawer.DrawString(Program.game.Font1, "medium (Not available in Trial mode)", new Vector2(500, 390), Col);

                _Drawer.Draw(Images[3], new Vector2(460, 429), Col);

                _Drawer.DrawString(Program.game.Font1, "Hard (Not available in Trial mode)", new Vector2(500, 440), Col);

                _Drawer.Draw(Images[4], new Vector2(460, 479), Col);

                _Drawer.DrawString(Program.game.Font1, "Epic (Not available in Trial mode)", new Vector2(500, 490), Col);
            }

            // Help Button
            Program.game.SingleButtonHelpDraw(Program.game.BUTTON_STORY, _Drawer);
        }

        #endregion

        #region Start Screen

        /// <summary>
        /// Update_Start
        /// </summary>
        /// <param name="_index"></param>
        public void Update_Start(int _index)
        {
            // Input waits for the half-second set by Update_Main to run down after the start
            // screen becomes active.
            if(fTimeLine < 0.0001f)
			{
				if (Game1.PadInput[_index].Buttons.A == ButtonState.Pressed && Game1.OldPadInput[_index].Buttons.A != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.A))
				{
					// Ten seconds is the answer clock; Update_Question counts it down and turns
					// what is left into the bonus.
					fTimeLine = 10.0f;
					// No question is picked here. Draw_Question shows whatever iQuestionID already
					// holds, which after a tally is the id Update_Tally picked.
					iNewTriviaScreenActive = TRIVIA_QUESTION;
				}
			}
        }

        /// <summary>
        /// Draw_Start
        /// </summary>
        /// <param name="_Drawer"></param>
        public void Draw_Start(SpriteBatch _Drawer)
        {
            // Screen Colors!
            Vector4 vCol = Game1.ColDefs[0].ToVector4();
            // fFade in the alpha fades this screen out once A has set the question screen as the
            // target.
            vCol.W = fFade;
            Color Col = new Color(vCol);
            
            // Teach the rules
            _Drawer.DrawString(Program.game.Font2, "You chose to answer " + iDifficulty + " questions", new Vector2(340, 260), Col);
            // The 100 points stated here match the fixed amount Update_Question adds for each
            // correct answer.
            _Drawer.DrawString(Program.game.Font1, "Each correct answer is worth 100 points", new Vector2(380, 320), Col);
            // The bonus is the remaining answer time times ten, added in Update_Question.
            _Drawer.DrawString(Program.game.Font1, "Answer faster for bonus score", new Vector2(380, 360), Col);
            _Drawer.DrawString(Program.game.Font1, "Be ready the questions are on their way!", new Vector2(380, 400), Col);

            // Press A!
            if (fTimeLine < 0.0001f)
            {
                // The A prompt uses the same condition under which Update_Start accepts A, so the
                // prompt and the input switch on together.
                _Drawer.Draw(Images[1], new Vector2(564, 509), Col);
                // The run of spaces leaves a gap in the text where the A icon drawn just before it
                // shows through.
                _Drawer.DrawString(Program.game.Font1, "Press      to get started", new Vector2(468, 520), Col);
            }
        }
        #endregion

        #region Question Screen

        /// <summary>
        /// Update_Question
        /// </summary>
        /// <param name="_index"></param>
        public void Update_Question(int _index)
        {
            // End of round: the last result screen raises iQuestionNumber to iDifficulty on its
            // way back here. Both screen fields are then set together, so the tally takes over on
            // this call with no fade.
            if(iQuestionNumber == iDifficulty && iNewTriviaScreenActive == TRIVIA_QUESTION)
            {
                iNewTriviaScreenActive = iTriviaScreenActive = TRIVIA_TALLY;
                // The half-second wait keeps Update_Tally from taking A until the tally has been
                // up briefly.
                fTimeLine = 0.5f;
                // Returning skips the time-out and answer checks for this call.
                return;
            }


            // Times up
            if (fTimeLine < 0.0001f)
            {
                // A time-out is handled like a wrong answer: it shows the WRONG ANSWER screen and
                // adds no points. Because the target changes, the button block below is skipped on
                // this call.
                iNewTriviaScreenActive = TRIVIA_RESULT_BAD;
                // The half-second wait keeps the result screen from taking A straight away.
                fTimeLine = 0.5f;
            }

            // Only process buttons if we were in the correct screen to begin with
            if (iNewTriviaScreenActive == TRIVIA_QUESTION)
            {
                // Which question was answered?
                int iAnswer = -1;
                // A, B, X and Y map to answers 0 to 3, the order the options appear in
                // sTriviaAnswersText. If several register on one frame, the later check wins.
                if (Game1.PadInput[_index].Buttons.A == ButtonState.Pressed && Game1.OldPadInput[_index].Buttons.A != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.A))
                {
                    iAnswer = 0;
                }
                if (Game1.PadInput[_index].Buttons.B == ButtonState.Pressed && Game1.OldPadInput[_index].Buttons.B != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.B))
                {
                    iAnswer = 1;
                }
                if (Game1.PadInput[_index].Buttons.X == ButtonState.Pressed && Game1.OldPadInput[_index].Buttons.X != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.X))
                {
                    iAnswer = 2;
                }
                if (Game1.PadInput[_index].Buttons.Y == ButtonState.Pressed && Game1.OldPadInput[_index].Buttons.Y != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.Y))
                {
                    iAnswer = 3;
                }

                // if a Button was pressed
                if (iAnswer > -1)
                {
                    // was this the right answer
                    if (iAnswer == iCorrectAnswers[iQuestionID])
                    {
                        // Good answer retreived
                        iNewTriviaScreenActive = TRIVIA_RESULT_GOOD;

                        // Update Score
                        iScore += (1 * 100);

                        // How Fast was it
                        iBonus = (int)(fTimeLine * 10.0f);
                        // Example: answering with 6.37 seconds left gives iBonus 63, so the
                        // question is worth 163 points. The ten-second clock caps the bonus at
                        // 100.
                        iScore += iBonus;

                        // Reset the time
                        fTimeLine = 0.5f;
                    }
                    else
                    {
                        // Bad answer retrieve
                        iNewTriviaScreenActive = TRIVIA_RESULT_BAD;
                        // A wrong answer leaves the score unchanged and starts the same
                        // half-second wait as a correct one.
                        fTimeLine = 0.5f;
                    }
                }
            }
        }

        /// <summary>
        /// Draw_Question
        /// </summary>
        /// <param name="_Drawer"></param>
        public void Draw_Question(SpriteBatch _Drawer)
        {
            // Screen Colors!
            Vector4 vCol = Game1.ColDefs[0].ToVector4();
            // The question fades with fFade once an answer or time-out has set a result screen as
            // the target.
            vCol.W = fFade;
            Color Col = new Color(vCol);

            // Bonus Display
            if (iNewTriviaScreenActive == TRIVIA_QUESTION)
            {
                // The counter shows whole seconds left. It is hidden as soon as an answer or
                // time-out sets a new target, while the question itself keeps fading out.
                _Drawer.DrawString(Program.game.Font2, "Bonus " + (int)fTimeLine, new Vector2(580, 210), Col);
            }

            // Question
            _Drawer.DrawString(Program.game.Font1, sTriviaQuestionText[iQuestionID], new Vector2(400, 260), Col);

            _Drawer.Draw(Images[1], new Vector2(400, 329), Col);
            // All four options are one string, with \n\n\n between them to put each on its own
            // row. The icons are placed 57 pixels apart so each sits beside one option, with A on
            // the first.
            _Drawer.DrawString(Program.game.Font1, sTriviaAnswersText[iQuestionID], new Vector2(440, 340), Col);

            _Drawer.Draw(Images[2], new Vector2(400, 386), Col);
            _Drawer.Draw(Images[3], new Vector2(400, 443), Col);
            _Drawer.Draw(Images[4], new Vector2(400, 500), Col);

        }
        #endregion

        #region Result Screens

        /// <summary>
        /// Update_Bad
        /// </summary>
        /// <param name="_index"></param>
        public void Update_Bad(int _index)
        {
            // After the half-second wait, A moves on to the next question.
            if (fTimeLine < 0.0001f)
            {
                if (Game1.PadInput[_index].Buttons.A == ButtonState.Pressed && Game1.OldPadInput[_index].Buttons.A != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.A))
                {
                    // The next id is picked and the count raised before the question screen
                    // becomes active, so Update_Question's end-of-round test sees the new count on
                    // its first call.
                    iNewTriviaScreenActive = TRIVIA_QUESTION;
                    // A fresh ten-second clock; it starts running only after the fade to the
                    // question screen ends.
                    fTimeLine = 10.0f;
                    Get_Next_Question();
                    iQuestionNumber++;
                }
            }
        }
        /// <summary>
        /// Draw_Bad
        /// </summary>
        /// <param name="_Drawer"></param>
        public void Draw_Bad(SpriteBatch _Drawer)
        {
            // Screen Colors!
            Vector4 vCol = Game1.ColDefs[0].ToVector4();
            // fFade fades this screen out once A has set the next question as the target.
            vCol.W = fFade;
            Color Col = new Color(vCol);

            _Drawer.DrawString(Program.game.Font2, "WRONG ANSWER", new Vector2(506, 260), Col);
            // The score shown is unchanged by this question, since wrong answers and time-outs add
            // nothing.
            _Drawer.DrawString(Program.game.Font2, "current Score is " + iScore, new Vector2(450, 350), Col);

            // The prompt shows on the same condition under which Update_Bad accepts A.
            if (fTimeLine < 0.0001f)
            {

                _Drawer.Draw(Images[1], new Vector2(580, 509), Col);
                // The run of spaces leaves room for the A icon drawn just before the text.
                _Drawer.DrawString(Program.game.Font1, "Press      to continue on", new Vector2(484, 520), Col);
            }
            
        }
        /// <summary>
        /// Update_Good
        /// </summary>
        /// <param name="_index"></param>
        public void Update_Good(int _index)
        {
            // Same flow as Update_Bad, and it also counts the correct answer for the tally.
            if (fTimeLine < 0.0001f)
            {
                if (Game1.PadInput[_index].Buttons.A == ButtonState.Pressed && Game1.OldPadInput[_index].Buttons.A != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.A))
                {
                    iNewTriviaScreenActive = TRIVIA_QUESTION;
                    fTimeLine = 10.0f;
                    Get_Next_Question();
                    iQuestionNumber++;
                    // iRight rises when the player leaves the CORRECT screen, not when
                    // Update_Question judges the answer.
                    iRight++;
                }
            }
        }
        /// <summary>
        /// Draw_Good
        /// </summary>
        /// <param name="_Drawer"></param>
        public void Draw_Good(SpriteBatch _Drawer)
        {
            // Screen Colors!
            Vector4 vCol = Game1.ColDefs[0].ToVector4();
            // fFade fades this screen out once A has set the next question as the target.
            vCol.W = fFade;
            Color Col = new Color(vCol);

            _Drawer.DrawString(Program.game.Font2, "CORRECT!", new Vector2(574, 260), Col);
            // iBonus is the value Update_Question worked out for this answer, from the seconds
            // left times ten.
            _Drawer.DrawString(Program.game.Font1, "Bonus Score is " + iBonus, new Vector2(544, 350), Col);
            // The score shown already includes both the 100 points and the bonus just earned.
            _Drawer.DrawString(Program.game.Font2, "Current Score is  " + iScore, new Vector2(450, 400), Col);

            // The prompt shows on the same condition under which Update_Good accepts A.
            if (fTimeLine < 0.0001f)
            {

                _Drawer.Draw(Images[1], new Vector2(580, 509), Col);
                _Drawer.DrawString(Program.game.Font1, "Press      to continue on", new Vector2(484, 520), Col);
            }
        }

        #endregion

        #region Tally Screen

        /// <summary>
        /// Update_Tally
        /// </summary>
        /// <param name="_index"></param>
        public void Update_Tally(int _index)
        {
            // Input waits for the half-second set by Update_Question when the round ended.
            if (fTimeLine < 0.0001f)
            {
                if (Game1.PadInput[_index].Buttons.A == ButtonState.Pressed && Game1.OldPadInput[_index].Buttons.A != ButtonState.Pressed || Game1.KeyInput.IsKeyDown(Keys.A))
                {
                    iNewTriviaScreenActive = TRIVIA_MAIN;
                    // Trivia_Reset clears the score and asked flags and sets both screen fields to
                    // TRIVIA_MAIN, so the main screen appears at once without a fade.
                    Trivia_Reset();
                    // This must come after Trivia_Reset, which zeroes fTimeLine; it gives the main
                    // screen half a second before it accepts a level choice.
                    fTimeLine = 0.5f;
                    // Picks and marks the first question of the next round, because the start
                    // screen does not pick one.
                    Get_Next_Question();
                }
            }
        }

        /// <summary>
        /// Draw_Tally
        /// </summary>
        /// <param name="_Drawer"></param>
        public void Draw_Tally(SpriteBatch _Drawer)
        {
            // Screen Colors!
            Vector4 vCol = Game1.ColDefs[0].ToVector4();
            vCol.W = fFade;
            // This color fades with fFade; the score number below uses its own unfaded color.
            Color Col = new Color(vCol);

            // Scrambled Colors
            int iCol = (int)(3.0f * (float)Program.game.Rand.NextDouble());
            // Same flicker as the title: one of the first three ColDefs on each draw, applied only
            // to the score number.
            vCol = Game1.ColDefs[iCol].ToVector4();
            Color ScoreCol = new Color(vCol);

            _Drawer.DrawString(Program.game.Font2, "Final Score is ", new Vector2(544, 260), Col);
            // The leading space is part of the drawn string, so it shifts the number right from
            // its position.
            _Drawer.DrawString(Program.game.Font2, " " + iScore, new Vector2(610, 350), ScoreCol);

            // iDifficulty still holds the round length here, since only Update_Tally's call to
            // Trivia_Reset clears it.
            _Drawer.DrawString(Program.game.Font1, "You got " + iRight + " correct out of " + iDifficulty, new Vector2(460, 420), Col);

            // The prompt shows on the same condition under which Update_Tally accepts A.
            if (fTimeLine < 0.0001f)
            {

                _Drawer.Draw(Images[1], new Vector2(580, 509), Col);
                // The run of spaces leaves room for the A icon drawn just before the text.
                _Drawer.DrawString(Program.game.Font1, "Press      to continue on", new Vector2(484, 520), Col);
            }
        }

        #endregion
    


        /// <summary>
        /// //////TRIVIA Questions \\\\\\\\\\\
        /// </summary>

        private static string[] sTriviaQuestionText =
        {
//00
            "What weapon does Alex wield?\n",
			"Who is the Author of the Dreamland\nChronicle books?\n",
			"How old was Alex when he last\nencountered Dreamland as a child?\n",
			"The Dragons name is?\n",
			"What is the symbol on Alexs necklace?\n",
			"What color is the Cyclops?\n",
			"Which of the names below is\none of Alex's friends?\n",
			"What is the Cyclops wearing?\n",
			"Paddington's last name is?\n",
			"Nastajia is a?\n",

			//10
			"Alex can do something in Dreamland he\ncannot when awake. What is it?\n",
			"When we join the story, what are\nAlex and his friends doing?",
			"Kiwi is a?",
			"Paddington is a?",
			"What was the Cyclops destroying?",
			"What did the Cyclops want with\nthe teddy bears?",
			"What did the Cyclops do to Paddington?",
			"The Cyclops carried a weapon.\nwhat was it?",
			"Who stopped the Cyclops?",
			"What did the Cyclops hit with his club?",
			
			//20
			"How is the Cyclops knocked out?",
			"Where does the Cyclops fall to?",
			"After the Cyclops is stopped, what does\na teddy bear ask of Alex and Nastajia?",
			"The falling Cyclops caused what to happen?",
			"What is Paddington afraid of?",
			"What kind of jewelry did Alex's\nmother send him?",
			"When Alex stumbles upon a fairy village,\nwhere do they think he is from?",
			"What does Nicodemus claim to be\nwhen Alex first meets him?",
			"What does Alex expect the parcel\nhis mother sent to contain?",
			"About how old is Alex when the story\nfirst moves to 'now'?",

			//30
			"What color are Alex's boxers when\nhe returns to Dreamland?",
			"What type of being does Alex first\nsee when he returns to Dreamland?",
			"What is Alex's last name?",
			"What was unusual about the Cyclops'\nway of speaking?",
			"Which character gets stepped on\nby the Cyclops?",
			"What prevents Alex's friends from\nfollowing him into the cave\nwhere he finds the sword?",
			"What does Alex say right before pulling\nthe sword from the altar?",
			"When the dragon asks Alex to give him the\nsword back he argues that...?",
			"Where does Dan thinks Alex got\nthe necklace?",
			"What color is the Giant's eye?",
			
			//40
			"Which of the following appear on posters\non the wall of Alex's & Dan's dorm room?",
			"Who does Alex first talk to when he\narrives back to Dreamland after 8 years?",
			"When Alex arrives back to Dreamland after\n8 years, what do the first town\nof fairies think he is?",
			"Who did Nastajia want to tell\nabout the new Cave?",
			"What noise did Kiwi make when she hit the\nmagic shield at the opening in\nthe cliff?",
			"What was lighting the inside of\nthe burial place?",
			"The burial place was for who?",
			"What kind of statues were in\nthe burial chamber?",
			"What word did Alex use to describe\nthe burial chamber?",
			"What was on the Stone that the\nsword was stuck in?",
			
			//50
			"Was the sword heavy for Alex when\nhe freed it from the stone?",
			"What did Nicodemus call Alex when he\nretrieved the sword?",
			"Who was secretly watching Alex pull\nthe sword from the stone?",
			"What did Nicodemus tell Alex depended\non his answer in the burial chamber?",
			"What did Nicodemus tell Alex he was?",
			"What opens on the 'pure evil' sword?",
			"Who was it that wielded the sword\nagainst Nicodemus?",
			"What was the last thing Alex\nremembered of his last dream as\na child?",
			"What did Alex need an extra\ncredit for from Nicole?",
			"What did Alex ask Nicole after his\nfirst interview?",
			
			//60
			"Nicole works hard to keep what?",
			"Why did Alex visit with Nicole?",
			"Did Alex get his extra credit?",
			"Did Alex get to go to dinner with Nicole?",
			"What is the name of the teddy in\nthe present sent by mom?",
			"Which two items were in the care\npackage sent by mom?",
			"How was Alex's adventures in Dreamland\nrecorded by his brother?",
			"Who are Nastajia's parents?",
			"What is Alex's brothers name?",
			"What did mom send Alex in the care package?",
			
			//70
			"What special item did Alex wake\nup with one morning?",
			"One of the posters in Alex and Daniels\nroom is of three men, who are they?",
			"Daniel wears what?",
			"Whom does Alex share a\ndorm room with?",
			"Why did Alex push over Daniel?",
			"What does Daniel think the Dreamland\ndreams are for Alex?",
			"What did the Dreamland stories\ninspire Daniel to become?",
			"How does Alex get back into dreamland\nafter so many years away?",
			"What time does Alex go to sleep,\nafter he puts on the necklace?",
			"Where does Alex wake up when he\nfirst revisits Dreamland?",

			//80
			"What color is the hilt of alex's sword?",
			"How does Alex get out of the Tomb?",
			"What was Alex feeling upon his\nreturn to Dreamland?",
			"What was Alex Smelling upon his\nreturn to Dreamland?",
			"What are the colors of the Mermaids hair?",
			"What did the Mermaids do to Alex?",
			"What did Alex say to the Mermaids?",
			"What did Alex think of the Mermaids?",
			"What is Kiwi's Grandpa's name?",
			"What did Kiwi think her Grandpa\nmight turn Alex into?",
			
			//90
			"What did Alex break in the Fairy village?",
			"How did Kiwi get Alex to blush?",
			"What did Alex's friends think has\nhappened to him all those year ago?",
			"How far apart were Alex and Daniel born?",
			"Paddington teaches what?",
			"What does Alex wear in Dreamland?",
			"What does Kiwi do when Alex cannot fly?",
			"What did Alex think of the Cyclops\nisland getaway?",
			"What are the names of the Butt Cheek islands?",
			"Paddington does what to Alex when\nthey first meet as grown ups?",
			
			//100
			"Why was Nicole so upset and had to\nwake up Alexander?"
        };

        /// <summary>
        /// Possible Answers
        /// </summary>

        private static string[] sTriviaAnswersText =
        {
//00
            "Mace\n\n\nSpear\n\n\nToothpick\n\n\nSword\n\n\n",
			"Sam Smith\n\n\nMorgan Vale\n\n\nMichelle Ray\n\n\nReginald Bush\n\n\n",
			"12\n\n\n10\n\n\n45\n\n\n20\n\n\n",
			"Scorch\n\n\nNefertitus\n\n\nSmaug\n\n\nNicodemus\n\n\n",
			"Sword\n\n\nAxe\n\n\nHeart\n\n\nCheese\n\n\n",
			"Purple\n\n\nChartreuse\n\n\nGreen\n\n\nRed Polka Dot\n\n\n",
			"Apple\n\n\nKiwi\n\n\nGuava\n\n\nBanana\n\n\n",
			"loincloth\n\n\nDress\n\n\nKnights armor\n\n\nTartan kilt\n\n\n",
			"Bigbottom\n\n\nBumshaker\n\n\nBottomrumbler\n\n\nRumblebottom\n\n\n",
			"Stink bug\n\n\nEwok\n\n\nElf girl\n\n\nHuman\n\n\n",
			
//10
			"Have bad Breath\n\n\nFly\n\n\nEat ice-cream\n\n\nTouch his toes\n\n\n",
			"Flying\n\n\nEating\n\n\nPlaying a game\n\n\nFighting pirates\n\n\n",
			"Fruit\n\n\nPebble\n\n\nGoblin\n\n\nFairy\n\n\n",
			"Cotton candy\n\n\nBear\n\n\nRock giant\n\n\nElephant\n\n\n",
			"Ancient ruins\n\n\nThe Bears village\n\n\nCockroaches squalor\n\n\nMorgan Vales garden\n\n\n",
			"Eat them\n\n\nPlay with them\n\n\nJuggle them\n\n\nCollect them\n\n\n",
			"Ate him\n\n\nTickled him\n\n\nkicked him\n\n\nTrod on him\n\n\n",
			"Spear\n\n\nMace\n\n\nClub\n\n\nKnife\n\n\n",
			"Nastajia\n\n\nThe Cyclops\n\n\nPaddington\n\n\nKiwi\n\n\n",
			"His foot\n\n\nAlex\n\n\nPaddington\n\n\nThe ground\n\n\n",
			
			//20
			"Kiwi casts a spell on him\n\n\nFaints from exhaustion\n\n\nPaddington's right hook\n\n\nHit by his own club\n\n\n",
			"The bottom of the ocean\n\n\nOnto a pirate ship\n\n\nIn the water on the beach\n\n\nA grassy knoll\n\n\n",
			"Can i play with you?\n\n\nCan i get your Autograph?\n\n\nDo you have any jelly?\n\n\nCan we cook the Cyclops?\n\n\n",
			"The side of the cliff to collapse\n\n\nGrass got flattened\n\n\nEarthquake!\n\n\nHis loincloth fell off\n\n\n",
			"Mustaches\n\n\nSausages\n\n\nSpiders\n\n\nHeights\n\n\n",
			"Bracelet\n\n\nTiara\n\n\nNecklace\n\n\nRing\n\n\n",
			"Oz\n\n\nNightmare Realm\n\n\nDetroit\n\n\nNeverland\n\n\n",
			"Protector of the tomb\n\n\nGuardian of the sword\n\n\nServant of the king\n\n\nPrince of the land\n\n\n",
			"Books\n\n\nHockey cards\n\n\nA teddy bear\n\n\nCookies\n\n\n",
			"5\n\n\n17\n\n\n20\n\n\n24\n\n\n",
			
			//30
			"Black\n\n\nBeige\n\n\nNavy\n\n\nMaroon\n\n\n",
			"Unicorn\n\n\nGryphon\n\n\nTeddy Bear\n\n\nMermaid\n\n\n",
			"Armstrong\n\n\nBaker\n\n\nDaugherty\n\n\nCarter\n\n\n",
			"He spoke slowly\n\n\nHe stuttered\n\n\nHe rhymed\n\n\nhe sang\n\n\n",
			"Kiwi\n\n\nPaddington\n\n\nNastajia\n\n\nAlex\n\n\n",
			"A magic force field\n\n\nA brick wall\n\n\nA dragon\n\n\nA troll\n\n\n",
			"Thundercats Ho!\n\n\nBy the power of Grayskull\n\n\nExcalibur\n\n\nI wonder if it's heavy...\n\n\n",
			"It is not a toy for children\n\n\nIt's wrong to steal\n\n\nThe sword is pure evil\n\n\nHe needs it as a toothpick\n\n\n",
			"He got it from a cereal box\n\n\nHe stole it\n\n\nHe found it\n\n\nHe won it at a fair\n\n\n",
			"Yellow\n\n\nGreen\n\n\nBlack\n\n\nPurple\n\n\n",
			
			//40
			"Wayne Gretsky\n\n\nSpiderman\n\n\nIndiana jones\n\n\nAll of the above\n\n\n",
			"Kiwi\n\n\nNicodemus\n\n\nMermaids\n\n\nA Unicorn\n\n\n",
			"A Human\n\n\nA Monster\n\n\nA Pirate\n\n\nA Giant\n\n\n",
			"Her Dad\n\n\nThe Cyclops\n\n\nA Unicorn\n\n\nBarbosa\n\n\n",			
			"Kapow!\n\n\nBiff!\n\n\nBoff!\n\n\nSplat!\n\n\n",
			"Glowbugs\n\n\nBonfire\n\n\nFire in sconces\n\n\nElectric lights\n\n\n",
			"The women of Dreamland\n\n\nThe Kings who ruled Dreamland\n\n\nAnimals of all shapes and sizes\n\n\nAnyone who wanted too\n\n\n",
			"Statues of people\n\n\nStatues of animals\n\n\nStatues of aliens\n\n\nNaked statues\n\n\n",
			"Stoney\n\n\nScarey\n\n\nBoring!\n\n\nCool...\n\n\n",
			"Sword slashes\n\n\nLichen\n\n\nOld writing\n\n\nMold\n\n\n",
			
//50
			"It was as light as a feather\n\n\nIt was a struggle to lift\n\n\nIt was too heavy for Alex to lift\n\n\nIt was like it was made for him\n\n\n",
			"Thief!\n\n\nA good fellow\n\n\nA knightly vision\n\n\nA hero in the making\n\n\n",
			"Nastajia\n\n\nA thief\n\n\nA rat\n\n\nNicodemus\n\n\n",
			"Lunch time\n\n\nLife of his friends\n\n\nHis very life\n\n\nThe fate of the kingdom\n\n\n",
			"Friendly dragon\n\n\nThe protector of the tomb\n\n\nAn old soothe sayer\n\n\nAn enchanted prince\n\n\n",
			"An eye\n\n\nA doorway\n\n\nThe hilt\n\n\nA hidden slot\n\n\n",
			"A Teddy bear\n\n\nPaddington\n\n\nNastajia\n\n\nAlex\n\n\n",
			"He skinny dipping in the ocean\n\n\nHe was playing with his friends\n\n\nHe was about to die\n\n\nHe was eating ice-cream\n\n\n",
			"Buy the a ticket to the cinema\n\n\nStay in school\n\n\nTo pass all of his exams\n\n\nSo he could get a new credit card\n\n\n",
			"To go to dinner with him\n\n\nTo share some pie\n\n\nGive him a kiss\n\n\nEat some gorgonzola with him\n\n\n",
			
			//60
			"Herself fit\n\n\nBoys at a distance\n\n\nHair in place\n\n\nHer Scholarship\n\n\n",
			"He wanted to touch her hair\n\n\nShe has some pie leftovers\n\n\nHe needed her help\n\n\nHe wanted to date her\n\n\n",
			"He figured he had enough credits after all\n\n\nYes he did\n\n\nHe forgot all about it\n\n\nNo he didn't\n\n\n",
			"No he did not\n\n\nYes he did\n\n\nThey had lunch instead\n\n\nThey ordered in for breakfast\n\n\n",
			"Bounder\n\n\nRichard\n\n\nBouncy\n\n\nFluffy\n\n\n",
			"Fluffy and Soccer cards\n\n\nCookies and Hockey cards\n\n\nHockey cards and Fluffy\n\n\nSoccer and Hockey cards\n\n\n",
			"On toilet paper\n\n\nIn a journal\n\n\nIn a diary\n\n\nOn the back of birthday cards\n\n\n",
			"The King and Queen of the elves\n\n\nThe bakers in their town\n\n\nFamous explorers\n\n\nSword makers extraordinaire\n\n\n",
			"Scott\n\n\nPeter\n\n\nFred\n\n\nDaniel\n\n\n",
			"CDs of his favorite music\n\n\nThe one ring\n\n\nThe sword necklace\n\n\nA figurine of an elf\n\n\n",
			
//70
			"A nice hot cup of coffee\n\n\nA magical sword\n\n\nHalf eaten pillows\n\n\nHis teddy\n\n\n",
			"The Three Stooges\n\n\nBarney, Fred and Wilma\n\n\nThe Triplets Three\n\n\nArnold, Sylvester, Jean Claude\n\n\n",
			"Mono brow\n\n\nMustache\n\n\nEarrings\n\n\nGlasses\n\n\n",
			"A hockey team\n\n\nHis girlfriend\n\n\nHis brother\n\n\nDanielle\n\n\n",
			"He was angry with him\n\n\nHe didn't do it\n\n\nIt was an accident\n\n\nHe wanted him to shut up\n\n\n",
			"A big joke\n\n\nA neat escape\n\n\nJust dreams\n\n\nA way to annoy Daniel\n\n\n",
			"A hero\n\n\nAn elf\n\n\nA Physchologist\n\n\nA writer\n\n\n",
			"He just falls asleep\n\n\nHe takes some sleep medicine\n\n\nHe puts on the necklace and sleeps\n\n\nHe gets kocked out by a big hammer\n\n\n",
			"1:24am\n\n\n11:03pm\n\n\n9pm\n\n\n3:12am\n\n\n",
			"Next to the stone in the Tomb\n\n\nOn the toilet\n\n\nNext to the Tomb entrance\n\n\nThe middle of a field\n\n\n",
			
			//80
			"Turquoise\n\n\nRed\n\n\nSilver\n\n\nGold\n\n\n",
			"Magic teleportation spell\n\n\nAn elevator\n\n\nA hole between some boulders\n\n\nA rabbit hole\n\n\n",
			"Sharp rocks under his toes\n\n\nThe grass beneath his feet\n\n\nTrepidation\n\n\nThe hurricane on his face\n\n\n",
			"The ocean breeze\n\n\nThe Cyclops smelly feet\n\n\nRotten eggs\n\n\nThe funk of forty thousand years\n\n\n",
			"Silver and Gold\n\n\nYellow and Brown\n\n\nBlue and Green\n\n\nBlonde and Red\n\n\n",
			"Play hide and seek\n\n\nShake his hand\n\n\nSplash him\n\n\nKiss him\n\n\n",
			"Hey good looking\n\n\nCome here Often?\n\n\nWhatcha doin sweetcheeks\n\n\nLike to go to a movie?\n\n\n",
			"He thought the Red head liked him\n\n\nHe thought they were cute\n\n\nHe thought they were ugly\n\n\nHe thought they were silly\n\n\n",
			"Coconut\n\n\nAlmond\n\n\nNutmeg\n\n\nPistachio\n\n\n",
			"A flower\n\n\nA Fairy\n\n\nA pickle\n\n\nA banana\n\n\n",
		
//90
			"His toe\n\n\nA wall\n\n\nA bridge\n\n\nA house\n\n\n",
			"She asked him about his undies\n\n\nShe kissed him\n\n\nShe commented on the size of his sword\n\n\nShe mentioned she liked him\n\n\n",
			"He was trapped somewhere\n\n\nHe didn't like them anymore\n\n\nHe decided to not come back\n\n\nHe had been killed\n\n\n",
			"1 minute\n\n\n2 hours\n\n\n5 minutes\n\n\n1 year\n\n\n",
			"Origami\n\n\nDancing\n\n\nBrick laying\n\n\nMath\n\n\n",
			"What he went to sleep in\n\n\nAdventure outfit\n\n\nDungarees\n\n\nStriped suit\n\n\n",
			"She pulls funny faces at him\n\n\nShe falls asleep, bored\n\n\nShe tells him off\n\n\nShe grabs him and tows him along\n\n\n",
			"Cool\n\n\nWonderful\n\n\nStrange\n\n\nRidiculous\n\n\n",
			"Fred and Ginger\n\n\nAlex and Nastajia\n\n\nLefty and Righty\n\n\nBott and Bump\n\n\n",	
			"Hugs him\n\n\nShakes his hand\n\n\nKisses him\n\n\nruffles his hair\n\n\n",
			
			//100
			"She wanted to go to bed\n\n\nShe wanted to talk to him\n\n\nShe made a mistake\n\n\nHe had no brain activity\n\n\n"
        };

        /// <summary>
        /// Correct Answers
        /// </summary>

        static int[] iCorrectAnswers =
        {
//00
            3,1,0,3,0,2,1,0,3,2,
			1,0,3,2,1,0,3,2,1,0,
			3,2,1,0,3,2,1,0,3,2,
			1,0,3,2,1,0,3,2,1,0,
			3,2,1,0,3,2,1,0,3,2,
			1,0,3,2,1,0,3,2,1,0,
			3,2,1,0,3,2,1,0,3,2,
			1,0,3,2,1,0,3,2,1,0,
			3,2,1,0,3,2,1,0,3,2,
			1,0,3,2,1,0,3,2,1,0,
			
			3
        };

        /// <summary>
        /// COMPLETED QUESTIONS!
        /// </summary>
        private static bool[] bQuestionsAsked = new bool[NUM_TRIVIA];

        /// <summary>
        /// Background and button texture names
        /// </summary>
        static string[] ImageNames =
        {
            "backgrounds/xmarketing",
            "buttons/xboxControllerButtonA_sml",
            "buttons/xboxControllerButtonB_sml",
            "buttons/xboxControllerButtonX_sml",
            "buttons/xboxControllerButtonY_sml"
        };
	}
}
