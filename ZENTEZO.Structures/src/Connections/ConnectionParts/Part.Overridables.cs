/*
 * Declares two drawing and measuring hooks on Part that concrete parts supply: an area with a zero
 * fallback and a required set of surface entities.
 */
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    // Members the subclasses of Part override (their overrides name them), declared here.
    public abstract partial class Part
    {
        /// <summary>
        /// The base returns 0 for every option, so a part that does not override this reports no
        /// surface area.
        /// </summary>
        public virtual double GetSurfaceArea(SurfaceAreaOption option) { return default; }

        /// <summary>
        /// Abstract, so each non-abstract subclass of Part must supply its own surface entities.
        /// </summary>
        public abstract SurfaceEntity[] CreateIndivudualEntity();
    }
}
