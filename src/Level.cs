/*
 * Runs one archery level on Android. It loads the level's textures, songs and font, and turns
 * touch gestures into aiming, shooting and arrow-type choice; after level 10 it also handles taps
 * on promotion icons. Initialize must run first, because it builds the bow and arrow and computes
 * every touch rectangle from the scale factors and Gap. Update only reads the gesture and sets
 * flags on the bow, the arrow and this class. Draw advances the game each frame: it calls
 * EvaluateHit to score arrow contact with the heads, animates blood, score pop-ups and falling
 * heads, resets the arrow, and raises end-level or failure events. Progress lives in counters
 * shared by these methods, chiefly the two arrow counts, m_hitCount, and m_ObjectFalseCount
 * checked against m_targetHeadHit.
 */
#region using statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Android.Content;
using Android.Net;
using Android.App;
#endregion

namespace RavanArchery
{
    /// <summary>
    /// Initialize, Update and Draw are virtual and the level state fields are protected, so a
    /// derived class can extend them while the shooting, scoring and end-of-level rules stay here.
    /// </summary>
    class Level : ILevel
    {
        #region Properties

        /// <summary>
        /// Body objects; Draw moves every entry each frame when act is true, and a head's countdown
        /// deactivates the entry whose ObjectId matches the next head id.
        /// </summary>
        public List<Raavan> Raavan
        {
            get;
            set;
        }

        /// <summary>
        /// Head objects tested by EvaluateHit; an entry named MainHead gets a taller hit box than
        /// the others, and Draw draws only the entry whose ObjectId equals m_head.
        /// </summary>
        public List<Raavan> RaavanHead
        {
            get;
            set;
        }

        /// <summary>
        /// Ten drip frames, loaded as bl1 to bl10 in Initialize and copied into BloodDroopArray for
        /// the drip animation.
        /// </summary>
        public List<Texture2D> BloodDroops
        {
            get;
            set;
        }

        public ContentBackup ContentBackUp
        {
            get;
            set;

        }

        public Android.Content.Context ApplicationContext
        {
            get;
            set;
        }

        public GestureSample Gesture
        {
            get;
            set;
        }

        /// <summary>
        /// Multiplier for every x coordinate and width in the 800 by 480 layout the code uses,
        /// where 800 * m_scalingFactorX is the right edge.
        /// </summary>
        public float m_scalingFactorX
        {
            get;
            set;
        }

        /// <summary>
        /// Multiplier for every y coordinate and height in the same layout, where 480 *
        /// m_scalingFactorY + Gap is the bottom edge.
        /// </summary>
        public float m_scalingFactorY
        {
            get;
            set;
        }

        /// <summary>
        /// Checked before every MediaPlayer call; it must be set before Initialize for the opening
        /// laugh to play.
        /// </summary>
        public bool EnableSounds
        {
            get;
            set;
        }

        /// <summary>
        /// Public copy of m_gameOver, set together with it when level 10 ends.
        /// </summary>
        public bool GameOver
        {
            get;
            set;
        }

        /// <summary>
        /// Vertical offset added to every y coordinate; Initialize bakes it into the bow, arrow and
        /// button rectangles, so it must be set before that call.
        /// </summary>
        public int Gap
        {
            get;
            set;
        }
        #endregion

        #region Variables

        protected Raavan m_ravanHead1;
        protected Raavan m_ravanHead2;
        protected Raavan m_ravanHead3;
        protected Raavan m_ravanHead4;
        protected Raavan m_ravanHead5;
        protected Raavan m_ravanHead6;
        protected Raavan m_ravanHead7;
        protected Raavan m_ravanHead8;
        protected Raavan m_ravanHead9;
        protected Raavan m_ravanHead10;
        protected Raavan m_ravanHead11;
        protected Raavan m_ravanHead12;
        protected Raavan m_ravanHead13;
        protected Raavan m_ravanHead14;
        protected Raavan m_ravanHead16;
        protected Raavan m_ravanHead18;
        protected Raavan m_ravanHead19;
        protected Raavan m_ravanHead17;
        protected Raavan m_ravanHead15;
        protected Texture2D m_background;
        protected Arrow m_arrow;
        protected Bow m_bow;
        protected SpriteFont Font;
        /// <summary>
        /// Level number passed to the events; level 10 is the level that ends the game.
        /// </summary>
        protected int m_levelNumber;
        /// <summary>
        /// Number of heads that must go down to finish the level, compared with m_ObjectFalseCount.
        /// </summary>
        protected int m_targetHeadHit;
        /// <summary>
        /// Normal arrows left; reduced on a normal hit in EvaluateHit or on a miss in Draw, and
        /// never taken below zero.
        /// </summary>
        protected int m_numOfArrows;
        /// <summary>
        /// Special arrows left, kept by the same rules as the normal count.
        /// </summary>
        protected int m_numSplArrows;
        protected bool m_splArrowDraw;
        Intent intent;


        Texture2D m_headHit;
        Texture2D m_bubbleBirdTex;
        Texture2D m_bubbleButterTex;
        Texture2D m_carraceTex ;
        Texture2D m_crazyShootTex;
        Texture2D m_theArcherTex;
        Texture2D m_funSchoolTex;
        Texture2D m_headFallAfterHit;
        Texture2D[] BloodDroopArray;
        Texture2D m_gameOverText;
        Texture2D m_singleDrop;

        Song m_arrowReleaseSound;
        Song m_hitSound;
        Song m_raavanLaugh;
        Song m_gameOverSong;

        Rectangle EnableNormArrowRect;
        Rectangle m_bubbleBirdRect;
        Rectangle m_bubbleButterRect;
        Rectangle m_carRect;
        Rectangle m_crazyRect;
        Rectangle m_theArcherRect;
        Rectangle m_funRect;
        Rectangle EnableSplArrowRect;
        Rectangle RaavanHeadRect;

        Vector2 m_arrowVector;
        Vector2 m_headFallVect;
        Vector2 m_bloodMove;

        /// <summary>
        /// Normal hits since the last head fell; the third hit resets it to 0, so it stays in 0..2
        /// and selects the HUD blood texture.
        /// </summary>
        int m_hitCount;
        /// <summary>
        /// Zero when idle; a kill raises it to 1, and Draw then advances it until 30 to step to the
        /// next head.
        /// </summary>
        int m_headfreezecnt;
        /// <summary>
        /// ObjectId of the head currently drawn; starts at 1 and grows by one after each kill
        /// countdown.
        /// </summary>
        int m_head = 1;
        int m_head1;
        /// <summary>
        /// Heads brought down so far in this level.
        /// </summary>
        int m_ObjectFalseCount;
        int Velocity = 120;
        int HitScore;
        /// <summary>
        /// Current index into BloodDroopArray, cycling from 0 to 9.
        /// </summary>
        int frames;
        /// <summary>
        /// Drip timer: 0 when idle, runs from a hit up to 30 in Draw.
        /// </summary>
        int m_bloodFreezeCnt;
        int m_screenWidth;

        string m_newFontsize;

        /// <summary>
        /// Set by EvaluateHit on a hit so that Draw resets the arrow without charging a miss.
        /// </summary>
        bool m_hit;
        /// <summary>
        /// Set on release and cleared on a hit, so one flight scores at most once.
        /// </summary>
        bool m_drag;
        bool m_mainHead;
        bool m_normHead;
        bool m_fail;
        bool m_arrRelease;
        bool m_headFall;
        bool m_blood;
        bool m_freez;
        bool endLevel;
        /// <summary>
        /// Blocks new aiming while an arrow is in flight; cleared when the arrow is reset or scores
        /// a hit.
        /// </summary>
        bool m_nextDrag;
        bool m_gameOver;
        bool m_arrowOutOfBounds;
        /// <summary>
        /// True while the score pop-up rises; the end-level and failure checks wait for it.
        /// </summary>
        bool m_addedScore;
        /// <summary>
        /// Set once both arrow counts reach zero; it stops aiming and enables the failure check.
        /// </summary>
        bool m_tryAgain;

        double StartFlight;
        double HeadFallX;
        double headFallY;
        double AngleInDegrees;
        double m_newAngle;

        float angL;


        public bool m_adComes;


        #endregion
        
        #region events

        /// <summary>
        /// Each event is raised through a matching Raise method, which does nothing when no handler
        /// is attached.
        /// </summary>
        public event EndLevel EndLevelEvent;

        public event Hit HitEvent;

        public event Failure FailureEvent;

        public event NextLevel NextLevelEvent;

        public event Exit ExitEvent;

        public event NotifySoundOnOffDelegate SoundOnOffEvent;

        public event PromoteDel PromoteEvent;

        public event GameLink GameLinkerEvent;

        public event MoveToGame MoveToGameEvent;

        #endregion



        #region Methods

        /// <summary>
        /// Width and Height arrive as scale factors, not pixel sizes; the method stores them with
        /// the level number, loads all assets, lays out the touch rectangles and creates the bow
        /// and arrow.
        /// </summary>
        public virtual void Initialize(SpriteBatch Sprite, ContentBackup Content, GraphicsDeviceManager Graphics, float Width, float Height, int LevelNum) 
        {
            ContentBackUp = Content;
            m_scalingFactorY = Height;
            m_scalingFactorX = Width;
            m_levelNumber = LevelNum;
            m_screenWidth = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;

            // Chooses between the fonts named 20 and 30 by display width; a 1920-wide display, for
            // example, gets 30.
            if (m_screenWidth >= 0 && m_screenWidth <= 1916)
            {
                m_newFontsize = "20";
            }
            else
            {
                m_newFontsize = "30";
            }

            Raavan = new List<Raavan>();
            RaavanHead = new List<Raavan>();
            BloodDroops = new List<Texture2D>();

            // Loads bl1 through bl10 in order, so index i of BloodDroopArray holds bl{i+1}.
            for (int i = 0; i < 10; i++)
            {
                String FileName = string.Format("Content/Blood/bl{0}", i + 1);
                BloodDroops.Add(ContentBackUp.LoadTexture(FileName));
            }

            m_singleDrop = ContentBackUp.LoadTexture("Content/Blood/bl5");
            BloodDroopArray = BloodDroops.ToArray();
            m_background = ContentBackUp.LoadTexture("Content/Ravanbg");
            m_arrowReleaseSound = ContentBackUp.LoadSong("Content/ArrRelease");
            m_hitSound = ContentBackUp.LoadSong("Content/hit");
            m_raavanLaugh = ContentBackUp.LoadSong("Content/Laugh");
            Font = ContentBackUp.LoadFont("Content/" + m_newFontsize);
            m_gameOverSong = ContentBackUp.LoadSong("Content/Fireworks");
            m_gameOverText = ContentBackUp.LoadTexture("Content/gameover");
            m_funSchoolTex = ContentBackUp.LoadTexture("Content/funschool");
            m_crazyShootTex = ContentBackUp.LoadTexture("Content/crazyshoot");
            m_bubbleButterTex = ContentBackUp.LoadTexture("Content/bubblebutterfly");
            m_carraceTex = ContentBackUp.LoadTexture("Content/carrace");
            m_theArcherTex =ContentBackUp.LoadTexture("Content/thearcher");
            m_bubbleBirdTex = ContentBackUp.LoadTexture("Content/bubblebirds");


            // Six promotion icons, 71 units square, sit in a row at y 342 and 80 units apart from
            // x 160 to 560; at scale 1.5 the first spans x 240 to 346.
            m_bubbleBirdRect = new Rectangle((int)(160 * m_scalingFactorX), (int)(342 * m_scalingFactorY + Gap),
                (int)(71 * m_scalingFactorX), (int)(71 * m_scalingFactorY));

            m_bubbleButterRect = new Rectangle((int)(240 * m_scalingFactorX), (int)(342 * m_scalingFactorY + Gap),
                (int)(71 * m_scalingFactorX), (int)(71 * m_scalingFactorY));

            m_carRect = new Rectangle((int)(320 * m_scalingFactorX), (int)(342 * m_scalingFactorY + Gap),
                (int)(71 * m_scalingFactorX), (int)(71 * m_scalingFactorY));

            m_funRect = new Rectangle((int)(400 * m_scalingFactorX), (int)(342 * m_scalingFactorY + Gap),
                (int)(71 * m_scalingFactorX), (int)(71 * m_scalingFactorY));

            m_crazyRect = new Rectangle((int)(480 * m_scalingFactorX), (int)(342 * m_scalingFactorY + Gap),
                (int)(71 * m_scalingFactorX), (int)(71 * m_scalingFactorY));

            m_theArcherRect = new Rectangle((int)(560 * m_scalingFactorX), (int)(342 * m_scalingFactorY + Gap),
                (int)(71 * m_scalingFactorX), (int)(71 * m_scalingFactorY));

            // Buttons for the normal arrow (y 60) and the special arrow (y 100); Update tests
            // touches against them.
            EnableNormArrowRect = new Rectangle((int)(20 * m_scalingFactorX), (int)(60 * m_scalingFactorY + Gap),
                (int)(160 * m_scalingFactorX), (int)(40 * m_scalingFactorY));

            EnableSplArrowRect = new Rectangle((int)(20 * m_scalingFactorX), (int)(100 * m_scalingFactorY + Gap),
                (int)(160 * m_scalingFactorX), (int)(45 * m_scalingFactorY));


            // Bow and arrow start at the same anchor, (100, 330) scaled. Update uses it as the
            // pivot for the aiming angle and Draw uses it as the reset point.
            m_bow = new Bow(new ObjectParams 
            {
                PositionX = (int)(100 * m_scalingFactorX),
                PositionY = (int)(330 * m_scalingFactorY + Gap),
                Images = new string[] { "Content/FirstBow" },
                IsRight = true,
                ObjectName = "Bow",
                IsObjectActive = true,
                Direction = Direction.Horizontal,
                ObjectId=6,
                BackUp =ContentBackUp
            });

            m_arrow = new Arrow(new ObjectParams 
            {
                PositionX = (int)(100 * m_scalingFactorX),
                PositionY = (int)(330 * m_scalingFactorY + Gap),
                Images = new string[] { "Content/NormalArrow", "Content/SplArrow" },
                IsRight = true,
                ObjectName = "Arrow",
                IsObjectActive = false,
                Direction = Direction.Horizontal,
                ObjectId=1,
                BackUp =ContentBackUp                
            });

            // Starts the looping laugh that PlayBackGroundMusic later resumes.
            if (EnableSounds == true)
            {
                MediaPlayer.Play(m_raavanLaugh);
                MediaPlayer.IsRepeating = true;
            }

            // Each object receives a reference to the other before its own Initialize runs.
            m_bow.ReferenceObject = m_arrow;
            m_arrow.ReferenceObject = m_bow;

            m_arrow.Initialize(ContentBackUp,m_scalingFactorX,m_scalingFactorY);
            m_bow.Initialize(ContentBackUp, m_scalingFactorX, m_scalingFactorY);
                    
        }

        /// <summary>
        /// Reads one gesture and handles promotion taps, bow aiming and release, and the arrow-type
        /// buttons; it only sets flags, while Draw moves the arrow and scores.
        /// </summary>
        public virtual void Update(GestureSample gesture, GameTime gametime)
        {

            // A 50 by 50 scaled box at the touch point, tested against button rectangles so that a
            // touch near a button still counts.
            Rectangle gestureRectangle = new Rectangle((int)gesture.Position.X, (int)gesture.Position.Y, (int)(50 * m_scalingFactorX), (int)(50 * m_scalingFactorY));

            // Promotion icons respond only while m_gameOver is set, the same state in which Draw
            // shows them.
            if (gestureRectangle.Intersects(m_carRect) && m_gameOver == true)
            {
                GetLink("https://play.google.com/store/apps/details?id=com.dornevan.carrace&hl=en");
            }
            if (gestureRectangle.Intersects(m_funRect) && m_gameOver == true)
            {
                GetLink("https://play.google.com/store/apps/details?id=com.dornevan.funschool&hl=en");
            }
            if (gestureRectangle.Intersects(m_theArcherRect) && m_gameOver == true)
            {
                GetLink("https://play.google.com/store/apps/details?id=com.dornevan.archer&hl=en");
            }
            if (gestureRectangle.Intersects(m_bubbleBirdRect) && m_gameOver == true)
            {
                GetLink("https://play.google.com/store/apps/details?id=com.dornevan.bubblebirds&hl=en");
            }
            if (gestureRectangle.Intersects(m_bubbleButterRect) && m_gameOver == true)
            {
                GetLink("https://play.google.com/store/apps/details?id=com.dornevan.bubblebutterfly&hl=en");
            }
            if (gestureRectangle.Intersects(m_crazyRect) && m_gameOver == true)
            {
                GetLink("https://play.google.com/store/apps/details?id=com.dornevan.crazyshoot&hl=en");
            }
            // Aiming is ignored while an arrow is in flight or once both arrow counts are zero.
            if (m_nextDrag == false && m_tryAgain == false)
            {
                // The touch must lie in the aiming zone left of the bow: x between 0 and 100, y
                // between 220 and 380, in layout units plus Gap.
                if (((int)gesture.Position.X > 0
                    && (int)gesture.Position.X < 100 * m_scalingFactorX)
                    && ((int)gesture.Position.Y > 220 * m_scalingFactorY + Gap
                    && (int)gesture.Position.Y < 380 * m_scalingFactorY + Gap))
                {
                    m_arrRelease = true;

                    if (gesture.GestureType == GestureType.FreeDrag)
                    {
                        // The angle is taken from the bow anchor to the touch, with x measured
                        // leftward from the anchor; at scale 1 and Gap 0, a drag to (60, 370)
                        // gives atan2(40, 40) = pi/4.
                        m_bow.DragBow = true;
                        /* Get the angle between the bow and the stretched bow string * */
                        m_arrow.Angle = (float)Math.Atan2((double)(gesture.Position.Y -
                            (330 * m_scalingFactorY + Gap)), (double)(100 * m_scalingFactorX - gesture.Position.X));
                        m_bow.BowAngle = (float)m_arrow.Angle;
                        m_newAngle = m_arrow.Angle;

                        // Clears the previous flight data so the next release starts from zero.
                        m_arrow.StartFlight = 0;
                        m_arrow.AngleInDegrees = 0;
                        m_arrow.ArrowReleased = false;
                        m_arrow.EnableTrace = true;

                   }
                }

                // Release is checked outside the zone test, so letting go anywhere fires the arrow
                // as long as a touch in the zone set m_arrRelease.
                if (gesture.GestureType == GestureType.DragComplete)
                {

                    if (m_arrRelease == true)
                    {
                        if (EnableSounds == true)
                        {
                            // The release sound is skipped while the arrow is still marked active.
                            if (!m_arrow.GameParam.IsObjectActive)
                            {
                                MediaPlayer.IsRepeating = false;
                                MediaPlayer.Play(m_arrowReleaseSound);
                            }
                        }

                        m_arrRelease = false;
                        m_bow.DragBow = false;
                        m_bow.m_bowFreezCount++;
                        m_drag = true;
                        m_arrow.ArrowReleased = true;
                        m_bow.BowReleased = true;
                        m_bow.m_bowFreezCount++;
                        // m_nextDrag blocks further aiming until Draw resets the arrow or
                        // EvaluateHit scores a hit.
                        m_nextDrag = true;
                        m_arrow.EnableTrace = false;

                    }
                }
            }

            // The arrow-type buttons work only during play and switch only to a type that still
            // has arrows; the else-if means one touch chooses at most one type.
            if (gestureRectangle.Intersects(EnableNormArrowRect) && m_gameOver == false)
            {
                if (m_numOfArrows != 0)
                {
                    m_bow.SplBowEnable = false;
                    m_arrow.SplArrEnable = false;
                }
                
            }
            else if (gestureRectangle.Intersects(EnableSplArrowRect) && m_gameOver == false)
            {
                if (m_numSplArrows != 0)
                {
                    m_bow.SplBowEnable = true;
                    m_arrow.SplArrEnable = true;
                }
                
            }
        }

        /// <summary>
        /// Opens the URL in whatever app handles a view intent; NewTask is required because the
        /// activity is started from the application context rather than from an Activity.
        /// </summary>
        public void GetLink(string url)
        {           
            intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
            intent.AddFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
        }

        /// <summary>
        /// Tests the arrow tip against every head in RaavanHead and applies the scoring rules. A
        /// special arrow brings a head down at once for 100 points; a normal arrow scores 50 and
        /// brings the head down on every third hit. Draw calls this each frame before drawing
        /// anything.
        /// </summary>
        private void EvaluateHit()
        {
            // Inside this loop the variable m_head hides the int field of the same name.
            foreach (Raavan m_head in RaavanHead)
            {
                string m_name = m_head.GameParam.ObjectName;


                // The hit box is the head texture's width wide; MainHead uses offset (12, 25) and
                // height 38, other heads offset (5, 18) and height 33.
                if (m_name == "MainHead")
                {
                    RaavanHeadRect = new Rectangle((int)(m_head.GameParam.m_X + 12 * m_scalingFactorX), (int)(m_head.GameParam.m_Y + 25 * m_scalingFactorY),
                        (int)(m_head.TextureRight.Width * m_scalingFactorX), (int)(38 * m_scalingFactorY));
                }
                else
                {
                    RaavanHeadRect = new Rectangle((int)(m_head.GameParam.m_X + 5 * m_scalingFactorX), (int)(m_head.GameParam.m_Y + 18 * m_scalingFactorY),
                        (int)(m_head.TextureRight.Width * m_scalingFactorX), (int)(33 * m_scalingFactorY));
                }

                // A 15 by 15 box at the arrow tip: ArrowUpdateX is added to and ArrowUpdateY
                // subtracted from the arrow's start position.
                Rectangle m_intersectRect = new Rectangle((int)(m_arrow.GameParam.PositionX + m_arrow.ArrowUpdateX),
                    (int)(m_arrow.GameParam.PositionY - m_arrow.ArrowUpdateY),
                    (int)(15 * m_scalingFactorX), (int)(15 * m_scalingFactorY));

                Rectangle m_SplInteRect = new Rectangle((int)(m_arrow.GameParam.PositionX + m_arrow.ArrowUpdateX),
                    (int)(m_arrow.GameParam.PositionY - m_arrow.ArrowUpdateY),
                    (int)(15 * m_scalingFactorX), (int)(15 * m_scalingFactorY));

                // Both boxes are built the same way, so this test is met whenever the normal box
                // meets the head.
                if (m_intersectRect.Intersects(RaavanHeadRect) || (m_SplInteRect.Intersects(RaavanHeadRect)
                    && m_arrow.SplArrEnable == true))
                {
                    // Scores only for an active head, an active arrow and a shot not yet scored
                    // (m_drag), so a head already down or a flight that already hit adds nothing.
                    if (m_head.GameParam.IsObjectActive && m_arrow.GameParam.IsObjectActive
                        && m_drag)
                    {
                        // Records which kind of head was hit so the blood and fall textures use
                        // matching offsets; any other name leaves both flags unchanged.
                        if (m_name == "MainHead")
                        {
                            m_mainHead = true;
                            m_normHead = false;
                        }
                        else if (m_name == "Ravan")
                        {
                            m_normHead = true;
                            m_mainHead = false;
                        }

                        if (EnableSounds == true)
                        {
                            MediaPlayer.IsRepeating = false;
                            MediaPlayer.Play(m_hitSound);
                        }

                        // Special arrow: the head goes down at once, the static drop is hidden and
                        // the hit counter is cleared.
                        if (m_arrow.SplArrEnable == true)
                        {
                            m_blood = false;
                            m_head.GameParam.IsObjectActive = false;
                            m_hitCount = 0;
                            HitScore = 100;
                            m_ObjectFalseCount++;
                            m_headFall = true;
                            m_headfreezecnt++;

                            
                            if (m_numSplArrows != 0)
                            {
                                m_numSplArrows--;
                            }
                            if (m_mainHead == true)
                            {
                                m_headFallAfterHit = ContentBackUp.LoadTexture("Content/SplHitRavan");
                            }
                            else if (m_normHead == true)
                            {
                                m_headFallAfterHit = ContentBackUp.LoadTexture("Content/SplHitRavan1");
                            }
                            
                        }
                        else
                        {
                            // m_hitCount is one counter for the level, not one per head, so hits
                            // on different heads add up. For example, starting from 0, three
                            // normal hits give 1 (drip), 2 (drip), then 3, which resets it to 0
                            // and brings the head down.
                            m_hitCount++;
                            HitScore = 50;

                            if (m_numOfArrows != 0)
                            {
                                m_numOfArrows--;
                            }

                            if (m_hitCount %3 == 0)
                            {
                                m_headfreezecnt++;
                                m_ObjectFalseCount++;
                                m_head.GameParam.IsObjectActive = false;
                                m_hitCount = 0;
                                m_headFall = true;
                                m_blood = false;

                                if (m_mainHead == true)
                                {
                                    m_headFallAfterHit = ContentBackUp.LoadTexture("Content/Arrow1BloodMain");
                                }
                                else if (m_normHead == true)
                                {
                                    m_headFallAfterHit = ContentBackUp.LoadTexture("Content/Arrow1BloodNorm");
                                }
                                
                            }
                            else
                            {
                                // Starts the drip, which Draw shows for 29 frames from idle while
                                // m_bloodFreezeCnt counts up to 30.
                                m_blood = true;
                                m_bloodFreezeCnt++;
                                m_freez = true;
                            }
                        }


                        // The arrow is left marked active after a hit; Draw clears it when it
                        // resets the arrow because m_hit is set.
                        m_arrow.GameParam.IsObjectActive = true;

                        RaiseHitEvent(m_levelNumber, HitScore);                        
                        
                        // Ends the shot: no more scoring, the pop-up starts, and aiming is allowed
                        // again at once.
                        m_drag = false;
                        m_addedScore = m_hit = true;
                        m_nextDrag = false;
                        // The fall animation and the score pop-up both start at the hit head's
                        // position.
                        m_headFallVect.X = m_arrowVector.X = m_head.GameParam.m_X;
                        m_headFallVect.Y = m_arrowVector.Y = m_head.GameParam.m_Y;
                    }
                }
            }


            // m_hitCount is always 0, 1 or 2 here, so on every call one of the three HUD textures
            // is chosen.
            switch (m_hitCount)
            {
                case (0):
                    {

                        m_headHit = ContentBackUp.LoadTexture("Content/blood1");

                        break;
                    }
                case (1):
                    {

                        m_headHit = ContentBackUp.LoadTexture("Content/blood2");
                        break;

                    }
                case (2):
                    {

                        m_headHit = ContentBackUp.LoadTexture("Content/blood3");
                        break;

                    }
            }

        }

        /// <summary>
        /// Notifies HitEvent subscribers with the level and the points for this hit, 50 or 100.
        /// </summary>
        private void RaiseHitEvent(int m_levelNumber,int score)
        {
            if (HitEvent != null)
                HitEvent(m_levelNumber,score); 
        }

        /// <summary>
        /// Resumes the looping laugh only during play, and only when the player is not playing and
        /// reports a zero play position, so it does not cut into another song that is playing.
        /// </summary>
        private void PlayBackGroundMusic()
        {
            if (EnableSounds == true && m_ObjectFalseCount != m_targetHeadHit && m_fail == false && m_gameOver == false)
            {
                if (MediaPlayer.State != MediaState.Playing)
                {
                    if (MediaPlayer.PlayPosition.TotalSeconds == 0)
                    {
                        MediaPlayer.Play(m_raavanLaugh);
                        MediaPlayer.IsRepeating = true;
                    }

                }
            }
        }

        /// <summary>
        /// Draw the sprite animation
        /// </summary>
        public virtual void Draw(SpriteBatch SpriteBatch,bool act)
        {

            // Reset every frame and set only by the arrow reset below, which the failure check
            // reads.
            m_arrowOutOfBounds = false;

            // Runs one frame: hit tests, drawing and all animations, arrow reset, and level
            // events. With act false, the bow, the Raavan objects and the arrow are not moved, but
            // everything else still runs.
            PlayBackGroundMusic();

            // Hit testing runs before drawing so this frame already shows its result.
            EvaluateHit();
            SpriteBatch.Draw(m_background, new Rectangle(0,Gap, (int)(m_background.Width * m_scalingFactorX), (int)(m_background.Height * m_scalingFactorY))
                              , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);


            SpriteBatch.DrawString(Font, "Click " , new Vector2(80 * m_scalingFactorX,65*m_scalingFactorY+Gap), Color.Red);

            // Remaining normal and special arrow counts, drawn beside their buttons.
            SpriteBatch.DrawString(Font, m_numOfArrows + "", new Vector2(153 * m_scalingFactorX, 78*m_scalingFactorY+Gap), Color.Black);
            SpriteBatch.DrawString(Font, m_numSplArrows + "", new Vector2(153 * m_scalingFactorX, 103*m_scalingFactorY+Gap), Color.Black);

            // With no arrows of either kind, Update stops aiming and the failure check below can
            // fire.
            if (m_numOfArrows == 0 && m_numSplArrows ==0)
            {
                m_bow.ZeroArrows = 0;
                m_tryAgain = true;
            }


            // When one kind runs out, the other is selected so a shot never uses an empty kind.
            if (m_numSplArrows == 0)
            {
                if (m_numOfArrows != 0)
                {
                    m_arrow.SplArrEnable = false;
                    m_bow.SplBowEnable = false;
                }
                
            }
            if (m_numOfArrows == 0)
            {
                if (m_numSplArrows != 0)
                {
                    m_bow.SplBowEnable = true;
                    m_arrow.SplArrEnable = true;   
                }
                
            }

            if (act == true)
            {
                m_bow.MoveObject(SpriteBatch);
                foreach (Raavan r in Raavan)
                {
                    r.MoveObject(SpriteBatch);
                }

                // Only the head whose ObjectId equals m_head is moved and drawn; its position
                // anchors the blood drawings.
                foreach (Raavan r1 in RaavanHead)
                {
                    if (r1.GameParam.ObjectId == m_head)
                    {
                        r1.MoveObject(SpriteBatch);
                        m_bloodMove.X = r1.GameParam.m_X;
                        m_bloodMove.Y = r1.GameParam.m_Y;
                    }

                    // This check sits inside the head loop, so the countdown advances once per
                    // head per frame; with 3 heads it goes from 1 to 30 in about 10 frames.
                    if (m_headfreezecnt > 0)
                    {
                        m_headfreezecnt++;
                        if (m_headfreezecnt == 30)
                        {
                            m_headfreezecnt = 0;
                            // m_head1 keeps its default of 0 in this class, so the test passes for
                            // any positive m_head and the next head id becomes current.
                            if (m_head > m_head1)
                            {
                                m_head++;
                            }
                            // Deactivates the body whose ObjectId equals the new head id.
                            foreach (Raavan r2 in Raavan)
                            {
                                if (r2.GameParam.ObjectId == m_head)
                                {
                                    r2.GameParam.IsObjectActive = false;
                                }
                            }
                        }
                    }
                }

                m_arrow.MoveObject(SpriteBatch);


                // All three cases draw in the same place and way; only m_headHit differs, which
                // EvaluateHit chose from m_hitCount.
                switch (m_hitCount)
                {
                    case (0):
                        {

                            SpriteBatch.Draw(m_headHit, new Rectangle((int)(530 * m_scalingFactorX), (int)(40 * m_scalingFactorY + Gap),
                                (int)(m_headHit.Width * m_scalingFactorX), (int)(m_headHit.Height * m_scalingFactorY))
                          , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);


                            break;
                        }
                    case (1):
                        {

                            SpriteBatch.Draw(m_headHit, new Rectangle((int)(530 * m_scalingFactorX), (int)(40 * m_scalingFactorY + Gap),
                                (int)(m_headHit.Width * m_scalingFactorX), (int)(m_headHit.Height * m_scalingFactorY))
                          , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);

                            break;

                        }
                    case (2):
                        {

                            SpriteBatch.Draw(m_headHit, new Rectangle((int)(530 * m_scalingFactorX), (int)(40 * m_scalingFactorY + Gap),
                                (int)(m_headHit.Width * m_scalingFactorX), (int)(m_headHit.Height * m_scalingFactorY))
                          , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);


                            break;

                        }
                }

                // The score pop-up rises by 4 units plus Gap each frame until it reaches y 5; at
                // scale 1 and Gap 0, a pop-up starting at y 200 takes 49 frames.
                if (m_addedScore)
                {
                    SpriteBatch.DrawString(Font, "+" + HitScore, new Vector2(m_arrowVector.X, m_arrowVector.Y),
                        Color.White);
                    m_arrowVector.Y -= (int)(4 * m_scalingFactorY + Gap);
                    if (m_arrowVector.Y <= 5 * m_scalingFactorY + Gap)
                    {
                        m_addedScore = false;
                    }
                }

                // Static drop drawn after one or two normal hits, offset to suit MainHead or the
                // other heads.
                if(m_blood == true)
                {
                if (m_mainHead == true)
                {
                    SpriteBatch.Draw(m_singleDrop, new Rectangle((int)(m_bloodMove.X - 6 * m_scalingFactorX),
                        (int)(m_bloodMove.Y + 25 * m_scalingFactorY), (int)(m_singleDrop.Width * m_scalingFactorX),
                        (int)(m_singleDrop.Height * m_scalingFactorY))
                  , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);

                }
                else if (m_normHead == true)
                {
                    SpriteBatch.Draw(m_singleDrop, new Rectangle((int)(m_bloodMove.X - 15 * m_scalingFactorX),
                        (int)(m_bloodMove.Y + 8 * m_scalingFactorY), (int)(m_singleDrop.Width * m_scalingFactorX),
                        (int)(m_singleDrop.Height * m_scalingFactorY))
                 , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);

                }
                }
                
            }

            // Drip animation, drawn even when act is false; frames wraps from 9 to 0, so it loops
            // through BloodDroopArray.
            if (m_freez == true)
            {
                if (m_mainHead == true)
                {
                    SpriteBatch.Draw(BloodDroopArray[frames], new Rectangle((int)(m_bloodMove.X - 6 * m_scalingFactorX),
                        (int)(m_bloodMove.Y + 27 * m_scalingFactorY), (int)(BloodDroopArray[frames].Width * m_scalingFactorX),
                        (int)(BloodDroopArray[frames].Height * m_scalingFactorY))
                  , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);

                }
                else if (m_normHead == true)
                {
                    SpriteBatch.Draw(BloodDroopArray[frames], new Rectangle((int)(m_bloodMove.X - 15 * m_scalingFactorX),
                        (int)(m_bloodMove.Y + 12 * m_scalingFactorY), (int)(BloodDroopArray[frames].Width * m_scalingFactorX),
                        (int)(BloodDroopArray[frames].Height * m_scalingFactorY))
                 , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);
                }
                frames++;
                if (frames > 9)
                {
                    frames = 0;
                }

                // Stops the drip once the timer started by a hit reaches 30.
                if (m_bloodFreezeCnt > 0)
                {
                    m_bloodFreezeCnt++;
                    if (m_bloodFreezeCnt == 30)
                    {
                        m_bloodFreezeCnt = 0;
                        m_freez = false;
                    }
                }
            }

            // The falling head slides right 20 units per frame and hides the drip.
            if (m_headFall == true)
            {
                m_freez = false;
                SpriteBatch.Draw(m_headFallAfterHit, new Rectangle((int)(m_headFallVect.X), (int)(m_headFallVect.Y), (int)(m_headFallAfterHit.Width * m_scalingFactorX),
                                (int)(m_headFallAfterHit.Height * m_scalingFactorY))
                          , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);

                m_headFallVect.X += (int)(20 * m_scalingFactorX);
            }

            // The fall ends once the head is past x 800; at scale 1, a head starting at x 500
            // takes 16 frames.
            if (m_headFall == true && m_headFallVect.X > 800 * m_scalingFactorX)
            {
                m_headFall = false;
                endLevel = true;
            }

            // The level ends only after the fall finishes, the pop-up has gone, and the downed
            // count equals the target; at level 10 this also turns on the game-over screen and
            // song.
            if(endLevel == true && m_addedScore == false && m_targetHeadHit == m_ObjectFalseCount)
            {
                if (m_levelNumber != 10)
                {
                    RaiseEndLevelEvent(m_levelNumber, false);
                }
                else
                {
                    RaiseEndLevelEvent(m_levelNumber, false);
                    GameOver = m_gameOver = true;
                    if (EnableSounds == true)
                    {
                        MediaPlayer.Play(m_gameOverSong);
                        MediaPlayer.IsRepeating = true;
                    }
                    endLevel = false;
                }
            }


            // Reset after every shot. A miss off the right edge or the bottom costs one arrow of
            // the selected kind; a hit was already charged in EvaluateHit, so only m_hit is
            // cleared.
            if (m_arrow.ArrowRect.X >= 800 * m_scalingFactorX || m_arrow.ArrowRect.Y >= 480 * m_scalingFactorY + Gap || m_hit)
            {
                if (!m_hit)
                {
                    if (m_arrow.SplArrEnable)
                    {
                        if (m_numSplArrows != 0)
                        {
                            m_numSplArrows--;
                        }
                    }
                    else
                    {
                        if (m_numOfArrows != 0)
                        {
                            m_numOfArrows--;
                        }

                    }
                }
                else
                {
                    m_hit = false;
                }
               
                
                // Returns the arrow and bow to the anchor and allows the next aim;
                // m_arrowOutOfBounds tells the failure check that a reset happened this frame.
                m_nextDrag = false;
                m_arrow.ArrowReleased = false;
                m_arrow.ArrowRect.X = (int)(100 * m_scalingFactorX);
                m_arrow.ArrowRect.Y = (int)(330 * m_scalingFactorY + Gap);
                m_arrow.ArrowUpdateY = 0;
                m_arrow.ArrowUpdateX = 0;                   
                m_arrow.AngleInDegrees = 0;
                m_arrow.StartFlight = 0;
                m_arrow.LastX = 0;
                m_arrow.LastY = 0;
                m_arrow.Angle = 0;
                m_arrow.GameParam.IsObjectActive = false;

                m_bow.DragBow = false;
                m_bow.BowReleased = false;
                m_bow.GameParam.PositionX = (int)(100 * m_scalingFactorX);
                m_bow.GameParam.PositionY = (int)(330 * m_scalingFactorY + Gap);
                m_arrowOutOfBounds = true;
            }


            // Failure: the target is not reached and no arrows are left, raised once the pop-up
            // has gone or a reset happened this frame.
            if ((m_ObjectFalseCount != m_targetHeadHit) && m_tryAgain == true)
            {
                if ((m_addedScore == false) || (m_arrowOutOfBounds == true))
                {
                    m_bow.ZeroArrows = 0;
                    m_fail = true;

                    m_arrow.GameParam.IsObjectActive = false;

                    RaiseFailureEvent(m_levelNumber);
                }

            }

            // Clears the bow's release state once the arrow passes x 600.
            if (m_arrow.ArrowRect.X >= 600 * m_scalingFactorX)
            {
                m_bow.BowReleased = false;
            }

            // Game-over overlay with the six promotion icons, drawn at the same rectangles Update
            // tests.
            if (m_gameOver == true)
            {
                SpriteBatch.Draw(m_gameOverText, new Rectangle(0, Gap, (int)(m_gameOverText.Width * m_scalingFactorX),
                                (int)(m_gameOverText.Height * m_scalingFactorY))
                          , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);

                SpriteBatch.Draw(m_funSchoolTex, m_funRect
                          , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);

                SpriteBatch.Draw(m_crazyShootTex, m_crazyRect
                          , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);

                SpriteBatch.Draw(m_theArcherTex, m_theArcherRect
                          , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);

                SpriteBatch.Draw(m_bubbleButterTex, m_bubbleButterRect
                          , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);

                SpriteBatch.Draw(m_bubbleBirdTex, m_bubbleBirdRect
                          , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);

                SpriteBatch.Draw(m_carraceTex, m_carRect
                          , null, Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 0);

                 SpriteBatch.DrawString(Font, "Our more games........ ",
                    new Vector2(251 * m_scalingFactorX, 296*m_scalingFactorY+Gap), Color.White);
            }
        }
        #endregion

        #region HandlerMethods

        /// <summary>
        /// Notifies FailureEvent subscribers, passing m_levelNumber.
        /// </summary>
        protected void RaiseFailureEvent(int level)
        {
            if (FailureEvent != null)
                FailureEvent(m_levelNumber);
        }

        /// <summary>
        /// Notifies EndLevelEvent subscribers; Draw always passes false for levelFail.
        /// </summary>
        protected void RaiseEndLevelEvent(int level,bool levelFail)
        {
            if (EndLevelEvent != null)
                EndLevelEvent(level,levelFail);
        }

        /// <summary>
        /// Raises NextLevelEvent with the level and the sound setting when a handler is attached.
        /// </summary>
        protected void RaiseNextLevelEvent(int level,bool SoundStatus)
        {
            if (NextLevelEvent != null)
                NextLevelEvent(level,SoundStatus);
        }

        protected void RaiseExitEvent()
        {
            if (ExitEvent != null)
                ExitEvent();
        }

        /// <summary>
        /// Raises SoundOnOffEvent with the given on or off status when a handler is attached.
        /// </summary>
        protected void RaiseNotifySoundOnOffEvent(bool status)
        {
            if (SoundOnOffEvent != null)
                SoundOnOffEvent(status);
        }

        protected void RaisePromoteEvent()
        {
            if (PromoteEvent != null)
                PromoteEvent();
        }

        /// <summary>
        /// Raises GameLinkerEvent with the given level when a handler is attached.
        /// </summary>
        protected void RaiseGameLinkEvent(int level)
        {
            if (GameLinkerEvent != null)
                GameLinkerEvent(level);
        }

        protected void RaiseMoveTogameEvent()
        {
            if (MoveToGameEvent != null)
                MoveToGameEvent();
        }
#endregion
    }
}
