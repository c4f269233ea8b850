/*
 * Defines the abstract base for the elements that make up a connection. Most members return fixed
 * defaults (null, true, zero or empty bodies) that subclasses override. Drawing geometry passes
 * through three layers: a public method that turns any exception into null, a private method that
 * locks on the element, and a protected virtual Inner hook. Create and Update hand off to virtual
 * Inner hooks in the same way. The element reaches its Structure through ParentConnection.
 */
using System.Linq;
using System;
using System.Collections.Concurrent;
using System.Windows.Media;
using ZENTEZO.Structures.Constarints;
using ZENTEZO.Structures.Namings;
using System.Windows.Media.Media3D;
using System.ComponentModel;
using ZENTEZO.SolidL;
using OpenTK.Graphics.OpenGL;
using ZENTEZO.Structures.Connections.Connectors;
using CoreApi;
using ZENTEZO.Structures.Connections.DetailConstraint;

using ZENTEZO.Structures.CongruentFinders;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using CoreApi.HiddenLine;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Connections
{
    public abstract partial class ConnectionElement : ConstarintsElementBase, IDrawingPart,IShapeCongruent,IStringInfoObject
    {
        public ConnectionElement() : base()
        {
        }
        public float Ofset1 { get; set; } = 0;
        public float Ofset2 { get; set; } = 0;
        public float Ofset3 { get; set; } = 0;
        /// <summary>
        /// The base returns null whatever issimple is, so only subclasses supply text.
        /// </summary>
        public virtual string GetObjectStringInfo(bool issimple)
        {
            return null;
        }

        public void AddDetailConstaint(DetailConstraint.ConstraintBase detconstaint)
        {
        }

        public void AddDependedDetails(params DetailBase[] details)
        {
        }
        public void RemoveDependedDetails(params DetailBase[] details)
        {
        }
        /// <summary>
        /// Returns null, so callers must handle a null array rather than an empty one.
        /// </summary>
        public DetailBase[] GetDependedDetails()
        {
            return null;
        }
      

       
        /// <summary>
        /// Every element is offered for user connection unless a subclass overrides this to return
        /// false.
        /// </summary>
        public virtual bool AvaibleForUserConnection()
        {

            return true;
        }
        public virtual string MenuGroupString()
        {
            return null;
        }
        /// <summary>
        /// No picture is set for these (they read null); being no stored fields, the class also
        /// loads where WPF is absent.
        /// </summary>
        [Browsable(false)]
        public System.Windows.Media.ImageSource ElementImage100 { get => null;  }

        [Browsable(false)]
        public System.Windows.Media.ImageSource ElementImage150 { get => null; }

        public System.Windows.Media.ImageSource ElementImage200 { get => null; }
        /// <summary>
        /// C# requires an override to assign both out flags on every path; the base sets both false
        /// and returns no sample detail.
        /// </summary>
        public virtual DetailBase CreateSampleConnection(out bool showelement, out bool showpart)
        {
            showpart = false;
            showelement = false;
            return null; 
        }
        /// <summary>
        /// The getter casts the stored object back to Color?, so an unset field reads null; the
        /// setter takes only Color?, so nothing else can be stored.
        /// </summary>
        public System.Nullable<System.Windows.Media.Color> ObjectColor { get => (System.Windows.Media.Color?)objectcolor; set => objectcolor = value; }

        /// <summary>
        /// ObjectColor's value, held as object so the class also loads where WPF is absent.
        /// </summary>
        object objectcolor;


        /// <summary>
        /// The base reports zero weight, and GetSurfaceArea likewise reports zero area, until a
        /// subclass computes them.
        /// </summary>
        public virtual double GetWeight()
        {
            return 0;
        }
        public virtual double GetSurfaceArea()
        {
            return 0;
        }

        /// <summary>
        /// IsAvaibleForConstaint below does not read this property and returns true regardless of
        /// its value.
        /// </summary>
        public bool IsConstraintAvaible { get; set; } = true;
        public override bool IsAvaibleForConstaint()
        {
            return true;
        }

        public void AttachDrawingPage(params IPageDrawing[] drawingpages)
        {
        }

        public void ReAttachDrawingPage(params IPageDrawing[] drawingpages)
        {
            
        }
        public virtual bool IsAvaibleForSteelAssembly()
        {
            return true;
        }
        /// <summary>
        /// Being getter-only, it can be set only from a constructor of this class; the constructor
        /// here leaves it null.
        /// </summary>
        public IPageDrawing[] AttechedDrawingPages { get;  }
        public CongruentInfo CongruentInfoTag { get; set; } = null;
        public NamingOption Naming { get; set; } = new NamingOption();

        public void AddConnectors(params Connector[] connectors)
        {
        }
        public void RemoveConnectors(params Connector[] connectors) 
        {
          
        }
        public SolidL.Solid[] GetTechDrawingSolid(DrawingSolidOption drawoption)
        {
            // As for structure elements: a failure to build the solids gives null, nothing to draw.
            try
            {
                return GetTechDrawingSolidlockable(drawoption);
            }
            catch (Exception)
            {
                return null;
            }
        }
        private SolidL.Solid[] GetTechDrawingSolidlockable(DrawingSolidOption boltoption)
        {
            // The part's solids, each belonging to the part unless the part says otherwise.
            lock (this)
            {
                var solids = GetTechDrawingSolidInner(boltoption, out bool assingautoparentobject);
                // Parents are assigned only when the hook asks and the array is non-null. Null
                // entries are skipped, and solids that already have a parent keep it.
                if (assingautoparentobject && solids != null)
                    foreach (var solid in solids)
                        if (solid != null && solid.ParentObject == null)
                            solid.ParentObject = this;
                return solids;
            }
        }
        /// <summary>
        /// The base sets the flag and returns null, so the public wrapper yields nothing to draw
        /// unless overridden.
        /// </summary>
        protected virtual SolidL.Solid[] GetTechDrawingSolidInner(DrawingSolidOption option, out bool assingautoparentobject)
        {
           
            assingautoparentobject = true;
            return null;
        }
        public SolidL.SolidBrep[] GetBrepSolid(DrawingSolidOption drawoption)
        {
            // As GetTechDrawingSolid: a failure to build the solids gives null, nothing to draw.
            try
            {
                return GetBrepSolidlockable(drawoption);
            }
            catch (Exception)
            {
                return null;
            }
        }
        private SolidL.SolidBrep[] GetBrepSolidlockable(DrawingSolidOption boltoption)
        {
            // In the base path, GetBrepSolidInner calls GetTechDrawingSolid, which locks this
            // again on the same thread; C# locks are re-entrant, so this does not deadlock.
            lock (this)
            {
                // The out flag is discarded here, so brep solids get no automatic parent.
                return GetBrepSolidInner(boltoption, out bool assingautoparentobject);
            }
        }
        protected SolidL.SolidBrep[] GetBrepSolidCut()
        {
            // Uses a default-constructed option, so any settings a caller would pass are not
            // applied.
            return GetBrepSolid(new DrawingSolidOption());
        }
        /// <summary>
        /// Overrides must assign the out flag on every path; the base gives the faces of the
        /// element's drawing solids.
        /// </summary>
        protected virtual SolidL.SolidBrep[] GetBrepSolidInner(DrawingSolidOption option, out bool assingautoparentobject)
        {

            assingautoparentobject = true;
            // If the drawing solids are [a, null, b], the null is dropped and two breps result. If
            // GetTechDrawingSolid returns null, including after a caught exception, the result is
            // null.
            return GetTechDrawingSolid(option)?.Where(x => x != null).Select(StructureElements.ShapeElementBase.ToBrep).ToArray();
        }
        public Connector[] DrawingPartConnectors { get;  }
        public virtual ZENTEZO.Graphics.Vector3f GetNamingPosition()
        {
            return default(ZENTEZO.Graphics.Vector3f);
        }

        /// <summary>
        /// Reads null whenever ParentConnection is null.
        /// </summary>
        public Structure Structure => ParentConnection?.Structure;


        /// <summary>
        /// The base returns true without inspecting other or mode, so any two elements count as
        /// congruent. IsSame below does the same for copies.
        /// </summary>
        public virtual bool IsShapeCongruent(ConnectionElement other,ShapeCongruentOption mode)
        {
            return true;
        }
        public virtual bool IsSame(ConnectionElement other,CopyData copydata)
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

        internal void CreateFirstCopy()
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
        internal virtual StructureElement[] GetUsedStructureElements()
        {
            return null;
        }
        /// <summary>
        /// Returns null directly, without consulting CalculateContitionalVisibleinner.
        /// </summary>
        protected bool? CalculateContitionalVisible()
        {
            return null;
        }
        protected virtual bool? CalculateContitionalVisibleinner()
        {
            return null;
        }

        public bool IsEnableUserOptional { get; set; } = true;
        /// <summary>
        /// Virtual, so a subclass setter also runs when Disconnect clears the flag.
        /// </summary>
        public virtual bool IsEnable { get; set; } = true;

        /// <summary>
        /// Leaves the element out of its connection.
        /// </summary>
        public void Disconnect()
        {
            // Goes through the virtual IsEnable setter rather than a field, so overrides see the
            // change.
            IsEnable = false;
        }


        /// <summary>
        /// Create can be overridden itself, while CreateInner is the hook for element-specific
        /// building; the base hook is empty.
        /// </summary>
        public virtual void Create()
        {
            CreateInner();
        }
        protected virtual void CreateInner()
        {
        }

        /// <summary>
        /// Non-virtual, so every update goes through UpdateInner; the base hook does nothing.
        /// </summary>
        public void Update()
        {
            UpdateInner();
        }
        private void UpdateGeometricconstaint()
        {
           
        }
        protected virtual void UpdateInner()
        {
           
        }
        public void CopyPropertyToOther(ConnectionElement otherel)
        {
           
        }





      


        /// <summary>
        /// The setter is internal, so only code in this assembly can attach the element to a parent
        /// detail.
        /// </summary>
        public virtual DetailBase ParentConnection { get; internal set; }

        /// <summary>
        /// Getter-only and initialised false; Load and Unload leave it unchanged, so it reads
        /// false.
        /// </summary>
        public bool IsLooded { get; } = false;
        public void Load()
        {
           
        }

        protected virtual void LoadInner()
        {
        }
        public void Unload()
        {
           
        }

        protected virtual void UnLoadInner()
        {
        }

        /// <summary>
        /// Returns null, so callers get no congruent objects from the base.
        /// </summary>
        public object[] FindShapeCongruent(ShapeCongruentOption mode)
        {
            return null;
        }

        /// <summary>
        /// The base ignores data and leaves the element unchanged; subclasses must override to move
        /// geometry.
        /// </summary>
        public virtual void Move(CopyData data)
        {
            
        }
    }
}
