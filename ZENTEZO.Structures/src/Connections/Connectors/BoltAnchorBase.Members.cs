using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.Connectors
{
    public abstract partial class BoltAnchorBase
    {
        /// <summary>
        /// Stores of the recorded properties: 0 Position, 1 Plane1, 2 Plane2.
        /// </summary>
        internal readonly object[] m_STARConnections = { default(Vector3d), default(PlaneD), default(PlaneD) };

        /// <summary>
        /// Tag 0 holds the bolt material.
        /// </summary>
        internal readonly object[] m_Tags = new object[1];

        /// <summary>
        /// True when the anchor belongs to a connection.
        /// </summary>
        internal bool GetParentExist()
        {
            return ParentConnection != null;
        }

        internal void SetPositionInner(Vector3d position)
        {
            m_STARConnections[0] = position;
        }
    }
}
