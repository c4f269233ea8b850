/*
 * Declares the bolt connector's auto-positioning hook as an empty virtual method, so a connector
 * type that doesn't override it keeps its bolt positions when it is called.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.SolidL;
using System;
using System.ComponentModel;
using System.Linq;
using ZENTEZO.Structures.UndoRedo;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Members the subclasses of BoltConnector override (their overrides name them), declared here.
    public abstract partial class BoltConnector
    {
        /// <summary>
        /// Being internal, it can be called or overridden only from this assembly or one granted
        /// its internals.
        /// </summary>
        internal virtual void SetAutoPositioning() { }
    }
}
