using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace RavanArchery
{
    /// <summary>
    /// The game. It shows one screen at a time (a level, the success screen between levels or the
    /// resume-or-restart menu), hands it each gesture and draws it, and moves on when the screen
    /// raises its events. Progress is saved when the activity goes and offered at the next start.
    /// </summary>
    class GameView : Game
    {
        static readonly Func<Level>[] Levels =
        {
            () => new Level1(), () => new Level2(), () => new Level3(), () => new Level4(), () => new Level5(),
            () => new Level6(), () => new Level7(), () => new Level8(), () => new Level9(), () => new Level10()
        };

        static readonly HttpClient StatsClient = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

        GraphicsDeviceManager m_graphics;
        SpriteBatch m_spriteBatch;
        ContentBackup m_contentBackup;
        ILevel m_currentLevel;
        float m_scalingFactorX;
        float m_scalingFactorY;
        int m_levelNumber = 1;
        int m_score;

        public GameView()
        {
            m_graphics = new GraphicsDeviceManager(this);
            m_graphics.PreferredBackBufferWidth = 800;
            m_graphics.PreferredBackBufferHeight = 480;
            m_contentBackup = new ContentBackup(Content);

            // Read here, before the activity's OnStart reports the session with this level.
            if (File.Exists(SaveFile))
            {
                string[] saved = File.ReadAllText(SaveFile).Split(' ');
                m_levelNumber = int.Parse(saved[0]);
                m_score = int.Parse(saved[1]);
            }
        }

        static string SaveFile
        {
            get
            {
                string personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
                return Path.Combine(personal, "RavanArchery.sav");
            }
        }

        protected override void LoadContent()
        {
            m_spriteBatch = new SpriteBatch(GraphicsDevice);
            m_scalingFactorX = GraphicsDevice.Viewport.Width / 800f;
            m_scalingFactorY = GraphicsDevice.Viewport.Height / 480f;
            TouchPanel.EnabledGestures = GestureType.Tap | GestureType.FreeDrag | GestureType.DragComplete;

            if (m_levelNumber > 1)
            {
                ShowScreen(new PlayerOptions(m_levelNumber));
            }
            else
            {
                OnNextLevel(1, true);
            }
        }

        protected override void Update(GameTime gameTime)
        {
            while (TouchPanel.IsGestureAvailable)
            {
                HandleGesture(TouchPanel.ReadGesture(), gameTime);
            }
            base.Update(gameTime);
        }

        /// <summary>
        /// A tap on the success screen starts the next level; every other screen takes the gesture
        /// itself.
        /// </summary>
        internal void HandleGesture(GestureSample gesture, GameTime gameTime)
        {
            if (m_currentLevel is SuccessScreen)
            {
                if (gesture.GestureType == GestureType.Tap)
                {
                    OnNextLevel(m_levelNumber + 1, false);
                }
            }
            else
            {
                m_currentLevel.Update(gesture, gameTime);
            }
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            m_spriteBatch.Begin();
            m_currentLevel.Draw(m_spriteBatch, true);
            m_spriteBatch.End();
            base.Draw(gameTime);
        }

        void ShowScreen(Level screen)
        {
            // PlayerOptions loads through ContentBackUp, so it is set before Initialize.
            screen.EnableSounds = true;
            screen.ContentBackUp = m_contentBackup;
            screen.HitEvent += OnHit;
            screen.EndLevelEvent += OnEndLevel;
            screen.FailureEvent += OnFailure;
            screen.NextLevelEvent += OnNextLevel;
            m_currentLevel = screen;
            m_currentLevel.Initialize(m_spriteBatch, m_contentBackup, m_graphics, m_scalingFactorX, m_scalingFactorY, m_levelNumber);
        }

        void OnHit(int level, int score)
        {
            m_score += score;
        }

        /// <summary>
        /// Levels 1 to 9 end on the success screen. Level 10 stays and shows the game over itself.
        /// </summary>
        void OnEndLevel(int level, bool levelFail)
        {
            if (level < Levels.Length)
            {
                ShowScreen(new SuccessScreen());
            }
        }

        void OnFailure(int level)
        {
            ShowScreen(new PlayerOptions(level));
        }

        /// <summary>
        /// Starts the given level; restart is true only when the player starts over, which resets
        /// the score.
        /// </summary>
        void OnNextLevel(int level, bool restart)
        {
            if (restart)
            {
                m_score = 0;
            }
            m_levelNumber = level;
            ShowScreen(Levels[level - 1]());
        }

        /// <summary>
        /// Keeps the level the player is on and the score; after the last level the next start is
        /// at level 1.
        /// </summary>
        public void SaveGameData()
        {
            bool gameOver = ((Level)m_currentLevel).GameOver;
            File.WriteAllText(SaveFile, (gameOver ? 1 : m_levelNumber) + " " + m_score);
        }

        public void SendStartData()
        {
            SendReport("start");
        }

        public void SendStopData()
        {
            SendReport("stop");
        }

        void SendReport(string session)
        {
            string address = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Content", "stats.txt")).Trim();
            FormUrlEncodedContent report = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "session", session }, { "level", m_levelNumber.ToString() }, { "score", m_score.ToString() }
            });
            try
            {
                StatsClient.PostAsync(address, report).Wait();
            }
            catch (AggregateException)
            {
                // A report that cannot be delivered is dropped; the game goes on.
            }
        }
    }
}
