/*
 * Moves an enemy along its Path and draws it. SetPosition walks the path one segment at a time: it
 * snaps to a start point and takes the angle and length to the next point, wrapping to the first
 * after the last. It then steps Speed units per call until the segment is used up. MoveObject
 * calls it each frame while the object is active and not falling, then draws the texture at that
 * position shifted by the fall offsets and rotated by m_fallAngle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
namespace RavanArchery
{
    //Enemy object for Archer Game -> Ravan
    class Raavan : GameObject
    {

        bool m_pathIdentified;

        Point m_start,m_stop;

        float m_angle;
        float m_distanceBetweenTwoPoints;
        int m_distTravelled;
        int m_pathIndex=-1;

        //For falling Head
        public float m_fallAngle;
        public float m_headFallX;
        public float m_headFallY;

        //List to hold paath coordinates
        public List<Point> Path = new List<Point>();

        Vector2 m_newPos;

        //ArrowObject reference
        public Arrow m_refArrowObject;


        public Raavan(ObjectParams objectParams)
            : base(objectParams)
        {

        }

        /// <summary>
        /// Draws enemy at the new position
        /// </summary>
        /// <param name="spriteBatch"> sprite used to draw </param>
        public override void MoveObject(SpriteBatch spriteBatch)
        {
            if (GameParam.IsObjectActive && GameParam.HeadFall == false)
            {
                SetPosition();

                    // Fall offsets are applied on top of the path position, with Y subtracted so a
                    // positive m_headFallY moves the sprite up.
                    m_newPos.X = GameParam.m_X + m_headFallX;
                    m_newPos.Y = GameParam.m_Y - m_headFallY;
                

                //Draw
                spriteBatch.Draw(TextureRight, new Rectangle { X = (int)m_newPos.X, Y = (int)m_newPos.Y, Width = (int)(TextureRight.Width * ScaleX), Height = (int)(TextureRight.Height * ScaleY) }, null, Color.White, m_fallAngle, Vector2.Zero, SpriteEffects.None, 1);
            }

        }

        /// <summary>
        /// Sets position for enemy
        /// </summary>
        public override void SetPosition()
        {
            if (GameParam.Direction == Direction.Vertical)
            {
                if (!m_pathIdentified)
                {
                    //Identification of path
                    m_pathIndex++;
                    int index=0;
                    m_start = Path[m_pathIndex];
                    // With two points the index goes 0, 1, then back to -1, so segments alternate
                    // 0 to 1 and 1 to 0. With one point, start and stop coincide and the length is
                    // 0.
                    if (m_pathIndex + 1 == Path.Count)
                    {
                        index = 0;
                        m_pathIndex = -1;
                    }
                    else
                    {
                        index = m_pathIndex + 1;
                    }

                    m_stop = Path[index];

                    GameParam.m_X = m_start.X;
                    GameParam.m_Y = m_start.Y;


                    m_angle = (float)Math.Atan2(m_stop.Y - m_start.Y, m_stop.X - m_start.X);
                    m_distanceBetweenTwoPoints = (float)Math.Sqrt(Math.Pow(m_stop.X - m_start.X,2) + Math.Pow(m_stop.Y - m_start.Y,2));

                    m_pathIdentified = true;
                }
                else
                {

                    GameParam.m_X += GameParam.Speed * (float)Math.Cos(m_angle);
                    GameParam.m_Y += GameParam.Speed * (float)Math.Sin(m_angle); //assuming no negative speed

                    m_distTravelled += (int)GameParam.Speed;

                    // The test uses the distance after the next step, so a segment of length 120
                    // at Speed 1 ends after 120 steps. The next call then snaps to that segment's
                    // end point as the new start.
                    if (m_distTravelled + GameParam.Speed > m_distanceBetweenTwoPoints)
                    {
                        m_pathIdentified = false;
                        m_distTravelled = 0;
                        m_distanceBetweenTwoPoints = 0;
                    }
                }
            }
        }
    }
}
