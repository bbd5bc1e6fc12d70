using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace RavanArchery
{
    public enum Direction
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// What an object of the stage is made from: where it stands, its images and how it moves.
    /// PositionX/PositionY are the fixed place of the bow and arrow; m_X/m_Y are where a head is
    /// now.
    /// </summary>
    class ObjectParams
    {
        public int PositionX;
        public int PositionY;
        public float m_X;
        public float m_Y;
        public bool IsObjectActive;
        public bool HeadFall;
        public Direction Direction;
        public int ObjectId;
        public string ObjectName;
        public float Speed;
        public string[] Images;
        public bool IsRight;
        public SpriteBatch Sprite;
        public ContentBackup BackUp;
    }

    /// <summary>
    /// Base of the heads, the arrow and the bow. Initialize loads the images named in the params
    /// and keeps the scaling factors that MoveObject draws with.
    /// </summary>
    class GameObject
    {
        public ObjectParams GameParam
        {
            get;
            set;
        }

        public List<Texture2D> Textures
        {
            get;
            set;
        }

        public Texture2D TextureRight
        {
            get;
            set;
        }

        public GameObject ReferenceObject
        {
            get;
            set;
        }

        public float ScaleX
        {
            get;
            set;
        }

        public float ScaleY
        {
            get;
            set;
        }

        public GameObject(ObjectParams objectParams)
        {
            GameParam = objectParams;
        }

        public virtual void Initialize(ContentBackup content, float scaleX, float scaleY)
        {
            ScaleX = scaleX;
            ScaleY = scaleY;
            Textures = new List<Texture2D>();
            foreach (string image in GameParam.Images)
            {
                Textures.Add(content.LoadTexture(image));
            }
            TextureRight = Textures[0];
        }

        public virtual void MoveObject(SpriteBatch spriteBatch)
        {
        }

        public virtual void SetPosition()
        {
        }
    }
}
