/*
 * Plays the trivia screen through pad one, starting from the comic: the level menu, the rules,
 * questions answered right, wrong or left to time out, the tally, and the return to the comic. The
 * screen constants and the A, B, X, Y order of Answers are matched against cTrivia's fields, and
 * RightAnswer reads cTrivia's private table of correct answers for the current question. Until and
 * Settled run up to 2000 updates with no input until a screen change and its timeline have
 * finished, so each press lands on a settled screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Pong.Tests
{
    public class TriviaTests : GameTest
    {
        private const int RULES = 1, QUESTION = 2, RIGHT = 3, WRONG = 4, TALLY = 5;
        private static readonly Buttons[] Answers = { Buttons.A, Buttons.B, Buttons.X, Buttons.Y };

        private static cTrivia Trivia => Screen<cTrivia>();

        /// <summary>
        /// The table entry for the current question, 0 to 3, picks the button by its place in
        /// Answers.
        /// </summary>
        private static Buttons RightAnswer => Answers[Private<int[]>(typeof(cTrivia), "iCorrectAnswers")[Trivia.iQuestionID]];

        /// <summary>From the comic, Backspace opens the trivia on its level menu.</summary>
        private static void OpenFromComic()
        {
            InComic();
            Trivia.Trivia_Reset();
            // One frame with Backspace held opens the trivia.
            Frames(1, Keys.Back);
            Assert.Equal(Game.GAME_MODE_TRIVIA, Game.iGameMode);
        }

        private static void PressOnTrivia(Buttons button)
        {
            Press(button);
            Trivia.Update(Frame);
        }

        /// <summary>Runs the trivia with no input until the condition holds.</summary>
        private static void Until(Func<bool> condition)
        {
            Pad(new GamePadState());
            // 2000 updates is over 33 seconds at 60 a second; if the condition never holds, the
            // assert fails the test.
            for (int i = 0; i < 2000 && !condition(); i++)
                Trivia.Update(Frame);
            Assert.True(condition());
        }

        private static void Settled()
        {
            // Settled means no screen change is pending and the transition timeline is back to
            // about zero.
            Until(() => Trivia.iTriviaScreenActive == Trivia.iNewTriviaScreenActive && Trivia.fTimeLine < 0.0001f);
        }

        [Fact]
        public void EasyRunScoresRightAnswersWithTheTimeBonusThenTalliesAndGoesBack()
        {
            OnGame(() =>
            {
                OpenFromComic();
                // A on the level menu picks easy, which is 10 questions.
                PressOnTrivia(Buttons.A);
                Assert.Equal(10, Trivia.iDifficulty);
                Settled();
                Assert.Equal(RULES, Trivia.iTriviaScreenActive);
                // A leaves the rules for the first question.
                PressOnTrivia(Buttons.A);

                var asked = new HashSet<int>();
                for (int question = 0; question < 10; question++)
                {
                    Until(() => Trivia.iTriviaScreenActive == QUESTION);
                    // Every question id asked in one run must be new.
                    Assert.True(asked.Add(Trivia.iQuestionID));
                    int score = Trivia.iScore;
                    if (question == 1)
                    {
                        // The button after the right one, wrapping round, is always wrong, and a
                        // wrong answer adds nothing.
                        PressOnTrivia(Answers[(Array.IndexOf(Answers, RightAnswer) + 1) % 4]);
                        Assert.Equal(WRONG, Trivia.iNewTriviaScreenActive);
                        Assert.Equal(score, Trivia.iScore);
                    }
                    else if (question == 2)
                    {
                        // With no answer, the test waits for the timeout to bring up the
                        // wrong-answer screen.
                        Until(() => Trivia.iNewTriviaScreenActive == WRONG); // 10 s with no answer
                        Assert.Equal(score, Trivia.iScore);
                    }
                    else
                    {
                        PressOnTrivia(RightAnswer);
                        Assert.Equal(RIGHT, Trivia.iNewTriviaScreenActive);
                        // A right answer pressed at once adds 199: 100 plus a time bonus of 99.
                        Assert.Equal(score + 100 + 99, Trivia.iScore); // answered with 9.98 s left
                    }
                    Settled();
                    PressOnTrivia(Buttons.A);
                }

                Until(() => Trivia.iTriviaScreenActive == TALLY);
                // Eight of the ten are right (the wrong one and the timeout are not), at 199 each.
                Assert.Equal(8, Trivia.iRight);
                Assert.Equal(8 * 199, Trivia.iScore);
                Settled();
                // A on the tally goes back to the menu, screen 0, with level and score cleared;
                // Back there returns to the comic.
                PressOnTrivia(Buttons.A);
                Assert.Equal(0, Trivia.iNewTriviaScreenActive);
                Assert.Equal(0, Trivia.iDifficulty);
                Assert.Equal(0, Trivia.iScore);

                Settled();
                PressOnTrivia(Buttons.Back);
                Assert.Equal(Game.GAME_MODE_STORY, Game.iGameMode);
            });
        }

        [Fact]
        public void TrialMenuTakesOnlyEasyWhileTheBoughtGameStartsEveryLevel()
        {
            OnGame(() =>
            {
                foreach (bool bought in new[] { false, true })
                {
                    Bought(bought);
                    foreach ((Buttons button, int questions) in new[] { (Buttons.B, 25), (Buttons.X, 50), (Buttons.Y, 100), (Buttons.A, 10) })
                    {
                        OpenFromComic();
                        PressOnTrivia(button);
                        // In trial only A, the 10-question level, sets a level and the other
                        // buttons leave iDifficulty at 0; once bought, each button sets its own
                        // question count.
                        Assert.Equal(bought || button == Buttons.A ? questions : 0, Trivia.iDifficulty);
                    }
                }
            });
        }

        [Fact]
        public void PicksAfterAResetCoverTheirRangeOnceAndTheTrialKeepsToTheFirstEleven()
        {
            OnGame(() =>
            {
                foreach (bool bought in new[] { false, true })
                {
                    Bought(bought);
                    // After a reset, as many picks as the range give each id from 0 to range-1
                    // exactly once: 11 ids in trial, 101 when bought.
                    Trivia.Trivia_Reset();
                    int range = bought ? 101 : 11;
                    var asked = new List<int>();
                    for (int i = 0; i < range; i++)
                    {
                        Trivia.Get_Next_Question();
                        asked.Add(Trivia.iQuestionID);
                    }
                    Assert.Equal(Enumerable.Range(0, range), asked.OrderBy(id => id));
                }
            });
        }
    }
}
