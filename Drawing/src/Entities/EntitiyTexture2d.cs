/*
 * Holds a bitmap meant for texturing together with its size, a free-form Tag, a map from arbitrary
 * keys to integer texture ids and a static list of instances shared by the whole process.
 */
using ZENTEZO.Graphics.Drawing.Gl4;
using System.Drawing;
using OpenTK.Graphics.OpenGL4;
using System.Drawing.Imaging;
using PixelFormat = System.Drawing.Imaging.PixelFormat;
using System.Collections.Generic;



namespace Drawing.Entities
{
    public class EntitiyTexture2d
    {
        internal static List<EntitiyTexture2d> EntitiyTexture2d_ler = new List<EntitiyTexture2d>();

        public object Tag;


        static readonly object BitmapLock = new object();

        public Bitmap TextureImage;

        /// <summary>
        /// Keys are arbitrary objects matched through Equals and GetHashCode, so each distinct key
        /// holds its own integer entry.
        /// </summary>
        System.Collections.Generic.Dictionary<object, int> textures = new System.Collections.Generic.Dictionary<object, int>();

        int current_texture_id;

        public int Width;
        public int Height;

        /// <summary>
        /// Stores the bitmap reference only; Width and Height keep their default 0 until a caller
        /// sets them.
        /// </summary>
        public EntitiyTexture2d(Bitmap textureimage)
        {
            this.TextureImage = textureimage;
        }

        internal void SetEvetn(object obje)
        {
        
        }

        internal void RemoveEvent(object obje)
        {
        }

        int loadcount(object obje)
        {
            return 0;
        }




        public void BindTexture()
        {
        }



        public void BindTextureOld()
        {
        }

        internal void LoadWGLTesture(object obje)
        {
        }
    }
}
