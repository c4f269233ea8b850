using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements;
using Xbim.Ifc;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Linq;
using Xbim.Ifc2x3.GeometricModelResource;
using Xbim.Ifc2x3.TopologyResource;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.Tools.BimExport
{
    public class BimImporter
    {
        private string FileName;

        public BimImporter(string filename)
        {
            FileName = filename;
        }
        /// <summary>
        /// The frames of the IFC file: its beams, columns and members on their axes, with their
        /// profiles, in model units.
        /// </summary>
        public StructureElement[] getElements()
        {
            return BimModelAlıcı.GetElements(IfcStore.Open(FileName));
        }
        /// <summary>
        /// The faceted bodies of the file (plates, slabs, other parts) as surfaces to show.
        /// </summary>
        public ZENTEZO.Graphics.Drawing.Entities.Entity[] GetModels()
        {
            var model = IfcStore.Open(FileName);
            var scale = BimModelAlıcı.GetScale(model);
            ZENTEZO.Graphics.Vector3d[] points(IfcFaceBound bound) => bound.Bound.Polygon.Select(p => new ZENTEZO.Graphics.Vector3d(p.X * scale, p.Y * scale, p.Z * scale)).ToArray();
            return model.Instances.OfType<IfcFacetedBrep>()
                .Select(b => new SurfaceEntity(new Solid(b.Outer.CfsFaces.Select(f => SolidFace.CreatePolygonFace(points(f.Bounds.OfType<IfcFaceOuterBound>().First()), f.Bounds.Where(h => !(h is IfcFaceOuterBound)).Select(points).ToArray())).ToArray())))
                .ToArray<ZENTEZO.Graphics.Drawing.Entities.Entity>();
        }
    }
}
