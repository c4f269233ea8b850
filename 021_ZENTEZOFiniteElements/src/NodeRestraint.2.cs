using CoreApi.AutoSaving;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements
{
    public class NodeRestraint : AutoSavable
    {
        private SpeedRestraint speedRestraint;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeRestraint(SpeedRestraint speedrestraint)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeRestraint(bool ux, bool uy, bool uz, bool rx, bool ry, bool rz)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeRestraint(bool[] array)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool[] ToBoolArray()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool[] ToBoolArray2()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyValuesOnlyFixed(NodeRestraint target)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyValuesOnlyFree(NodeRestraint other)
        {
        }

        public bool Dx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool Dy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool Dz
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool Rx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool Ry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool Rz
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool IsFree
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        public bool IsFullRestraint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeRestraint CreateCopy()
        {
            return null;
        }

        public SpeedRestraint SpeedRestraint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(SpeedRestraint);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsRestarintEqual(NodeRestraint res)
        {
            return true;
        }
    }
}
