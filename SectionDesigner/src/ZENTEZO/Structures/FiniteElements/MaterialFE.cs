/*
 * Holds isotropic material constants and derives G from E and v. CreateCopy carries all five
 * settable properties into a new instance.
 */
using CoreApi.AutoSaving;
using ZENTEZO.UI;

namespace ZENTEZO.Structures.FiniteElements
{
    public class MaterialFE : AutoSavable
    {
        public string Name { get; set; } = "";
        public double E { get; set; } = 12;
        public double v { get; set; }= 0.24;
        public MaterialFE() { }
        public MaterialFE(double a, double b)
        {
            E = a;
            v = b;
        }
        public double BirimHacimAgırlık { get; set; } = 25;
        /// <summary>
        /// G = E / (2(1 + v)). With the defaults, E = 12 and v = 0.24, this gives 12 / 2.48 ≈ 4.84.
        /// It is recomputed on each read.
        /// </summary>
        public double G => E / (2 + 2 * v);
        public double IsıKatsayı { get; set; } = 0;
        public MaterialFE CreateCopy()
        {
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
