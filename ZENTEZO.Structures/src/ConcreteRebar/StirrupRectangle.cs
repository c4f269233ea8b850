namespace ZENTEZO.Structures.ConcreteRebar;

using ZENTEZO.Graphics;
using Structures.StructureElements.Frames;

public partial class StirrupRectangle
{
    /// <summary>
    /// The stirrup's ring at ParentBar.Distance along its member: the section's outline inset by
    /// the stirrup's cover (ofset) to its axis, from the corner at -width/2, -depth/2 round and on
    /// past that corner by hook bar diameters along its first side.
    /// </summary>
    private Vector3d[] calculaterebarpos(double hook)
    {
        var info = FrameInfo ?? new RebarFrameInfo((Frame)Parent);
        info.CalculateAxis(Parent, ParentBar.Distance, out Vector3d axis1, out Vector3d axis2, out Vector3d axis3);
        var center = info.FrameCurve.GetPointAtLenght(ParentBar.Distance);
        var bound = Parent.RCBeam.GetBound();
        double y = (bound.Xmax - bound.Xmin) / 2 - ofset, z = (bound.Ymax - bound.Ymin) / 2 - ofset;
        var corner = center - axis3 * y - axis2 * z;
        return new[] { corner, center + axis3 * y - axis2 * z, center + axis3 * y + axis2 * z, center - axis3 * y + axis2 * z, corner, corner + axis3 * (hook * D) };
    }
}
