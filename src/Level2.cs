/*
 * Sets up the second stage: after the base initialization it sets two hits to win and the arrow
 * counts. It then builds two moving heads for RaavanHead and one stationary head for Raavan, and
 * initializes the moving list before the stationary one. Positions are 800x480 design units scaled
 * to the screen, with Gap added after scaling.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RavanArchery
{
    /// <summary>
    /// Level with two heads to hit, ten arrows and one special arrow. The main head waits as a
    /// still head until the first head falls.
    /// </summary>
    class Level2 : Level
    {
        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float scalingX, float scalingY, int levelNum)
        {
            base.Initialize(sprite, content, graphics, scalingX, scalingY, levelNum);
            m_targetHeadHit = 2;
            m_numOfArrows = 10;
            m_numSplArrows = 1;
            // A plain head with ObjectId 1; its path goes from y 240 to y 120 at x 570.
            m_ravanHead1 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 1, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead1.Path.Add(new Point() { X = (int)(570 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead1.Path.Add(new Point() { X = (int)(570 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY + Gap) });
            m_ravanHead2 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "MainHead", Images = new string[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 2, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead2.Path.Add(new Point() { X = (int)(599 * m_scalingFactorX), Y = (int)(225 * m_scalingFactorY + Gap) });
            m_ravanHead2.Path.Add(new Point() { X = (int)(599 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY + Gap) });
            // A second Head10 head with Speed 0 and a single point. That point is exactly the main
            // head's first point (599,225), and it shares the main head's ObjectId 2, though its
            // ObjectName is Ravan rather than MainHead.
            m_ravanHead3 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 2, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead3.Path.Add(new Point() { X = (int)(599 * m_scalingFactorX), Y = (int)(225 * m_scalingFactorY + Gap) });
            RaavanHead.Add(m_ravanHead1);
            RaavanHead.Add(m_ravanHead2);
            Raavan.Add(m_ravanHead3);

            foreach (Raavan head in RaavanHead)
            {
                head.Initialize(ContentBackUp, m_scalingFactorX, m_scalingFactorY);
            }

            // The stationary head gets its own pass, after both moving heads.
            foreach (Raavan head in Raavan)
            {
                head.Initialize(ContentBackUp, m_scalingFactorX, m_scalingFactorY);
            }
        }
    }
}
