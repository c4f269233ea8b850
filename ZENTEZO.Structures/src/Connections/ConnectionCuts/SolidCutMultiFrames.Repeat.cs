/*
 * A solid cut joining a main frame with the other frames of a multi-frame cut, held by its detail.
 * Creating it adds it to the detail's parts, puts each frame once into ConnectedElements and
 * builds its entities into ConnectionCuts; updating rebuilds those entities and refreshes their
 * buffers. GetCutSolid reads the stored entities, while GetSolidCutShape and GetCutBrepSolid build
 * fresh ones on each call.
 */
using ZENTEZO.DocumentObjects.Cloning;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.IfcModel;
using ZENTEZO.Numerics;
using ZENTEZO.Report;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.GraphicsBodies;
using ZENTEZO.SolidL.Preview;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public class SolidCutMultiFrames : CutSolid
    {

        #region Constructors
        /// <summary>
        /// Takes the frames as given; CreateCopy passes nulls here and sets the frames afterwards.
        /// </summary>
        public SolidCutMultiFrames(Frame frame_main, Frame[] otherframes, DetailBase parentdetail)
        {
            this.frame_main  = frame_main;
            OtherFrames     = otherframes;          
           ParentDetail    = parentdetail;

        }

        #endregion

        #region OverridesMethods

        /// <summary>
        /// The other frames go in first, then the main frame; Contains skips duplicates, so with
        /// OtherFrames {A, B, A} and main B, ConnectedElements gains only A and B. OtherFrames must
        /// be non-null.
        /// </summary>
        internal override void AddCutToConnectedElements()
        {
            for (int i = 0; i < OtherFrames.Length; i++)
            {
                var itemframe          = OtherFrames[i];

                if (ConnectedElements.Contains(itemframe) == false)
                {
                    ConnectedElements.Add(itemframe);
                }
            }         
        
            if(ConnectedElements.Contains(frame_main) == false)
            {
                ConnectedElements.Add(frame_main);
            }
        }

        /// <summary>
        /// Order matters here: the detail gets the part and the frames are connected before the
        /// entities are built, and ParentDetail must be set.
        /// </summary>
        protected override void CreateInner()
        {
            ParentDetail.AddPart(this);
            AddCutToConnectedElements();
            ConnectionCuts = CreateCutEntities();            
        }

        protected override void UpdateInner()
        {
            ConnectionCuts = CreateCutEntities();
            // forEach treats a null array as empty, so a null result from CreateCutEntities skips
            // the refresh.
            ConnectionCuts.forEach(entity => entity.Update());
         }
        #endregion

        #region Properties

        public Frame frame_main { get; set; }
        public Frame[] OtherFrames { get; set; }

        public override SolidCutShape GetSolidCutShape()
        {

            // Builds the entities anew rather than reading ConnectionCuts; only graphics bodies
            // add a surface, and other entities are skipped.
            Entity[] plane1 = CreateCutEntities();

            SolidCutShape shape = new SolidCutShape(SolidL.CutType.IntersectionConsider);
            foreach (Entity item1 in plane1)
            {
                if (item1 is IGraphicsBody body)
                {
                    shape.AddPolygonSurface(body.SolidPolySurface);
                }

            }

            return shape;
        }

        public override Solid[] GetCutSolid(ModelSolidOption option)
        {
            var cutshape = new SolidCutShape(CutType.DifferenceConsider);
            var itemsolid = new SolidCutShape(CutType.IntersectionConsider);

            // Reads the entities stored by CreateInner or UpdateInner, so one of them must have
            // run first.
            foreach (var create in ConnectionCuts)
            {
                if(create is IGraphicsBody cl)
                {
                    cutshape.AddPolygonSurface(cl.SolidPolySurface);
                }
            }

   
            // Each tool's solid is built with a fresh default option, not the one passed in, and
            // only its first solid is used, so each tool must give at least one.
            foreach (ISolidCreator solidc in option.Tools)
            {
                itemsolid.AddPolygonSurface(solidc.GetSolid(new ModelSolidOption())[0].SolidSurface);
            }


            return cutshape.Difference(itemsolid);
        }

        public override SolidBrep[] GetCutBrepSolid(ModelSolidOption option)
        {
            List<SolidBrep> cutSolid = new List<SolidBrep>();

            // Only graphics bodies are kept, so the result holds one brep per body, in entity
            // order.
            Entity[] cells = CreateCutEntities().Where(x => x is IGraphicsBody).ToArray();

            // Starts at 0, so every graphics body is in the result.
            for (int i = 0; i < cells.Length; i++)
            {
                if (cells[i] is IGraphicsBody body)
                {
                    cutSolid.Add(body.SolidBrep);
                }

            }       
            return cutSolid.ToArray();
        }

        public override ConnectionElement CreateCopy()
        {
            // The copy shares frame_main and the same OtherFrames array, not copies of them.
            var _cp = new SolidCutMultiFrames(null, null, ParentDetail);

            _cp.frame_main = frame_main;
            _cp.OtherFrames = OtherFrames;

            CopyBaseValuesToCopyParts(_cp);

            return _cp;
        }
        #endregion
    }
}
