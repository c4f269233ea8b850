using CoreApi.api;
using CoreApi.apiTypes;
using CoreApi.FuncLib;
using SectionDesigner.model.sections.base_classes;
using ZENTEZO.FiniteElements.FemClasses;
using ZENTEZO.Structures.CloningAndCopying;
using ZENTEZO.Structures.Connections.Connectors.Bolts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.Hidden;
using ZENTEZO.Structures.DataManagement;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sections.GeometryConverter;
using ZENTEZO.Structures.StructureElements.Sections.GeometryModels;
using ZENTEZO.Structures.StructureElements.Sections.ProfileTypes;
using ZENTEZO.Structures.Types;
using UnitConversionLib;


namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    /// <summary>
    /// Two-frame purlin joint whose SetPartsInner and SetDefaults are empty. It places no parts and
    /// sets no ConnectionPoints of its own.
    /// </summary>
    public class PurlinConnectionCleatPlateBolt : PurlinConnectionBase
    {
       
        public override void SetPartsInner()
        {
          
        }


        public override void SetDefaults()
        {
      
        }
    }

}
