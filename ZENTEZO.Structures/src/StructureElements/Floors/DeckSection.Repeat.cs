/*
 * Defines an abstract floor deck section that carries a name, a steel material, a concrete
 * material and two thickness values, plus a static list of preset sections shared by every caller.
 * Subclasses must supply the weight per unit area and may override the total thickness.
 */
using ZENTEZO.Algorithms;
using ZENTEZO.Graphics;
using ZENTEZO.Mathh;
using ZENTEZO.Shape.Section;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Templates;
using Drawing;
using System.Windows.Media;
using ZENTEZO.Structures.PropertyType;
using SectionDesigner.Utility;
using ExpressionEvaluator;
using SectionDesigner;
using System.ComponentModel;
using ZENTEZO.Mathh.VectorMath;
using CoreApi.GeometryCore.V2;
using ZENTEZO.Graphics.Curves;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class DeckSection : CoreApi.AutoSaving.AutoSavable
    {
        string name;
        FrameSteelMaterial matsteel;
        FrameConcreteMaterial mateconc;
        /// <summary>
        /// One static array serves every caller, and its setter replaces the whole list, so editing
        /// a preset in place changes it everywhere unless it is copied with CreateCopy first.
        /// </summary>
        static DeckSection[] databasesection = new DeckSection[] { new DeckSectionTrapez { SectionName = "Trapaz2",a1=0.1f,a2=0.15f }, new DeckSectionTrapez { SectionName = "Trapaz" }, new DeckSectionFloor() { SectionName = "Düz" } };

        float tsteel;
        float tconc;

        public DeckSection() { }
        public string SectionName { get => name; set => name = value; }
        public FrameSteelMaterial SteelMaterial { get => matsteel; set => matsteel = value; }
        public FrameConcreteMaterial ConcreteMaterial { get => mateconc; set => mateconc = value; }
        [Browsable(false)]
        public ImageSource Image => null;
        public static DeckSection[] DatabaseSections { get => databasesection; set => databasesection = value; }

        /// <summary>
        /// The base version returns 0, so a subclass that does not override it reports zero
        /// thickness.
        /// </summary>
        public virtual float GetTotalThickness()
        {
            return 0;
        }
        public float TSteel { get => tsteel; set => tsteel = value; }
        public float TConcrete { get => tconc; set => tconc = value; }

        /// <summary>
        /// MemberwiseClone copies fields shallowly, so the copy keeps the same steel and concrete
        /// material objects as the original.
        /// </summary>
        public DeckSection CreateCopy()
        {
            // Returns a new object holding the values of this section.
            return (DeckSection)MemberwiseClone();
        }

        /// <summary>
        /// Each subclass defines its own weight per unit area.
        /// </summary>
        public abstract float GetUnitAreaWeight();
    }
}
