using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RavanArchery
{
    /// <summary>
    /// The bow at (PositionX, PositionY). It turns to BowAngle while it is drawn back or has just
    /// shot, and holds the arrow of the chosen type on its string until the arrow is released.
    /// </summary>
    class Bow : GameObject
    {
        public float BowAngle;
        public bool DragBow;
        public bool BowReleased;
        public bool SplBowEnable;
        public int ZeroArrows = 1;
        public int m_bowFreezCount;

        public Bow(ObjectParams objectParams)
            : base(objectParams)
        {
        }

        public override void MoveObject(SpriteBatch spriteBatch)
        {
            float rotation = (DragBow || BowReleased) ? -BowAngle : 0;
            Vector2 position = new Vector2(GameParam.PositionX, GameParam.PositionY);

            spriteBatch.Draw(TextureRight, position, null, Color.White, rotation,
                new Vector2(TextureRight.Width / 2, TextureRight.Height / 2), new Vector2(ScaleX, ScaleY), SpriteEffects.None, 0);

            Arrow arrow = (Arrow)ReferenceObject;
            if (!arrow.ArrowReleased && ZeroArrows != 0)
            {
                // The notched arrow lies across the string with its tip just past the bow.
                Texture2D notched = arrow.Textures[SplBowEnable ? 1 : 0];
                spriteBatch.Draw(notched, position, null, Color.White, rotation,
                    new Vector2(notched.Width - 10, notched.Height / 2), new Vector2(ScaleX, ScaleY), SpriteEffects.None, 0);
            }
        }
    }
}
