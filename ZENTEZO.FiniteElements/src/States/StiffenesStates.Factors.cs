/*
 * Stores one public double factor per member kind and action, covering shear walls, floors, frame
 * beams and columns, wall bars, and steel beams and columns in plane, shear, bending, axial and
 * torsion, plus the EnableCustomEndRelease flag. The fields are read and written directly, with no
 * range checks.
 */
using CoreApi.AutoSaving;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.States
{
    public partial class StiffenesStates : AutoSavable
    {
        /// <summary>
        /// Every factor starts at 0.0 and the flag at false, since the empty constructor assigns
        /// none of them.
        /// </summary>
        public double ShearWallPlane;

        public double ShearWallBodrumPlane;

        public double FloorPlane;

        public double ShearWallPlaneShear;

        public double ShearWallPlaneShear_RijitAzalt;

        public double ShearWallBodrumPlaneShear;

        public double FloorPlaneShear;

        public double ShearWallBending;

        public double ShearWallBodrumBending;

        public double FloorBending;

        public double BağKirişiEğilme;

        public double ÇerceveKirişiEğilme;

        public double ÇerceveKirişiBurulma;

        public double ÇerçeveKolonuEğilme;

        public double PerdeÇubukEğilme;

        public double PerdeÇubukKesme;

        public double SteelBeamBending;

        public double SteelBeamShear;

        public double SteelBeamAxial;

        public double SteelBeamTorsion;

        public double SteelColumnBending;

        public double SteelColumnShear;

        public double SteelColumnAxial;

        public double SteelColumnTorsion;

        public bool EnableCustomEndRelease;
    }
}
