using UnitConversionLib;
using ZENTEZO.Graphics;
using System.Windows;
using ZENTEZO.FiniteElements;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    // Members the subclasses of TrussRectangleBase override (their overrides name them), declared here.
    public abstract partial class TrussRectangleBase
    {
        protected internal abstract void CreateTrussPartInner();
    }
}
