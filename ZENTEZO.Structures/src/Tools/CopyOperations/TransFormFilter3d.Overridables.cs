using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Tools.CopyOperations
{
    // Members the subclasses of TransFormFilter3d override (their overrides name them), declared here.
    public abstract partial class TransFormFilter3d
    {
        public virtual bool IsCreateTransForm(Vector3d point) { return default; }

        public virtual void Transform(MatrixDG matris) { }
    }
}
