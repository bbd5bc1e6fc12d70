/*
 * Sets up the first stage on top of the base level: after the base initialization it sets one hit
 * to win and the arrow counts. It then builds one moving main head with a two-point path in
 * 800x480 design units scaled to the screen, and initializes it through RaavanHead.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RavanArchery
{
    /// <summary>
    /// The first level: the main head alone, one hit to win, ten arrows and one special arrow.
    /// </summary>
    class Level1 : Level
    {
        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float scalingX, float scalingY, int levelNum)
        {
            base.Initialize(sprite, content, graphics, scalingX, scalingY, levelNum);
            m_targetHeadHit = 1;
            m_numOfArrows = 10;
            m_numSplArrows = 1;
            m_ravanHead1 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "MainHead", Images = new string[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 1, Speed = 1.0f, BackUp = ContentBackUp });
            // On a 1280x720 screen the factors are 1.6 and 1.5, so this point becomes X
            // (int)(958.4) = 958 and Y (int)(337.5 + Gap); Gap is added after scaling.
            m_ravanHead1.Path.Add(new Point() { X = (int)(599 * m_scalingFactorX), Y = (int)(225 * m_scalingFactorY + Gap) });
            m_ravanHead1.Path.Add(new Point() { X = (int)(599 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY + Gap) });
            RaavanHead.Add(m_ravanHead1);

            foreach (Raavan head in RaavanHead)
            {
                head.Initialize(ContentBackUp, m_scalingFactorX, m_scalingFactorY);
            }
        }
    }
}
