using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RavanArchery
{
    /// <summary>
    /// The arrow in flight. Once released it flies as a thrown body from the bow: ArrowUpdateX and
    /// ArrowUpdateY are its offsets from (PositionX, PositionY), with y upwards, so the arrow is on
    /// screen at PositionX + ArrowUpdateX, PositionY - ArrowUpdateY.
    /// </summary>
    class Arrow : GameObject
    {
        // Speed and fall in design units per unit of flight time; each frame adds FlightStep to
        // the flight time, so a flat shot moves 15 units a frame and reaches x 800 in under a
        // second, and a steep one lands within three.
        const double Velocity = 150;
        const double Gravity = 20;
        const double FlightStep = 0.1;
        const int TraceMarks = 6;

        public Rectangle ArrowRect;

        /// <summary>
        /// Launch angle in radians; positive aims up.
        /// </summary>
        public float Angle;
        public double StartFlight;
        public double AngleInDegrees;
        public double ArrowUpdateX;
        public double ArrowUpdateY;
        public double LastX;
        public double LastY;
        public bool ArrowReleased;
        public bool EnableTrace;
        public bool SplArrEnable;

        public Arrow(ObjectParams objectParams)
            : base(objectParams)
        {
        }

        public override void MoveObject(SpriteBatch spriteBatch)
        {
            Texture2D texture = Textures[SplArrEnable ? 1 : 0];

            if (ArrowReleased)
            {
                GameParam.IsObjectActive = true;
                LastX = ArrowUpdateX;
                LastY = ArrowUpdateY;
                StartFlight += FlightStep;
                SetPosition();
                AngleInDegrees = MathHelper.ToDegrees((float)Math.Atan2(ArrowUpdateY - LastY, ArrowUpdateX - LastX));

                // The tip is at the arrow's point, and the arrow turns with its flight direction.
                spriteBatch.Draw(texture, new Vector2(ArrowRect.X, ArrowRect.Y), null, Color.White,
                    -MathHelper.ToRadians((float)AngleInDegrees), new Vector2(texture.Width, texture.Height / 2),
                    new Vector2(ScaleX, ScaleY), SpriteEffects.None, 0);
            }
            else if (EnableTrace)
            {
                // The aim: marks along the path that the present angle would take.
                for (int i = 1; i <= TraceMarks; i++)
                {
                    Vector2 mark = Offset(i * 3 * FlightStep);
                    spriteBatch.Draw(texture, new Rectangle((int)(GameParam.PositionX + mark.X), (int)(GameParam.PositionY - mark.Y),
                        (int)(6 * ScaleX), (int)(6 * ScaleY)), Color.White);
                }
            }
        }

        public override void SetPosition()
        {
            Vector2 offset = Offset(StartFlight);
            ArrowUpdateX = offset.X;
            ArrowUpdateY = offset.Y;
            ArrowRect.X = (int)(GameParam.PositionX + ArrowUpdateX);
            ArrowRect.Y = (int)(GameParam.PositionY - ArrowUpdateY);
        }

        Vector2 Offset(double time)
        {
            return new Vector2((float)(Velocity * Math.Cos(Angle) * time * ScaleX),
                (float)((Velocity * Math.Sin(Angle) * time - Gravity * time * time / 2) * ScaleY));
        }
    }
}
