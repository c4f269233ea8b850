using System.Collections.Generic;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.Truses;

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    // Members the connection families call on the parts they create.
    public abstract partial class Part
    {
        /// <summary>
        /// Side of the column the part was made for.
        /// </summary>
        public ColumnSide Side { get; set; }

        /// <summary>
        /// The connection that owns the part.
        /// </summary>
        public DetailBase Owner => ParentConnection;

        /// <summary>
        /// Makes the part for the given side of the column.
        /// </summary>
        public void CreatePart(ColumnSide side)
        {
            Side = side;
            Create();
        }

        /// <summary>
        /// The cut elements the part was cut with, in the order applied.
        /// </summary>
        public List<CutElement> AppliedCutElements { get; } = new List<CutElement>();

        /// <summary>
        /// Cuts the part with a cut element (a null element cuts nothing); the element's cut is
        /// added to the part's cuts.
        /// </summary>
        public void ApplyCut(CutElement cut, GeometryType type)
        {
            if (cut == null)
                return;
            AppliedCutElements.Add(cut);
            if (cut.ParentCut != null)
                AddCut(cut.ParentCut);
        }
    }
}
