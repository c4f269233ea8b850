using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using Matrix4x4 = System.Numerics.Matrix4x4;
using Vector3 = System.Numerics.Vector3;

// Members of ConnectionWeldedGusset2 that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from ConnectionWeldedGusset2.cs.
namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    public partial class ConnectionWeldedGusset2
    {
		public override void CreateSampleConnection()
		{
			// Sample joint: the column runs 1000 along X and the beam 4000 along Y, both starting
			// at the origin.
			Column = Factory.DefaultStructureElementLibrary.CreateFrame(spineCurve : new ZENTEZO.Geometries.Curves.Line(new System.Numerics.Vector3(0, 0, 0), new System.Numerics.Vector3(1000, 0, 0))
				                                                  , spineOrigin: Geometries.LocalAxes.WCS
				                                                  , section: Factory.StandardSectionLibrary.CreateIsection(400, 250, 22, 15)
				                                                  , material: Factory.StandardMaterialLibrary.CreateMaterial("S275", "")
				                                                  , ratotaionAngle : 0
				                                                  , init: true);


			Beam = Factory.DefaultStructureElementLibrary.CreateFrame(spineCurve : new ZENTEZO.Geometries.Curves.Line(new System.Numerics.Vector3(0, 0, 0), new System.Numerics.Vector3(0, 4000, 0))
				                                                , spineOrigin: Geometries.LocalAxes.WCS
				                                                , section: Factory.StandardSectionLibrary.CreateIsection(300, 120, 12, 15)
				                                                , material: Factory.StandardMaterialLibrary.CreateMaterial("S275", "")
				                                                , ratotaionAngle : 0
				                                                , init: true);
			Beam.LinkChildElement(Column);

			Beam.CreateView();
			Column.CreateView();



			// The column is passed first and the beam second.
			CreateConnection(Column, Beam);
		}

    }
}
