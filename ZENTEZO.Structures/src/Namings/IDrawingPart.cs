using CoreApi.HiddenLine;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CongruentFinders;
using ZENTEZO.Structures.Connections.Connectors;

namespace ZENTEZO.Structures.Namings
{
    /// <summary>
    /// A part that gets a drawing name and shop drawings (members, connection parts, rebars): its
    /// solids for drawings, its naming position and option, its congruence tag, the connectors
    /// joining it to other parts and the drawing pages it is on.
    /// </summary>
    public interface IDrawingPart : IAssemblyPart
    {
        CongruentInfo CongruentInfoTag { get; set; }

        void AddConnectors(params Connector[] connectors);

        void RemoveConnectors(params Connector[] connectors);

        Solid[] GetTechDrawingSolid(DrawingSolidOption boltoption);

        SolidBrep[] GetBrepSolid(DrawingSolidOption boltoption);

        Vector3f GetNamingPosition();

        void AttachDrawingPage(params IPageDrawing[] drawingpages);

        void ReAttachDrawingPage(params IPageDrawing[] drawingpages);

        IPageDrawing[] AttechedDrawingPages { get; }

        bool IsAvaibleForSteelAssembly();

        Structure Structure { get; }

        NamingOption Naming { get; set; }

        Connector[] DrawingPartConnectors { get; }
    }
}
