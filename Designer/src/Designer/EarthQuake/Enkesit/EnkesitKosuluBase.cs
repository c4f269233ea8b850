/*
 * Abstract SaveObjeBase subclass shared by EnkesitKosulu and EnkesitKosuluColdForm, holding
 * GerekliDeğil, Ca and Nmax, and requiring each subtype to define the satisfied flag and a safe
 * ratio.
 */
using BinarySaver;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace Designer.EarthQuake.Enkesit
{
    public abstract class EnkesitKosuluBase : SaveObjeBase
    {
        public bool GerekliDeğil;
        public float Ca;
        /// <summary>
        /// Nmax is a double, while the other numeric fields in this hierarchy are float.
        /// </summary>
        public double Nmax;

        public abstract bool EnkesitKoşuluSağlandı { get; }
        public abstract float GetSafeRatio();
    }
}
