/*
 * Collects the force-connection constraints of one connection. AddFemConnectionConstarint appends
 * them in call order, and ForceConnectInfos returns them as a new array, so editing that array
 * leaves the list unchanged.
 */
#region

using System.Collections.Generic;

#endregion

namespace ZENTEZO.Structures.FemModels
{
    public partial class ConnectionFemModelInfo
    {
        #region data

        private readonly List<ForceConnectElementInfoBase> forceslist = new List<ForceConnectElementInfoBase>();

        #endregion

        #region

        public ForceConnectElementInfoBase[] ForceConnectInfos => forceslist.ToArray();

        public void AddFemConnectionConstarint(params ForceConnectElementInfoBase[] forces)
        {
            forceslist.AddRange(forces);
        }

        #endregion
    }
}
