using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Details
{
    // What a detail's CreateDetail goes through: the element it is made on, the steps that lay
    // its parts out, its stored settings and the messages of details that could not be made.
    public partial class Detail
    {
        /// <summary>
        /// The connection the detail is registered as on its element (the detail itself).
        /// </summary>
        public Detail DetailConnection => this;

        /// <summary>
        /// The element the detail is made on; setting it registers the detail on the element.
        /// </summary>
        public StructureElement ParentElement
        {
            get => ConnectionStructureElements.FirstOrDefault();
            set => SetConnectionStructureElements(value);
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
        /// Updates the detail on its element after it is made.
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
    }
}
