using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using ZENTEZO.Structures;

namespace Tests
{
    /// <summary>
    /// A test class's File > New model (mm), the window's one (the documents' current container)
    /// while its tests run, and how the menu tests draw CAD lines and read places.
    /// </summary>
    public abstract class WindowModelTests : System.IDisposable
    {
        protected readonly Structure structure = new Structure();

        protected WindowModelTests() => Global.DegiskenlikMerkezi.CurrentContainer.Structure = structure;

        public void Dispose() => Global.DegiskenlikMerkezi.CurrentContainer.Structure = null;

        // A CAD line as "DXF open..." lists it, to select.
        internal static LinedEntityCad Cad(double x1, double y1, double z1, double x2, double y2, double z2) => new LinedEntityCad(new Vector3d(x1, y1, z1), new Vector3d(x2, y2, z2)) { IsSelectable = true };

        // A place to 0.001 mm.
        internal static (double, double, double) P(Vector3d p) => (System.Math.Round(p.x, 3), System.Math.Round(p.y, 3), System.Math.Round(p.z, 3));
    }
}
