/*
 * Carries the editing operations of one FEModel. The internal constructor stores the owning model
 * in fem, and the hinge and spring methods read and extend that model's collections through it.
 * Plastic hinges are added in two steps. The section overload builds one FramePlasHinge per
 * matching frame and relative location, then passes the batch to the params overload, which drops
 * hinges for frames that already carry one. Soil springs are spread over a shell's joints by area
 * through FEModel.AddSpring, and the list overload repeats this for each shell. AutoDivideType
 * lists the choices taken by the generic DivideFrame overload.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Genel;

namespace SonluEleman
{
    public partial class FEModel
    {
        /// <summary>
        /// Serializable, and it holds its model through fem, so serializing an editor takes the
        /// owning FEModel along with it.
        /// </summary>
        [Serializable]
        public class EditModel
        {
            /// <summary>
            /// The model that every edit acts on. It is set once by the constructor and read by the
            /// hinge and spring methods.
            /// </summary>
            private FEModel fem;
            /// <summary>
            /// Shells with an area below 1E-07 are treated as degenerate. The limit is static and
            /// shared by every model.
            /// </summary>
            public static double MinimumShellArea = 1E-07;

            /// <summary>
            /// Only code in this assembly can create an editor. FEModel's constructor creates one
            /// bound to itself and stores it in Edit.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal EditModel(FEModel fe)
            {
                fem = fe;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Dictionary<FrameNonlin, FrameNonlin[]> DivideSectionChangesToFrame()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public List<string> ErrorReport()
            {
                return null;
            }

            /// <summary>
            /// The set of occupied frames is taken from the hinges already in the model, before
            /// anything is added. As a result, two hinges in the same call for one hinge-free frame
            /// are both kept. Passing no hinges adds nothing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AssignPlasHngToEmptyFrames(params FramePlasHinge[] hngs)
            {
                // Mafsalı olmayan çubuklara verilen mafsallar modele eklenir; mafsalı olan çubuğunkiler atlanır.
                var dolu = new HashSet<Frame>(fem.PlasHinges.Select(h => h.Frame));
                // Accepted hinges are appended in the order they have in the argument array.
                fem.PlasHinges.AddRange(hngs.Where(h => !dolu.Contains(h.Frame)));
            }

            /// <summary>
            /// Frames are those of type Frame whose Section equals the design's DsgnSect; nonlinear
            /// frames are included, because OfType&lt;Frame&gt; keeps them. Three matching frames
            /// with RelLocs {0, 1} give six hinges, two per frame in RelLocs order. The params
            /// overload then keeps only those on frames without an existing hinge. An empty RelLocs
            /// yields no hinges.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AssignPlasHngToEmptyFrames(DesignNM2M3 TasKst, FramePlasHinge.HingeTypes HingeType, params double[] RelLocs)
            {
                // Tasarım kesitiyle aynı kesitteki çubuklara, verilen göreli yerlerde mafsal.
                AssignPlasHngToEmptyFrames(fem.Frames.OfType<Frame>().Where(f => f.Section == TasKst.DsgnSect)
                    .SelectMany(f => RelLocs.Select(r => new FramePlasHinge(f, r, TasKst, HingeType))).ToArray());
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsJointOnShellArea(Joint jnt, Shell4 shl, double ToleranceSquare, out Vec2 Izd2d, out Vec2[] poly)
            {
                // The out values are set before returning.
                Izd2d = default;
                poly = null;
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DivideShell(Shell4 s, Vec2 Izd2d, Vec2[] poly, double Tolerance)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void DivideShell(Vec2 n, Vec2[] p, double Tolerance, out Vec2[][] divided)
            {
                divided = null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Joint FindJointNear(Vec3 loc)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DivideSolid(Solid S, int Count01, int Count03, int Count04)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DivideShell(Shell4 shl, double MaxGen)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DivideShell(Shell4 S, int Count01, int Count03)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool DeleteJoint(Joint J, bool CheckSpec = true)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DeleteFrame(int Start, int Count)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DeleteFrame(IFrame F, bool DeleteUnconnectedJoints = true)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DeleteSolid(Solid S)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DeleteShell(Shell S)
            {
            }

            /// <summary>
            /// Calls the single-shell overload in list order. A joint shared by two shells receives
            /// one new spring from each, so its soil stiffness adds up. Calling again on the same
            /// shells adds further springs rather than replacing the earlier ones.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AssignSoilSpring(IList<Shell> Shells, double YatakKats)
            {
            	foreach (var shell in Shells)
            	    AssignSoilSpring(shell, YatakKats);
            }

            /// <summary>
            /// Worked example: a modulus of 20000 on a four-corner shell of area 2.0 gives k =
            /// 10000 per joint. The translational block is k times n times n transposed, so for a
            /// normal of (0, 0, 1) only entry [2,2] is nonzero and equals k. A tilted normal also
            /// fills off-diagonal terms, and the Tcl writer in OpenSeesData then reports the spring
            /// as a warning instead of writing it. Rows and columns 3 to 5 stay zero.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AssignSoilSpring(Shell shell, double YatakKats)
            {
            	// Winkler zemini düğümlere toplanır: her düğüme kabuğun normali doğrultusunda
            	// YatakKats·A/düğüm sayısı rijitliğinde bir zemin yayı.
            	shell.CalcVecs();
            	// CalcVecs is called above, before the area and DIR3 are read; keep it ahead of
            	// those reads.
            	var j = shell.AllJoints();
            	double k = YatakKats * shell.CalcArea() / j.Length;
            	var n = new[] { shell.DIR3.X, shell.DIR3.Y, shell.DIR3.Z };
            	foreach (var jnt in j)
            	{
            	    // AddSpring attaches a spring with six zero constants to the joint's own list.
            	    // The soil stiffness is put in FoundStiff just below.
            	    var spr = fem.AddSpring(jnt, new double[6]);
            	    spr.Type = Spring.WorkType.ZemYay;
            	    spr.FoundStiff = new double[6, 6];
            	    // Only the upper-left 3x3 block is filled. The product is symmetric, so entry
            	    // [a,b] equals [b,a].
            	    for (int a = 0; a < 3; a++)
            	        for (int b = 0; b < 3; b++)
            	            spr.FoundStiff[a, b] = k * n[a] * n[b];
            	}
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string DeleteAnalCase(AnalCase acase)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string DeleteLoadCase(LoadCase loadCase)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FEModel DisassambledModel()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void DivideAt(IFrame frm, List<double> relLocs)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void MoveLoad(Joint jnt, Frame.Load load, IFrame frm)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DivideFrame(IFrame frm, double AbsoluteLength)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DivideFrame(IFrame F, int Count)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DivideFrame(List<Frame> frames, int Count)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DivideFrame<T>(IList<T> frames, AutoDivideType DivType) where T : IFrame
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AssignConcStruc()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AssignConcStruc(bool MesnetEkle)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AssignConcStruc(bool MesnetEkle, Genel.Arayuz.List2<double> ZVal)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool DeleteSection(FrameSection SecDel)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FEModel Clone()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Genel.Arayuz.List2<IJointed> StructuralMembers()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void UpdateConnectedMembers()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public string NewName(int Tip, string StartWith = "")
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string UniqueName<T>(string name, IList<T> items) where T : INamed
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Material CopyMaterial(Material mat, string name = "")
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FrameSection CopySection(FrameSection sect, Material mat, string name = "")
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool CheckShell(Shell4 item)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal List<DesignBase.EtriyeOz> StirrupList()
            {
                return null;
            }

            /// <summary>
            /// Values start at 1, so default(AutoDivideType), which is 0, matches neither named
            /// member.
            /// </summary>
            public enum AutoDivideType
            {
                FromJoints = 1,
                FromPointLoads = 2
            }
        }
    }
}
