/*
 * Builds steel column groups from part columns and keeps the group's elements in step with its
 * settings. UpdateStructureGroupsInner clears Elements and calls CreateParts, which each kind
 * overrides to add its part columns. It then turns the parts into SteelColumns, gives each one the
 * group's Material, and files them under ColumnPartKey. Section, StartPoint and the axes read a
 * column built from the first part column, so parts must be laid before they are read. A copy
 * takes its settings through CreateCopyProperties; CreateCopy then moves the base point and lays
 * the parts again.
 */
using CoreApi.Alingment;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using SectionDesigner;
using SectionDesigner.GroupSections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Loads;
using System.Windows.Media;
using ZENTEZO.Structures.Materials;
using System.ComponentModel;
using System.Windows.Media.Media3D;
using System.Linq;
using System.Drawing;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements;
using System.Collections.Generic;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroupPart;
using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureGroups
{
    namespace ColumnGroup
    {








        public abstract partial class ColumnGroup : StructureGroup
        {
            #region Regions

            /// <summary>
            /// CreateCopyProperties builds copies through the runtime type's public parameterless
            /// constructor, so each kind needs one; both kinds shown here have it.
            /// </summary>
            public ColumnGroup()
            {
            }

            /// <summary>
            /// CreateColumnGroup calls the virtual SetValues, so a derived override runs before the
            /// derived constructor body; the given p1 and h then stand over its defaults.
            /// </summary>
            public ColumnGroup(Vector3d p1, float h)
            {
                CreateColumnGroup(p1, h);
            }

            /// <summary>
            /// A column standing from the first node to the last one above it.
            /// </summary>
            public ColumnGroup(ZENTEZO.FiniteElements.NodeFE[] nodes) : this(nodes[0].Position, (float)(nodes[nodes.Length - 1].Position - nodes[0].Position).Length)
            {
            }

            #endregion

            #region Properties

            /// <summary>
            /// Base point of the group: the shown kinds use X and Y as the part column's plan
            /// offset and Z as its base height.
            /// </summary>
            public Vector3d P1 { get; set; }
            /// <summary>
            /// Height of the group, passed as the part column's HTop by the shown kinds'
            /// CreateParts.
            /// </summary>
            public float H { get; set; }
            /// <summary>
            /// Reading this needs at least one part column in Elements, or the index fails. For
            /// PartColumnDüz, each read builds a new column.
            /// </summary>
            public Vector3d StartPoint { get => PartColumns[0].Columns[0].StartPoint; }

            #endregion
            #region ColumnProperties

            /// <summary>
            /// For example, new DoubleChannel(p, 2500) runs SetValues first, setting H to 3000,
            /// then sets H to 2500. Setting P1 and H before SetValues would let the defaults
            /// overwrite them.
            /// </summary>
            public void CreateColumnGroup(Vector3d p1, float h)
            {
                SetValues();
                P1 = p1;
                H = h;
            }
            /// <summary>
            /// The base does nothing, so a kind without an override keeps exactly the P1 and H it
            /// is given.
            /// </summary>
            protected virtual void SetValues()
            {

            }
            /// <summary>
            /// Carried to copies by CreateCopyProperties as the same value.
            /// </summary>
            public SplitInfo SplitInfo { get; set; }
            /// <summary>
            /// The base returns null; callers must handle null unless the kind overrides this, and
            /// neither kind shown here does.
            /// </summary>
            public virtual SteelColumn[] GetFoundationColumns()
            {
                return null;
            }
            #endregion
            #region Methods

            private void CreateFrame()
            {


            }
            /// <summary>
            /// Lays the parts again and holds the columns of the column parts, of the group's steel.
            /// </summary>
            protected override void UpdateStructureGroupsInner()
            {
                // The base step runs first. Clearing Elements comes before CreateParts, so the old
                // part columns and part beams are dropped and only the newly laid ones remain;
                // clearing after CreateParts would throw the new parts away.
                base.UpdateStructureGroupsInner();
                Elements.Clear();
                CreateParts();
                // Flattens every part column's columns into one array; a PartColumnDüz gives
                // exactly one column.
                var columns = PartColumns.SelectMany(p => p.CreateColumns()).ToArray();
                // The group's Material is written onto each column here, so a material change
                // takes effect at the next update.
                foreach (var column in columns)
                    column.Material = Material;
                // Both the built columns and the frames and elements collections are filed under
                // the same ColumnPartKey.
                ElementList.AddElements(columns, ColumnPartKey);
                ElementList.AddElements(frames.Concat(elements).ToArray(), ColumnPartKey);
            }



            /// <summary>
            /// The group with this one's settings, standing on its base point moved by the copy,
            /// its parts laid there; the copier fills it with the copies of its columns.
            /// </summary>
            public override StructureGroup CreateCopy(CopyData data)
            {
                // A fresh instance of the runtime kind that carries this group's settings and has
                // no parts yet.
                var g = (ColumnGroup)CreateCopyProperties();
                // Only the base point is transformed; H, the docks and the rotation are kept as
                // they were.
                g.P1 = data.TransformVector(P1);
                // Lays the parts at the moved base point, so the copy holds its part columns
                // before it is handed to the copier.
                g.CreateParts();
                data.SetNewGroup(g);
                return g;
            }

            public override void Move(CopyData data)
            {

            }
            public override MoveInfo MoveInfo => default;

            /// <summary>
            /// A new group of the same kind with this one's settings: those its kind declares
            /// (such as its section) and those declared here.
            /// </summary>
            public override StructureGroup CreateCopyProperties()
            {
                // Needs a public parameterless constructor on the runtime type, or this call
                // fails.
                var g = (ColumnGroup)System.Activator.CreateInstance(GetType());
                // Walks from the runtime kind up to, but not including, ColumnGroup and copies
                // every instance field each level declares, private ones included. For
                // DoubleChannel that is its columnsection field. Fields of ColumnGroup and its
                // bases are not visited, which is why the lines below copy those properties by
                // hand.
                for (var type = GetType(); type != typeof(ColumnGroup); type = type.BaseType)
                    foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                        field.SetValue(g, field.GetValue(this));
                // Copies the properties that ColumnGroup declares itself; the reflection loop
                // above does not reach them.
                g.P1 = P1; g.H = H; g.types = types; g.SplitInfo = SplitInfo; g.Material = Material; g.RotationAngle = RotationAngle;
                g.VerticalDock = VerticalDock; g.VerticalOfset = VerticalOfset; g.HorizontalDock = HorizontalDock; g.HorizontalOfset = HorizontalOfset; g.RotateDock = RotateDock;
                return g;
            }
            public Vector3d GetCenter()
            {
                return default;


            }
            /// <summary>
            /// Starts at the default steel material; UpdateStructureGroupsInner pushes it onto
            /// every built column.
            /// </summary>
            public FrameSteelMaterial Material { get; set; } = DefaultMaterials.defaultsteelmaterial;



            #endregion

            #region ColumnParts

            /// <summary>
            /// Filters Elements on every read and returns a new array in Elements order; the cast
            /// after the type test never yields null.
            /// </summary>
            public PartColumn[] PartColumns { get => Elements.Where(p => p is PartColumn).Select(p => p as PartColumn).ToArray(); }

            /// <summary>
            /// Appends with no check for duplicates; UpdateStructureGroupsInner clears Elements
            /// before CreateParts, so a rebuild does not pile parts up.
            /// </summary>
            public void AddPartColumn(PartColumn partcolumn)
            {
                Elements.Add(partcolumn);
            }
            public PartBeam[] PartBeams { get => Elements.Where(p => p is PartBeam).Select(p => p as PartBeam).ToArray(); }
            public void AddPartBeam(params PartBeam[] partbeam)
            {
                Elements.AddRange(partbeam);
            }

            #endregion

            #region Images 

            public ImageSource GetImage(int width, int height)
            {
                return null;


            }

            #endregion
            #region Parts

            /// <summary>
            /// Takes the first part column as a PartColumnDüz; if it is another kind the cast gives
            /// null and the access fails.
            /// </summary>
            private Column BaseColumn { get => (PartColumns[0] as PartColumnDüz).Columns[0]; }

            /// <summary>
            /// The section of a newly built base column, which CreateColumn sets to the part's
            /// Section.
            /// </summary>
            public GeometricSection Section { get => BaseColumn.Section; }
            #endregion
            #region Axis
            /// <summary>
            /// The three axes come from the section's shape, turned by the first column's rotation.
            /// Each read builds that column again, so it needs parts laid first.
            /// </summary>
            public Vector3d Axis1 { get => Section.GetShape().Axis1(PartColumns[0].Columns[0].Rotation); }
            public Vector3d Axis2 { get => Section.GetShape().Axis2(PartColumns[0].Columns[0].Rotation); }
            public Vector3d Axis3 { get => Section.GetShape().Axis3(PartColumns[0].Columns[0].Rotation); }


            GeometricSection GetShapeSection()
            {
                return null;
            }



            GroupSectionPart ConvertColumnPartToSectionPart(PartColumn part)
            {
                return null;



            }

            #endregion





            #region Groups

            public float RotateDockAngle { get; }
            /// <summary>
            /// These rotation and dock settings belong to the group and are separate from each part
            /// column's own docks; CreateCopyProperties carries them to copies.
            /// </summary>
            public float RotationAngle { get; set; }
            public FrameVerticalDock VerticalDock { get; set; }
            public float VerticalOfset { get; set; }
            public FrameHorizontalDock HorizontalDock { get; set; }
            public float HorizontalOfset { get; set; }
            public FrameRotateDock RotateDock { get; set; }





            #endregion


            public static ColumnGroup[] GetColumnGroups()
            {

                // Asks the current StructureGroupCollection for its column groups.
                return StructureGroupCollection.Current.GetColumnGroups();

            }




            #region Parameters
            /// <summary>
            /// UpdateStructureGroupsInner files the built columns and the other frames under this
            /// key.
            /// </summary>
            public static readonly string ColumnPartKey = "Col";
            public static readonly string BeamPartkey = "Beam";


            #endregion
        }





        /// <summary>
        /// Column group of one straight part column whose section is a wide flange paired with a
        /// channel.
        /// </summary>
        public class ChannelWideflange : ColumnGroup
        {

            /// <summary>
            /// Used for copies through Activator.CreateInstance; P1 and H stay unset until
            /// CreateColumnGroup or the copier sets them.
            /// </summary>
            public ChannelWideflange()
            {
            }

            /// <summary>
            /// The base constructor runs SetValues (origin, 5000) and then applies p1 and h over
            /// those defaults.
            /// </summary>
            public ChannelWideflange(Vector3d p1, float h) : base(p1, h)
            {
            }

            /// <summary>
            /// Defaults: P1 at the origin, H 5000.
            /// </summary>
            protected override void SetValues()
            {
                P1 = new Vector3d(0, 0, 0);
                H = 5000;
            }
            #region Properties
            /// <summary>
            /// The getter gives width less thickness, but the setter stores the value as the width
            /// itself. For example, width 200 and thickness 10 read as Bx 190; setting Bx to 190
            /// makes the width 190, which then reads as 180.
            /// </summary>
            [Category("Size")]
            public float Bx { get => Section.Sides[SectionSide.Width] - Section.Sides[SectionSide.Thickness]; set => Section.Sides[SectionSide.Width] = value; }
            /// <summary>
            /// The getter reads the laid column's section, but the setter only replaces the
            /// columnsection field, so a new value shows on read after CreateParts runs again.
            /// </summary>
            [Category("Size")]
            public GeometricSection ColumnSection { get => Section; set => columnsection = value; }
            [Category("Size")]
            public GeometricSection ColumnSection2 { get => Section; set => PartColumns[0].Columns[0].Section = value; }


            #endregion

            #region Parts
            /// <summary>
            /// The wide flange with the channel at its side (the catalogues' fifth wide flange and
            /// ninth channel rows, as the double sections take them), from the base point up H.
            /// </summary>
            GeometricSection columnsection = new FrameSections.GroupSections.SectionChannelWideFlange(FrameSections.SingleSections.WideFlangeSectionStd.WideFlangeSectionD(4, FrameSections.SingleSections.ASectionProperty.SteelCode, true), FrameSections.SingleSections.ChannelSectionStd.ChannelSectionD(8, FrameSections.SingleSections.ASectionProperty.SteelCode, true));
            /// <summary>
            /// For example, P1 (1000, 2000, 0) and H 5000 give base height 0, top height 5000 and
            /// plan offset (1000, 2000). The double coordinates are narrowed to float.
            /// </summary>
            protected override void CreateParts()
            {
                AddPartColumn(new PartColumnDüz((float)P1.Z, H, new Vector2f((float)P1.X, (float)P1.Y), columnsection));
            }


            #endregion
        }





        /// <summary>
        /// Column group of one straight part column with a double channel section.
        /// </summary>
        public class DoubleChannel : ColumnGroup
        {
            public DoubleChannel()
            {

            }

            /// <summary>
            /// The base constructor applies SetValues (origin, 3000) first, and then the given p1
            /// and h.
            /// </summary>
            public DoubleChannel(Vector3d p1, float h) : base(p1, h)
            {
            }

            /// <summary>
            /// Defaults: P1 at the origin, H 3000.
            /// </summary>
            protected override void SetValues()
            {
                P1 = new Vector3d(0, 0, 0);
                H = 3000;
            }


            #region Properties
            /// <summary>
            /// As in ChannelWideflange: the getter reads width less thickness, while the setter
            /// writes the raw width.
            /// </summary>
            [Category("Size")]
            public float Bx { get => Section.Sides[SectionSide.Width] - Section.Sides[SectionSide.Thickness]; set => Section.Sides[SectionSide.Width] = value; }
            /// <summary>
            /// The setter stores into columnsection, which the laid column picks up only at the
            /// next CreateParts.
            /// </summary>
            [Category("Size")]
            public GeometricSection ColumnSection { get => Section; set => columnsection = value; }




            #endregion

            #region Parts
            /// <summary>
            /// The two channels of the double channel section, from the base point up H.
            /// </summary>
            GeometricSection columnsection = new FrameSections.GroupSections.SteelGroupSectionDoubleChannel();
            /// <summary>
            /// Lays one straight part column from height P1.Z up H, at plan offset (P1.X, P1.Y),
            /// using columnsection.
            /// </summary>
            protected override void CreateParts()
            {
                AddPartColumn(new PartColumnDüz((float)P1.Z, H, new Vector2f((float)P1.X, (float)P1.Y), columnsection));
            }


            #endregion
        }





    }
}
