using System.Drawing;
using Drawing.Gl4;
namespace Drawing.Entities
{
    public enum EntityType
    {
        /// <summary>
        /// 3D Yüzey
        /// </summary>
        Surface,
        /// <summary>
        /// 3D doku
        /// </summary>
        SurfaceTexture,
        /// <summary>
        /// Lined and RichLined are line entities rather than surface ones.
        /// </summary>
        Lined,
        RichLined,
        SurfaceMultiColor,
        SurfaceContourColor,
        Text3d,
        LinedMultiColor,
        Point
    }
    /// <summary>
    /// EdgeAndShade draws both contour lines and surfaces, overriding the entity's own mode like
    /// EdgeOnly and ShadeOnly.
    /// </summary>
    public enum EntityDrawingMode
    {
        /// <summary>
        /// Elemanın orijinal çizim moduna göre çizer.
        /// </summary>
        Automatic,
        /// <summary>
        /// Sadece elemanın kontur çizgilerini çizer.
        /// </summary>
        EdgeOnly,
        /// <summary>
        /// Sadece elemanın solid(yüzey) çizgilerini çizer.
        /// </summary>
        ShadeOnly,
        EdgeAndShade
    }
    /// <summary>
    /// Highlight is a transient hover state, distinct from an actual selection.
    /// </summary>
    public enum SelectMode
    {
        None,
        Hihglight,
        Selected
    }
    /// <summary>
    /// TwoSide allows picking from either face; NormalSide only from the face the normal points to.
    /// </summary>
    public enum PickMode
    {
        TwoSide,
        NormalSide,
    }
    public enum EntityProjectionMode
    {
        /// <summary>
        /// 3 Boyutlu ekrning örtüştüğü gerçek dünya koordinatları.
        /// </summary>
        Normal,
        /// <summary>
        /// 2 Boyutlu ekran koordinatları, ilk iki nokta değereri ekran koordinatlarıdır.
        /// </summary>
        ScreenCoord2d,
        /// <summary>
        /// 3 Boyutlu ekran koordinatları, ilk iki nokta değereri ekran koordinatlarıdır.
        /// </summary>
        ScreenCoord3d,
    }
}
