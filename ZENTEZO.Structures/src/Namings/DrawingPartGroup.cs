/*
 * Treats several drawing parts as one drawing part. Solids, connectors and the structure are
 * gathered from all member parts, while new connectors and the naming position come from the first
 * part only. Pages attached here are kept in the group's own list and also passed on to every
 * part. The static CreateUcs picks a coordinate system for one part by its type;
 * DrawingAssembly.UpdateUcsFunction calls it with its main part.
 */
using System.Collections.Generic;
using System.Linq;
using CoreApi.HiddenLine;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CongruentFinders;
using ZENTEZO.Structures.Connections.Connectors;

namespace ZENTEZO.Structures.Namings
{
    /// <summary>
    /// Several drawing parts drawn as one (an assembly, a connection): their solids together, each
    /// solid keeping the part it belongs to as its parent object.
    /// </summary>
    public class DrawingPartGroup : IDrawingPart
    {
        readonly List<IPageDrawing> pages = new List<IPageDrawing>();

        public DrawingPartGroup(IDrawingPart[] parts)
        {
            Parts = parts;
        }

        public IDrawingPart[] Parts { get; }

        public CongruentInfo CongruentInfoTag { get; set; }

        public void AddConnectors(params Connector[] connectors)
        {
            // Only the first part receives new connectors; with an empty group the ?. call does
            // nothing.
            Parts.FirstOrDefault()?.AddConnectors(connectors);
        }

        public void RemoveConnectors(params Connector[] connectors)
        {
            // Unlike adding, removal is asked of every part, so the part holding a connector need
            // not be known.
            foreach (var part in Parts)
                part.RemoveConnectors(connectors);
        }

        public Solid[] GetTechDrawingSolid(DrawingSolidOption boltoption)
        {
            return Parts.SelectMany(part => (part.GetTechDrawingSolid(boltoption) ?? new Solid[0]).Select(s =>
            {
                // A solid that already has a parent keeps it; only unowned solids are tagged with
                // the part that produced them. A part returning null counts as having no solids.
                if (s.ParentObject == null)
                    s.ParentObject = part;
                return s;
            })).ToArray();
        }

        public SolidBrep[] GetBrepSolid(DrawingSolidOption boltoption)
        {
            return Parts.SelectMany(part => part.GetBrepSolid(boltoption) ?? new SolidBrep[0]).ToArray();
        }

        public Vector3f GetNamingPosition()
        {
            return Parts.FirstOrDefault()?.GetNamingPosition() ?? default;
        }

        public void AttachDrawingPage(params IPageDrawing[] drawingpages)
        {
            // Except leaves out pages already listed and repeats within the argument, but each
            // part still receives the full argument.
            pages.AddRange(drawingpages.Except(pages));
            foreach (var part in Parts)
                part.AttachDrawingPage(drawingpages);
        }

        public void ReAttachDrawingPage(params IPageDrawing[] drawingpages)
        {
            // Clearing first makes the given pages the whole list instead of an addition to it.
            pages.Clear();
            AttachDrawingPage(drawingpages);
        }

        public IPageDrawing[] AttechedDrawingPages => pages.ToArray();

        public bool IsAvaibleForSteelAssembly()
        {
            // True when at least one part qualifies; an empty group gives false.
            return Parts.Any(p => p.IsAvaibleForSteelAssembly());
        }

        public Structure Structure => Parts.Select(p => p.Structure).FirstOrDefault(s => s != null);

        public NamingOption Naming { get; set; }

        public DrawingAssembly Assembly => Naming?.ParentAssembly;

        /// <summary>
        /// Distinct keeps a connector shared by two parts only once.
        /// </summary>
        public Connector[] DrawingPartConnectors => Parts.SelectMany(p => p.DrawingPartConnectors ?? new Connector[0]).Distinct().ToArray();

        /// <summary>
        /// The coordinate system of a part drawings are turned to: a member's own axes (x along
        /// it, z its section's depth), a plate's (z its normal), else the global axes.
        /// </summary>
        public static OrientationSystem CreateUcs(IDrawingPart part)
        {
            // A null part matches neither type pattern and falls to default. For example, an
            // assembly with no main part and no parts yields the global axes.
            switch (part)
            {
                case StructureElements.Frames.Frame frame:
                    return new OrientationSystem(frame.DrawStart, frame.DirectionX, frame.DirectionY, frame.DirectionZ);
                case Connections.ConnectionParts.BaseParts.PartPlate plate:
                    return plate.Orientation;
                default:
                    return OrientationSystem.Global;
            }
        }
    }
}
