/*
 * Adds a private SpeedRestraint field to the auto-savable NodeRestraint class.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements
{
    public partial class NodeRestraint : AutoSavable
    {
        private SpeedRestraint speedRestraint;
    }
}
