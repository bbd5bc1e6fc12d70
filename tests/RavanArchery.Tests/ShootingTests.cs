/*
 * Tests shooting on level 1, with gestures and frames driven through Play. The tests cover: aiming
 * by drag and releasing, the bow and arrow state, sounds and arrow counts, scoring of normal and
 * special hits, and the switch between arrow types. Running out of arrows must fail the level into
 * the menu, and a sweep of the arrow's angle and flight must reach every corner of the field where
 * the heads move.
 */
using System;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace RavanArchery.Tests
{
    [Collection("Game")]
    public class ShootingTests
    {
        [Fact]
        public void ADragThroughTheAimingZoneTurnsTheBowAndItsReleaseFliesTheArrowOut()
        {
            using GameView game = Play.Start();
            Level level = Play.Screen(game);
            Arrow arrow = Play.Get<Arrow>(level, "m_arrow");
            Bow bow = Play.Get<Bow>(level, "m_bow");
            // Level 1 opens with Content/Laugh playing on repeat.
            Assert.Equal("Content/Laugh", MediaPlayer.Queue.ActiveSong.Name);
            Assert.True(MediaPlayer.IsRepeating);

            // Outside the zone, right of the bow, a drag neither aims nor shoots.
            Play.Gesture(game, GestureType.FreeDrag, 150, 300);
            Play.Gesture(game, GestureType.DragComplete, 0, 0);
            Assert.False(bow.DragBow);
            Assert.False(arrow.ArrowReleased);

            // Dragged above the bow's height, the bow turns to aim down, clear of the head.
            Play.Gesture(game, GestureType.FreeDrag, 50, 300);
            Assert.True(bow.DragBow);
            Assert.True(arrow.EnableTrace);
            // The drag to (50, 300) gives -atan2(30, 50), about -0.5404 radians (-30.96 degrees),
            // compared to four decimal places.
            Assert.Equal(-Math.Atan2(30, 50), arrow.Angle, 4);
            Assert.Equal(arrow.Angle, bow.BowAngle);

            // Letting go releases both the arrow and the bow, ends the trace and plays the release
            // sound.
            Play.Gesture(game, GestureType.DragComplete, 0, 0);
            Assert.True(arrow.ArrowReleased);
            Assert.True(bow.BowReleased);
            Assert.False(arrow.EnableTrace);
            Assert.Equal("Content/ArrRelease", MediaPlayer.Queue.ActiveSong.Name);

            Play.Frames(game, 1);
            Assert.True(arrow.GameParam.IsObjectActive);
            // One frame on, the arrow has moved past x 100 and below y 330; y grows downward.
            Assert.True(arrow.ArrowRect.X > 100 && arrow.ArrowRect.Y > 330);
            // The arrow gets up to 180 frames to leave the field and be back on the bow.
            Play.Until(game, () => !arrow.ArrowReleased, 180);
            // One normal arrow is spent, 10 to 9, and the special count stays at 1.
            Assert.Equal(9, Play.Get<int>(level, "m_numOfArrows"));
            Assert.Equal(1, Play.Get<int>(level, "m_numSplArrows"));
            Assert.False(arrow.GameParam.IsObjectActive);
        }

        [Fact]
        public void ThreeNormalHitsScoreFiftyEachAndTheThirdFellsTheHead()
        {
            using GameView game = Play.Start();
            Level level = Play.Screen(game);
            var hits = Play.Hits(level);

            // ShootAtHead moves the head into the arrow's way, so all three shots land.
            Play.ShootAtHead(game);
            Assert.Equal("Content/hit", MediaPlayer.Queue.ActiveSong.Name);
            Play.ShootAtHead(game);
            // After two normal hits the head still stands.
            Assert.True(level.RaavanHead[0].GameParam.IsObjectActive);
            Play.ShootAtHead(game);

            // Each normal hit raises level 1 with 50 points, 150 in all. The third hit fells the
            // head, and m_ObjectFalseCount records it.
            Assert.Equal(new[] { (1, 50), (1, 50), (1, 50) }, hits);
            Assert.False(level.RaavanHead[0].GameParam.IsObjectActive);
            Assert.Equal(1, Play.Get<int>(level, "m_ObjectFalseCount"));
            // Three normal arrows are spent, 10 to 7.
            Assert.Equal(7, Play.Get<int>(level, "m_numOfArrows"));
            Assert.Equal(150, Play.Get<int>(game, "m_score"));
        }

        [Fact]
        public void TheButtonsPickTheArrowTypeAndASpecialArrowFellsTheHeadAtOnce()
        {
            using GameView game = Play.Start();
            Level level = Play.Screen(game);
            Arrow arrow = Play.Get<Arrow>(level, "m_arrow");
            Bow bow = Play.Get<Bow>(level, "m_bow");
            var hits = Play.Hits(level);

            // (60, 115) selects special arrows and (60, 70) normal ones. The arrow and the bow
            // switch together.
            Play.Tap(game, 60, 115);
            Assert.True(arrow.SplArrEnable && bow.SplBowEnable);
            Play.Tap(game, 60, 70);
            Assert.False(arrow.SplArrEnable || bow.SplBowEnable);
            Play.Tap(game, 60, 115);

            Play.ShootAtHead(game);
            // A special hit scores 100 and fells the head in one shot. It uses the only special
            // arrow, 1 to 0, and leaves all 10 normal ones.
            Assert.Equal(new[] { (1, 100) }, hits);
            Assert.False(level.RaavanHead[0].GameParam.IsObjectActive);
            Assert.Equal(0, Play.Get<int>(level, "m_numSplArrows"));
            Assert.Equal(10, Play.Get<int>(level, "m_numOfArrows"));

            // With no special arrow left the bow takes normal ones again, and the button is dead.
            Play.Frames(game, 1);
            // A single frame is enough for both to fall back to normal arrows.
            Assert.False(arrow.SplArrEnable || bow.SplBowEnable);
            Play.Tap(game, 60, 115);
            Assert.False(arrow.SplArrEnable);
        }

        [Fact]
        public void MissingWithEveryArrowFailsTheLevelIntoTheResumeMenu()
        {
            using GameView game = Play.Start();
            Level level = Play.Screen(game);
            Arrow arrow = Play.Get<Arrow>(level, "m_arrow");

            // Ten normal arrows, then the special one, which the bow takes by itself.
            for (int shot = 0; shot < 11; shot++)
            {
                // Each shot must start on the same level; the screen changes only after the last
                // one.
                Assert.Same(level, Play.Screen(game));
                // The drag to (50, 300) aims low, clear of the head, so every shot misses.
                Play.Shoot(game, 50, 300);
                Play.Until(game, () => !arrow.ArrowReleased);
            }
            // One more frame lets the level hand over to the menu once it has no arrows left.
            Play.Frames(game, 1);

            PlayerOptions options = Assert.IsType<PlayerOptions>(Play.Screen(game));
            // The menu offers the failed level 1 again.
            Assert.Equal(1, Play.Get<int>(options, "m_level"));
        }

        [Fact]
        public void FromTheAimingZoneAnArrowReachesEveryHeadPath()
        {
            using GameView game = Play.Start();
            Arrow arrow = Play.Get<Arrow>(Play.Screen(game), "m_arrow");

            // The corners of the field that the heads of levels 1 to 10 move in.
            foreach ((int x, int y) in new[] { (500, 100), (710, 100), (500, 430), (710, 430) })
            {
                bool reached = false;
                // The sweep runs from -80 to 85 degrees in half-degree steps, 331 angles, each
                // converted to radians for Angle.
                for (double degrees = -80; degrees <= 85 && !reached; degrees += 0.5)
                {
                    arrow.Angle = (float)(degrees * Math.PI / 180);
                    // StartFlight steps by 0.01 and SetPosition moves ArrowRect after each step.
                    // Each flight stops when the arrow leaves the 800x480 window or comes within 5
                    // points of the corner.
                    for (arrow.StartFlight = 0; arrow.ArrowRect.X < 800 && arrow.ArrowRect.Y < 480 && !reached; arrow.StartFlight += 0.01)
                    {
                        arrow.SetPosition();
                        reached = Math.Abs(arrow.ArrowRect.X - x) <= 5 && Math.Abs(arrow.ArrowRect.Y - y) <= 5;
                    }
                    // ArrowRect is reset to 0,0 before the next angle. Otherwise the loop's bounds
                    // check would see the last flight's off-screen position and skip the next
                    // flight.
                    arrow.ArrowRect.X = arrow.ArrowRect.Y = 0;
                }
                Assert.True(reached, "no shot reaches " + (x, y));
            }
        }
    }
}
