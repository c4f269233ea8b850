/*
 * Keeps six nullable float components for a frame end release. Each starts as null, so an unset
 * component stays distinct from an explicit zero.
 */
using CoreApi;
using CoreApi.AutoSaving;
using CoreApi.Attributes;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements
{
    public partial class FrameEndRelease : AutoSavable,IStringInfoObject
    {
        private float? d1 = null;
        private float? d2 = null;
        private float? d3 = null;
        private float? r1 = null;
        private float? r2 = null;
        private float? r3 = null;
    }
}
