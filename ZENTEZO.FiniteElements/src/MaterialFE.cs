/*
 * Holds the stiffness constants, name, unit weight and thermal coefficient of a finite-element
 * material. Every stored value sits in a private field behind a plain get/set property, while the
 * shear modulus G is computed from E and v on each read. The five-argument constructor first runs
 * the two-argument one for E and v, then sets the rest. CreateCopy builds a separate object
 * through the internal parameterless constructor and the public setters.
 */
using CoreApi.AutoSaving;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements
{
    public partial class MaterialFE : AutoSavable
    {
        /// <summary>
        /// Defaults of E 12, v 0.24, unit weight 25, an empty name and a thermal coefficient of 0
        /// apply whenever the parameterless constructor is used; CreateCopy overwrites all five
        /// straight away.
        /// </summary>
        private double elasticModulus = 12;

        private double poissonRatio = 0.24;

        private string name = "";

        private double unitWeight = 25;

        private double thermalCoefficient;

        public double E
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return elasticModulus;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                elasticModulus = value;
            }
        }

        public double v
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return poissonRatio;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                poissonRatio = value;
            }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                name = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MaterialFE()
        {
        }

        /// <summary>
        /// The first argument sets E and the second sets v.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaterialFE(double E, double v)
        {
            // Assigning through the properties rather than the fields keeps one write path for E
            // and v.
            this.E = E;
            this.v = v;
        }

        /// <summary>
        /// A named material: elastic modulus, Poisson's ratio, unit weight and thermal coefficient.
        /// </summary>
        public MaterialFE(string name, double E, double v, double w, double a) : this(E, v)
        {
            Name = name;
            // w is stored as the unit weight and a as the thermal coefficient.
            BirimHacimAgırlık = w;
            IsıKatsayı = a;
        }

        public double BirimHacimAgırlık
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return unitWeight;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                unitWeight = value;
            }
        }

        /// <summary>
        /// Shear modulus from E and v: G = E / (2(1 + v)). It is never stored, so it always follows
        /// E and v.
        /// </summary>
        public double G
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example with the defaults: E = 12 and v = 0.24 give 12 / 2.48 ≈ 4.84.
                return E / (2 + 2 * v);
            }
        }

        public double IsıKatsayı
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return thermalCoefficient;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                thermalCoefficient = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaterialFE CreateCopy()
        {
            // Every field is a double or a string, so the copy holds equal values, and later
            // setter calls on either object leave the other unchanged; G is not copied because it
            // is recomputed from E and v.
            return new MaterialFE
            {
                E = this.E,
                Name = this.Name,
                v = this.v,
                BirimHacimAgırlık = this.BirimHacimAgırlık,
                IsıKatsayı = this.IsıKatsayı
            };
        }
    }
}
