using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.SingleSections;

namespace SectionDesigner
{
    /// <summary>
    /// The shape groups the older design checks tell sections apart by.
    /// </summary>
    public enum Kesittipi
    {
        Bilinmeyen,
        I,
        Gerilmis_I,
        T,
        Genis_T,
        Tek_Asimetrik_I,
        U,
        Dikdortgen_Kutu,
        Boru,
        L,
    }

    public abstract partial class GeometricSection
    {
        /// <summary>
        /// The shape group of the section.
        /// </summary>
        public Kesittipi SectionType =>
            this is CastellatedSection ? Kesittipi.Gerilmis_I
            : this is WideFlangeSection ? Kesittipi.I
            : this is HalfWideFlangeSection || this is TSection ? Kesittipi.T
            : this is ChannelSection ? Kesittipi.U
            : this is RectanglePipeSection ? Kesittipi.Dikdortgen_Kutu
            : this is CirclePipeSection ? Kesittipi.Boru
            : this is AnglesSection ? Kesittipi.L
            : Kesittipi.Bilinmeyen;
    }
}
