/*
 * Sets up the final stage: after the base initialization it sets the hit target, thirty arrows,
 * five special arrows and m_splArrowDraw. It then builds ten moving heads for RaavanHead and nine
 * stationary heads for Raavan, and initializes both lists. Each moving head gets two path points
 * in 800x480 design units and Speed 1 or 2. Each stationary head gets one point and Speed 0.
 * ObjectIds 2 to 10 each occur once among the moving heads and once among the stationary ones;
 * ObjectId 1 is used by a moving head only.
 */
namespace RavanArchery
{
    /// <summary>
    /// Level ten, the last, is level nine with one more moving head (m_ravanHead18) and one more
    /// stationary head (m_ravanHead19), and it needs ten hits.
    /// </summary>
    class Level10 : Level
    {
        public override void Initialize(Microsoft.Xna.Framework.Graphics.SpriteBatch sprite, ContentBackup content, Microsoft.Xna.Framework.GraphicsDeviceManager graphics, float scalingX, float scalingY, int levelNum)
        {
            // Runs before the heads are built, and every path point below reads m_scalingFactorX
            // and m_scalingFactorY.
            base.Initialize(sprite, content, graphics, scalingX, scalingY, levelNum);
            // Raised to ten to match the extra head; the ObjectIds of the heads are shifted up by
            // one compared with level nine.
            m_targetHeadHit = 10;
            // Thirty arrows against ten required hits leaves three arrows per hit; the special
            // arrows are kept in their own count.
            m_numOfArrows = 30;
            m_numSplArrows = 5;
            // Of Level1, Level2 and this level, only this one sets m_splArrowDraw.
            m_splArrowDraw = true;

                // Each point is scaled per axis, Gap is added unscaled, and the sum is truncated
                // to int. On a 1280x720 screen the factors are 1.6 and 1.5, so (570,240) becomes X
                // 912 and Y (int)(360 + Gap). This path goes from y 240 to y 120, which is upwards
                // on screen because y grows downward.
                m_ravanHead1 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 9, Speed = 1, BackUp = ContentBackUp });
                m_ravanHead1.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(570 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead1.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(570 * m_scalingFactorX), Y = (int)((120 * m_scalingFactorY) + Gap) });
                // All moving heads but the main head start on the row y 240. Heads 2, 8 and 12 go
                // down to y 420, and heads 1, 3, 4 and 14 go up.
                m_ravanHead2 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 8, Speed = 1, BackUp = ContentBackUp });
                m_ravanHead2.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(630 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead2.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(630 * m_scalingFactorX), Y = (int)((420 * m_scalingFactorY) + Gap) });
                m_ravanHead3 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 7, Speed = 1, BackUp = ContentBackUp });
                m_ravanHead3.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(660 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead3.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(660 * m_scalingFactorX), Y = (int)((100 * m_scalingFactorY) + Gap) });
                m_ravanHead4 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 6, Speed = 1, BackUp = ContentBackUp });
                m_ravanHead4.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(550 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead4.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(550 * m_scalingFactorX), Y = (int)((100 * m_scalingFactorY) + Gap) });
                // Heads 8, 12, 16 and 18 have Speed 2; the other moving heads have Speed 1.
                m_ravanHead8 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 5, Speed = 2, BackUp = ContentBackUp });
                m_ravanHead8.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(690 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead8.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(690 * m_scalingFactorX), Y = (int)((420 * m_scalingFactorY) + Gap) });
                m_ravanHead12 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 4, Speed = 2, BackUp = ContentBackUp });
                m_ravanHead12.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(530 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead12.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(530 * m_scalingFactorX), Y = (int)((420 * m_scalingFactorY) + Gap) });
                // This is the only head named MainHead. It starts at (599,225), a little above the
                // others' row y 240, rises to y 120, and carries the highest ObjectId, 10.
                m_ravanHead10 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "MainHead", Images = new[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 10, Speed = 1, BackUp = ContentBackUp });
                m_ravanHead10.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(599 * m_scalingFactorX), Y = (int)((225 * m_scalingFactorY) + Gap) });
                m_ravanHead10.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(599 * m_scalingFactorX), Y = (int)((120 * m_scalingFactorY) + Gap) });
                m_ravanHead14 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 3, Speed = 1, BackUp = ContentBackUp });
                m_ravanHead14.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(710 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead14.Path.Add(new Microsoft.Xna.Framework.Point{ X = (int)(710 * m_scalingFactorX), Y = (int)((100 * m_scalingFactorY) + Gap) });
                // A diagonal path, from (500,240) to (710,430), even though its direction is
                // Vertical; SetPosition uses atan2 on both axes, so it moves at an angle.
                m_ravanHead16 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 2, Speed = 2, BackUp = ContentBackUp });
                // The path spans 210 design units across and 190 down.
                m_ravanHead16.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(500 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead16.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(710 * m_scalingFactorX), Y = (int)((430 * m_scalingFactorY) + Gap) });
                // The new moving head crosses head 16's path the other way, from (710,240) to
                // (500,430).
                m_ravanHead18 = new Raavan(new ObjectParams {Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 1, Speed = 2, BackUp = ContentBackUp });
                // The path mirrors head 16's on x, and the two paths share their midpoint
                // (605,335): (500+710)/2 = 605 and (240+430)/2 = 335.
                m_ravanHead18.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(710 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead18.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(500 * m_scalingFactorX), Y = (int)((430 * m_scalingFactorY) + Gap) });

                // From here on each head has one point and Speed 0 and goes into Raavan. Head 17
                // stands at (690,255) and shares ObjectId 3 with head 14, whose path starts at
                // (710,240).
                m_ravanHead17 = new Raavan(new ObjectParams { Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 3, Speed = 0, BackUp = ContentBackUp });
                m_ravanHead17.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(690 * m_scalingFactorX), Y = (int)((255 * m_scalingFactorY) + Gap) });
                // Waits where head 16, now ObjectId 2, starts.
                m_ravanHead19 = new Raavan(new ObjectParams { Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 2, Speed = 0, BackUp = ContentBackUp });
                // Same scaling and Gap as head 16's first point, so the two positions match on any
                // screen size.
                m_ravanHead19.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(500 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead15 = new Raavan(new ObjectParams { Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 4, Speed = 0, BackUp = ContentBackUp });
                m_ravanHead15.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(550 * m_scalingFactorX), Y = (int)((235 * m_scalingFactorY) + Gap) });
                // The stationary copy of the main-head image, sharing ObjectId 10 with the moving
                // MainHead.
                m_ravanHead11 = new Raavan(new ObjectParams { Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head10" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 10, Speed = 0, BackUp = ContentBackUp });
                // Its point (599,228) is three design units below head 10's first point (599,225).
                // On a 1280x720 screen that gives (int)(342 + Gap) against (int)(337.5 + Gap).
                m_ravanHead11.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(599 * m_scalingFactorX), Y = (int)((228 * m_scalingFactorY) + Gap) });
                m_ravanHead6 = new Raavan(new ObjectParams { Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 8, Speed = 0, BackUp = ContentBackUp });
                // Besides head 19, this is the only stationary head placed exactly on the first
                // point of the moving head with the same ObjectId: head 2, at (630,240), ObjectId
                // 8.
                m_ravanHead6.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(630 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead5 = new Raavan(new ObjectParams { Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 7, Speed = 0, BackUp = ContentBackUp });
                m_ravanHead5.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(650 * m_scalingFactorX), Y = (int)((245 * m_scalingFactorY) + Gap) });
                // This is the only head drawn from Headlef. ObjectId 9 pairs it with head 1, whose
                // path starts 20 units left and 5 up, at (570,240).
                m_ravanHead7 = new Raavan(new ObjectParams { Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Headlef" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 9, Speed = 0, BackUp = ContentBackUp });
                m_ravanHead7.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(590 * m_scalingFactorX), Y = (int)((245 * m_scalingFactorY) + Gap) });
                m_ravanHead9 = new Raavan(new ObjectParams { Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 6, Speed = 0, BackUp = ContentBackUp });
                // The point equals head 1's first point, but the ObjectId 6 is the one head 4
                // carries, and head 4 starts at (550,240).
                m_ravanHead9.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(570 * m_scalingFactorX), Y = (int)((240 * m_scalingFactorY) + Gap) });
                m_ravanHead13 = new Raavan(new ObjectParams { Sprite = sprite, ObjectName = "Ravan", Images = new[] { "Content/Head" }, IsObjectActive = true, Direction = Direction.Vertical, ObjectId = 5, Speed = 0, BackUp = ContentBackUp });
                m_ravanHead13.Path.Add(new Microsoft.Xna.Framework.Point { X = (int)(670 * m_scalingFactorX), Y = (int)((250 * m_scalingFactorY) + Gap) });

                // The adds fix the list order, which is also the order the loops below initialize
                // in. RaavanHead ends as heads 14, 8, 4, 10, 1, 16, 18, 3, 2, 12, ten heads to
                // match the ten hits; Raavan ends as 15, 9, 11, 7, 6, 5, 13, 17, 19.
                RaavanHead.Add(m_ravanHead14);
                RaavanHead.Add(m_ravanHead8);
                RaavanHead.Add(m_ravanHead4);
                RaavanHead.Add(m_ravanHead10);
                RaavanHead.Add(m_ravanHead1);
                RaavanHead.Add(m_ravanHead16);
                RaavanHead.Add(m_ravanHead18);
                this.Raavan.Add(m_ravanHead15);
                this.Raavan.Add(m_ravanHead9);
                this.Raavan.Add(m_ravanHead11);
                this.Raavan.Add(m_ravanHead7);
                this.Raavan.Add(m_ravanHead6);
                this.Raavan.Add(m_ravanHead5);
                this.Raavan.Add(m_ravanHead13);
                // The stationary heads new in levels nine and ten go last in the Raavan list.
                this.Raavan.Add(m_ravanHead17);
                this.Raavan.Add(m_ravanHead19);
                // These three moving heads are added after the stationary ones but still go to
                // RaavanHead, so the first loop initializes them with the other moving heads.
                RaavanHead.Add(m_ravanHead3);
                RaavanHead.Add(m_ravanHead2);
                RaavanHead.Add(m_ravanHead12);
            
           
            // Every head built above is in exactly one of the two lists, so each one is
            // initialized once, with the same ContentBackUp and scaling factors.
            foreach (Raavan head in RaavanHead)
            {
                head.Initialize(ContentBackUp, m_scalingFactorX, m_scalingFactorY);
            }

            // The stationary heads are initialized in a second pass, after all moving heads.
            foreach (Raavan raavan in Raavan)
            {
                raavan.Initialize(ContentBackUp, m_scalingFactorX, m_scalingFactorY);
            }

        }
    }
}
