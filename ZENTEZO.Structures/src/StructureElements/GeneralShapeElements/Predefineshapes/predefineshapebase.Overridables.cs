using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.CopyOperations;

namespace ZENTEZO.Structures.StructureElements.GeneralShapeElements.Predefineshapes
{
    // Members the subclasses of predefineshapebase override (their overrides name them), declared here.
    public abstract partial class predefineshapebase
    {
        public abstract bool IsSame(predefineshapebase other);

        public abstract SolidBrep GetSolid();

        public abstract void Move(CopyData data);
    }
}
