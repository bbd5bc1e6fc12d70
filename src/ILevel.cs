using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace RavanArchery
{
    public delegate void EndLevel(int level, bool levelFail);

    public delegate void Hit(int level, int score);

    public delegate void Failure(int level);

    public delegate void NextLevel(int level, bool soundStatus);

    public delegate void Exit();

    public delegate void NotifySoundOnOffDelegate(bool status);

    public delegate void PromoteDel();

    public delegate void GameLink(int level);

    public delegate void MoveToGame();

    /// <summary>
    /// A screen of the game: a stage, the success screen or the resume-or-restart menu. GameView
    /// initializes the current screen, hands it each gesture and draws it every frame.
    /// </summary>
    interface ILevel
    {
        void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float scalingX, float scalingY, int levelNum);

        void Update(GestureSample gesture, GameTime gametime);

        void Draw(SpriteBatch spriteBatch, bool act);
    }
}
