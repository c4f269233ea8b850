/*
 * Keeps the solid model object passed to its constructor in a private field; GetSolidModel and the
 * private createentities both return null.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.Connections
{
    public class BoltCutter
    {
        object model;
        public BoltCutter(object solidmodel)
        {
            this.model = solidmodel;
        }
        public Solid GetSolidModel()
        {

            return null;
        }
        SurfaceEntity[] createentities(Solid sol)
        {
            return null;
        }
    }
}
