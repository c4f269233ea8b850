using ZENTEZO.Structures.FemModels;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FemModels
{
    /// <summary>
    /// Holds the end release value, its type and its position on a frame end.
    /// </summary>
    public partial class RelaseInfo
    {
        #region

        public double endreleasevalue;
        public ReleaseType releasetype;
        public double ReleasePosition;
        /// <summary>
        /// bu properties değiştirilebilirmi onun savaşı
        /// </summary>
        public bool Replaceproperty_IsUygunsa(RelaseInfo info)
        {
            return true;
        }

        /// <summary>
        /// Hangi yöne ne yapılması lazımsa ona geri dönilyor
        /// </summary>
        public DirResult FindAssingDirection(Vector3d dir1, Vector3d dir2, Vector3d dir3)
        {
            return new DirResult
            {
            };
        }

        #endregion
    }
}

public class DirResult
{
    public ReleaseType[] Releasesdirs;
    public double[] replaceendrelease;
    public Vector3d[] Vector3dDirections;
}
