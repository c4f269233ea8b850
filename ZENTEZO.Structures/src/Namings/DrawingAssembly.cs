using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.CongruentFinders;
using System.Runtime.CompilerServices;
using System.Linq;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Connections.ConnectionParts;
using Frame = ZENTEZO.Structures.StructureElements.Frames.Frame;

namespace ZENTEZO.Structures.Namings
{
    /// <summary>
    /// drawing assembly : a list of connected drawing parts
    /// </summary>
    public partial class DrawingAssembly : AutoSavable
    {
        #region Properties
        #endregion

        #region Methodes

        /// <summary>
        /// Private, so the main part can only be chosen from inside this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setmainpart()
        {
            // The heaviest member, or the heaviest part when there is no member.
            var frames = Parts.OfType<Frame>().ToArray();
            var candidates = frames.Length > 0 ? frames : Parts;
            MainPart = candidates.OrderByDescending(p => p.GetWeight()).FirstOrDefault();
        }


        /// <summary>
        /// This used to view an object in 2d 
        /// it calulates (plane reference point ,plane normal (here front ),maximum dimension
        /// method :
        /// </summary>
        /// <param name="planereferencepoint"></param>
        /// <param name="front"></param>
        /// <param name="up"></param>
        /// <param name="right"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateViewDirections(out Vector3d planereferencepoint, out Vector3d front, out Vector3d up, out Vector3d right)
        {
            // The assembly seen across its main part: along the part's z axis, its x axis to the
            // right, from its coordinate system's origin.
            front = GetUcsAxis(2);
            up = GetUcsAxis(1) * -1;
            right = GetUcsAxis(0);
            planereferencepoint = OrientationSystem.ToVector3d(UcsCoordinateSystem.Value.Origin);
        }

        /// <summary>
        /// Private variant for the single-part case; it has the same four outputs as the public
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateViewDirectionssingle(out Vector3d planereferencepoint, out Vector3d front, out Vector3d up, out Vector3d right)
        {
            planereferencepoint = default;
            front = default;
            up = default;
            right = default;
        }

        /// <summary>
        /// Private variant for assemblies made of several frames; it has the same four outputs as
        /// the public method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateMUltiFrameAssemblyDirection(out Vector3d planereferencepoint, out Vector3d front, out Vector3d up, out Vector3d right)
        {
            planereferencepoint = default;
            front = default;
            up = default;
            right = default;
        }

        /// <summary>
        /// This overload takes concrete Frame objects; the overload below takes
        /// IContainFrameElement. Which one runs is chosen at compile time from the argument type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Frame getmaxlengthframe(Frame[] frames)
        {
            return null;
        }

        /// <summary>
        /// Picks one plate from the array by area; plates are handled apart from frames.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PartPlate getmaxareaplate(PartPlate[] plates)
        {
            return null;
        }

        /// <summary>
        /// Same name as the Frame overload above; an array declared as IContainFrameElement[] binds
        /// here even if its items are Frames.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IContainFrameElement getmaxlengthframe(IContainFrameElement[] frames)
        {
            return null;
        }
        #endregion



    }
}
