using ZENTEZO.Graphics;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    public partial class Weld
    {
        /// <summary>
        /// The welded parts with their weldable edges, as the setup found them.
        /// </summary>
        public List<WeldBoundPart> WeldBound { get; } = new List<WeldBoundPart>();

        /// <summary>
        /// The weld sections the weld can be set up on (their data holds the section info).
        /// </summary>
        public List<WeldSetupPart> WeldPartsForSetup { get; } = new List<WeldSetupPart>();

        /// <summary>
        /// A new weld is a single fillet on both sides.
        /// </summary>
        void Init()
        {
            WeldType1 = WeldType.Single;
            WeldType2 = WeldType.Single;
        }

        /// <summary>
        /// A full weld is a butt weld, any other a single fillet.
        /// </summary>
        void SetAutoWeldType()
        {
            WeldType1 = IsFullWeld ? WeldType.Butt : WeldType.Single;
        }

        /// <summary>
        /// The first section the weld can be set up on, and the main part's surface it touches.
        /// </summary>
        void FindSectionInfoAndSurface(out WeldSectionInfo sectioninfo, out WeldConnectionSurface maincotactsurface)
        {
            sectioninfo = WeldPartsForSetup.FirstOrDefault()?.Data.WeldSectionInfo;
            maincotactsurface = FindConnectedSurface(MainPart.GetWeldSurfaces(true), sectioninfo).FirstOrDefault();
        }

        /// <summary>
        /// The surfaces lying on the section's plane (all of them when there is no section).
        /// </summary>
        WeldConnectionSurface[] FindConnectedSurface(WeldConnectionSurface[] surfaces, WeldSectionInfo sectioninfo)
        {
            if (surfaces == null) return new WeldConnectionSurface[0];
            if (sectioninfo == null) return surfaces;
            var plane = sectioninfo.SectionPlane;
            return surfaces.Where(s => s.Points != null && s.Points.All(p => System.Math.Abs(plane.Distance(p)) < pointonplanedgittolerance * 1000)).ToArray();
        }
    }

    /// <summary>
    /// A welded part and its weldable edges.
    /// </summary>
    public class WeldBoundPart
    {
        public List<WeldBoundEdge> WeldableEdges { get; } = new List<WeldBoundEdge>();
    }

    public class WeldBoundEdge
    {
        public WeldSectionInfo WeldSectionInfo { get; set; }
    }

    /// <summary>
    /// A weld section the weld can be set up on.
    /// </summary>
    public class WeldSetupPart
    {
        public WeldSetupData Data { get; } = new WeldSetupData();
    }

    public class WeldSetupData
    {
        public WeldSectionInfo WeldSectionInfo { get; set; }
    }

    public partial class WeldSectionInfo
    {
        /// <summary>
        /// Kind of the weld on the section, and whether a second run is laid on its other side.
        /// </summary>
        public WeldInfoType WeldInfoType { get; set; }

        public bool Weld2Location { get; set; }

        /// <summary>
        /// A plate's edge a weld can run along: its tip (which face and side), its two end points and
        /// the plate's thickness.
        /// </summary>
        public WeldSectionInfo(Models.WeldEdgeTip tip, Vector3d[] points, double thickness, ConnectionParts.BaseParts.PartPlate plate)
        {
            Tip = tip;
            Points = points;
            Thickness = thickness;
            Plate = plate;
        }

        public Models.WeldEdgeTip Tip { get; }

        public Vector3d[] Points { get; }

        public double Thickness { get; }

        public ConnectionParts.BaseParts.PartPlate Plate { get; }
    }

    public static class WeldModelExtensions
    {
        /// <summary>
        /// The surfaces of the element's model a weld can be laid on.
        /// </summary>
        public static WeldConnectionSurface[] GetWeldSurfaces(this IContainModel element, bool all)
        {
            return element?.GetModel()?.GetSolidFaceWeldConnectionSurface(new ModelSolidOption()) ?? new WeldConnectionSurface[0];
        }

        /// <summary>
        /// The structure elements the element belongs to (a member itself, a part its member).
        /// </summary>
        public static StructureElement[] GetMainStructureElements(this IContainModel element)
        {
            if (element is StructureElement se) return new[] { se };
            if (element is ConnectionElement ce) return new[] { ce.GetStructureElementParent() };
            return new StructureElement[] { null };
        }
    }
}
