using CoreApi.AutoSaving;
using CoreApi.Utilities;
using FEMzer;
using Numerics.Base;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// AutoSavable base. Every stiffness is nullable, so "no value" stays distinct from a value of
    /// zero.
    /// </summary>
    public class LinkRelease : AutoSavable
    {
        /// <summary>
        /// Location of each release in terms of local coordinate. e.g 0.5 means mid-length
        /// </summary>
        private float releaseposition;

        /// <summary>
        /// Null and 0f are different states. Code that reads these values must not treat a missing
        /// stiffness as zero.
        /// </summary>
        private float? d1Stiff;

        private float? d2Stiff;

        private float? d3Stiff;

        private float? r1Stiff;

        private float? r2Stiff;

        private float? r3Stiff;

        /// <summary>
        /// External returns true
        /// </summary>
        public bool IsContainRelease()
        {
            // Callers use this result to decide whether the release holds any data.
            return true;
        }

        /// <summary>
        /// External returns True
        /// </summary>
        public bool D1 { get => true; }

        /// <summary>
        /// External returns True
        /// </summary>
        public bool D2 { get => true; }

        /// <summary>
        /// External returns True
        /// </summary>
        public bool D3 { get => true; }

        /// <summary>
        /// External returns True
        /// </summary>
        public bool R1 { get => true; }

        /// <summary>
        /// External returns True
        /// </summary>
        public bool R2 { get => true; }

        /// <summary>
        /// External returns True
        /// </summary>
        public bool R3 { get => true; }

        /// <summary>
        /// Only usefull if ExtarnalFE
        /// </summary>
        public FrameEndRelease GetRelease() { return null; }

        /// <summary>
        /// Location of each release in terms of local coordinate. e.g 0.5 means mid-length
        /// </summary>
        public float ReleasePosition
        {
            // Position along the member as a fraction of its length. For example, 0.5 is
            // mid-length, 0 is the start end and 1 is the far end.
            get => 0;
            set
            {
            }
        }

        /// <summary>
        /// This is needed for some nonlinear analysis. Linear analysis is not affected by this value
        /// </summary>
        public float? D1Stiff
        {
            // These stiffnesses matter only to nonlinear analysis. Linear results are unaffected
            // by any value set here.
            get => null;
            set
            {
            }
        }

        /// <summary>
        /// This is needed for some nonlinear analysis. Linear analysis is not affected by this value
        /// </summary>
        public float? D2Stiff
        {
            // Nullable like the other stiffnesses, so a set value of zero is still kept apart from
            // no value.
            get => null;
            set
            {
            }
        }

        /// <summary>
        /// This is needed for some nonlinear analysis. Linear analysis is not affected by this value
        /// </summary>
        public float? D3Stiff
        {
            // Follows the same nullable rule as D1Stiff and D2Stiff.
            get => null;
            set
            {
            }
        }

        /// <summary>
        /// This is needed for some nonlinear analysis. Linear analysis is not affected by this value
        /// </summary>
        public float? R1Stiff
        {
            // Rotational stiffnesses come before the displacement stiffnesses in the flat array
            // layout below, even though the properties are declared in the opposite order.
            get => null;
            set
            {
            }
        }

        /// <summary>
        /// This is needed for some nonlinear analysis. Linear analysis is not affected by this value
        /// </summary>
        public float? R2Stiff
        {
            // R2Stiff sits at index 2 for the start end and at index 9 for the far end of the flat
            // array.
            get => null;
            set
            {
            }
        }

        /// <summary>
        /// This is needed for some nonlinear analysis. Linear analysis is not affected by this value
        /// </summary>
        public float? R3Stiff
        {
            // The flat array holds 14 values, 7 per end. The end block is offset by 7, so D3 End
            // is at 7 + 6 = 13.
            get => null;
            set
            {
            }
        }

        /// <summary>
        /// Returns list of values
        /// [0]Position Start, [1]R1 Stiff Start,[2]R2 Stiff Start,[3]R3 Stiff Start [4]D1 Stiff Start,[5]D2 Stiff Start,[6]D3 Stiff Start
        /// [7]Position End, [8]R1 Stiff End,[9]R2 Stiff End,[10]R3 Stiff End [11]D1 Stiff End,[12]D2 Stiff End,[13]D3 Stiff End  
        /// </summary>
        /// <returns></returns>
        public float[] toflootarray() { return null; }

        /// <summary>
        /// Returns list of values
        /// [0]Position Start, [1]R1 Stiff Start,[2]R2 Stiff Start,[3]R3 Stiff Start [4]D1 Stiff Start,[5]D2 Stiff Start,[6]D3 Stiff Start
        /// [7]Position End, [8]R1 Stiff End,[9]R2 Stiff End,[10]R3 Stiff End [11]D1 Stiff End,[12]D2 Stiff End,[13]D3 Stiff End  
        /// </summary>
        public void SetValues(float[] values)
        {
        }
    }
}
