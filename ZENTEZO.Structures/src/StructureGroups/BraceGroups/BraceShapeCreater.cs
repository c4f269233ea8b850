/*
 * Static brace-beam builders in which every method returns null without reading its arguments, and
 * none calls another. Callers of CreateBeams therefore get null both as the result and in
 * diagonals.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;

using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    /// <summary>
    /// The class is not declared static, so it can be instantiated even though all its members are
    /// static.
    /// </summary>
    public class BraceShapeCreater
    {
        /// <summary>
        /// The shape argument selects nothing here, and brace is never read.
        /// </summary>
        public static SteelBeam[] CreateBeams(BraceGroup brace, BraceShapeType shape, out SteelBeam[] diagonals)
        {
            // C# requires an out parameter to be assigned on every return path, so diagonals must
            // be set before returning.
            diagonals = null;
            return null;
        }

        /// <summary>
        /// Braceları şekilde oluşturuyor
        /// </summary>
        private static SteelBeam[] CreateBeamsinner( BraceGroup brace, BraceShapeType shape, out SteelBeam[] diagonals)
        {
            diagonals = null;
            return null;
        }

        /// <summary>
        /// noyktaları düşey düzlemde uzaklıklarına göre offsetliyor
        /// SIRALAMA ÖNEMLİ GELDİ DÖNEN SIRALAMA İLE ESAS NOKTALARIN UZAKLIĞI AYNI
        /// </summary>
        private static Vector3d[] ConvertPointsMidOfsetPoints(Vector3d[] points, Vector3d dir, float[] ofsets)
        {
            // The result is null for any points, dir or ofsets, so no point order carries through
            // to the output.
            return null;
        }

        /// <summary>
        /// This and the shape builders below share one signature: a group plus two point arrays,
        /// returning null.
        /// </summary>
        private static SteelBeam[] CreateX(BraceGroup Brace, Vector3d[] points1, Vector3d[] points2)
        {
            return null;
        }

        private static SteelBeam[] CreateYukarıV(BraceGroup Brace, Vector3d[] points1, Vector3d[] points2)
        {
            return null;

        }

        private static SteelBeam[] CreateAşagıV(BraceGroup Brace, Vector3d[] points1, Vector3d[] points2)
        {
          
            return null;

        }

        private static SteelBeam[] CreateBüyük(BraceGroup Brace, Vector3d[] points1, Vector3d[] points2)
        {
          
            return null;
        }

        private static SteelBeam[] CreateKücük(BraceGroup Brace, Vector3d[] points1, Vector3d[] points2)
        {
            return null;

        }

        private static SteelBeam[] CreateZigzag(BraceGroup Brace, Vector3d[] points1, Vector3d[] points2)
        {
            return null;

        }

        private static SteelBeam[] CreateZigzagTers(BraceGroup Brace, Vector3d[] points1, Vector3d[] points2)
        {
            return null;

        }

        private static SteelBeam[] CreateÜstileri(BraceGroup Brace, Vector3d[] points1, Vector3d[] points2)
        {
            return null;

        }

        private static SteelBeam[] CreateAltileri(BraceGroup Brace, Vector3d[] points1, Vector3d[] points2)
        {
            return null;
        }


    }


}
