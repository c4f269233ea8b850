/*
 * Describes a bolt group and the parts it connects. It records which pieces are present (bolt,
 * washers, nuts), the bolt type, size and standard, its rotation, and two positions. X and Y
 * spacing lists are filled through the two Add methods.
 */
using Saver;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace TalmeBex
{
    public class BoltPart : SaveObjeBase
    {
        /// <summary>
        /// Bu cıvataların bulunduğu parçalar
        /// </summary>
        public PartData[] ConnectedElements;
        public RotationEnum RotateType;
        public double RotationOfset;
        public bool Bolt;
        public bool Washer1;
        public bool Washer2;
        public bool Washer3;
        public bool Nut1;
        public bool Nut2;
        public BoltTypeEnum BoltType;
        public double BoltSize;
        public string BoltStandard;
        /// <summary>
        /// "NXM" when the bolts run the other way, from the second part to the first.
        /// </summary>
        public string BoltDirection;
        public double? CutLenght;
        public Points3d FirstPosition;
        public Points3d SecondPosition;
        /// <summary>
        /// Both spacing lists start empty rather than null, so the Add methods can append straight
        /// away. Values stay in the order they were added.
        /// </summary>
        public List<double> XDistances = new List<double>();
        public List<double> YDistances = new List<double>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddBoltDistX(double value)
        {
            XDistances.Add(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddBoltDistY(double value)
        {
            YDistances.Add(value);
        }
    }
}
