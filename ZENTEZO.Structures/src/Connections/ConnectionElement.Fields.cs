/*
 * Declares state that every ConnectionElement partial shares: axis offsets, constraint and
 * dependent-detail lists, design results, congruence and naming data, connectors, the parent
 * detail, and flags for enabling, locking, creation and deletion. The update-order fields and the
 * copy link are marked NonSerialized, so serialization leaves them out and they come back at their
 * default values.
 */
using ZENTEZO.Structures.Constarints;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.DetailConstraint;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.CongruentFinders;
using CoreApi;
using System.Collections.Generic;
using System;
using ZENTEZO.Structures.CopyOperations;
using System.ComponentModel;
using System.Windows.Media;
using ZENTEZO.SolidL;
using ZENTEZO.Graphics;
using System.Windows.Controls;

namespace ZENTEZO.Structures.Connections
{
	public abstract partial class ConnectionElement : ConstarintsElementBase, IDrawingPart, IShapeCongruent, IStringInfoObject
	{

		public float axis1ofset = 0;
		public float axis2ofset = 0;
		public float axis3ofset = 0;
		internal bool isdelete;

		private List<DetailConstraint.ConstraintBase> detailconstraints;
		private List<DetailBase> dependeddetails;

		internal bool isconstraintavaible;

		public DesingCodes.DesignResultContainer DesignResult;


		private CongruentInfo congruentinfo;

		private NamingOption naming;
		private List<Connector> connectorslist;

		private SolidL.Solid[] CreateTechDrawingSolid(DrawingSolidOption option)
		{

			return null;
		}

		private SolidL.SolidBrep[] CreateBrepSolid(DrawingSolidOption option)
		{

			return null;
		}

		internal bool isenableuseroptional, isenable, isenableall;

		private DetailBase parentconnection;

		private object lockobject;
		public bool NewAdded;

		private void RunUpdate()
		{


		}


		internal bool IsLock;
		/// <summary>
		/// Not serialized, so the value resets to 0 after a round trip.
		/// </summary>
		[NonSerialized]
		internal int UpdateOrderPriority;
		/// <summary>
		/// Like UpdateOrderPriority, this flag is not serialized, so it reads false after a round
		/// trip until it is set again.
		/// </summary>
		[NonSerialized]
		internal bool IsDependPriority;
		/// <summary>
		/// Not serialized. Once reloaded, this holds null until a copy step assigns it.
		/// </summary>
		[NonSerialized]
		internal ConnectionElement copy;
		
		internal int index;
		internal void PrepareCopy()
		{

		}


		internal bool iscreated;
	}



}
