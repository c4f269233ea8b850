/*
 * Abstract deck cross-section that holds a name, steel and concrete materials and two layer
 * thicknesses, and leaves geometry and weight to subclasses. A static constructor fills the shared
 * DatabaseSections array with three preset decks. Image picks an embedded picture from the runtime
 * subclass. CreateCopy gives a value-by-value copy through AutoSavable.Clone.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract partial class DeckSection : AutoSavable
    {

        public DeckSection()
        {
        }

        public string SectionName { get; set; }
        /// <summary>
        /// The deck's steel (the default steel, as the groups' members take), whose 1 mm plate's
        /// weight GetUnitAreaWeight adds.
        /// </summary>
        public FrameSteelMaterial SteelMaterial { get; set; } = DefaultMaterials.defaultsteelmaterial;
        public FrameConcreteMaterial ConcreteMaterial { get; set; }



        /// <summary>
        /// A trapezoid deck maps to one embedded picture and any other subclass maps to the other;
        /// if the resource is missing, the getter returns null rather than throwing.
        /// </summary>
        [Browsable(false)]
        public ImageSource Image
        {
            get
            {
                string resourceName;
                DeckSection o = this;
                if (o is DeckSectionTrapez)
                    resourceName = "ZENTEZO.Structures.StructureElements.Floors.Image_trapez.png";
                else
                    resourceName = "ZENTEZO.Structures.StructureElements.Floors.Image_yankipkesim.png";

                var assembly = Assembly.GetExecutingAssembly();

                using (Stream strm = assembly.GetManifestResourceStream(resourceName))
                {
                if (strm == null)
                    return null;

                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                // OnLoad makes EndInit read the whole picture into memory, so the bitmap stays
                // usable after the using block disposes the stream.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.StreamSource = strm;
                bitmapImage.EndInit();
                return bitmapImage;
                }
            }


        }


        /// <summary>
        /// Shared preset list set by the static constructor; the public setter lets callers replace
        /// it for every user of the type.
        /// </summary>
        public static DeckSection[] DatabaseSections { get; set; }

        /// <summary>
        /// Steel plus concrete thickness, e.g. 0.001 and 0.12 give 0.121; subclasses can override
        /// it.
        /// </summary>
        public virtual float GetTotalThickness()
        {
            return TSteel + TConcrete;
        }


        public float TSteel { get; set; }
        public float TConcrete { get; set; }


        /// <summary>
        /// Runs once, before the type is first used. The array puts the trapezoid with a1 0.1 and
        /// a2 0.15 first, then a trapezoid with zero offsets, then the flat deck.
        /// </summary>
        static DeckSection()
        {
            var section1 = new DeckSectionTrapez();
            section1.SectionName = "Yangipkesim";
            var section2 = new DeckSectionTrapez();
            section2.SectionName = "Trapez";
            section2.a1 = 0.1f;
            section2.a2 = 0.15f;
            var section3 = new DeckSectionFloor();
            section3.SectionName = "Duz";

            DatabaseSections = new DeckSection[] { section2, section1, section3 };
        }

        /// <summary>
        /// A copy of the deck, value by value (AutoSavable.Clone), holding the same materials.
        /// </summary>
        public DeckSection CreateCopy()
        {
            DeckSection obj = (DeckSection)Clone();


            return obj;
        }

        public abstract Vector3f[] GetSectionPolygonPoints(Vector3f p1, Vector3f p2, Vector3f Normal);

        public abstract Vector3f[] GetSectionTopPoints(Vector3f p1, Vector3f p2, Vector3f Normal, float height);

        public abstract Vector3f CalculateDirVector();

        public abstract float GetUnitAreaWeight();
    }
}
