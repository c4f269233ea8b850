/*
 * Shared base for crane macro groups. It places the two cranes and their rails over two column
 * groups, builds the crane load case, orders columns by length and lists the group's exploded
 * elements. create__cranepart reads ColumnGroup1, ColumnGroup2, H and B, then fills Cranes and
 * Rails. CraneLoadCase reads Cranes and Rails as the first and the mirrored side.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameSections;
using System.Collections.Generic;
using System.Linq;
using System;
using ZENTEZO.Structures.Namings;
using System.Xml.Serialization;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    public abstract partial class CranemakroBase : StructureGroup
    {
        protected static readonly string cranekey = string.Empty;

        public CranemakroBase() : base()
        {
            // Both values are passed to LoadCaseCrane together with the two cranes.
            KaynakPayandaBoyu = 0.15f;
            KaynakPayandaAralik = 0.24f;
        }
        public override string MenuGroupType { get; } = "Vinç Yapısı";

        /// <summary>
        /// Passed to DragY at the start and at the end of each crane.
        /// </summary>
        public float KrenKirişBaşOfset { get; set; } = 1.5f;
        public float KrenKirişSonOfset { get; set; } = 1.5f;
        protected void create__cranepart()
        {
            // Example: an H of 6 lifts the crane points to Y 6 + 0.7 + 0.5 = 7.2 above the first
            // columns' start points, with the rails 0.7 lower at 6.5. The second crane and rail
            // take Z mirrored across B, so with B 20 a Z of 0 becomes 20.
            float h = H._value;
            Vector3d pcol11 = ColumnGroup1.First().GetStartPoint().Coordinates.ToVector3D();

            float krenbeamH = 0.7f;
            float krenbeamhalkaH = 0.5f;

            Vector3d zs = new Vector3d(0, h + krenbeamH + krenbeamhalkaH, 0);

            Vector3d pcrbasg1 = pcol11 + zs;
            Vector3d pcrsong1 = ColumnGroup2.First().GetStartPoint().Coordinates.ToVector3D() + zs;
            Vector3d pcrbasg2 = new Vector3d(pcrbasg1.X, pcrbasg1.Y, B._value - pcrbasg1.Z);
            Vector3d pcrsong2 = new Vector3d(pcrsong1.X, pcrsong1.Y, B._value - pcrsong1.Z);

            Vector3d pcrbasrlg1 = pcrbasg1 - new Vector3d(0, krenbeamH, 0);
            Vector3d pcrsonrlg1 = pcrsong1 - new Vector3d(0, krenbeamH, 0);
            Vector3d pcrbasrlg2 = pcrbasg2 - new Vector3d(0, krenbeamH, 0);
            Vector3d pcrsonrlg2 = pcrsong2 - new Vector3d(0, krenbeamH, 0);

            var leftcran = new Crane(pcrbasg1.DragY(KrenKirişBaşOfset), pcrsong1.DragY(KrenKirişSonOfset));
            var leftrail = new ShapedRails() { StartPoint = pcrbasrlg1, EndPoint = pcrsonrlg1 };

            var rightcran = new Crane(pcrbasg2.DragY(KrenKirişBaşOfset), pcrsong2.DragY(KrenKirişSonOfset));
            var rightrail = new ShapedRails() { StartPoint = pcrbasrlg2, EndPoint = pcrsonrlg2 };

            // Index 0 holds the first side and index 1 the mirrored side, the order CraneLoadCase
            // passes to LoadCaseCrane.
            Cranes = new Crane[] { leftcran, rightcran };
            Rails = new CraneRails[] { leftrail, rightrail };
        }
        public override void CreateEntity()
        {
            Entities = new SurfaceEntity[] { };
        }
        public LoadCaseCrane CraneLoadCase()
        {
            var ldc = new LoadCaseCrane(Cranes[0], Cranes[1], KaynakPayandaBoyu, KaynakPayandaAralik);
            // The bracket distance is half the wheel spacing widened by 10%: the default 3 gives
            // 1.65.
            var kap_brackets = ldc.Crane.TekerleklerArasıMesafe / 2 * 1.1f;
            ldc.Crane.ResolveLoadsToStructure(this);
            ldc.Crane.ResolveBracketLoadsToStructure(this, kap_brackets);

            return ldc;
        }
        /// <summary>
        /// Orders each array in place, longest column first by start-to-end distance, using
        /// adjacent swaps over length - 1 passes. For example, lengths 4, 6, 5 end as 6, 5, 4. The
        /// callers' arrays are changed, and equal lengths keep their order.
        /// </summary>
        protected void sortcolumns(Column[] col1, Column[] col2)
        {
            for (int pass = 1; pass < col1.Length; pass++)
            for (int i = 1; i < col1.Length; i++)
            {
                var p1 = col1[i - 1].GetStartPoint().Coordinates.Distance(col1[i - 1].GetEndPoint().Coordinates);
                var p2 = col1[i].GetStartPoint().Coordinates.Distance(col1[i].GetEndPoint().Coordinates);
                if (p1 < p2)
                {
                    var temp = col1[i - 1];
                    col1[i - 1] = col1[i];
                    col1[i] = temp;

                }
            }
            for (int pass = 1; pass < col2.Length; pass++)
            for (int i = 1; i < col2.Length; i++)
            {
                var p1 = col2[i - 1].GetStartPoint().Coordinates.Distance(col2[i - 1].GetEndPoint().Coordinates);
                var p2 = col2[i].GetStartPoint().Coordinates.Distance(col2[i].GetEndPoint().Coordinates);
                if (p1 < p2)
                {
                    var temp = col2[i - 1];
                    col2[i - 1] = col2[i];
                    col2[i] = temp;
                }
            }
        }
        /// <summary>
        /// Returns the group itself with its cranes, rails, column bracings, every bracing's child
        /// elements and the uniform loads.
        /// </summary>
        public override StructureBaseElement[] GetExplodedElements()
        {
            var uni = GetUniformLoads();
            var bracs = GetColumnBracings();
            var bracel = new List<StructureBaseElement>();
            foreach (var br in bracs) bracel.AddRange(br.GetChildElements());
            return StructureBaseElement.ToArray(this, Cranes, Rails, bracs, bracel, uni);
        }
        public override StructureGroup CreateCopyProperties()
        {
            // Activator.CreateInstance needs a public parameterless constructor on the concrete
            // type. Only the two crane beam offsets are carried over.
            var cr = (CranemakroBase)Activator.CreateInstance(GetType());
            cr.KrenKirişBaşOfset = KrenKirişBaşOfset;
            cr.KrenKirişSonOfset = KrenKirişSonOfset;
            return cr;
        }
    }
}
