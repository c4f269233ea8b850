/*
 * Holds the data used to decide whether two parts or assemblies are congruent, and the tests that
 * compare two such records. IsEqual branches on the kind of the parent element and hands off to
 * that element's own shape comparison. IsCongruent first runs IsSpeedTest as a quick filter on
 * part type and the first three test axes, then compares the equality data face by face. The
 * static FindMinimumMasscenterDiffrence overloads repeatedly move mass centres by MoveAsVector
 * along the V1 vectors of two axes, keeping the closest approach to a target centre.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Namings;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.CongruentFinders
{
    /// <summary>
    /// TestAxis and equality_datas are read by index in IsSpeedTest and IsCongruent, so both must
    /// be set before those run, and TestAxis needs at least three entries.
    /// </summary>
    public abstract class CongruentInfo
    {
        /// <summary>
        /// IsSpeedTest compares entries 0, 1 and 2 by position. FindMinimumMasscenterDiffrence uses
        /// them as u, v and origin. calculateaxis pairs every entry with every entry of another
        /// record, so three axes against three give nine.
        /// </summary>
        public CongruentAxis[] TestAxis;
        /// <summary>
        /// Compared with the other record's array position by position in test, so both arrays must
        /// list their faces in matching order.
        /// </summary>
        internal Equaltydata[] equality_datas;

        /// <summary>
        /// Must be true on both records, or IsSpeedTest, and so IsCongruent, returns false.
        /// </summary>
        public bool iscalcultable;
        public double SurfaceArea { get; set; }
        public SolidFaceInfo[] FaceInfos { get; set; }
        public object ParentElement { get; set; }

        /// <summary>
        /// IsEqual and IsSpeedTest return false at once when the two records' types differ.
        /// </summary>
        public Type PartType { get; set; }

        /// <summary>
        /// Set while the info's part is being given its name.
        /// </summary>
        public bool IsAssing;

        /// <summary>
        /// Whether the two parts (or assemblies) are the same shape: same kind, and congruent by
        /// their own test (a member: same section, material and length; a part: the same shape
        /// wherever it stands, a plate the same thickness and outline; an assembly: the same
        /// parts at the same distances from its main part).
        /// </summary>
        public bool IsEqual(CongruentInfo other)
        {
            // A null other fails here, before other.ParentElement is read by the casts below.
            if (other == null || PartType != other.PartType)
                return false;
            // Only these three parent kinds can be equal. Any other parent falls through to false,
            // even when compared with itself.
            if (ParentElement is StructureBaseElement element)
                return element.IsShapeCongruent((StructureBaseElement)other.ParentElement, new ShapeCongruentOption());
            if (ParentElement is ConnectionElement part)
                return part.IsShapeCongruent((ConnectionElement)other.ParentElement, ShapeCongruentOption.Perimeter);
            if (ParentElement is DrawingAssembly assembly)
            {
                // The same number of parts, each matched by an identical part of the other that
                // stands as far from the main part's centre.
                var otherassembly = (DrawingAssembly)other.ParentElement;
                // This is a working copy: each matched part is removed, so it cannot match a
                // second part of this assembly, and repeated identical parts must pair off one for
                // one.
                var parts = otherassembly.Parts.ToList();
                // The reference centre is the main part's mass centre. It falls back to the first
                // part's when there is no main part, and to a default Vector3d when the assembly
                // is empty.
                var centre = (assembly.MainPart ?? assembly.Parts.FirstOrDefault())?.GetMassCenterPoint() ?? new Vector3d();
                var othercentre = (otherassembly.MainPart ?? parts.FirstOrDefault())?.GetMassCenterPoint() ?? new Vector3d();
                // Example: with three parts on each side, each part here must find, among the
                // other's still unmatched parts, an equal part whose distance to its centre
                // differs from its own by under 0.001. All stops at the first part that finds
                // none.
                return assembly.Parts.Length == parts.Count && assembly.Parts.All(a =>
                {
                    var distance = a.GetMassCenterPoint().DistanceTo(centre);
                    // A part with no tag never matches. Because && short-circuits, the distance is
                    // only measured for candidates whose tags are equal.
                    var match = parts.FirstOrDefault(b => a.CongruentInfoTag != null && a.CongruentInfoTag.IsEqual(b.CongruentInfoTag)
                                                          && Math.Abs(b.GetMassCenterPoint().DistanceTo(othercentre) - distance) < 1e-3);
                    // Remove returns true when it takes the match out, so a found match both
                    // passes this part and leaves the pool.
                    return match != null && parts.Remove(match);
                });
            }
            return false;
        }

        /// <summary>
        /// This quick filter runs before the face comparison. Both records must be calculable and
        /// of the same part type, and their axes 0, 1 and 2 must each compare as 0 under
        /// AxisComparer.Comparer.
        /// </summary>
        public bool IsSpeedTest(CongruentInfo inf2)
        {

            if (!iscalcultable || !inf2.iscalcultable)
                return false;
            if (PartType != inf2.PartType)
                return false;
            if (AxisComparer.Comparer.Compare(TestAxis[0], inf2.TestAxis[0]) != 0)
                return false;
            if (AxisComparer.Comparer.Compare(TestAxis[1], inf2.TestAxis[1]) != 0)
                return false;
            if (AxisComparer.Comparer.Compare(TestAxis[2], inf2.TestAxis[2]) != 0)
                return false;

            return true;
        }
        /// <summary>
        /// Crosses each axis of this record with each axis of info through getWithCrossProduct, in
        /// row order, so the first results all come from TestAxis[0]. Any exception becomes a null
        /// result, so callers must check for null.
        /// </summary>
        protected CongruentAxis[] calculateaxis(CongruentInfo info)
        {
            try
            {

                return TestAxis
                .SelectMany(ob => info.TestAxis
                                      .Select(tb => ob.getWithCrossProduct(tb))).ToArray();
            }
            catch (Exception ex)
            {
                return null;
            }

        }

        /// <summary>
        /// IsSpeedTest runs first, so faces are only compared for records already matched on type
        /// and axes. ToArray hands test copies of both arrays.
        /// </summary>
        public bool IsCongruent(CongruentInfo inf2)
        {
            if (!IsSpeedTest(inf2))
                return false;
            return test
                (this, inf2,
                equality_datas.ToArray(),
                 inf2.equality_datas.ToArray());

        }

        internal void updateequaldatas(CongruentAxis axis)
        {
            for (int i = 0; i < equality_datas.Length; i++)
            {
                this.equality_datas[i].UpdateData(axis);
            }
        }

        /// <summary>
        /// Compares the arrays position by position with Equaltydata.IsCongruent and stops at the
        /// first mismatch. An exception at one position, such as datas2 being shorter, is caught
        /// and that position goes uncounted, so the final check returns false. Two empty arrays
        /// return true.
        /// </summary>
        private static bool test(CongruentInfo inf1, CongruentInfo inf2,
            Equaltydata[] datas1, Equaltydata[] datas2)
        {

            int samecount = 0;
            for (int i = 0; i < datas1.Length; i++)
            {
                try
                {
                    {
                        var iscongruent = Equaltydata.IsCongruent(datas1[i], datas2[i]);

                        if (!iscongruent)
                            return false;
                        else samecount++;
                    }

                }
                catch { }

            }
            if (samecount == datas1.Length)
                return true;
            return false;
        }

        /// <summary>
        /// Starts from the part's mass centre and moves it by step along TestAxis[0].V1 and
        /// TestAxis[1].V1, tracking the smallest distance to currentmasscenter. The inner loop ends
        /// at the first move that does not get closer. step is the part's largest extent from
        /// origin divided by 1000, so an extent of 5000 gives 5. masscenter is moved in place
        /// throughout.
        /// </summary>
        internal static void FindMinimumMasscenterDiffrence(CongruentInfoPart info,
            Vector3d currentmasscenter, out Vector3d masscenter)
        {
            int count = 1000;
            Vector3d testvector = info.ParentDrawingElement.GetMassCenterPoint();
            masscenter = info.ParentDrawingElement.GetMassCenterPoint();
            double mindistance = testvector.DistanceTo(currentmasscenter);

            var u = info.TestAxis[0];
            var v = info.TestAxis[1];
            var origin = info.TestAxis[2];

            double maxdist = info.ParentDrawingElement.GetMaxDistance(origin, u, v);
            double step = maxdist / count;

            for (int ix = 0; ix < count; ix++)
                for (int iy = 0; iy < count; iy++)
                {
                    masscenter = masscenter.MoveAsVector(u.V1, v.V1, step);
                    double test = masscenter.DistanceTo(currentmasscenter);
                    if (test < mindistance)
                        mindistance = test;
                    else
                        break;
                }

        }
        /// <summary>
        /// Moves all parts' mass centres together by the same step along assemblyaxis[0] and [1],
        /// judging each move only by how close the first centre comes to currentmasscenter[0].
        /// Whenever that distance improves, masscenter takes the whole moved set. step is the
        /// largest extent of any part divided by 1000. infos and currentmasscenter must not be
        /// empty.
        /// </summary>
        internal static void FindMinimumMasscenterDiffrence(List<IDrawingPart> infos, CongruentAxis[] assemblyaxis,
           Vector3d[] currentmasscenter, out Vector3d[] masscenter)
        {
            int count = 1000;

            var u = assemblyaxis[0];
            var v = assemblyaxis[1];
            var origin = assemblyaxis[2];



            Vector3d[] testvector = infos.Select(yy => yy.GetMassCenterPoint()).ToArray();
            masscenter = infos.Select(yy => yy.GetMassCenterPoint()).ToArray();
            double mindistance = testvector[0].DistanceTo(currentmasscenter[0]);
            double maxdist = infos.Max(yy => yy.GetMaxDistance(origin, u, v));
            double step = maxdist / count;

            for (int ix = 0; ix < count; ix++)
                for (int iy = 0; iy < count; iy++)
                {
                    for (int i = 0; i < testvector.Length; i++)
                    {
                        testvector[i] = testvector[i].MoveAsVector(u.V1, v.V1, step);
                    }
                    double test = testvector[0].DistanceTo(currentmasscenter[0]);
                    if (test < mindistance)
                    {
                        mindistance = test;
                        for (int i = 0; i < testvector.Length; i++)
                        {
                            masscenter[i] = testvector[i];
                        }
                    }
                    else
                        break;
                }

        }
        internal void FindMassCenter(CongruentAxis ilkeksen, out Vector3d masscenter)
        {

            masscenter = new Vector3d();
        }


    }

    /// <summary>
    /// An abstract comparison contract tied to one drawing part; each IsEqual call supplies a pair
    /// of axes.
    /// </summary>
    public abstract class ObjectCongrumetBase
    {
        public IDrawingPart ParentObject;
        public bool IsAssing;

        public abstract bool IsEqual(ObjectCongrumetBase other, CongruentAxis axis1, CongruentAxis axis2);
        public abstract void AssingSameInfos(ObjectCongrumetBase[] sameothers);
    }

}
