using System.Collections.Generic;
using ZENTEZO.Structures.StructureElements.SurfaceElements;

namespace ZENTEZO.Structures.ConcreteRebar.ConcreteInfos
{
    // Values the concrete infos (ReatinWallConcreteInfo, SingleFoundConcreteInfo) read under these names.
    public abstract partial class ConcreteInfoBase : IConcreteInfoElementBase
    {
        /// <summary>
        /// The element the info reinforces (its Parent); it designs itself too.
        /// </summary>
        public object ElementStructure => Parent;

        public object ElementDesigner => Parent;

        /// <summary>
        /// The reinforcement the bar layers belong to: this info.
        /// </summary>
        public ConcreteInfoBase ConcreteReinforcementCore => this;

        /// <summary>
        /// The bar layers Update lays, one for each face with a cover.
        /// </summary>
        public List<RebarFrameInfo> RebarInfos { get; } = new List<RebarFrameInfo>();

        /// <summary>
        /// The element's covers (its Cover).
        /// </summary>
        public Cover CoverInfo => ((ICoverElement)ElementStructure).Cover;

        /// <summary>
        /// The surface bar settings given to the surface bar layout.
        /// </summary>
        public object RebarPropert { get; set; }

        Cover IConcreteInfoElementBase.CoverPropert => CoverInfo;

        public SurfaceMeshCutInfo CutContext { get; set; }
    }

    public interface IConcreteInfoElementBase
    {
        Cover CoverPropert { get; }

        SurfaceMeshCutInfo CutContext { get; }
    }

    /// <summary>
    /// An element whose bars lie at its Cover from its faces.
    /// </summary>
    public interface ICoverElement
    {
        Cover Cover { get; set; }
    }

    /// <summary>
    /// Distances (model units) from an element's top and bottom faces to its bars' axes; a face with
    /// 0 has no bars.
    /// </summary>
    public class Cover
    {
        public float Top { get; set; }

        public float Bottom { get; set; }
    }

    /// <summary>
    /// A surface's bar settings, handed on to its bar layout (SurfaceRebarInfo.SurfaceRebarProperty).
    /// </summary>
    public class SurfaceReinforcementProperty
    {
    }
}
