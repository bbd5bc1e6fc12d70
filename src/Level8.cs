/*
 * Builds the targets for one level on top of the base setup. It fixes the head-hit target and
 * arrow counts, then creates fifteen Raavan objects whose path points are scaled coordinates.
 * Objects with Speed 1 or 2 get two points and go into RaavanHead, so they shuttle between those
 * points. Objects with Speed 0 get one point and go into Raavan, so they stay put. After both
 * lists are filled, every object's Initialize runs, RaavanHead first.
 */
namespace RavanArchery
{
    class Level8 : Level
    {
        public override void Initialize(Microsoft.Xna.Framework.Graphics.SpriteBatch sprite, ContentBackup content, Microsoft.Xna.Framework.GraphicsDeviceManager graphics, float scalingX, float scalingY, int levelNum)
        {
            // Everything after this call reads m_scalingFactorX, m_scalingFactorY, Gap and
            // ContentBackUp, so any values base.Initialize gives them are in place before the
            // first point is computed.
            base.Initialize(sprite, content, graphics, scalingX, scalingY, levelNum);
            // 8 equals the number of heads this method adds to RaavanHead; the count leaves out
            // the seven speed-0 objects added to Raavan.
            m_targetHeadHit = 8;
            m_numOfArrows = 25;
            m_numSplArrows = 4;
            m_splArrowDraw = true;

                // Apart from m_ravanHead10, every moving head uses ObjectName "Ravan", image
                // "Content/Head" and vertical direction, and starts active; only ObjectId, Speed
                // and the path change.
                m_ravanHead1 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 7, Speed = 1, BackUp = ContentBackUp });
                // Each point is X = (int)(x * m_scalingFactorX) and Y = (int)(y * m_scalingFactorY
                // + Gap), so Gap is added unscaled and truncation comes after the sum. At scale 1
                // this head runs between (570, 240 + Gap) and (570, 120 + Gap). Raavan.SetPosition
                // gives an angle of -π/2, so Y drops by 1 per update; after 120 steps the segment
                // ends and the head turns and moves back down.
                m_ravanHead1.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(570 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead1.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(570 * m_scalingFactorX), Y = (int)((120 * m_scalingFactorY) + Gap) });
                m_ravanHead2 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 6, Speed = 1, BackUp = ContentBackUp });
                m_ravanHead2.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(630 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead2.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(630 * m_scalingFactorX), Y = (int)((420 * m_scalingFactorY) + Gap) });
                m_ravanHead3 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 5, Speed = 1, BackUp = ContentBackUp });
                m_ravanHead3.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(660 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead3.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(660 * m_scalingFactorX), Y = (int)((100 * m_scalingFactorY) + Gap) });
                m_ravanHead4 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 4, Speed = 1, BackUp = ContentBackUp });
                m_ravanHead4.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(550 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead4.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(550 * m_scalingFactorX), Y = (int)((100 * m_scalingFactorY) + Gap) });
                m_ravanHead8 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 3, Speed = 2, BackUp = ContentBackUp });
                m_ravanHead8.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(690 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead8.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(690 * m_scalingFactorX), Y = (int)((420 * m_scalingFactorY) + Gap) });
                // At scale 1 this speed-2 drop from Y 240 to 420 is 180 long. The segment ends
                // once distance travelled plus speed exceeds 180, which first happens after 90
                // steps (180 + 2 > 180).
                m_ravanHead12 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 2, Speed = 2, BackUp = ContentBackUp });
                m_ravanHead12.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(530 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead12.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(530 * m_scalingFactorX), Y = (int)((420 * m_scalingFactorY) + Gap) });
                // Unlike the other moving heads it has ObjectName "MainHead" and image
                // "Content/Head10". Its short run from Y 225 up to 120 sits at X 599, the same X
                // as the stationary m_ravanHead11.
                m_ravanHead10 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "MainHead", Images = new[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 8, Speed = 1, BackUp = ContentBackUp });
                m_ravanHead10.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(599 * m_scalingFactorX), Y = (int)((225 * m_scalingFactorY) + Gap) });
                m_ravanHead10.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(599 * m_scalingFactorX), Y = (int)((120 * m_scalingFactorY) + Gap) });
                m_ravanHead14 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 1, Speed = 1, BackUp = ContentBackUp });
                m_ravanHead14.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(710 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead14.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(710 * m_scalingFactorX), Y = (int)((100 * m_scalingFactorY) + Gap) });

                // From here every object has Speed 0 and one path point. In Raavan.SetPosition
                // that point is both start and stop, so the segment length is 0 and each update
                // moves it by 0. The end test 0 + 0 > 0 never passes, leaving the object fixed
                // where it was placed.
                m_ravanHead15 = new Raavan(new ObjectParams { Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 2, Speed = 0, BackUp = ContentBackUp });
                m_ravanHead15.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(550 * m_scalingFactorX), Y = (int)((245 * m_scalingFactorY) + Gap) });
                m_ravanHead11 = new Raavan(new ObjectParams { Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 8, Speed = 0, BackUp = ContentBackUp });
                m_ravanHead11.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(599 * m_scalingFactorX), Y = (int)((228 * m_scalingFactorY) + Gap) });
                m_ravanHead6 = new Raavan(new ObjectParams { Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 6, Speed = 0, BackUp = ContentBackUp });
                m_ravanHead6.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(630 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead5 = new Raavan(new ObjectParams { Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 5, Speed = 0, BackUp = ContentBackUp });
                m_ravanHead5.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(650 * m_scalingFactorX), Y = (int)((245 * m_scalingFactorY) + Gap) });
                // The only object here using image "Content/Headlef".
                m_ravanHead7 = new Raavan(new ObjectParams { Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Headlef" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 7, Speed = 0, BackUp = ContentBackUp });
                m_ravanHead7.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(590 * m_scalingFactorX), Y = (int)((245 * m_scalingFactorY) + Gap) });
                m_ravanHead9 = new Raavan(new ObjectParams { Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 4, Speed = 0, BackUp = ContentBackUp });
                m_ravanHead9.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(570 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead13 = new Raavan(new ObjectParams { Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 3, Speed = 0, BackUp = ContentBackUp });
                m_ravanHead13.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(670 * m_scalingFactorX), Y = (int)((250 * m_scalingFactorY) + Gap) });

                // The two lists are filled in interleaved statements, but only the order within
                // each list carries over. RaavanHead ends as 14, 8, 4, 10, 1, 3, 2, 12 and Raavan
                // as 15, 9, 11, 7, 6, 5, 13, which is the order of their Initialize calls.
                RaavanHead.Add(m_ravanHead14);
                RaavanHead.Add(m_ravanHead8);
                RaavanHead.Add(m_ravanHead4);
                RaavanHead.Add(m_ravanHead10);
                RaavanHead.Add(m_ravanHead1);
                // Each ObjectId from 2 to 8 used among the fixed objects also belongs to exactly
                // one moving head; ObjectId 1 is used only by m_ravanHead14.
                this.Raavan.Add(m_ravanHead15);
                this.Raavan.Add(m_ravanHead9);
                this.Raavan.Add(m_ravanHead11);
                this.Raavan.Add(m_ravanHead7);
                this.Raavan.Add(m_ravanHead6);
                this.Raavan.Add(m_ravanHead5);
                this.Raavan.Add(m_ravanHead13);
                RaavanHead.Add(m_ravanHead3);
                RaavanHead.Add(m_ravanHead2);
                RaavanHead.Add(m_ravanHead12);
            
            

            // Initialize runs only after every path point is in place, using the same scaling
            // factors the points were built with.
            foreach (Raavan head in RaavanHead)
            {
                head.Initialize(ContentBackUp, m_scalingFactorX, m_scalingFactorY);
            }

            foreach (Raavan raavan in Raavan)
            {
                raavan.Initialize(ContentBackUp, m_scalingFactorX, m_scalingFactorY);
            }

        }
    }
}
