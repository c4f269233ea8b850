/*
 * Gives node links a one-line text description through IStringInfoObject; NodeSt declares the same
 * interface in an empty partial body.
 */
using CoreApi;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;
using System.Numerics;
using UnitConversionLib;

namespace ZENTEZO.Structures
{
    public partial class NodeLink : IStringInfoObject
    {
        public string GetObjectStringInfo(bool issimple)
        {
            // A null end node gives a null DesignNo, which concatenation renders as empty text,
            // yielding "Joint[]" rather than throwing.
            return "Link: Joint[" + Node1?.DesignNo + "]-Joint[" + Node2?.DesignNo + "] FE ID=" + LinkFeId;
        }


    }

    public partial class NodeSt : IStringInfoObject
    {
    }
}
