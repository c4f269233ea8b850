using System.Linq;
using ZENTEZO.UnitConversionLib.UnitConvertares;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BraceGroups;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    // Members CranemakroBase.cs calls that no file declared.
    public abstract partial class CranemakroBase
    {
        /// <summary>
        /// The rails the crane runs on, on the left and the right frames.
        /// </summary>
        public CraneRails[] Rails;

        /// <summary>
        /// The group's cranes, one on each runway line (its elements under the crane key).
        /// </summary>
        public Crane[] Cranes
        {
            get => ElementList.GetElements<Crane>(cranekey);
            set => ElementList.ReplaceElements(value, cranekey);
        }

        /// <summary>
        /// The columns of the left and the right runway line.
        /// </summary>
        public Column[] ColumnGroup1 { get; set; }

        public Column[] ColumnGroup2 { get; set; }

        /// <summary>
        /// The height of the runway brackets over the columns' feet and the width between the two
        /// runway lines.
        /// </summary>
        public Interval H { get; set; } = new Interval(0);

        public Interval B { get; set; } = new Interval(0);

        /// <summary>
        /// The length and the spacing of the weld struts under the brackets.
        /// </summary>
        public float KaynakPayandaBoyu { get; set; }

        public float KaynakPayandaAralik { get; set; }

        /// <summary>
        /// The runway frames of the left and the right line; either may be null.
        /// </summary>
        public abstract Frame[] GetleftFrames();

        public abstract Frame[] GetRightFrames();

        /// <summary>
        /// The uniform (distributed) loads given on the group.
        /// </summary>
        public YayılıLoadsFrame[] GetUniformLoads()
        {
            return AppliedLoads.OfType<YayılıLoadsFrame>().ToArray();
        }

        /// <summary>
        /// The model's brace groups standing on the group's columns.
        /// </summary>
        public BraceGroup[] GetColumnBracings()
        {
            var columns = (ColumnGroup1 ?? new Column[0]).Concat(ColumnGroup2 ?? new Column[0]).ToArray();
            return Structure?.StructureGroups.OfType<BraceGroup>().Where(b => b.GetDependedElements().Any(columns.Contains)).ToArray() ?? new BraceGroup[0];
        }
    }

    public abstract partial class CraneRails
    {
        public abstract float Area { get; set; }
        public abstract float Ix { get; set; }
        public abstract float IY { get; set; }
        public abstract float Wx { get; set; }
        public abstract float TensileStress { get; set; }

        /// <summary>
        /// Where the rail starts and ends.
        /// </summary>
        public ZENTEZO.Graphics.Vector3d StartPoint { get; set; }

        public ZENTEZO.Graphics.Vector3d EndPoint { get; set; }
    }
}
