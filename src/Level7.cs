/*
 * Builds this stage's thirteen targets with a goal of 7, 25 arrows and 3 special arrows. Each
 * Raavan gets a path whose points are scaled and truncated from design coordinates, with Gap added
 * to Y after scaling. The seven objects with nonzero Speed and two-point paths go into RaavanHead,
 * using ObjectIds 1 to 7. The six with zero Speed and a single point go into Raavan, using
 * ObjectIds 2 to 7. Every object is fully built before two loops call Initialize on each
 * collection in turn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RavanArchery
{
    class Level7 : Level
    {
        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float scalingX, float scalingY, int levelNum)
        {
            // The code below reads the inherited m_scalingFactorX/Y, Gap and ContentBackUp, not
            // the scalingX, scalingY and content arguments, so the base call has to come first.
            base.Initialize(sprite, content, graphics, scalingX, scalingY, levelNum);
            // Seven objects go into RaavanHead with ObjectIds 1 to 7, matching this goal. The
            // arrow count of 25 is the highest of Level4 to Level7.
            m_targetHeadHit = 7;
            m_numOfArrows = 25;
            m_numSplArrows = 3;
            m_ravanHead1 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 6, Speed = 1.0f, BackUp = ContentBackUp });
            // Each point is (int)(design X × m_scalingFactorX), (int)(design Y × m_scalingFactorY
            // + Gap). For example, a scale of 0.5 and a Gap of 20 turn (570, 120) into (285, 80).
            m_ravanHead1.Path.Add(new Point() { X = (int)(570 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead1.Path.Add(new Point() { X = (int)(570 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY + Gap) });
            m_ravanHead2 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 5, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead2.Path.Add(new Point() { X = (int)(630 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            // This path moves from y = 240 down to y = 420. m_ravanHead1 and m_ravanHead8 go up to
            // 120, and m_ravanHead3 and m_ravanHead4 go up to 100.
            m_ravanHead2.Path.Add(new Point() { X = (int)(630 * m_scalingFactorX), Y = (int)(420 * m_scalingFactorY + Gap) });
            m_ravanHead3 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 4, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead3.Path.Add(new Point() { X = (int)(660 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead3.Path.Add(new Point() { X = (int)(660 * m_scalingFactorX), Y = (int)(100 * m_scalingFactorY + Gap) });
            m_ravanHead4 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 3, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead4.Path.Add(new Point() { X = (int)(550 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead4.Path.Add(new Point() { X = (int)(550 * m_scalingFactorX), Y = (int)(100 * m_scalingFactorY + Gap) });
            // This is the moving MainHead with the Head10 image and ObjectId 7. Its path climbs
            // from (599, 225) to (599, 120).
            m_ravanHead8 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "MainHead", Images = new string[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 7, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead8.Path.Add(new Point() { X = (int)(599 * m_scalingFactorX), Y = (int)(225 * m_scalingFactorY + Gap) });
            m_ravanHead8.Path.Add(new Point() { X = (int)(599 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY + Gap) });
            // This object and m_ravanHead12 are the two with Speed 2.0f. Both run downward to y =
            // 420, at x = 690 and x = 530.
            m_ravanHead10 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 2, Speed = 2.0f, BackUp = ContentBackUp });
            m_ravanHead10.Path.Add(new Point() { X = (int)(690 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead10.Path.Add(new Point() { X = (int)(690 * m_scalingFactorX), Y = (int)(420 * m_scalingFactorY + Gap) });
            // ObjectId 1 belongs only to this moving object; no stationary object in this stage
            // uses it.
            m_ravanHead12 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 1, Speed = 2.0f, BackUp = ContentBackUp });
            m_ravanHead12.Path.Add(new Point() { X = (int)(530 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead12.Path.Add(new Point() { X = (int)(530 * m_scalingFactorX), Y = (int)(420 * m_scalingFactorY + Gap) });
            // This object has zero Speed and one point at (599, 228), and it shares ObjectId 7 and
            // the Head10 image with m_ravanHead8. Its ObjectName is Ravan, not MainHead.
            m_ravanHead9 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 7, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead9.Path.Add(new Point() { X = (int)(599 * m_scalingFactorX), Y = (int)(228 * m_scalingFactorY + Gap) });
            m_ravanHead6 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 5, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead6.Path.Add(new Point() { X = (int)(630 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead5 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 4, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead5.Path.Add(new Point() { X = (int)(650 * m_scalingFactorX), Y = (int)(245 * m_scalingFactorY + Gap) });
            // This object alone loads the Headlef image. It shares ObjectId 6 with the moving
            // m_ravanHead1 at x = 570.
            m_ravanHead7 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Headlef" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 6, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead7.Path.Add(new Point() { X = (int)(590 * m_scalingFactorX), Y = (int)(245 * m_scalingFactorY + Gap) });
            m_ravanHead11 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 3, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead11.Path.Add(new Point() { X = (int)(570 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            // The last stationary object has ObjectId 2, paired with the double-speed
            // m_ravanHead10, and it sits at (670, 250).
            m_ravanHead13 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 2, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead13.Path.Add(new Point() { X = (int)(670 * m_scalingFactorX), Y = (int)(250 * m_scalingFactorY + Gap) });
            RaavanHead.Add(m_ravanHead10);
            RaavanHead.Add(m_ravanHead4);
            RaavanHead.Add(m_ravanHead8);
            RaavanHead.Add(m_ravanHead1);
            // Raavan here is the inherited collection member, not the type. Only the six
            // zero-Speed objects are added to it; every moving one goes to RaavanHead.
            Raavan.Add(m_ravanHead11);
            Raavan.Add(m_ravanHead9);
            Raavan.Add(m_ravanHead7);
            Raavan.Add(m_ravanHead6);
            Raavan.Add(m_ravanHead5);
            Raavan.Add(m_ravanHead13);
            RaavanHead.Add(m_ravanHead3);
            RaavanHead.Add(m_ravanHead2);
            RaavanHead.Add(m_ravanHead12);
            // Initialize takes the same content source and scale factors that built the paths, and
            // it runs only after every object is in its collection.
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
