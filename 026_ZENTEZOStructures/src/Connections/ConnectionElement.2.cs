using ZENTEZO.Structures.Constraints;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.DrawingOptions;
using ZENTEZO.Structures.Connections.DetailConstraint;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.PlateElements;
using ZENTEZO.Structures.CongruentFinders;
using CoreApi;
using System.Collections.Generic;
using System;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.ProfileElements;
using STA.PartInformations;
using System.ComponentModel;
using STA.SubStructures;
using System.Windows.Media;
using INF.CollectionGen;
using ZENTEZO.Structures.SpecialCases;
using ZENTEZO.Structures.StructureElements.Hole;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Face;
using ZENTEZO.Structures.Edge;
using ZENTEZO.Graphics;
using Physical;
using System.Windows.Controls;
using ZENTEZO.Structures.Operations;
using ZENTEZO.Structures.Connections.Connectors.LocalConstarints;
using ZENTEZO.Structures.Command;

namespace ZENTEZO.Structures.Connections
{
	public abstract class ConnectionElement : ConstarintsElementBase, IDrawingPart, IShapeCongruent, IStringInfoObject
	{
		public ConnectionElement()
		{

		}

		public float axis1ofset = 0;
		public float axis2ofset = 0;
		public float axis3ofset = 0;

		/// <summary>
		/// Always reads 0 and discards any assigned value. Stored offsets live in axis1ofset
		/// through axis3ofset, which this property never touches.
		/// </summary>
		public float Ofset1
		{
			get
			{
				return 0;
			}
			set
			{

			}
		}
		public float Ofset2
		{
			get
			{
				return 0;
			}
			set
			{

			}
		}
		public float Ofset3
		{
			get
			{
				return 0;
			}
			set
			{

			}
		}

		/// <summary>
		/// Returns null for both the simple and the full form. Overrides supply the text.
		/// </summary>
		public virtual string GetObjectStringInfo(bool issimple)
		{
			return null;
		}
		internal bool isdelete;

		private List<DetailConstraint.ConstraintBase> detailconstraints;
		private List<DetailBase> dependeddetails;

		public void AddDetailConstaint(DetailConstraint.ConstraintBase detconstaint)
		{

		}
		public void AddDependedDetails(params DetailBase[] details)
		{

		}
		public void RemoveDependedDetails(params DetailBase[] details)
		{

		}
		public DetailBase[] GetDependedDetails()
		{
			return null;
		}

		internal bool isconstraintavaible;
		public virtual bool AvaibleForUserConnection()
		{
			return true;
		}
		public virtual string MenuGroupString()
		{
			return null;
		}

		[Browsable(false)]
		public ImageSource ElementImage100
		{
			get
			{
				return null;
			}
		}
		[Browsable(false)]
		public ImageSource ElementImage150
		{
			get
			{
				return null;
			}
		}
		public ImageSource ElementImage200
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Both out flags are always set to false and no sample is returned unless a subclass
		/// overrides this.
		/// </summary>
		public virtual DetailBase CreateSampleConnection(out bool showelement, out bool showpart)
		{
			showelement = false;
			showpart = false;
			return null;
		}

		/// <summary>
		/// Base weight is 0, so aggregate totals are unaffected by elements that do not override
		/// it.
		/// </summary>
		public virtual double GetWeight()
		{
			return 0;
		}

		/// <summary>
		/// Base area is 0 for every option.
		/// </summary>
		public virtual double GetSurfaceArea(SurfaceAreaOption option)
		{
			return 0;
		}

		public DesingCodes.DesignResultContainer DesignResult;

		/// <summary>
		/// Always reads true, and assignments are ignored. The internal isconstraintavaible field
		/// is separate and is not read or written here.
		/// </summary>
		public bool IsConstraintAvaible
		{
			get
			{
				return true;
			}

			set
			{

			}
		}

		public override bool IsAvaibleForConstaint()
		{
			return true;
		}

		public virtual bool IsAvaibleForSteelAssembly()
		{
			return true;
		}


		private CongruentInfo congruentinfo;
		/// <summary>
		/// Reads null and ignores assignment. The congruentinfo field is not used here.
		/// </summary>
		public CongruentInfo CongruentInfoTag
		{
			get
			{
				return null;
			}
			set { }
		}

		private NamingOption naming;
		/// <summary>
		/// Reads null and ignores assignment. The naming field is not used here.
		/// </summary>
		public NamingOption Naming
		{
			get
			{
				return null;
			}
			set { }
		}
		private List<Connector> connectorslist;

		public void AddConnectors(params Connector[] connectors)
		{

		}

		public void RemoveConnectors(params Connector[] connectors)
		{

		}



		/// <summary>
		/// Returns null here, so callers must handle a null array instead of assuming at least one
		/// solid.
		/// </summary>
		public SolidL.Solid[] GetTechDrawingSolid(DrawingSolidOption drawoption)
		{
			return null;
		}

		private SolidL.Solid[] CreateTechDrawingSolid(DrawingSolidOption option)
		{

			return null;
		}

		/// <summary>
		/// Subclasses override this to supply drawing solids. The base sets the out flag to false
		/// and returns null, so a subclass that does not override yields no solids.
		/// </summary>
		protected virtual SolidL.Solid[] GetTechDrawingSolidInner(DrawingSolidOption option, out bool assingautoparentobject)
		{
			assingautoparentobject = false;
			return null;
		}


		public SolidL.SolidBrep[] GetBrepSolid(DrawingSolidOption drawoption)
		{
			return null;
		}

		private SolidL.SolidBrep[] CreateBrepSolid(DrawingSolidOption option)
		{

			return null;
		}



		protected SolidL.SolidBrep[] GetBrepSolidCut()
		{

			return null;
		}

		/// <summary>
		/// Same contract as the drawing-solid hook: the base sets the out flag to false and returns
		/// null.
		/// </summary>
		protected virtual SolidL.SolidBrep[] GetBrepSolidInner(DrawingSolidOption option, out bool assingautoparentobject)
		{
			assingautoparentobject = false;
			return null;
		}

		public Connector[] DrawingPartConnectors
		{
			get
			{
				return null;
			}
		}

		public virtual Vector3f GetNamingPosition()
		{
			return null;
		}

		public Structure Structure
		{
			get
			{
				return null;
			}
		}

		internal bool isenableuseroptional, isenable, isenableall;

		private DetailBase parentconnection;
		public virtual DetailBase ParentConnection
		{
			get
			{

				return null;
			}

			internal set
			{

			}
		}


		/// <summary>
		/// The base treats every pair as congruent, so a subclass that needs a real comparison must
		/// override this.
		/// </summary>
		public virtual bool IsShapeCongruent(ConnectionElement other, ShapeCongruentOption mode)
		{
			return true;
		}

		/// <summary>
		/// Always true in the base, whatever the other element and copy data are.
		/// </summary>
		public virtual bool IsSame(ConnectionElement other, CopyData copydata)
		{
			return true;
		}

		[Browsable(false)]
		public string Ad
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Always reads true, and the setter stores nothing. The internal isenableuseroptional
		/// field is not linked to this property.
		/// </summary>
		public bool IsEnableUserOptional
		{

			get
			{
				return true;
			}
			set
			{

			}
		}

		/// <summary>
		/// Virtual, so subclasses may replace it. The base getter is always true and the setter has
		/// no effect.
		/// </summary>
		public virtual bool IsEnable
		{
			get
			{
				return true;
			}
			set
			{

			}
		}

		private object lockobject;
		public bool NewAdded;
		public void Create()
		{

		}

		protected virtual void CreateInner()
		{

		}


		public void Update()
		{

		}

		private void RunUpdate()
		{


		}

		protected virtual void UpdateInner()
		{

		}


		internal bool IsLock;
		/// <summary>
		/// Not serialized, so the value resets to 0 after a round trip.
		/// </summary>
		[NonSerialized]
		internal int UpdateOrderPriority;
		[NonSerialized]
		internal bool IsDependPriority;
		/// <summary>
		/// Not serialized. Once reloaded, this holds null until a copy step assigns it.
		/// </summary>
		[NonSerialized]
		internal ConnectionElement copy;
		
		internal int index;

		public void CopyPropertyToOther(ConnectionElement otherel)
		{

		}
		internal void PrepareCopy()
		{

		}
		public virtual ConnectionElement CreateCopy()
		{
			return null;
		}
		public virtual ConnectionElement Clone()
		{
			return null;
		}

		internal virtual ConnectionElement[] GetDependedElements()
		{
			return null;
		}
		internal virtual ConnectionElement[] GetUsedElements()
		{
			return null;
		}
		internal virtual StructureElements.StructureElement[] GetUsedStructureElements()
		{
			return null;
		}


		/// <summary>
		/// Nullable result: null means no conditional visibility applies. The base and its inner
		/// hook both return null.
		/// </summary>
		internal bool? CalculateContitionalVisible()
		{
			return null;
		}
		protected virtual bool? CalculateContitionalVisibleinner()
		{
			return null;
		}

		public void Unload()
		{

		}
		protected virtual void UnLoadInner()
		{

		}

		public object[] FindShapeCongruent(ShapeCongruentOption mode)
		{
			return null;
		}


		internal bool iscreated;
		public virtual void Move(CopyData data)
		{

		}
	}



}
