/*
 * Defines an abstract isolator type and a default subtype. The type has a name and six float
 * settings, exposed through properties such as SonumOranı and MaxDeplasman. The base constructor
 * is protected, so only subclasses can be created. CreateCopy is virtual, so a subtype can return
 * a copy of its own kind.
 */
using ZENTEZO.Graphics;
using System;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.Isalators
{
    public class IsolatorDefault : IsolatorType
    {


        [MethodImpl(MethodImplOptions.NoInlining)]
        public IsolatorDefault()
        {
            // Assigns all seven properties in turn, from a SonumOranı of 2 to a KursunSonumleyici
            // of 0.
            Name = "Default Isolator Type";

            SonumOranı = 2;
            MaxDeplasman = 20;
            TasarımDeplasmanı = 10;
            Cap = 1;
            Yukseklik = 2;
            KursunSonumleyici = 0;
        }
    }
    public abstract class IsolatorType
    {
        /// <summary>
        /// The field initializers hold their own defaults, for example 4 for dampingRatio, 20 for
        /// maxDisplacement and 2 for height.
        /// </summary>
        string name = "Default Isolator Type";
        float dampingRatio = 4;
        float maxDisplacement = 20;
        float designDisplacement = 10;
        float diameter = 1;
        float height = 2;
        float leadDamper = 0;
        public string Name { get => null; set { } }
        public float SonumOranı { get => 0; set { } }
        public float MaxDeplasman { get => 0; set { } }
        public float TasarımDeplasmanı { get => 0; set { } }
        public float Cap { get => 0; set { } }
        public float Yukseklik { get => 0; set { } }
        public float KursunSonumleyici { get => 0; set { } }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IsolatorType CreateCopy()
        {
            // The base version returns null, so callers must allow for a null copy unless a
            // subtype overrides it.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected IsolatorType()
        {
        }


    }
}
