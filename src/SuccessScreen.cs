/*
 * Shows a success screen over the game. Initialize stores the horizontal and vertical scaling
 * factors and loads two textures, then each Draw paints the background and an overlay on top of
 * it. Initialize must run before Draw, because Draw reads both textures' sizes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace RavanArchery
{
    /// <summary>
    /// Plugs into Level through two overrides, using its inherited scaling fields and Gap.
    /// </summary>
    class SuccessScreen : Level
    {
        private Microsoft.Xna.Framework.Graphics.Texture2D m_smallArrow;
        private Microsoft.Xna.Framework.Graphics.Texture2D m_smallSplArrow;
        private Microsoft.Xna.Framework.Graphics.Texture2D m_smallHead;
        private Microsoft.Xna.Framework.Graphics.Texture2D m_transBg;
        private Microsoft.Xna.Framework.Graphics.Texture2D m_successBg;
        private Microsoft.Xna.Framework.Rectangle m_smallArrRect;
        private Microsoft.Xna.Framework.Rectangle m_smallSplArrRect;
        private Microsoft.Xna.Framework.Rectangle m_smallHeadRect;

        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float scalingX, float scalingY, int levelNum)
        {
            // Kept for Draw, which multiplies each texture's pixel size by these.
            m_scalingFactorX = scalingX;
            m_scalingFactorY = scalingY;
            m_transBg = content.LoadTexture("Content/successtrans");
            m_successBg = content.LoadTexture("Content/successbg");
        }


        public override void Draw(SpriteBatch SpriteBatch, bool act)
        {          
                        // Drawn first so the overlay lands on top of it. Size is texture pixels
                        // times the scaling factors, e.g. 800 wide at 1.5 gives 1200, with the top
                        // edge pushed down by Gap.
                        SpriteBatch.Draw(m_successBg, new Rectangle(0, Gap, (int)(m_successBg.Width * m_scalingFactorX),
            (int)(m_successBg.Height * m_scalingFactorY)), Color.White);

            // Uses the same corner and scaling as the background, so textures of equal size cover
            // the same area; Color.White leaves the texture untinted.
            SpriteBatch.Draw(m_transBg, new Rectangle(0, Gap, (int)(m_transBg.Width * m_scalingFactorX),
            (int)(m_transBg.Height * m_scalingFactorY)), Color.White);
        }
    }
}
