using Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Manages textures for drawing. 
    /// </summary>
    public static class TextureManager
    {
        /// <summary>
        /// Gets if data is loaded or not.
        /// </summary>
        static bool isloaded;

        /// <summary>
        /// Represents shearwall texture.
        /// </summary>
        public static EntitiyTexture2d ShearWall;
        /// <summary>
        /// Represents concrete texture.
        /// </summary>
        public static EntitiyTexture2d ConcreteTexture;
        /// <summary>
        /// Represents concrete texture 2.
        /// </summary>
        public static EntitiyTexture2d ConcreteTexture2;
        /// <summary>
        /// Represents brick wall 1 texture.
        /// </summary>
        public static EntitiyTexture2d BrickWallTexture;
        /// <summary>
        /// Represents brick wall 2 texture.
        /// </summary>
        public static EntitiyTexture2d BrickWallTexture2;
        /// <summary>
        /// Represents yutong wall texture.
        /// </summary>
        public static EntitiyTexture2d YutongEallTexture;
        /// <summary>
        /// Represents timber.
        /// </summary>
        public static EntitiyTexture2d Timber;

        /// <summary>
        /// Runs LoadData exactly once, before the first read of any texture field. Until loading
        /// assigns them, the texture fields stay null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TextureManager()
        {
            // LoadData is also public, so it can be called again after this first automatic run.
            LoadData();
        }

        /// <summary>
        /// Loads all data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void LoadData()
        {

        }

    }

}
