using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Xunit;

// MonoGame keeps to the thread that first used it, so every test runs on one thread, one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true, MaxParallelThreads = 1)]

namespace RavanArchery.Tests
{
    /// <summary>
    /// Plays the game as the activity starts it, frame by frame, with gestures made by the test.
    /// Points are in design units; the window is 800x480, so they are screen points too.
    /// </summary>
    static class Play
    {
        /// <summary>
        /// Starts the game over the given home folder (where progress is saved), or a new empty one,
        /// and runs its first frame.
        /// </summary>
        public static GameView Start(string home = null)
        {
            Environment.SetEnvironmentVariable("HOME", home ?? NewHome());
            GameView game = new GameView();
            game.IsFixedTimeStep = false;
            game.RunOneFrame();
            return game;
        }

        /// <summary>
        /// A new home folder holding the given saved level and score, or nothing.
        /// </summary>
        public static string NewHome(int savedLevel = 0, int savedScore = 0)
        {
            string home = Path.Combine(Path.GetTempPath(), "RavanArchery.Tests", Guid.NewGuid().ToString());
            Directory.CreateDirectory(home);
            if (savedLevel > 0)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(SaveFile(home)));
                File.WriteAllText(SaveFile(home), savedLevel + " " + savedScore);
            }
            return home;
        }

        public static string SaveFile(string home)
        {
            return Path.Combine(home, "Documents", "RavanArchery.sav");
        }

        public static void Frames(GameView game, int count)
        {
            for (int i = 0; i < count; i++)
            {
                game.Tick();
            }
        }

        /// <summary>
        /// Runs frames until the condition holds, and fails past the given number.
        /// </summary>
        public static void Until(GameView game, Func<bool> condition, int frames = 600)
        {
            for (int i = 0; !condition(); i++)
            {
                Assert.True(i < frames, "the game did not get there in " + frames + " frames");
                game.Tick();
            }
        }

        public static void Gesture(GameView game, GestureType type, float x, float y)
        {
            game.HandleGesture(new GestureSample(type, TimeSpan.Zero, new Vector2(x, y), Vector2.Zero, Vector2.Zero, Vector2.Zero), new GameTime());
        }

        public static void Tap(GameView game, float x, float y)
        {
            Gesture(game, GestureType.Tap, x, y);
        }

        /// <summary>
        /// Drags to the point and lets go.
        /// </summary>
        public static void Shoot(GameView game, float x, float y)
        {
            Gesture(game, GestureType.FreeDrag, x, y);
            Gesture(game, GestureType.DragComplete, 0, 0);
        }

        /// <summary>
        /// Shoots the arrow type in hand at the head in play. The head is held still in the arrow's
        /// way once the arrow is past x 550, so the shot hits whatever the head's path; the run ends
        /// when the arrow is back on the bow.
        /// </summary>
        public static void ShootAtHead(GameView game)
        {
            Level level = Screen(game);
            Until(game, () => HeadInPlay(level) != null);
            Raavan head = HeadInPlay(level);
            Arrow arrow = Get<Arrow>(level, "m_arrow");
            Shoot(game, 50, 340);
            head.GameParam.Speed = 0;
            Until(game, () =>
            {
                if (arrow.ArrowRect.X >= 550)
                {
                    head.GameParam.m_X = arrow.ArrowRect.X - 20;
                    head.GameParam.m_Y = arrow.ArrowRect.Y - 35;
                }
                return !arrow.ArrowReleased;
            });
        }

        /// <summary>
        /// The moving head that the level shows now, if any.
        /// </summary>
        public static Raavan HeadInPlay(Level level)
        {
            int head = Get<int>(level, "m_head");
            return level.RaavanHead.FirstOrDefault(h => h.GameParam.ObjectId == head && h.GameParam.IsObjectActive);
        }

        /// <summary>
        /// The screen that the game shows now.
        /// </summary>
        public static Level Screen(GameView game)
        {
            return Get<Level>(game, "m_currentLevel");
        }

        /// <summary>
        /// The hits that the level raises from now on.
        /// </summary>
        public static List<(int Level, int Score)> Hits(Level level)
        {
            List<(int, int)> hits = new List<(int, int)>();
            level.HitEvent += (number, score) => hits.Add((number, score));
            return hits;
        }

        /// <summary>
        /// Reads a field that the game keeps to itself.
        /// </summary>
        public static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }
}
