using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Numerics.DoubleArray;
using ZENTEZO.FiniteElements.Sections.ShellSections;
using ZENTEZO.FiniteElements.Sections;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics.Drawing;
using System.ComponentModel;
using CoreApi.Attributes;
using CoreApi.Constants;
using CoreApi.CoordSystem;
using CoreApi.History;
using CoreApi.History.BindClass;
using CoreApi.Lists;
using CoreApi.Messaging;
using CoreApi.Results;
using System;
using CoreApi.Undo;
using System.Runtime.CompilerServices;
using CoreApi.UiBuildInGrid;
using CoreApi;
using FeMesher;
using ZENTEZO.SolidL.Buffers.ShapeBuff.BuffedShape;
using Point = ZENTEZO.Numerics.Cartesian.Point;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Additions;
using ZENTEZO.FiniteElements.Stiffness;
using ZENTEZO.FiniteElements.Geometric;
using ZENTEZO.FiniteElements.Masses;
using ZENTEZO.FiniteElements.Results.SectionResult;
using InternalForce = ZENTEZO.FiniteElements.Results.InternalForce.FiniteElementResult;
using MaterialFE.Davranisi;
using ZENTEZO.SolidL;
using ZENTEZO.FiniteElements.Sections.SolidSections;
using ZENTEZO.FiniteElements.Dynamics.ModalAnalysis;
using ZENTEZO.Numerics.Factorization;
using static ZENTEZO.SolidL.WordRepresentations;
using ZENTEZO.Numerics.Cartesian;
using CoreApi.Helpers;
using CoreApi.ObjectBuff;
using MaterialFE;
using CoreApi.Selection;
using CoreApi.Numbering;
using ZENTEZO.Numerics.Quaternions;
using ZENTEZO.FiniteElements.Results;
using CoreApi.AuxiliaryAttributes;
using CoreApi.GeneralDelegates;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// Lets a property grid show this element as an expandable node whose public members can be
    /// edited in place.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class FiniteElement : AssignableElement, IStringInfoObject
    {
        /// <summary>
        /// Excluded from binary serialization, so this reference is not restored when a saved
        /// element is read back.
        /// </summary>
        [NonSerialized]
        private IPhysicalElement physicalElement;
        /// <summary>
        /// Public per-element flag, read and written directly by other code with no property logic
        /// between.
        /// </summary>
        public bool IsLumpMass = false;
        /// <summary>
        /// Starts false, like IsLumpMass, so a new element has both flags off until set.
        /// </summary>
        public bool IsZeroMass = false;
        private MaterialFE.MaterialFE material;
        public FiniteElementGroup ParentGroup;
        #region Abstract Members

        /// <summary>
        /// Each derived element type supplies its own node array; it is meant to agree with
        /// NodeCount.
        /// </summary>
        public abstract NodeFE[] Nodes { get; }
        public abstract int NodeCount { get; }

        /// <summary>
        /// Local-axis stiffness for one load case; the bending scale defaults to 1, so callers that
        /// omit it get no scaling.
        /// </summary>
        public abstract Matrix GetStiffnesMatrixLocal(LoadCaseBase loadcase,float bendingsale=1);
        /// <summary>
        /// solution için local koordinat ile calculiyo fakat son halinde dönüşterilmesi lazım o nedenle bu fonksyon kullanılarak dönüştürüldü sonunda
        /// </summary>
        public abstract Matrix ConvertStifnessLocalToGlobal(Matrix localmatrix);
        /// <summary>
        /// Unlike the overload on line 143, this one makes the caller state the frame bending scale
        /// explicitly.
        /// </summary>
        public abstract Matrix GetStiffnesMatrix(LoadCaseBase loadcase, float framebendingscale);

        public abstract Matrix GetMassMatrix();

        /// <summary>
        /// Geometric matrix takes a concrete LoadCase, not LoadCaseBase; the compression scale
        /// defaults to 1.
        /// </summary>
        public abstract Matrix GetGeometricMatris(LoadCase loadcase, double compressionscale = 1);
        /// <summary>
        /// Static, so a single value is shared by every element in the process rather than kept per
        /// element.
        /// </summary>
        public static bool AutoStiffnesTut = false;
        public Matrix restut;
        /// <summary>
        /// Builds a self-weight load for the given static pattern, multiplied by the given scale.
        /// </summary>
        public abstract Loads.LoadTek CreateSelfWeightLoad(LoadCaseStatic pattern, float scale);
        #endregion


        /// <summary>
        /// NoInlining makes the JIT keep this method as its own call and never inline it into
        /// callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsAllNodeFixed()
        {

            return true;


        }


        /// <summary>
        /// Internal, so only code in this assembly can use the parameterless constructor; other
        /// derived types must use the public one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FiniteElement() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FiniteElement(IPhysicalElement physicalElement, MaterialFE.MaterialFE malzeme)
        {

        }
        public override IPhysicalElement PhysicalElement
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public MaterialFE.MaterialFE Malzeme
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FiniteElement[] GetConnectedElements()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int[] GetDisplacementIndex()
        {
            return null;

        }
        /// <summary>
        /// Internal field, so code outside this assembly cannot read or set it.
        /// </summary>
        internal int StageIndex;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void PrepeareElement()
        {
        }
        #region Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Matrix GetStiffnesMatrix(LoadCaseBase loadcase)
        {
            return null;
        }
        #endregion


        /// <summary>
        /// Converts Global load to localload for given loadcase. Also transforms distribuited forces to concentred forces.
        /// </summary>
        /// <param name="loadcase">Active load case</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector CalculateLoadGlobal(LoadCaseStatic loadcase, LoadCaseBase state)
        {
            return null;
        }




        /// <summary>
        /// Writes the element's contribution into the caller's globaloads array; loadtype is
        /// optional and may be left null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateLoadGlobalAndInsertGlobalLoad(LoadCaseStatic loadcase, LoadCaseBase feastate, double[] globaloads, LoadAddType? loadtype=null)
        {

        }
        /// <summary>
        /// Returns elements displacement vector in global system for given load case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector GetDisplacement(LoadCase loadcase)
        {
            return null;
        }

        /// <summary>
        /// Returns elements displacement vector in global system for given load case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void GetDisplacement(LoadCase loadcase, Vector disp, bool usestagedanalysis = true)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateEndForcesGlobal(LoadCase loadcase, Vector result)
        {
        }

        /// <summary>
        /// Overload that takes an already-built global element matrix from the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateEndForcesGlobal(LoadCase loadcase, Matrix globalelementmatrix, Vector result)
        {
        }
        /// <summary>
        /// Returns elements displacement vector in local system for given load case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Vector GetLocalDisplacement(LoadCase loadcase, bool usestagedanalysis = true)
        {
            return null;
        }




        /// <summary>
        /// This function returns element Info String for Screen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string GetScreenInfo()
        {
            return null;
        }


        /// <summary>
        /// Used for giving info to user about this Element, regularly done with descpription.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string GetObjectStringInfo(bool issimple)
        {
            return null;
        }
    }
}
