using System.Collections.Generic;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.StructureGroups
{
    // Members StructureGroup.cs reads and calls that no file declared.
    public abstract partial class StructureGroup : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Tells the editors bound to the group that a property changed (an empty name: all of them).
        /// </summary>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The analysis settings of the group (name, visibility, mass lumping, member options).
        /// </summary>
        public GroupAnalysisData Analysis { get; } = new GroupAnalysisData();

        /// <summary>
        /// The model's units in a metre: a group's own sizes given in metres (the stair's, the
        /// railing's, the scaffold's) are laid in the units of the model it stands in (1000 on a mm
        /// model), and as they are while it stands in none.
        /// </summary>
        protected float Metre => (float)(1 / (Structure?.LengthScale ?? 1));

        /// <summary>
        /// The group type the analysis data, the linked connections and the drawing entity of the
        /// group are filed under: the group's class name.
        /// </summary>
        public virtual string ParentAnalysisGroupName => GetType().Name;

        /// <summary>
        /// The placement of the group: a move of the whole group is added here and the group's
        /// drawing entity is drawn with it.
        /// </summary>
        public GroupTransformations Transformations { get; } = new GroupTransformations();

        public MatrixDG ObjectMatrix => Transformations.Matrix;

        /// <summary>
        /// The group's own colour (ObjectColor) as a drawing colour; default when none is set.
        /// </summary>
        public System.Drawing.Color WpfColor => ObjectColor.HasValue
            ? System.Drawing.Color.FromArgb(ObjectColor.Value.A, ObjectColor.Value.R, ObjectColor.Value.G, ObjectColor.Value.B)
            : default(System.Drawing.Color);

        /// <summary>
        /// The highlight entity drawn while the group is selected (none until a view makes one).
        /// </summary>
        public EntityGroup SelectedEntity { get; set; }

        /// <summary>
        /// Redraws the entities of the group's elements with the group's placement.
        /// </summary>
        protected void UpdateAllElementEntities()
        {
            UpdateAllElementsDatas();
        }

        /// <summary>
        /// Destroys the elements of the group (the group itself is removed by the caller).
        /// </summary>
        protected void DestroyOperation_OnlySelfGroup(StructureGroup group)
        {
            group.ElementList?.Clear();
        }

        /// <summary>
        /// The group that owns this group's selection: groups are not nested, so the group itself.
        /// </summary>
        public StructureGroup GetMainGroup()
        {
            return this;
        }

        public void ClearAllSelections()
        {
            Selected = false;
        }

        /// <summary>
        /// A group is made of its elements.
        /// </summary>
        public override StructureBaseElement[] Gets => Elements;

        /// <summary>
        /// The group's elements.
        /// </summary>
        public StructureElement[] GetChildren() => Elements;

        public StructureGroup DeepClone()
        {
            return (StructureGroup)Clone();
        }

        /// <summary>
        /// The element-list key of the members a group is built of (a template's parts).
        /// </summary>
        public static string PartElementKeys = "PartElements";
    }

    /// <summary>
    /// A group read only from outside, known by its unique id.
    /// </summary>
    public interface IStructureElementReadOnly
    {
        int UniqueId { get; }
    }

    /// <summary>
    /// Analysis settings of a structure group.
    /// </summary>
    public class GroupAnalysisData
    {
        public string GroupType;
        public string Name;
        public bool Visible = true;
        public bool Masslumped;
        public bool AutoD;
        public bool DX;
        public bool DY;
        public bool BlockAtAraEleman;
        public bool IsNonAnalysisElement;
        /// <summary>
        /// Ids of the groups that depend on this group.
        /// </summary>
        public GroupDependList Depends = new GroupDependList();
    }

    public class GroupDependList : List<int>
    {
        public void RemoveFirstOccurance(int id)
        {
            Remove(id);
        }
    }

    /// <summary>
    /// The accumulated placement (translations) of a structure group.
    /// </summary>
    public class GroupTransformations
    {
        public MatrixDG Matrix { get; private set; } = MatrixDG.CreateTranslateMatrix(Vector3d.Zero);

        /// <summary>
        /// Moves the placement by the vector from <paramref name="from"/> to <paramref name="to"/>.
        /// </summary>
        public void NoktaTasima(Vector3d from, Vector3d to)
        {
            Matrix = MatrixDG.CreateTranslateMatrix(to - from) * Matrix;
        }
    }
}
