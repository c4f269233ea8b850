namespace ZENTEZO.Structures.Tools.BimExport
{
    using Xbim.Ifc;
    using Xbim.Ifc2x3.ProductExtension;
    using Xbim.Ifc2x3.GeometryResource;
    using Xbim.Ifc2x3.RepresentationResource;
    using ZENTEZO.Structures.StructureElements;
    using ZENTEZO.Graphics;
    using ZENTEZO.Structures.Connections;
    using ZENTEZO.Structures.StructureElements.Floors;
    using System.Windows.Media.Media3D;

    public class BimModelAlıcı
    {
        /// <summary>
        /// A shared static field, so the same value applies across all calls.
        /// </summary>
        private static double scale = 1;


        /// <summary> 
        /// Helperdan gelen verileri bim modeline uygun hale getirmek için kullanılır
        /// </summary>
        public static StructureElement[] GetElements(IfcStore model)
        { 
            return default;
        }


        /// <summary>
        ///  Bim modelindeki product representation a göre strutural element üretir
        /// </summary>
        private static bool getdata(IfcProductRepresentation prep, out ZENTEZO.Graphics.Vector3d p1, out ZENTEZO.Graphics.Vector3d p2, out ZENTEZO.Graphics.Vector3d dir)
        { 
            p1 = p2 = dir = default;
            return true;
        }
    }
}
