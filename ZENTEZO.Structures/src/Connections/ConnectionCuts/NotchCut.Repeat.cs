/*
 * A cut of a main frame by a cutting frame, tied to a CutBeambeamDock, that as written makes no
 * geometry. Its create, update and connect steps do nothing, its shapes, entities and copy come
 * back null, and its solids and breps come back empty. The public constructor only stores the two
 * frames and the dock. The cut still reports itself enabled for every frame, so
 * CutSolid.ConIfVisibleToFrame is true for any non-null frame, and it reports itself visible.
 */
using ZENTEZO.FiniteElements.Results.Envelopes.Enumerations;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionElements;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlateConnectors;
using ZENTEZO.Structures.Connections.Fittings;
using ZENTEZO.Structures.Connections.Models;
using ZENTEZO.Structures.FrameSections.SolidSections;
using ZENTEZO.Structures.FrameSections.SolidSections.Base;
using ZENTEZO.Structures.FrameSections.SolidSections.ColdRolled;
using ZENTEZO.Structures.FrameSections.SolidSections.Sheet;
using ZENTEZO.Structures.FrameSections.SolidSections.Tubes;
using ZENTEZO.Structures.FrameSections.SolidSections.WF;
using ZENTEZO.Structures.StandardSections.ColdRolled;
using ZENTEZO.Structures.StandardSections.Concrete;
using ZENTEZO.Structures.StandardSections.HSS;
using ZENTEZO.Structures.StandardSections.Sheet;
using ZENTEZO.Structures.StandardSections.Tubes;
using ZENTEZO.Structures.StandardSections.WF;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Slab;
using System.Runtime.CompilerServices;

using BIMCOMMON.Core.AttributeExtensions;
using ZENTEZO.Structures.StructureElements.Slab.SolidSlab;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Models;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public class NotchCut : CutSolid
    {
        /// <summary>
        /// Leaves frame_main, frame_cutting and dock null, and both offsets at 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NotchCut() : base()
        {

        }
        /// <summary>
        /// Stores the two frames and the dock as given, with no null check and no geometry built;
        /// nothing is connected at this point, and the later steps of this class do nothing either.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NotchCut(Frame frame_main, Frame frame_cutting, CutBeambeamDock dock) : base()
        {
            this.frame_main = frame_main;
            this.frame_cutting = frame_cutting;
            this.dock = dock;
        }
        /// <summary>
        /// Replaces Cut's version, which builds and connects each cut frame's FrameWeb, with
        /// nothing, so no frame is given this cut through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void AddCutToConnectedElements()
        {
           
        }
   
        /// <summary>
        /// True for every frame, null included; ConIfVisibleToFrame is the step that rules out a
        /// null frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsEnableForFrameGraphicPoints(Frame frame)
        {
            return true;
        }
        /// <summary>
        /// Gives null, not an empty array, so ConnectionCuts set from it would be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Entity[] CreateCutEntities()
        {
          
            return null;
        }
        /// <summary>
        /// Replaces CutSolid.CreateInner, which calls AddCutToConnectedElements, so creating this
        /// cut runs neither that nor anything else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateInner()
        {

        }
        /// <summary>
        /// Updating changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateInner()
        {

        }
        /// <summary>
        /// Plain settable floats that stay at 0 until a caller sets them.
        /// </summary>
        public float KenarOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public float DuseyOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Set by the public constructor; the internal one leaves this, frame_cutting and dock
        /// null.
        /// </summary>
        public Frame frame_main
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public Frame frame_cutting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public CutBeambeamDock dock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Gives null rather than a shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SolidCutShape GetSolidCutShape()
        {
            return null;
        }
        /// <summary>
        /// Ignores the section and the three axes and gives null; create_C_cut below does the same
        /// for a channel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SolidCutShape create_I_cut(WideFlangeSection wf, Vector3d axis1, Vector3d axis2, Vector3d axis3)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SolidCutShape create_C_cut(ChannelSection ch, Vector3d axis1, Vector3d axis2, Vector3d axis3)
        {
            return null;
        }
   
        /// <summary>
        /// Always true, never null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool? CalculateContitionalVisibleinner()
        {
            return true;
        }
        /// <summary>
        /// An empty array, so a caller looping over the cut's solids takes nothing out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Solid[] GetCutSolid(ModelSolidOption option)
        {
            return new Solid[] { };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SolidBrep[] GetCutBrepSolid(ModelSolidOption option)
        {
            return new SolidBrep[] { };
        }
        /// <summary>
        /// Gives null, so a caller copying this cut gets no copy back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionElement CreateCopy()
        {
            return null;
        }

    }
}
