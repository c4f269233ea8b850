using CoreApi;
using CoreApi.AutoSaving;
using CoreApi.History;
using CoreApi.History.BindClass;
using CoreApi.Attributes;
using CoreApi.GeneralDelegates;
using CoreApi.ObjectBuff;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// End conditions of a frame member: three translations D1 to D3 and three rotations R1 to R3,
    /// each nullable.
    /// </summary>
    public class FrameEndRelease : AutoSavable,IStringInfoObject
    {
        public FrameEndRelease() { }



        /// <summary>
        /// Nullable, so "no value" is kept apart from a numeric value such as zero.
        /// </summary>
        public float? D1
        {

            get
            {
                return null;
            }
            set
            {
            }
        }

        public float? D2
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public float? D3
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public float? R1
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public float? R2
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public float? R3
        {
            get
            {
                return null;
            }
            set
            {
            }
        }


        /// <summary>
        /// Read-only, with no setter; NoInlining is applied to the getter only.
        /// </summary>
        public bool AllInfinity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                return true;
            }
        }
        /// <summary>
        /// All six backing fields start as null, so a new release holds no value in any direction.
        /// </summary>
        private float? d1 = null;
        private float? d2 = null;
        private float? d3 = null;
        private float? r1 = null;
        private float? r2 = null;
        private float? r3 = null;
        /// <summary>
        /// Returns the six components as one array of nullable floats.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float?[] GetSeries()
        {

            return null;
        }

        /// <summary>
        /// Same components as GetSeries, but as nullable doubles for double-precision callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double?[] GetSeriesDouble()
        {

            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSeries(float?[] values)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameEndRelease CreateCopy()
        {
            return null;
        }

        /// <summary>
        /// Saving form uses plain floats, so null components need some non-null form to be stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float[] GetSavingSeries()
        {

            return null;
        }

        /// <summary>
        /// Reverses GetSavingSeries and expects an array in the same layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFomSavingSeries(float[] values)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetObjectStringInfo(bool issimple)
        {

            return null;
        }

        /// <summary>
        /// The six IsSet flags each pair with one component, D1 to R3, in the same order.
        /// </summary>
        public bool IsSetD1
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public bool IsSetD2
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public bool IsSetD3
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public bool IsSetR1
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public bool IsSetR2
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public bool IsSetR3
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
    }
}
