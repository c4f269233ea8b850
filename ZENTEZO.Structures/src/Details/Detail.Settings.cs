using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Structures.Details
{
    // What the column top plate detail calls on its detail: the detail joined to its model, its
    // setting writers for the cuts at its frame ends and its plates on a wall, its parts' names,
    // its end plate sizes and its base (bump lip) plate.
    public partial class Detail
    {
        readonly Dictionary<string, string> cutframeendsettings = new Dictionary<string, string>();
        readonly Dictionary<string, string> platewallsettings = new Dictionary<string, string>();

        /// <summary>
        /// The detail joins the model its (first) element stands in.
        /// </summary>
        protected void CreateBinds()
        {
            (ParentElement?.Structure ?? Structure)?.AddDetails(this);
        }

        /// <summary>
        /// Writes a setting (a property by name, its value as text) of the detail's cuts at its
        /// frame ends, and of its plates on a wall; they take it when the detail lays them out.
        /// </summary>
        protected void SetCutFrameEnd(string name, string value)
        {
            cutframeendsettings[name] = value;
        }

        protected void SetPlateWall(string name, string value)
        {
            platewallsettings[name] = value;
        }

        /// <summary>
        /// The detail's elements, its frame-end cuts and wall plates given the settings written
        /// for them.
        /// </summary>
        public override ConnectionElement[] GetPropertyElements()
        {
            var elements = base.GetPropertyElements();
            foreach (var cut in elements.OfType<CutFrameEndGeneral>())
                foreach (var setting in cutframeendsettings)
                    cut.SetPropertyValueWithLocalization(setting.Key, setting.Value);
            foreach (var plate in elements.OfType<PartPlateFrameEndRectangle>().Where(x => x.InnerConnection == PartInnerConnectionEnum.PlateToWall))
                foreach (var setting in platewallsettings)
                    plate.SetPropertyValueWithLocalization(setting.Key, setting.Value);
            return elements;
        }

        /// <summary>
        /// A part's name in the model: the detail's type and the part's name in the detail
        /// ("ColumnTopPlateDetail.Gusset1").
        /// </summary>
        protected string LocalNameToName(string localname)
        {
            return GetType().Name + "." + localname;
        }

        /// <summary>
        /// Thickness and width of the detail's end plates (mm): 20 thick (as the end plates'
        /// default), 100 wide, until set.
        /// </summary>
        public float EndPlateThickness
        {
            get => GetPropertyValue(nameof(EndPlateThickness), 20f);
            set => SetPropertyValue(nameof(EndPlateThickness), value);
        }

        public float EndPlateWidth
        {
            get => GetPropertyValue(nameof(EndPlateWidth), 100f);
            set => SetPropertyValue(nameof(EndPlateWidth), value);
        }

        /// <summary>
        /// The plate the detail's end plate stands on (the bump lip plate over a column's top).
        /// </summary>
        public Part BasePlate { get; set; }
    }
}
