/*
 * Builds this stage's eleven targets with a goal of 6, 20 arrows and 3 special arrows. Each Raavan
 * gets a path of design coordinates scaled by m_scalingFactorX/Y, with Gap added to Y after
 * scaling. The six objects with nonzero Speed and two-point paths go into RaavanHead, using
 * ObjectIds 1 to 6. The five with zero Speed and a single point go into Raavan, using ObjectIds 2
 * to 6. The adds interleave the two collections, but which list an object joins depends only on
 * its Speed. Both lists are initialised last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RavanArchery
{
    class Level6 : Level
    {
        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float scalingX, float scalingY, int levelNum)
        {
            // The base call must come before the code below, which reads the inherited scaling
            // factors, Gap and ContentBackUp rather than the arguments passed in.
            base.Initialize(sprite, content, graphics, scalingX, scalingY, levelNum);
            // The six moving objects added to RaavanHead carry ObjectIds 1 to 6, one each, which
            // matches this goal.
            m_targetHeadHit = 6;
            m_numOfArrows = 20;
            m_numSplArrows = 3;
            m_ravanHead1 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 4, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead1.Path.Add(new Point() { X = (int)(560 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            // Worked example: with m_scalingFactorX = 1.25, m_scalingFactorY = 1.0 and a Gap of 5,
            // this point is X = (int)700 = 700 and Y = (int)(120 + 5) = 125.
            m_ravanHead1.Path.Add(new Point() { X = (int)(560 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY + Gap) });
            m_ravanHead2 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 5, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead2.Path.Add(new Point() { X = (int)(570 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead2.Path.Add(new Point() { X = (int)(570 * m_scalingFactorX), Y = (int)(420 * m_scalingFactorY + Gap) });
            m_ravanHead3 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 3, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead3.Path.Add(new Point() { X = (int)(660 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead3.Path.Add(new Point() { X = (int)(660 * m_scalingFactorX), Y = (int)(100 * m_scalingFactorY + Gap) });
            m_ravanHead4 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 2, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead4.Path.Add(new Point() { X = (int)(650 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead4.Path.Add(new Point() { X = (int)(650 * m_scalingFactorX), Y = (int)(100 * m_scalingFactorY + Gap) });
            m_ravanHead8 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "MainHead", Images = new string[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 6, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead8.Path.Add(new Point() { X = (int)(599 * m_scalingFactorX), Y = (int)(225 * m_scalingFactorY + Gap) });
            m_ravanHead8.Path.Add(new Point() { X = (int)(599 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY + Gap) });
            // Speed is 2.0f here, where every other moving object in this stage uses 1.0f. Its
            // path runs downward from y = 240 to y = 420 at x = 690.
            m_ravanHead10 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 1, Speed = 2.0f, BackUp = ContentBackUp });
            m_ravanHead10.Path.Add(new Point() { X = (int)(690 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead10.Path.Add(new Point() { X = (int)(690 * m_scalingFactorX), Y = (int)(420 * m_scalingFactorY + Gap) });
            // This object has zero Speed and one point, and it shares ObjectId 6 and the MainHead
            // name with the moving m_ravanHead8. It sits at (599, 228), three design units below
            // that head's first point.
            m_ravanHead9 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "MainHead", Images = new string[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 6, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead9.Path.Add(new Point() { X = (int)(599 * m_scalingFactorX), Y = (int)(228 * m_scalingFactorY + Gap) });
            m_ravanHead6 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 3, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead6.Path.Add(new Point() { X = (int)(630 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead5 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 2, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead5.Path.Add(new Point() { X = (int)(650 * m_scalingFactorX), Y = (int)(245 * m_scalingFactorY + Gap) });
            // This object alone uses the Headlef image. Its ObjectId 5 is also used by the moving
            // m_ravanHead2, whose path starts at x = 570.
            m_ravanHead7 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Headlef" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 5, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead7.Path.Add(new Point() { X = (int)(590 * m_scalingFactorX), Y = (int)(245 * m_scalingFactorY + Gap) });
            // With zero Speed and a single point at (570, 240), this object shares ObjectId 4 with
            // the moving m_ravanHead1 at x = 560.
            m_ravanHead11 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 4, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead11.Path.Add(new Point() { X = (int)(570 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            RaavanHead.Add(m_ravanHead1);
            // Raavan here is the inherited collection member, not the type. The foreach below
            // iterates it as a value.
            Raavan.Add(m_ravanHead11);
            Raavan.Add(m_ravanHead9);
            Raavan.Add(m_ravanHead7);
            Raavan.Add(m_ravanHead6);
            Raavan.Add(m_ravanHead5);
            RaavanHead.Add(m_ravanHead10);
            RaavanHead.Add(m_ravanHead4);
            RaavanHead.Add(m_ravanHead8);
            RaavanHead.Add(m_ravanHead3);
            RaavanHead.Add(m_ravanHead2);

            // Initialize receives the same ContentBackUp and scale factors that were used to build
            // the paths, after every Path.Add has run.
            foreach (Raavan head in RaavanHead)
            {
                head.Initialize(ContentBackUp,m_scalingFactorX,m_scalingFactorY);
            }
            foreach (Raavan head in Raavan)
            {
                head.Initialize(ContentBackUp,m_scalingFactorX,m_scalingFactorY);
            }
        }
    }
}
