/*
 * Builds the targets for this stage. After the base Level setup it sets the hit goal and the arrow
 * counts, then creates seven Raavan objects, each with a path of scaled screen points, and splits
 * them between two collections. The four with nonzero Speed and paths of two or four points go
 * into RaavanHead. The three with zero Speed and a single point go into Raavan. Every object is
 * built and given its full path before either loop calls its Initialize.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace RavanArchery
{
    class Level4 : Level
    {
        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float scalingX, float scalingY, int levelNum)
        {
            // Everything below reads m_scalingFactorX/Y, Gap and ContentBackUp, not the scalingX,
            // scalingY and content arguments, so this base call must run before any of it.
            base.Initialize(sprite, content, graphics, scalingX, scalingY, levelNum);
            // RaavanHead below receives four objects with ObjectIds 1 to 4, the same count as this
            // goal.
            m_targetHeadHit = 4;
            m_numOfArrows = 15;
            m_numSplArrows = 2;
            m_ravanHead1 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 1, Speed = 1.0f, BackUp = ContentBackUp });
            // Design coordinates are scaled per axis and then truncated by the int cast. Gap is
            // added after scaling, so it is in screen units. With a scale of 1.5 and a Gap of 10
            // this point becomes X = (int)862.5 = 862 and Y = (int)(360 + 10) = 370.
            m_ravanHead1.Path.Add(new Point() { X = (int)(575 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead1.Path.Add(new Point() { X = (int)(400 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY + Gap) });
            m_ravanHead2 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 3, Speed = 1.0f, BackUp = ContentBackUp });
            // The four points trace a rectangle: up the x = 630 column to y = 120, across to x =
            // 575, then down to y = 240, where m_ravanHead1's path starts.
            m_ravanHead2.Path.Add(new Point() { X = (int)(630 * m_scalingFactorX), Y = (int)(245 * m_scalingFactorY + Gap) });
            m_ravanHead2.Path.Add(new Point() { X = (int)(630 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY + Gap) });
            m_ravanHead2.Path.Add(new Point() { X = (int)(575 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY + Gap) });
            m_ravanHead2.Path.Add(new Point() { X = (int)(575 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead3 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 2, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead3.Path.Add(new Point() { X = (int)(660 * m_scalingFactorX), Y = (int)(250 * m_scalingFactorY + Gap) });
            m_ravanHead3.Path.Add(new Point() { X = (int)(660 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY + Gap) });
            m_ravanHead3.Path.Add(new Point() { X = (int)(575 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY + Gap) });
            m_ravanHead3.Path.Add(new Point() { X = (int)(575 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            // This object has zero Speed and a single point. It shares ObjectId 3 with
            // m_ravanHead2 and sits at (630, 240), beside that head's first point. m_ravanHead5
            // and m_ravanHead7 pair the same way with ObjectIds 2 and 4.
            m_ravanHead4 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 3, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead4.Path.Add(new Point() { X = (int)(630 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead5 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 2, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead5.Path.Add(new Point() { X = (int)(650 * m_scalingFactorX), Y = (int)(245 * m_scalingFactorY + Gap) });
            m_ravanHead6 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "MainHead", Images = new string[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 4, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead6.Path.Add(new Point() { X = (int)(600 * m_scalingFactorX), Y = (int)(225 * m_scalingFactorY + Gap) });
            m_ravanHead6.Path.Add(new Point() { X = (int)(600 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY + Gap) });
            m_ravanHead7 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 4, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead7.Path.Add(new Point() { X = (int)(599 * m_scalingFactorX), Y = (int)(225 * m_scalingFactorY + Gap) });
            RaavanHead.Add(m_ravanHead1);
            RaavanHead.Add(m_ravanHead6);
            RaavanHead.Add(m_ravanHead2);
            // Here Raavan is the inherited collection member, not the type; the foreach below
            // needs it to be a value.
            Raavan.Add(m_ravanHead7);
            Raavan.Add(m_ravanHead4);
            Raavan.Add(m_ravanHead5);
            RaavanHead.Add(m_ravanHead3);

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
