/*
 * Builds the targets for this stage. It sets the goal of 5, 20 arrows and 3 special arrows, and
 * turns on m_splArrowDraw. It then creates nine Raavan objects from scaled design coordinates. The
 * five moving ones, with Speed 1 and two-point paths, go into RaavanHead with ObjectIds 1 to 5.
 * The four with zero Speed and one point each go into Raavan, one for each of ObjectIds 2 to 5.
 * Both collections are initialised only after every path is complete.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RavanArchery
{
    class Level5 : Level
    {
        public override void Initialize(SpriteBatch sprite, ContentBackup content, GraphicsDeviceManager graphics, float scalingX, float scalingY, int levelNum)
        {
            // The scaling factors, Gap and ContentBackUp used below are the inherited fields, not
            // these arguments, so the base call comes first.
            base.Initialize(sprite, content, graphics, scalingX, scalingY, levelNum);
            m_targetHeadHit = 5;
            m_numOfArrows = 20;
            m_numSplArrows = 3;
            // Level4, Level6 and Level7 do not assign this flag in their Initialize overrides.
            m_splArrowDraw = true;
            m_ravanHead1 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 4, Speed = 1.0f, BackUp = ContentBackUp });
            // Each X is (int)(design X × m_scalingFactorX). Each Y is (int)(design Y ×
            // m_scalingFactorY + Gap), so Gap is not scaled. At a scale of 1.0 and a Gap of 0,
            // this point is exactly (570, 240).
            m_ravanHead1.Path.Add(new Point() { X = (int)(570 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead1.Path.Add(new Point() { X = (int)(570 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY + Gap) });
            m_ravanHead2 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 3, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead2.Path.Add(new Point() { X = (int)(630 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            // This path runs from y = 240 to y = 420. Screen Y grows downward, so this head heads
            // down, while m_ravanHead1, m_ravanHead3 and m_ravanHead4 head up to 120 or 100.
            m_ravanHead2.Path.Add(new Point() { X = (int)(630 * m_scalingFactorX), Y = (int)(420 * m_scalingFactorY + Gap) });
            m_ravanHead3 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 2, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead3.Path.Add(new Point() { X = (int)(660 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead3.Path.Add(new Point() { X = (int)(660 * m_scalingFactorX), Y = (int)(100 * m_scalingFactorY + Gap) });
            m_ravanHead4 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 1, Speed = 1.0f, BackUp = ContentBackUp });
            m_ravanHead4.Path.Add(new Point() { X = (int)(550 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead4.Path.Add(new Point() { X = (int)(550 * m_scalingFactorX), Y = (int)(100 * m_scalingFactorY + Gap) });
            // This is the only moving object that uses the Head10 image and the MainHead name. Its
            // ObjectId 5 is shared with the stationary m_ravanHead9 at (599, 228), just off its
            // first point (600, 225).
            m_ravanHead8 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "MainHead", Images = new string[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 5, Speed = 1.0f , BackUp = ContentBackUp});
            m_ravanHead8.Path.Add(new Point() { X = (int)(600 * m_scalingFactorX), Y = (int)(225 * m_scalingFactorY + Gap) });
            m_ravanHead8.Path.Add(new Point() { X = (int)(600 * m_scalingFactorX), Y = (int)(120 * m_scalingFactorY + Gap) });
            m_ravanHead9 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "MainHead", Images = new string[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 5, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead9.Path.Add(new Point() { X = (int)(599 * m_scalingFactorX), Y = (int)(228 * m_scalingFactorY + Gap) });
            m_ravanHead6 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 3, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead6.Path.Add(new Point() { X = (int)(630 * m_scalingFactorX), Y = (int)(240 * m_scalingFactorY + Gap) });
            m_ravanHead5 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 2, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead5.Path.Add(new Point() { X = (int)(650 * m_scalingFactorX), Y = (int)(245 * m_scalingFactorY + Gap) });
            // This is the only object that loads the Headlef image. It keeps ObjectId 4, the same
            // id as the moving m_ravanHead1.
            m_ravanHead7 = new Raavan(new ObjectParams() { Sprite = sprite, ObjectName = "Ravan", Images = new string[] { "Content/Headlef" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 4, Speed = .0f, BackUp = ContentBackUp });
            m_ravanHead7.Path.Add(new Point() { X = (int)(590 * m_scalingFactorX), Y = (int)(245 * m_scalingFactorY + Gap) });
            RaavanHead.Add(m_ravanHead4);
            RaavanHead.Add(m_ravanHead8);
            RaavanHead.Add(m_ravanHead2);
            RaavanHead.Add(m_ravanHead1);
            // Raavan names the inherited collection here, not the type used in new Raavan(...).
            // Only the zero-Speed objects are added to it.
            Raavan.Add(m_ravanHead9);
            Raavan.Add(m_ravanHead7);
            Raavan.Add(m_ravanHead6);
            Raavan.Add(m_ravanHead5);
            RaavanHead.Add(m_ravanHead3);

            // Initialize takes the same content source and scale that built the path points, and
            // it runs after all Path.Add calls.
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
