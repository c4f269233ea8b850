namespace KesitHesap
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Genel;
    using CoreApi;
    using nDocument;
    using ZENTEZO.Structures.StructureElements.Frames;
    using static DesignMap;
    using ZENTEZO.Structures.FrameSections.ColdForm;
    using ZENTEZO.Numerics.LinearAlgebra;
    using ZENTEZO.Structures.Materials;
    using ZENTEZO.FiniteElements;
    using ZENTEZO.Structures;

    /// <summary>
    /// Static helpers for cold-formed member checks: building section parts and their points on a
    /// design frame, and the frame design types this check accepts.
    /// </summary>
    public static partial class AISIFrameCheck
    {
        internal static float MomGuvKats = 1.0f;



        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InceCidarAsikKusak(DesignMap.MapFrame desfrm, DocBase dbase)
        {
        }

        /// <summary>
        /// One flat or curved part of a cold-formed section, holding its geometry, stiffness and
        /// buckling values.
        /// </summary>
        internal partial class CldFrmParca
        {
            internal RijitTip RijTip;
            internal TasarTip TasTip;
            internal float WebDepth
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return 0;
                }
            }
            internal float OverallDepth
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return 0;
                }
            }

            internal float WidthToThickness;
            internal float ElementCount;
            internal float CoefficientTwo;
            internal float CoefficientOne;
            internal float Lambda;
            internal float LoadedWidth;
            internal float w_Eksenel;
            internal CldFrmParca Rijitlestirici;

            internal float CornerRadius;
            internal float OuterCornerRadius;
            internal float FlangeDistance;
            internal float RequiredInertia, StiffenerInertia, InertiaX;

            internal float BucklingFactor;
            internal float AdjustedBucklingFactor;

            internal float yCG;
            internal float yOrta;
            internal float Aeff; 
            internal float GerOrn;
            internal byte Durum;

            /// <summary>
            /// Flat part. LoadedWidth is the straight distance between the end points, e.g. (0,0)
            /// to (3,4) gives 5.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CldFrmParca(Vec2f p0, Vec2f p1, float t, float w_Eksenel)
            {
                this.LoadedWidth = (float)(p1 - p0).Length;
                this.w_Eksenel = w_Eksenel;
                this.WidthToThickness = LoadedWidth;
            }
            /// <summary>
            /// Corner part. Example: R = 3, t05 = 0.75 and EgrilikAci = 1.5708 give
            /// OuterCornerRadius 3.75 and RequiredInertia 1.5708 * 3 * 3.75 ≈ 17.67.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CldFrmParca(Vec2f p0, Vec2f p1, float R, float t05, float EgrilikAci)
            {
                this.CornerRadius = R;

                this.OuterCornerRadius = R + t05;
                this.FlangeDistance = (EgrilikAci);
                this.RequiredInertia = (EgrilikAci * R * OuterCornerRadius);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static List<CldFrmParca> Kesit(ColdFormSection cfSec, float t, bool KesitCevir)
            {
                return null;
            }

            internal enum RijitTip
            {
                RijitYok = 0,
                RijitOrta = 1,
                RijitCok = 2,
                Kose = 3,
            };
            internal enum TasarTip
            {
                Burkulmali = 0,
                Burkumasiz = 1,
                Govde = 2,
            };
        }
    }       
}
