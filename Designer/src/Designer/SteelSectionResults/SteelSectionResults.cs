/*
 * Defines the value-type records that each carry one design check: the input figures the designer
 * stores and the resulting Safe ratio. Shear is the only struct that derives its ratio, taking
 * Safe as the larger of its two axis ratios. All the others return whatever Safe was last set to.
 * Every struct reports IsYeterli as Safe below 1, so IsYeterli is false for a ratio of exactly 1.
 * Because these are structs, a copy read into a local variable is independent, and setting its
 * properties leaves the stored result unchanged.
 */
using System.Runtime.CompilerServices;
using CoreApi.AutoSaving;

namespace Designer.SteelSectionResults
{
    /// <summary>
    /// Safe is stored apart from Safe_N, Safe_M2 and Safe_M3; setting those three does not change
    /// Safe, so the caller must set the combined ratio itself.
    /// </summary>
    public struct PMM
    {
        private float mn2;
        private float mn3;
        private float pn;
        private float mu2;
        private float mu3;
        private float pu;
        public float Mn2 { [MethodImpl(MethodImplOptions.NoInlining)] get => mn2; [MethodImpl(MethodImplOptions.NoInlining)] set => mn2 = value; }
        public float Mn3 { [MethodImpl(MethodImplOptions.NoInlining)] get => mn3; [MethodImpl(MethodImplOptions.NoInlining)] set => mn3 = value; }
        public float Pn { [MethodImpl(MethodImplOptions.NoInlining)] get => pn; [MethodImpl(MethodImplOptions.NoInlining)] set => pn = value; }
        public float Mu2 { [MethodImpl(MethodImplOptions.NoInlining)] get => mu2; [MethodImpl(MethodImplOptions.NoInlining)] set => mu2 = value; }
        public float Mu3 { [MethodImpl(MethodImplOptions.NoInlining)] get => mu3; [MethodImpl(MethodImplOptions.NoInlining)] set => mu3 = value; }
        public float Pu { [MethodImpl(MethodImplOptions.NoInlining)] get => pu; [MethodImpl(MethodImplOptions.NoInlining)] set => pu = value; }
        public float Safe_N { [MethodImpl(MethodImplOptions.NoInlining)] get => safeN; [MethodImpl(MethodImplOptions.NoInlining)] set => safeN = value; }
        public float Safe_M2 { [MethodImpl(MethodImplOptions.NoInlining)] get => safeM2; [MethodImpl(MethodImplOptions.NoInlining)] set => safeM2 = value; }
        public float Safe_M3 { [MethodImpl(MethodImplOptions.NoInlining)] get => safeM3; [MethodImpl(MethodImplOptions.NoInlining)] set => safeM3 = value; }
        public float Safe { [MethodImpl(MethodImplOptions.NoInlining)] get => safe; [MethodImpl(MethodImplOptions.NoInlining)] set => safe = value; }
        /// <summary>
        /// Plain byte field that nothing in these structs reads or sets, so it holds whatever the
        /// caller stores.
        /// </summary>
        public byte PmmFormuleIndex;
        private float safeN;
        private float safeM2;
        private float safeM3;
        private float safe;
        /// <summary>
        /// A freshly defaulted struct has Safe 0 and so reads as true even if no check was run.
        /// </summary>
        public bool IsYeterli { [MethodImpl(MethodImplOptions.NoInlining)] get => Safe < 1; }
    }

    /// <summary>
    /// Each bending axis keeps its own type value in M2Type or M3Type alongside its figures, but a
    /// single Safe ratio covers both axes.
    /// </summary>
    public struct BendingAisc
    {
        private float mu2;
        private float mu3;
        private float mn2;
        private BendingResultType m2Type;
        private float mn3;
        private BendingResultType m3Type;
        private float safe;
        public float Mu2 { [MethodImpl(MethodImplOptions.NoInlining)] get => mu2; [MethodImpl(MethodImplOptions.NoInlining)] set => mu2 = value; }
        public float Mu3 { [MethodImpl(MethodImplOptions.NoInlining)] get => mu3; [MethodImpl(MethodImplOptions.NoInlining)] set => mu3 = value; }
        public float Mn2 { [MethodImpl(MethodImplOptions.NoInlining)] get => mn2; [MethodImpl(MethodImplOptions.NoInlining)] set => mn2 = value; }
        public BendingResultType M2Type { [MethodImpl(MethodImplOptions.NoInlining)] get => m2Type; [MethodImpl(MethodImplOptions.NoInlining)] set => m2Type = value; }
        public float Mn3 { [MethodImpl(MethodImplOptions.NoInlining)] get => mn3; [MethodImpl(MethodImplOptions.NoInlining)] set => mn3 = value; }
        public BendingResultType M3Type { [MethodImpl(MethodImplOptions.NoInlining)] get => m3Type; [MethodImpl(MethodImplOptions.NoInlining)] set => m3Type = value; }
        public float Safe { [MethodImpl(MethodImplOptions.NoInlining)] get => safe; [MethodImpl(MethodImplOptions.NoInlining)] set => safe = value; }
        public bool IsYeterli { [MethodImpl(MethodImplOptions.NoInlining)] get => Safe < 1; }

    }

    /// <summary>
    /// LBuck2 and LBuck3 are stored per axis; Safe does not depend on them or on N, Pn or
    /// PnCapacity in this struct.
    /// </summary>
    public struct Compression
    {
        private float lBuck2;
        private float lBuck3;
        private float n;
        private float pn;
        private float pnCapacity;
        private float safe;
        public float LBuck2 { [MethodImpl(MethodImplOptions.NoInlining)] get => lBuck2; [MethodImpl(MethodImplOptions.NoInlining)] set => lBuck2 = value; }
        public float LBuck3 { [MethodImpl(MethodImplOptions.NoInlining)] get => lBuck3; [MethodImpl(MethodImplOptions.NoInlining)] set => lBuck3 = value; }
        public float N { [MethodImpl(MethodImplOptions.NoInlining)] get => n; [MethodImpl(MethodImplOptions.NoInlining)] set => n = value; }
        public float Pn { [MethodImpl(MethodImplOptions.NoInlining)] get => pn; [MethodImpl(MethodImplOptions.NoInlining)] set => pn = value; }
        public float PnCapacity { [MethodImpl(MethodImplOptions.NoInlining)] get => pnCapacity; [MethodImpl(MethodImplOptions.NoInlining)] set => pnCapacity = value; }
        public float Safe { [MethodImpl(MethodImplOptions.NoInlining)] get => safe; [MethodImpl(MethodImplOptions.NoInlining)] set => safe = value; }
        public bool IsYeterli { [MethodImpl(MethodImplOptions.NoInlining)] get => Safe < 1; }

    }

    /// <summary>
    /// One pair of figures with one ratio; the point result uses it for the Kren flange shear and
    /// web stress checks.
    /// </summary>
    public struct SingleDesignResult
    {
        private float vu;
        private float vn;
        private float safe;
        public float Vu { [MethodImpl(MethodImplOptions.NoInlining)] get => vu; [MethodImpl(MethodImplOptions.NoInlining)] set => vu = value; }
        public float Vn { [MethodImpl(MethodImplOptions.NoInlining)] get => vn; [MethodImpl(MethodImplOptions.NoInlining)] set => vn = value; }
        public float Safe { [MethodImpl(MethodImplOptions.NoInlining)] get => safe; [MethodImpl(MethodImplOptions.NoInlining)] set => safe = value; }
        public bool IsYeterli { [MethodImpl(MethodImplOptions.NoInlining)] get => Safe < 1; }

    }

    /// <summary>
    /// Shear is checked separately about axes 2 and 3, each with its own figures and ratio.
    /// </summary>
    public struct Shear
    {
        private float vu2;
        private float vu3;
        private float vn2;
        private float vn3;
        private float safe2;
        private float safe3;
        public float Vu2 { [MethodImpl(MethodImplOptions.NoInlining)] get => vu2; [MethodImpl(MethodImplOptions.NoInlining)] set => vu2 = value; }
        public float Vu3 { [MethodImpl(MethodImplOptions.NoInlining)] get => vu3; [MethodImpl(MethodImplOptions.NoInlining)] set => vu3 = value; }
        public float Vn2 { [MethodImpl(MethodImplOptions.NoInlining)] get => vn2; [MethodImpl(MethodImplOptions.NoInlining)] set => vn2 = value; }
        public float Vn3 { [MethodImpl(MethodImplOptions.NoInlining)] get => vn3; [MethodImpl(MethodImplOptions.NoInlining)] set => vn3 = value; }
        public float Safe2 { [MethodImpl(MethodImplOptions.NoInlining)] get => safe2; [MethodImpl(MethodImplOptions.NoInlining)] set => safe2 = value; }
        public float Safe3 { [MethodImpl(MethodImplOptions.NoInlining)] get => safe3; [MethodImpl(MethodImplOptions.NoInlining)] set => safe3 = value; }
        /// <summary>
        /// The section forces at the point where the shear was checked.
        /// </summary>
        public SectionForces CriticalForce;
        /// <summary>
        /// Read-only, so set Safe2 and Safe3 instead; Safe2 0.6 and Safe3 0.8 give 0.8 and
        /// IsYeterli true, while Safe3 1.2 would make it false.
        /// </summary>
        public float Safe { [MethodImpl(MethodImplOptions.NoInlining)] get => System.Math.Max(safe2, safe3); }
        public bool IsYeterli { [MethodImpl(MethodImplOptions.NoInlining)] get => Safe < 1; }

    }
}
