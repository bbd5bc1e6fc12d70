/*
 * Sets up level three on top of the base level. Moving heads go into RaavanHead and still heads
 * into Raavan, and each head in both lists is initialized with the level's content store and
 * scaling factors only after all of them are built.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RavanArchery
{
    /// <summary>
    /// Level with three heads to hit, fifteen arrows and two special arrows.
    /// </summary>
    class Level3 : Level
    {
        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float scalingX, float scalingY, int levelNum)
        {
            base.Initialize(sprite, content, graphics, scalingX, scalingY, levelNum);
            // The hit target equals the number of moving heads. The tests hold the same link for
            // levels 1, 2, 3 and 10.
            m_targetHeadHit = 3;
            m_numOfArrows = 15;
            m_numSplArrows = 2;
            // Each moving head travels between two path points on one x. Design coordinates are
            // scaled and cast to int, which truncates: at a scaling of 1.2, an x of 550 gives 660
            // and an x of 599 gives 718 (718.8 cut down). Gap is added after the y is scaled, so
            // Gap itself is not scaled.
            m_ravanHead1 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 1, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead1.Path.Add(new Point() { X = (int)(550 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead1.Path.Add(new Point() { X = (int)(550 * m_scalingFactorX), Y = (int)(100 * m_scalingFactorY + Gap) });
            m_ravanHead2 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 2, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead2.Path.Add(new Point() { X = (int)(660 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead2.Path.Add(new Point() { X = (int)(660 * m_scalingFactorX), Y = (int)(100 * m_scalingFactorY + Gap) });
            // The main head has ObjectId 3 and the name MainHead. It sits between the other two at
            // x 599 and runs a shorter path, from 225 to 120.
            m_ravanHead3 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "MainHead", Images = new string[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 3, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead3.Path.Add(new Point() { X = (int)(599 * m_scalingFactorX), Y = (int)(225 * m_scalingFactorY + Gap) });
            m_ravanHead3.Path.Add(new Point() { X = (int)(599 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY + Gap) });
            // The still heads have speed 0 and one path point each. This one stands on the lower
            // end of head 2's path with the same id, 2, and the next stands on the lower end of
            // head 3's path with id 3.
            m_ravanHead4 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 2, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead4.Path.Add(new Point() { X = (int)(660 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead5 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 3, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead5.Path.Add(new Point() { X = (int)(599 * m_scalingFactorX), Y = (int)(225 * m_scalingFactorY + Gap) });
            RaavanHead.Add(m_ravanHead1);
            RaavanHead.Add(m_ravanHead2);
            RaavanHead.Add(m_ravanHead3);
            // Still heads go only into Raavan. A lookup by id over RaavanHead, such as the tests'
            // HeadInPlay, therefore never returns them despite their shared ids.
            Raavan.Add(m_ravanHead4);
            Raavan.Add(m_ravanHead5);

            // Initialization runs only once both lists are filled, with the same content store and
            // factors for every head.
            foreach (Raavan head in RaavanHead)
            {
                head.Initialize(ContentBackUp, m_scalingFactorX, m_scalingFactorY);
            }

            foreach (Raavan head in Raavan)
            {
                head.Initialize(ContentBackUp, m_scalingFactorX, m_scalingFactorY);
            }
        }
    }
}
