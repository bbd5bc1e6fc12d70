/*
 * Shows a two-button screen over a scaled background and turns taps into level changes. A tap near
 * the upper button raises the next-level event with the level given to the constructor and false;
 * a tap near the lower button raises it with level 1 and true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace RavanArchery
{
    class PlayerOptions : Level
    {
        private Rectangle m_resumeRect;
        private Rectangle m_beginRect;
        private int m_level;


        public PlayerOptions(int level)
        {
            m_level = level;
        }

        /// <summary>
        /// Unlike the level classes, this does not call base.Initialize; it sets the scaling
        /// factors and level number itself, and levelNum is not used.
        /// </summary>
        public override void  Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics,float scalingX, float scalingY,int levelNum)
        {
            m_scalingFactorX = scalingX;
            m_scalingFactorY = scalingY;
            m_levelNumber = 22;
            m_background = ContentBackUp.LoadTexture("Content/resumepage");
            m_resumeRect = new Rectangle((int)(285 * m_scalingFactorX), (int)((165 * m_scalingFactorY) + Gap), (int)(245 * m_scalingFactorX), (int)(60 * m_scalingFactorY));
            m_beginRect = new Rectangle((int)(285 * m_scalingFactorX), (int)((245 * m_scalingFactorY) + Gap), (int)(245 * m_scalingFactorX), (int)(60 * m_scalingFactorY));
        }

        public override void  Draw(SpriteBatch sprite,  bool act)
        {
            sprite.Draw(m_background, new Rectangle(0, Gap , (int)(m_background.Width * m_scalingFactorX), (int)(m_background.Height * m_scalingFactorY)), Color.White);
        }

        public override void Update(GestureSample gesture,GameTime gt)
        {
            if(gesture.GestureType == GestureType.Tap)
            {
                // The 50 by 50 box grows right and down from the tap, not around it. With the
                // strict overlap test of Rectangle.Intersects, a tap up to 49 pixels left of or
                // above a button still hits it.
                Rectangle touch = new Rectangle((int)gesture.Position.X, (int)gesture.Position.Y, 50, 50);

                // Only one of the two fires: a touch box that overlaps both buttons resumes.
                if(touch.Intersects(m_resumeRect))
                {
                    int level = m_level;
                    RaiseNextLevelEvent(level, false);
                }
                else if(touch.Intersects(m_beginRect))
                {
                    RaiseNextLevelEvent(1, true);
                }

            }

        }
    }
}
