using System;
using System.IO;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace RavanArchery
{
    /// <summary>
    /// Loads the game's assets by their "Content/Name" paths. Textures and fonts come through the
    /// ContentManager, which loads each asset once and then hands back the same object. Songs are
    /// plain .ogg files beside them.
    /// </summary>
    class ContentBackup
    {
        ContentManager m_content;

        public ContentBackup(ContentManager content)
        {
            m_content = content;
        }

        public Texture2D LoadTexture(string name)
        {
            return m_content.Load<Texture2D>(name);
        }

        public SpriteFont LoadFont(string name)
        {
            return m_content.Load<SpriteFont>(name);
        }

        public Song LoadSong(string name)
        {
            string path = Path.Combine(AppContext.BaseDirectory, name + ".ogg");
            return Song.FromUri(name, new Uri(path, UriKind.Relative));
        }
    }
}
