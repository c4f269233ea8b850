/*
 * Base for crane groups. Each subclass names its left and right frames, and CraneLoadCase hands
 * them to the crane held in ElementList to get load cases. CreateCopyProperties makes a new group
 * of the same concrete type that carries cloned rails. CraneRails is the abstract rail type, and
 * each rail kind supplies its section values.
 */
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.StructureElements.Frames;
using System.ComponentModel;
using System.Linq;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    public abstract partial class CranemakroBase : StructureGroup
    {
        public Crane crane;
        /// <summary>
        /// Static, so one key string is shared by every crane group.
        /// </summary>
        protected static string cranekey = "craneproperty";
        public string cranedatatext_eski;
        float krenbaş;
        float krenson;
        public CranemakroBase()
        {
        }

        public override string MenuGroupType
        {
            get
            {
                return null;
            }
        }
        public float KrenKirişBaşOfset
        {
            get
            {
                return default(float);
            }
            set
            {
            }
        }
        public float KrenKirişSonOfset
        {
            get
            {
                return default(float);
            }
            set
            {
            }
        }
        protected void create__cranepart()
        {
        }
        public override void CreateEntity()
        {
        }
        /// <summary>
        /// The rails the crane runs on, on the left and the right frames.
        /// </summary>
        public CraneRails[] Rails;

        /// <summary>
        /// The crane's cases along its runway (Crane.CraneLoadCase on the left and right frames).
        /// </summary>
        public LoadCaseBase[] CraneLoadCase()
        {
            // Uses the first Crane that ElementList.GetAll returns, so with no Crane present First
            // throws InvalidOperationException.
            return ElementList.GetAll<Crane>().First().CraneLoadCase(GetleftFrames(), GetRightFrames()).LoadCases;
        }
        /// <summary>
        /// Each subclass returns the frames for one side, and CraneLoadCase passes the left set
        /// before the right set.
        /// </summary>
        public abstract Frame[] GetleftFrames();
        public abstract Frame[] GetRightFrames();
        protected void sortcolumns(Column[] col1, Column[] col2)
        {
        }
        public override StructureBaseElement[] GetExplodedElements()
        {
            return null;
        }

        /// <summary>
        /// A crane group of the same kind with copies of the rails, not yet laid on runways.
        /// </summary>
        public override StructureGroup CreateCopyProperties()
        {
            // The concrete subclass needs a public parameterless constructor or CreateInstance
            // throws; the cast holds because GetType is this group's own runtime type.
            var cr = (CranemakroBase)System.Activator.CreateInstance(GetType());
            // A null Rails stays null through the null-conditional call, and otherwise each Clone
            // result is cast back to CraneRails. Of this group's state, only Rails is carried to
            // the copy here.
            cr.Rails = Rails?.Select(r => (CraneRails)r.Clone()).ToArray();
            return cr;
        }
    }
    public abstract partial class CraneRails : CoreApi.AutoSaving.AutoSavable
    {
        string name = null;

        /// <summary>
        /// Section values that every rail kind must supply through overrides, readable and
        /// settable.
        /// </summary>
        public abstract float Area { get; set; }
        public abstract float Ix { get; set; }
        public abstract float IY { get; set; }
        public abstract float Wx { get; set; }
        public abstract float TensileStress { get; set; }
    }
}
