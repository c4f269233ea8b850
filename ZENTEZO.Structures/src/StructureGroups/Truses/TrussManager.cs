/*
 * Builds the built-in truss templates and caches their preview images. The static constructor
 * renders every template from GetTruss at widths 200, 400 and 800 into three lists before any
 * member is used. GetTrussImage reads those lists for the three cached widths and renders on
 * demand for any other width. GetTruss creates new Truss objects on each call, and GetTrussGroup
 * groups them by GroupName.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;
using System.Windows.Interop;


using System.Windows.Media.Media3D;
using System.Windows.Media;
using ZENTEZO.Structures.CopyOperations;


using ZENTEZO.Graphics;

using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using FeMesher;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureGroups.Truses.TrussChordShapes;
using ZENTEZO.Structures.StructureGroups.Truses.TrussInnerShape;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    /// <summary>
    /// general truss objecti üretir
    /// </summary>
    public class TrussManager
    {
        /// <summary>
        /// One preview list per width, read by GetTrussImage. Setctrussimages hands each list to
        /// Truss.CreateImage and discards the returned bitmaps.
        /// </summary>
        public static List<Binding.ObjePictureKey> ımages200;
        public static List<Binding.ObjePictureKey> ımages400;
        public static List<Binding.ObjePictureKey> ımages800;
        static TrussManager()
        {
            ımages200 = new List<Binding.ObjePictureKey>();
            ımages400 = new List<Binding.ObjePictureKey>();
            ımages800 = new List<Binding.ObjePictureKey>();
            try
            {
                Setctrussimages();
            }
            catch (System.IO.FileNotFoundException)
            {
                // The previews are drawn with WPF; where the runtime lacks it (Mono) the lists stay
                // empty and the templates are still made.
            }
        }
        /// <summary>
        /// truss image üretici
        /// </summary>
        public static void createtrussimages()
        {
        }
        static void Setctrussimages()
        {
            // Renders each template at all three widths. Passing a list with in gives CreateImage
            // a read-only reference to the list variable, not a copy of the list.
            Truss[] chords = GetTruss();
            foreach (Truss item in chords)
            {
                BitmapSource trss200 = item.CreateImage(200, in ımages200);
                BitmapSource trss400 = item.CreateImage(400, in ımages400);
                BitmapSource trss800 = item.CreateImage(800, in ımages800);
            }
        }
        /// <summary>
        /// makasları group adına göre grouplar
        /// </summary>
        /// <returns></returns>
        public static System.Linq.IGrouping<string, Truss>[] GetTrussGroup()
        {
            // Each of the four templates has its own GroupName, so this yields four groups of one.
            return GetTruss().GroupBy(c => c.GroupName).ToArray();
        }
        /// <summary>
        /// makasları döndürür
        /// </summary>
        /// <returns></returns>
        public static Truss[] GetTruss()
        {
            List<Truss> outtruse = new List<Truss>();
            // Every template has a flat bottom chord from ratio 0 to 1 at height 0. Its inner
            // chord peaks at height 1 at mid-span and sits at 0.4 at both ends. TrusChordPoint
            // takes the length ratio first, then the height.
            Truss onekculukmakas = new Truss();
            onekculukmakas.BottomChord.ChordPoints = new TrusChordPoint[] { new TrusChordPoint(0f, 0f), new TrusChordPoint(1, 0) };
            onekculukmakas.InnerChord.ChordPoints = new TrusChordPoint[] { new TrusChordPoint(0f, 0.4f), new TrusChordPoint(0.5f, 1), new TrusChordPoint(1, 0.4f) };

            // The templates differ only in part type and name: TrussPartCapraz here and for Gable,
            // TrussPartZigZag for Warren, and TrussPartEgik for Pratt. All use a
            // VerticalSymetricDiagonal inner shape.
            TrussPartCapraz captras = new TrussPartCapraz();
            onekculukmakas.Parts = new GeneralTrussPart[] { captras };
            onekculukmakas.InnerShape = new VerticalSymetricDiagonal();
            onekculukmakas.GroupName = "OnekcocukMakas";
            outtruse.Add(onekculukmakas);
            //-----------Gable-----
            Truss gablemakas = new Truss();
            gablemakas.BottomChord.ChordPoints = new TrusChordPoint[] { new TrusChordPoint(0f, 0f), new TrusChordPoint(1, 0) };
            gablemakas.InnerChord.ChordPoints = new TrusChordPoint[] { new TrusChordPoint(0f, 0.4f), new TrusChordPoint(0.5f, 1), new TrusChordPoint(1, 0.4f) };

            TrussPartCapraz captras1 = new TrussPartCapraz();
            gablemakas.Parts = new GeneralTrussPart[] { captras1 };
            gablemakas.InnerShape = new VerticalSymetricDiagonal();
            gablemakas.GroupName = "Gable";
            outtruse.Add(gablemakas);

            //--------------Warren-------
            Truss warren = new Truss();
            warren.BottomChord.ChordPoints = new TrusChordPoint[] { new TrusChordPoint(0f, 0f), new TrusChordPoint(1, 0) };
            warren.InnerChord.ChordPoints = new TrusChordPoint[] { new TrusChordPoint(0f, 0.4f), new TrusChordPoint(0.5f, 1), new TrusChordPoint(1, 0.4f) };

            TrussPartZigZag zapraz = new TrussPartZigZag();
            warren.Parts = new GeneralTrussPart[] { zapraz };
            warren.InnerShape = new VerticalSymetricDiagonal();
            warren.GroupName = "Warren";
            outtruse.Add(warren);
            //---------------Pratt----------------
            Truss pratt = new Truss();
            pratt.BottomChord.ChordPoints = new TrusChordPoint[] { new TrusChordPoint(0f, 0f), new TrusChordPoint(1, 0) };
            pratt.InnerChord.ChordPoints = new TrusChordPoint[] { new TrusChordPoint(0f, 0.4f), new TrusChordPoint(0.5f, 1), new TrusChordPoint(1, 0.4f) };

            TrussPartEgik eGIK = new TrussPartEgik();
            pratt.Parts = new GeneralTrussPart[] { eGIK };
            pratt.InnerShape = new VerticalSymetricDiagonal();
            pratt.GroupName = "Pratt";
            outtruse.Add(pratt);

            return outtruse.ToArray();
        }
        /// <summary>
        /// objectten image getirir
        /// </summary>
        public static System.Windows.Media.ImageSource GetTrussImage(Truss makas, int imagewitdh, int imageheight)
        {
            Truss[] outmakas = new Truss[1];
            outmakas[0] = makas;
            Truss[] chords = outmakas;
            // Only widths 200, 400 and 800 use the cached lists, and imageheight is not used for
            // them.
            switch (imagewitdh)
            {
                case 200:
                    // The entry is matched by comparing its truss with makas using ==. First
                    // throws InvalidOperationException when nothing matches, for example if the
                    // lists stayed empty.
                    return ımages200.First(c => c.truss == makas).GetPicture();


                case 400:
                    return ımages400.First(c => c.truss == makas).GetPicture();

                case 800:
                    return ımages800.First(c => c.truss == makas).GetPicture();
                // chords holds only makas, so this lookup by GroupName returns makas itself, which
                // is then rendered at the requested width and height.
                default:
                    Truss truss = chords.First(c => c.GroupName == makas.GroupName);
                    return truss.CreateImage(imagewitdh, imageheight);

            }
        }
    }
}
