using UnitConversionLib;
using ZENTEZO.Graphics;
using System.Windows;
using ZENTEZO.FiniteElements;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    // Members the subclasses of TrussTriangleBase override (their overrides name them), declared here.
    public abstract partial class TrussTriangleBase
    {
        protected internal abstract void CreateTrussPartInner();
    }
}
