using FeMesher;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;

namespace ZENTEZO.Structures.ElementConnectors.SurfaceConnectors
{
    /// <summary>
    /// Base for surface connectors; Prepare and IsUygun have defaults, so only Connect must be
    /// written.
    /// </summary>
    public abstract class SurfaceConenctorBase
    {
        public abstract void Connect();

        /// <summary>
        /// Prepares and connects, where the connector is suitable.
        /// </summary>
        public void Update()
        {
            if (!IsUygun())
                return;
            Prepare();
            Connect();
        }

        /// <summary>
        /// Gerekli olmaduğu için virtual
        /// </summary>
        public virtual void Prepare()
        {
        }

        /// <summary>
        /// Gerekli olmaduğu için virtual
        /// </summary>
        public virtual bool IsUygun()
        {
            // By default every connector is taken as suitable.
            return true;
        }
    }
}
