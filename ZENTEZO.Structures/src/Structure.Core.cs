using System.Collections.Generic;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures
{
    public partial class Structure
    {
        /// <summary>
        /// The model's design settings.
        /// </summary>
        public StructureStandards StructureStandards { get; } = new StructureStandards();

        /// <summary>
        /// Elements found invalid (lost geometry) while the model was built for analysis.
        /// </summary>
        public List<StructureElement> InavlidElementLists { get; } = new List<StructureElement>();
    }

    /// <summary>
    /// The design settings of a model.
    /// </summary>
    public class StructureStandards
    {
        /// <summary>
        /// The model's design is still going on (parts are not final yet); null when not set.
        /// </summary>
        public bool? DesignContinues { get; set; }

        public bool IsDesignContinues => DesignContinues == true;

        /// <summary>
        /// Foundations are analysed in a model of their own, separated from the superstructure.
        /// </summary>
        public bool SeparateFoundationModel { get; set; }

    }
}
