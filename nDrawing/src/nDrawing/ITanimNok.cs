using Genel;

namespace nDrawing
{
    /// <summary>
    /// Something placed in a drawing by a definition point (tanım noktası): a sheet, or a drawing
    /// block on a sheet.
    /// </summary>
    public interface ITanimNok
    {
        /// <summary>
        /// The definition point, and the place on the sheets it is measured from.
        /// </summary>
        Vec2 TanimNok { get; }
        Vec2 Loc { get; }
    }

    public partial class CadEditor
    {
        public abstract partial class BlockAlt
        {
            /// <summary>
            /// A block or group that has an outline (dış çevre) around its entities.
            /// </summary>
            public interface IDisCevre
            {
            }
        }

        public partial class CizimBlok
        {
            /// <summary>
            /// A group whose text can be moved (kaydır) by the editor.
            /// </summary>
            public interface IKaydirYazVar
            {
            }

            /// <summary>
            /// A group that draws a structural element with entities of its own.
            /// </summary>
            public interface IYapiElmEnties
            {
            }
        }
    }
}
