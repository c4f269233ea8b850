using Genel;

namespace SonluEleman
{
    public partial class SectPoli
    {
        /// <summary>En küçük lif kalınlığı; statik kurucuda atanır.</summary>
        public static double MinLifKal;

        /// <summary>Kesitin çevre noktaları.</summary>
        internal IList<Vec2> Vec2S;

        public SectPoli(string Name, Material Material) : base(Name, Material)
        {
        }
    }
}
