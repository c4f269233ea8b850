using System;

namespace ZENTEZO.FiniteElements
{
    public partial class MaterialFE
    {
        /// <summary>
        /// A material by its name: A36 structural steel (E = 200 000 MPa, v = 0.3, 77 kN/m³), in
        /// N and m as the model materials are.
        /// </summary>
        public static MaterialFE GetMaterial(string name)
        {
            switch (name)
            {
                case "A36":
                    return new MaterialFE(2.0e11, 0.3) { Name = name, BirimHacimAgırlık = 77000, IsıKatsayı = 1.17e-5 };
                default:
                    throw new ArgumentException("Unknown material: " + name, nameof(name));
            }
        }
    }
}
