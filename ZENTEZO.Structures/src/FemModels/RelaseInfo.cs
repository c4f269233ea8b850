using ZENTEZO.Structures.FemModels;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements;
using System.Linq;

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
            // The frame's local axes along which the release lies (its direction parallel to the
            // axis), each with the release's kind and value.
            var dirs = new[] { dir1, dir2, dir3 };
            var along = new System.Collections.Generic.List<int>();
            for (int i = 0; i < 3; i++)
                if (Releasex != null && System.Math.Abs(Releasex.Value.Normalize().Dot(dirs[i].Normalize())) > 1 - 1e-6)
                    along.Add(i);
            return new DirResult
            {
                Releasesdirs = along.Select(i => releasetype).ToArray(),
                replaceendrelease = along.Select(i => endreleasevalue).ToArray(),
                Vector3dDirections = along.Select(i => dirs[i]).ToArray(),
                Axes = along.ToArray(),
            };
        }

        /// <summary>
        /// The frame end's release with this one's added in the frame's local axes (1 along the
        /// frame, 2 and 3 across it): the value of each direction it frees.
        /// </summary>
        public void AddTo(FrameEndRelease release, Vector3d axis1, Vector3d axis2, Vector3d axis3)
        {
            var result = FindAssingDirection(axis1, axis2, axis3);
            var series = release.GetSeries();
            for (int i = 0; i < result.Axes.Length; i++)
                series[result.Axes[i] + (releasetype == ReleaseType.Rotation ? 3 : 0)] = (float)result.replaceendrelease[i];
            release.SetSeries(series);
        }

        #endregion
    }
}

public class DirResult
{
    public ReleaseType[] Releasesdirs;
    public double[] replaceendrelease;
    public Vector3d[] Vector3dDirections;

    /// <summary>
    /// The local axes (0, 1, 2) the directions are.
    /// </summary>
    public int[] Axes;
}
