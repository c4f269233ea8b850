/*
 * Holds the sizes and display options of an anchor bolt shape as an abstract, auto-saved,
 * cloneable base for concrete shapes. Update first fills bolt, washer and plate sizes from
 * boltSize when IsAutoSize is on, then the top lengths from topBolt when IsAutoTopLength is on,
 * and each step leaves values untouched when its source is not valid. IsEqual compares the runtime
 * type and every size and option, and CreateCopy and Clone both return a member-wise copy of the
 * runtime type.
 */
using System;
using System.Runtime;

using CoreApi.AutoSaving;


using System.Security.AccessControl;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes;

namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes
{
    public abstract partial class AnchorShapeBase : AutoSavable, ICloneable
    {


        public AnchorShapeBase() : base()
        {
           
        }


        /// <summary>
        /// Equal when the runtime type and all sizes and options match.
        /// </summary>
        public virtual bool IsEqual(AnchorShapeBase other)
        {
            // Differing runtime types compare unequal before any property is read; other must not
            // be null, since GetType is called on it.
            if (this.GetType() != other.GetType())
            {
                return false;
            }
            // Float sizes must match exactly under ==, and BoltSizeAutomatic is compared by string
            // value.
            return L == other.L && LTop == other.LTop && L_ÜstDişUzunluğu == other.L_ÜstDişUzunluğu && D == other.D
                && BoltD == other.BoltD && BoltNumber == other.BoltNumber && BoltT == other.BoltT
                && WasherD == other.WasherD && WasherT == other.WasherT
                && TopWasherPlateD == other.TopWasherPlateD && TopWasherPlateT == other.TopWasherPlateT
                && TopWasherVisible == other.TopWasherVisible && BottomWasherVisible == other.BottomWasherVisible
                && TopWasherPlateVisible == other.TopWasherPlateVisible && BottomBoltVisible == other.BottomBoltVisible
                && MinBoltOfsetLength == other.MinBoltOfsetLength && IsAutoSize == other.IsAutoSize
                && IsAutoTopLength == other.IsAutoTopLength && BoltSizeAutomatic == other.BoltSizeAutomatic;
        }










        public float L { get; set; }
        public float LTop
        {
            get; set;
        }

        public float L_ÜstDişUzunluğu
        {
            get; set;
        }

        public float D { get; set; }

        public int BoltNumber
        {
            get;
            set;

        }

        public bool TopWasherVisible { get; set; } = true;

        public bool BottomWasherVisible { get; set; } = true;

        public bool TopWasherPlateVisible { get; set; } = true;


        public float BoltD { get; set; }



        public float BoltT { get; set; }

        public float WasherD { get; set; }

        public float WasherT { get; set; }

        public float TopWasherPlateD { get; set; }
        public float TopWasherPlateT { get; set; }
        public bool BottomBoltVisible { get; set; } = true;

        public bool IsAutoSize { get; set; } = true;

        public string BoltSizeAutomatic { get; set; }

        public void Update()
        {
            // The order matters: the auto size sets BoltD, which assingautolength then reads for
            // its offsets.
            if (IsAutoSize)
            {
                assingautosize();
            }
            if (IsAutoTopLength)
            {
                assingautolength();
            }
        }

        /// <summary>
        /// Defaults to 0; it takes part in IsEqual but not in either automatic sizing step.
        /// </summary>
        public float MinBoltOfsetLength
        {
            get; set;
        } = (float)0;

        public bool IsAutoTopLength { get; set; } = true;

        private void assingautolength()
        {
            if(! this.topBolt.IsValid)
                return;
            // With the bottom bolt hidden, for example Threadlenght 5 and BoltD 20, sl is 5 + (20
            // + 2.5) / 10 = 7.25; otherwise sl is simply topBolt.Length.
            var sl =this.BottomBoltVisible? this.topBolt.Length:this.topBolt.Threadlenght+(float) ((this.BoltD + 2.5) / 10f);
            // Continuing the example, LTop becomes 7.25 + 20 × 0.4 / 10 = 8.05 and the top thread
            // length 7.25 + 0.1 = 7.35.
            this.LTop = sl +(float) (this.BoltD * 0.4 / 10.0);
            this.L_ÜstDişUzunluğu = sl +(float) (this.BoltD * 0.05 / 10.0);
        }


        private void assingautosize()
        {
            // Without a valid bolt size every size and the BoltSizeAutomatic name keep their
            // previous values.
            if(! this.boltSize.IsValid)
                return;
            this.BoltD = (float)this.boltSize.Diameter;
            this.BoltT = (float)this.boltSize.K;

            this.WasherD = (float) (this.boltSize.e + 1.5);
            this.WasherT = (float)this.boltSize.th;

            // The washer plate is 10 wider than the washer unless WasherD is 0, in which case it
            // takes e directly; with e = 30, WasherD is 31.5 and the plate 41.5.
            this.TopWasherPlateD = (float) (this.WasherD == 0 ? boltSize.e : this.WasherD + 10.0);
            // The plate thickness is a fifth of BoltD, e.g. 4 for BoltD 20.
            this.TopWasherPlateT = 0.2f * (float)this.BoltD;
            this.BoltSizeAutomatic = this.boltSize.Name;
        }


        public AnchorShapeBase CreateCopy()
        {
            // A member-wise copy of the runtime type, so a derived shape keeps its own sizes (an
            // XML round trip fails on AutoSavable's StructureChanged event).
            return (AnchorShapeBase)MemberwiseClone();
        }

        /// <summary>
        /// Returns the same shallow copy as CreateCopy, so any reference-type fields are shared
        /// with the original.
        /// </summary>
        public object Clone()
        {
            return this.CreateCopy();
        }
    }
}
