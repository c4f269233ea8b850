/*
 * Model for a single foundation that supplies no geometry of its own. The bounding plane,
 * connection plane, bolt plane, shape, solid and brep overrides each return null. Only
 * GetBoundingPlanesAll defers to the base Model, so callers must expect null from the rest.
 */
using ZENTEZO.Structures.Models.ModelGeometry;
using SectionDesigner.ModelingInfo;

using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.StructureElements.Foundation;



namespace ZENTEZO.Structures.Models
{
  public class FoundationSingleModel : Model
  {

    public FoundationSingleModel(FoundationSingle foundation) : base()
    {

    }



    #region Methodes
    public override ConnectionSurface[] GetBoundingPlanesAll()
    {
      return base.GetBoundingPlanesAll();
    }
    public override ConnectionSurface[] GetBoundingPlanes()
    {
      return null;
    }
    public override ConnectionSurface[] GetConectionPlanes()
    {
      return null;
    }
    public override ModelShape GetShape()
    {
      return null;
    }
    protected override BoltConnectionSurface[][] GetBoltConectionPlanesInner(bool useroundingcorner)
    {

      return null;
    }
    public override Solid getsolid(ModelSolidOption option)
    {
      return null;
    }
    public override SolidBrep getsolidBrep(ModelSolidOption option)
    {
      return null;
    }
    #endregion
  }
}
