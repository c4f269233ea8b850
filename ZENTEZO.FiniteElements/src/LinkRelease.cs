/*
 * Holds the six end-release flags of a link: three translations (D1–D3) and three rotations
 * (R1–R3). Each flag can carry an optional spring stiffness, and the link also keeps a release
 * position. The flags convert into a FrameEndRelease. The stiffnesses move in and out as six-entry
 * float arrays in the same D1…R3 order.
 */
using CoreApi.AutoSaving;

namespace ZENTEZO.FiniteElements
{
    public partial class LinkRelease : AutoSavable
    {
        public LinkRelease()
        {
        }
        public bool IsContainRelease()
        {
            // True if at least one of the six flags is set; false only when all six are clear.
            return (this.D1 || this.D2 || this.D3 || this.R1 || this.R2 || this.R3);
        }
        public bool D1 { get; set; }

        public bool D2 { get; set; }

        public bool D3 { get; set; }
        public bool R1 { get; set; }
        public bool R2 { get; set; }
        public bool R3 { get; set; }

        public FrameEndRelease GetRelease()
        {
            // Passes the flags in D1, D2, D3, R1, R2, R3 order; stiffnesses and ReleasePosition
            // are not carried over.
            return new FrameEndRelease(this.D1, this.D2, this.D3, this.R1, this.R2, this.R3);
        }
        /// <summary>
        /// yalın
        /// </summary>
        public float ReleasePosition { get; set; }

        public float? D1Stiff { get; set; }
        public float? D2Stiff { get; set; }
        public float? D3Stiff { get; set; }
        public float? R1Stiff { get; set; }
        public float? R2Stiff { get; set; }
        public float? R3Stiff { get; set; }

       ///<summary>
       ///dönüştürüken Release position ı saymıyor.sıralaama şöyle
       ///<see cref="FrameEndRelease.FrameEndRelease(bool, bool, bool, bool, bool, bool)"/>
       /// </summary>
       /// <returns></returns>
        public float[] toflootarray()
        {
            // A stiffness left null comes out as 0, so a null and an explicit zero look the same
            // in the array.
            return new float[]
            {
                D1Stiff??0,
                D2Stiff??0,
                D3Stiff??0,
                R1Stiff??0,
                R2Stiff??0,
                R3Stiff??0
            };
        
        }

        /// <summary>
        /// values is read in the same index order that toflootarray writes. Only slots whose flag
        /// is set are written. For example, with only R2 set, just values[4] is read and the other
        /// five stiffnesses keep their old values. The array must reach the highest set index.
        /// </summary>
        public void SetValues(float []values)
        {
            if (this.D1)
            {
                D1Stiff = values[0];
            }
            if (this.D2)
            {
                D2Stiff = values[1];
            }
            if (this.D3)
            {
                D3Stiff = values[2];
            }
            if (this.R1)
            {
                R1Stiff = values[3];
            }
            if (this.R2)
            {
                R2Stiff = values[4];
            }
            if (this.R3)
            {
                R3Stiff = values[5];
            }
        }
    }
}
