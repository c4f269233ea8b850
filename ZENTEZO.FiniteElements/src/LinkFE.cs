/*
 * A two-node link element. GetFrame turns it into a frame element between the same nodes whose
 * section is many times stiffer than the stiffest frame meeting it, with Node2's end released as
 * its Release gives. Loads and springs passed to it are not stored, and CreateSelfWeightLoad
 * returns null. ReplaceNodes swaps either end through a node map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Numerics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Springs;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements
{
	/// <summary>
	/// Master Slave İliskisi
	/// </summary>
	public partial class LinkFE : FiniteElement
	{
        private static double samenodetolerance = 1e-7;

		#region Constructors
		#endregion
		#region Overrided Functions

        /// <summary>
        /// Only an end whose node is a key in nodesdata is swapped; a node absent from the map
        /// stays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReplaceNodes(Dictionary<NodeFE, NodeFE> nodesdata)
        {
            if (nodesdata.ContainsKey(Node1))
            {
                Node1 = nodesdata[Node1];
            }
            if (nodesdata.ContainsKey(Node2))
            {
                Node2 = nodesdata[Node2];
            }
        }

		#endregion
		#region Public Properties
		#endregion
		#region GetVectors
		#endregion
		#region GetState
        #endregion
        #region GetMatrix

        /// <summary>
        /// How many times stiffer than the stiffest frame at its nodes the link is.
        /// </summary>
        const double rigidity = 1e4;

        /// <summary>
        /// The link as a frame element between its nodes: the section and material of the
        /// stiffest frame meeting it (its own when none), the section rigidity times stiffer, so
        /// that it carries the forces from Node1 to Node2 as a rigid arm, released at Node2 as
        /// its Release frees.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameFE GetFrame()
        {
            // Frames at both nodes are ranked by E·max(A, I2, I3); for example E 200, A 0.01, I3
            // 0.0002 scores 2. OrderByDescending is stable, so on a tie the first frame found
            // wins. A node with null ConnectedElemenets adds nothing, and with no frame at all the
            // link's own section and material are used.
            var stiffest = Nodes.SelectMany(n => n.ConnectedElemenets?.OfType<FrameFE>() ?? Enumerable.Empty<FrameFE>())
                .OrderByDescending(f => f.Malzeme.E * Math.Max(f.Section.A, Math.Max(f.Section.I2, f.Section.I3))).FirstOrDefault();
            var section = stiffest?.Section ?? sec;
            // Every listed property except the name is multiplied by rigidity. Any other property
            // keeps what a new FrameSectionFE starts with, not the copied section's value.
            var rigid = new FrameSectionFE
            {
                Name = section.Name,
                A = section.A * rigidity,
                I1 = section.I1 * rigidity,
                I2 = section.I2 * rigidity,
                I3 = section.I3 * rigidity,
                As2 = section.As2 * rigidity,
                As3 = section.As3 * rigidity,
            };
            // Built with no physical element and in XZ axis mode. Only the end release is set, so
            // the start release stays null.
            return new FrameFE(null, Node1, Node2, rigid, stiffest?.Malzeme ?? mat, FrameAxis.XZ)
            {
                EndEndRelese = IsLinkRelease ? Release.GetRelease() : null,
            };
        }

        #endregion GetMatrix

        /// <summary>
        /// Takes the larger of the two candidates and raises it to the first table entry that is
        /// not below it. Example: 5e9 becomes 1e10, giving {2e10, 1e10}. A value above 2e14 passes
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Double[] GetStiffValues(double penaltyvalue, double minvalue, double length)
        {
            double[] dataarray = new[] { 2e8, 1e10, 2e11, 1e12, 2e12, 2e13, 2e14 };
            double uyvalue = Math.Max(Power(penaltyvalue, 6), length * minvalue);
            foreach (double item in dataarray)
            {
                if (uyvalue <= item)
                {
                    uyvalue = item;
                    break;
                }
            }

            return new double[] { 2 * uyvalue, uyvalue };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Matrix CreateLinkMatrix(double L, double penaltyvalue)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double Power(double alt, double üst)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Matrix CreateLinkMatrix2(double L, double penaltyvalue)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateMasterSlave()
        {

        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override LoadTek CreateSelfWeightLoad(LoadCaseStatic pattern, float scale)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AddSprings(params Spring[] springs)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void RemoveSprings(params Spring[] springs)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AddLoad(params Load[] loads)
		{
		}

		#region Public Properties

		public override int NodeCount
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
			{
				return 2;
			}
		}

		#endregion Public Properties

	}
}
