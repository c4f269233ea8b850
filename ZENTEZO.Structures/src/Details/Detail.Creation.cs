using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Details
{
    // What a detail's CreateDetail goes through: the elements it is made on, the steps that lay
    // its parts out, its stored settings and the messages of details that could not be made.
    public partial class Detail
    {
        DetailLink link;
        StructureElement parentelement, parentelement2;

        /// <summary>
        /// The detail as its elements register it.
        /// </summary>
        public DetailLink DetailConnection => link ?? (link = new DetailLink(this));

        /// <summary>
        /// The element the detail is made on, and the second one of a detail between two
        /// elements; setting one registers the detail on them.
        /// </summary>
        public StructureElement ParentElement
        {
            get => parentelement;
            set { parentelement = value; SetConnectionStructureElements(parentelement, parentelement2); }
        }

        public StructureElement ParentElement2
        {
            get => parentelement2;
            set { parentelement2 = value; SetConnectionStructureElements(parentelement, parentelement2); }
        }

        /// <summary>
        /// Sets the detail's parts up (with their defaults when asked) and lays them out.
        /// </summary>
        public void CalculationExecute(bool setdefaults)
        {
            CreatePartsAndConnection(setdefaults);
        }

        public void Execute()
        {
            new Connections.ConnectionExecuter(this).Execute();
        }

        /// <summary>
        /// Updates the detail on its elements after it is made.
        /// </summary>
        public void IConnectionUpdate()
        {
            UpdateConnection();
        }

        /// <summary>
        /// Messages of details that could not be made.
        /// </summary>
        public List<string> Errors { get; } = new List<string>();

        protected void WriteErrorLine(string message)
        {
            Errors.Add(message);
        }

        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        /// <summary>
        /// The detail's stored value under the name, or the default while none is stored.
        /// </summary>
        protected T GetPropertyValue<T>(string name, T defaultvalue)
        {
            return properties.TryGetValue(name, out var value) && value is T t ? t : defaultvalue;
        }

        protected void SetPropertyValue<T>(string name, T value)
        {
            properties[name] = value;
        }

        protected bool GetPropertyBool(string name, bool defaultvalue)
        {
            return GetPropertyValue(name, defaultvalue);
        }

        protected void SetPropertyBool(string name, bool value)
        {
            SetPropertyValue(name, value);
        }

        /// <summary>
        /// The detail's elements of each kind of setting: its frame-end plates, its other
        /// (wall) plates and its frame-end cuts.
        /// </summary>
        protected Connections.ConnectionElement[] GetFrameEndProperty()
        {
            return GetAllElements().OfType<Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle>().ToArray();
        }

        protected Connections.ConnectionElement[] GetPlatePropertyWall()
        {
            return GetAllElements().OfType<Connections.ConnectionParts.BaseParts.PartPlate>().Where(x => !(x is Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle)).ToArray();
        }

        protected Connections.ConnectionElement[] GetCutPropertyFrameEnd()
        {
            return GetAllElements().OfType<Connections.ConnectionCuts.CutFrameEndGeneral>().ToArray();
        }
    }

    /// <summary>
    /// A detail as the elements it is made on register it: its elements, and the details
    /// registered on its (first) element.
    /// </summary>
    public class DetailLink
    {
        public DetailLink(Detail detail)
        {
            Detail = detail;
        }

        public Detail Detail { get; }

        public StructureElement ParentElement
        {
            get => Detail.ParentElement;
            set => Detail.ParentElement = value;
        }

        public StructureElement ParentElement2
        {
            get => Detail.ParentElement2;
            set => Detail.ParentElement2 = value;
        }

        public ElementDetails ConnectionElements => new ElementDetails(ParentElement);
    }
}
