using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Graphics;
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    // Members the subclasses of CutSolid override (their overrides name them), declared here.
    public abstract partial class CutSolid
    {
        public abstract Solid[] GetCutSolid(ModelSolidOption option);
    }
}
