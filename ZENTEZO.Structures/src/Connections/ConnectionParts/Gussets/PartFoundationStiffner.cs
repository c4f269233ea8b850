/*
 * Abstract base for foundation stiffener plates; it holds the column the plate stands on and
 * copies itself shallowly.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;
using System.ComponentModel;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    public abstract partial class PartFoundationStiffner : PartPlate
    {
        [Browsable(false)]
        public Frame Column { get; set; }

        public override ConnectionElement CreateCopy()
        {
            // The shallow clone shares the same Column object with its source.
            var c = (PartFoundationStiffner)MemberwiseClone();
            c.NewCloneID();
            return c;
        }
    }
}
