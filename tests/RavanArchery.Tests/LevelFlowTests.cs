/*
 * Drives the game from screen to screen through Play: clearing a level leads to the success screen
 * and then the next level, and the menu either resumes the saved level or restarts at level one. A
 * fresh game per saved level checks each level's setup. After level ten the store tiles ask the
 * host to open store pages. Those requests are caught by redirecting Console, where the stub
 * Context prints each intent. The final test reads the save written after the game ends.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace RavanArchery.Tests
{
    [Collection("Game")]
    public class LevelFlowTests
    {
        [Fact]
        public void ClearingALevelShowsTheSuccessScreenAndATapStartsTheNext()
        {
            using GameView game = Play.Start();
            // (60, 115) is the special-arrow button, so one shot fells level 1's only head and
            // clears the level.
            Play.Tap(game, 60, 115);
            Play.ShootAtHead(game);
            Play.Until(game, () => Play.Screen(game) is SuccessScreen);

            // Drawn at the window's size, not at nothing.
            Assert.Equal(1f, Play.Screen(game).m_scalingFactorX);
            Assert.Equal(1f, Play.Screen(game).m_scalingFactorY);
            // A drag does not leave the success screen; only a tap moves on.
            Play.Gesture(game, GestureType.FreeDrag, 50, 300);
            Assert.IsType<SuccessScreen>(Play.Screen(game));

            // The tap at the centre of the 800x480 screen starts Level2. The score of 100 from the
            // one special hit carries over.
            Play.Tap(game, 400, 240);
            Assert.IsType<Level2>(Play.Screen(game));
            Assert.Equal(100, Play.Get<int>(game, "m_score"));
        }

        [Fact]
        public void TheMenuResumesTheSavedLevelOrRestartsAtLevelOneWithTheScoreReset()
        {
            // Both games below start over this same home, whose save holds level 4 with 300
            // points.
            string home = Play.NewHome(4, 300);
            using (GameView game = Play.Start(home))
            {
                Assert.IsType<PlayerOptions>(Play.Screen(game));
                // On the lower part of Resume the touch box reaches down onto Restart as well.
                Play.Tap(game, 300, 210);
                // Resume restores the level and its score together.
                Assert.IsType<Level4>(Play.Screen(game));
                Assert.Equal(300, Play.Get<int>(game, "m_score"));
            }
            using (GameView game = Play.Start(home))
            {
                // Restart, lower down at y 270, goes to Level1 and sets the score to 0, although
                // the save holds 300.
                Play.Tap(game, 300, 270);
                Assert.IsType<Level1>(Play.Screen(game));
                Assert.Equal(0, Play.Get<int>(game, "m_score"));
            }
        }

        [Fact]
        public void LevelsOneTwoThreeAndTenHaveTheirTargetsArrowsAndHeads()
        {
            // Each tuple is a level number with its arrows and special arrows; for example, level
            // 3 has 15 and 2, as Level3.Initialize sets them.
            foreach ((int number, int arrows, int special) in new[] { (1, 10, 1), (2, 10, 1), (3, 15, 2), (10, 30, 5) })
            {
                using GameView game = Play.Start(Play.NewHome(number, 0));
                // For saved levels above 1 the game opens on the menu, and the tap at (300, 180)
                // resumes the saved level. Level 1 is checked without a tap.
                if (number > 1)
                {
                    Play.Tap(game, 300, 180);
                }
                Level level = Play.Screen(game);

                Assert.Equal("Level" + number, level.GetType().Name);
                Assert.Equal(number, Play.Get<int>(level, "m_targetHeadHit"));
                Assert.Equal(arrows, Play.Get<int>(level, "m_numOfArrows"));
                Assert.Equal(special, Play.Get<int>(level, "m_numSplArrows"));
                // Moving heads carry ids 1 to n, and the main head carries n: for level 3 the ids
                // are 1, 2 and 3, with MainHead as 3.
                Assert.Equal(Enumerable.Range(1, number), level.RaavanHead.Select(h => h.GameParam.ObjectId).OrderBy(id => id));
                Assert.Equal(number, level.RaavanHead.Single(h => h.GameParam.ObjectName == "MainHead").GameParam.ObjectId);
                // Still heads carry ids 2 to n, all with speed 0. Level 1 has none, since
                // Enumerable.Range(2, 0) is empty.
                Assert.Equal(Enumerable.Range(2, number - 1), level.Raavan.Select(h => h.GameParam.ObjectId).OrderBy(id => id));
                Assert.All(level.Raavan, h => Assert.Equal(0, h.GameParam.Speed));
            }
        }

        [Fact]
        public void FinishingLevelTenEndsTheGameAndItsStoreTilesReachTheHost()
        {
            string home = Play.NewHome(10, 0);
            using GameView game = Play.Start(home);
            Play.Tap(game, 300, 180);
            Level level = Assert.IsType<Level10>(Play.Screen(game));

            // Five special arrows, then three normal hits a head.
            Play.Tap(game, 60, 115);
            // m_ObjectFalseCount counts felled heads (one after three normal hits, per
            // ShootingTests), so shooting goes on until all ten are down.
            while (Play.Get<int>(level, "m_ObjectFalseCount") < 10)
            {
                Play.ShootAtHead(game);
            }
            int ends = 0;
            // The handler is attached only after the last shot, so the count holds just the ends
            // raised from here on.
            level.EndLevelEvent += (number, fail) => ends++;
            Play.Until(game, () => level.GameOver);
            // Five more frames show that the screen stays on this level after game over.
            Play.Frames(game, 5);
            Assert.Same(level, Play.Screen(game));
            // The level ends once, so its game-over music plays on instead of starting over each frame.
            Assert.Equal(1, ends);
            Assert.Equal("Content/Fireworks", MediaPlayer.Queue.ActiveSong.Name);

            // The two store tiles sit at y 350, at x 330 and x 570. Each tap must print exactly
            // one StartActivity line.
            string carRace = TapAndHear(game, 330, 350);
            string archer = TapAndHear(game, 570, 350);
            Assert.StartsWith("StartActivity android.intent.action.VIEW https://play.google.com/store/apps/details?id=", carRace);
            Assert.StartsWith("StartActivity android.intent.action.VIEW https://play.google.com/store/apps/details?id=", archer);
            Assert.NotEqual(carRace, archer);

            // After the last level the save goes back to level 1 and keeps the score reached.
            game.SaveGameData();
            Assert.Equal("1 " + Play.Get<int>(game, "m_score"), File.ReadAllText(Play.SaveFile(home)));
        }

        /// <summary>
        /// What the host is asked to open on a tap there, one line.
        /// </summary>
        static string TapAndHear(GameView game, float x, float y)
        {
            StringWriter host = new StringWriter();
            TextWriter console = Console.Out;
            // Console is redirected around the tap alone and restored in finally, so a failing tap
            // cannot leave later output going into this buffer.
            Console.SetOut(host);
            try
            {
                Play.Tap(game, x, y);
            }
            finally
            {
                Console.SetOut(console);
            }
            // Empty entries are dropped before Assert.Single, which fails if the tap printed no
            // line or more than one.
            return Assert.Single(host.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
