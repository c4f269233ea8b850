using CoreApi.AutoSaving;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements
{
    public partial class MaterialFE : AutoSavable
    {
        private double elasticModulus;

        private double poissonRatio;

        private string name;

        private double unitWeight;

        private double thermalCoefficient;

        public double E
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0.0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public double v
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0.0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MaterialFE()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaterialFE(double E, double v)
        {
        }

        public double BirimHacimAgırlık
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0.0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public double G
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0.0;
            }
        }

        public double IsıKatsayı
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0.0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaterialFE CreateCopy()
        {
            return null;
        }
    }
}
