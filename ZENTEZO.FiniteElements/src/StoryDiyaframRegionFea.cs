/*
 * Declares the region's id, its FE node array and its X and Y sizes, alongside mass-source and
 * eccentricity members. AddEccantricLoad and ModifyMassSource in the other part of the class get
 * the mass centre through findmasscenter and the target centre from ParentStory.CenterOffset. They
 * read neither SizeX, SizeY nor NodesFe.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
using System;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements
{
    public partial class StoryDiyaframRegionFea : AutoSavable
    {
        public int DiyaframId;

        public NodeFE[] NodesFe;

        public float SizeX;

        public float SizeY;

        /// <summary>
        /// Leaves every field at its default: DiyaframId 0, NodesFe null, and both sizes 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StoryDiyaframRegionFea()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GetMassCenter(MassSource msource, out double x, out double y)
        {
            x = 0.0;
            y = 0.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AssingEccentrcy(MassSource msource, Span<double> loads, bool xdirection, double eccentircy)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateMassMoment(MassSource msource, bool xdirection, out double center)
        {
            center = 0.0;
            return default(double);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ApplyEccentricity(MassSource msource, double mass, double center, double eccentricity, bool xdirection)
        {
            return true;
        }
    }
}
