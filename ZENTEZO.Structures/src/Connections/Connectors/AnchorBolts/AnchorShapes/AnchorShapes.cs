/*
 * Defines an abstract anchor bolt shape that holds the shared lengths, bolt, washer and plate
 * sizes, visibility flags and auto-sizing switches, plus three concrete shapes that each add their
 * own dimensions. Equality is layered: each subclass's IsEqual first runs the base comparison,
 * which rejects null and differing runtime types, and then compares its own fields. Copying goes
 * through CreateCopy, which Clone also uses. It yields a shallow member-wise copy of the same
 * runtime type with the material transfer field cleared.
 */
using ZENTEZO.Geometries;
using ZENTEZO.Graphics;
using ZENTEZO.Reinforcements;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorBoltSeries;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorBoltSeries.AnchorStandartBolts;
using ZENTEZO.Structures.Connections.Methods;
using ZENTEZO.Structures.Materials;
using System;
using System.Security.Cryptography.X509Certificates;




namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes
{
    /// <summary>
    /// Bu temel sınıf, tüm ankraj şekil varyantları için ortak özellikleri içerir.
    /// </summary>
    public abstract class AnchorShapeBase : CoreApi.AutoSaving.AutoSavable, ICloneable
    {
        /// <summary>
        /// This field is cleared on each copy made by CreateCopy and is not part of IsEqual, so two
        /// shapes can be equal while holding different materials.
        /// </summary>
        internal BoltMaterial MaterialGeçiştut;

        public AnchorShapeBase()
        {
           


        }

        public virtual bool IsEqual(AnchorShapeBase other)
        {

           
                // Because of the runtime type check, an AnchorShapeL and an AnchorShapeRadius with
                // identical shared values still compare unequal. It also guarantees that the
                // subclass overrides only ever see their own type.
                if (ReferenceEquals(other, null) || other.GetType() != GetType())
                    return false;
                // All float comparisons are exact: 10.0f and 10.000001f count as different, and a
                // NaN in any dimension makes a shape unequal even to itself. D is not compared
                // separately because it reads BoltD.
                return L == other.L && LTop == other.LTop && L_ÜstDişUzunluğu == other.L_ÜstDişUzunluğu
                    && BoltD == other.BoltD && BoltNumber == other.BoltNumber && BoltT == other.BoltT
                    && WasherD == other.WasherD && WasherT == other.WasherT
                    && TopWasherPlateD == other.TopWasherPlateD && TopWasherPlateT == other.TopWasherPlateT
                    && TopWasherVisible == other.TopWasherVisible && BottomWasherVisible == other.BottomWasherVisible
                    && TopWasherPlateVisible == other.TopWasherPlateVisible && BottomBoltVisible == other.BottomBoltVisible
                    && MinBoltOfsetLength == other.MinBoltOfsetLength && IsAutoSize == other.IsAutoSize
                    && IsAutoTopLength == other.IsAutoTopLength && BoltSizeAutomatic == other.BoltSizeAutomatic;
        }

 

        /// <summary>
        /// Anchor boltun toplam boyu
        /// </summary>
        public float L
        {
            get;
            set;
        }

        /// <summary>
        /// ana boltta üst doğurma boyu
        /// </summary>
        public float LTop
        {
            get;
            set;
        }


        /// <summary>
        /// (ank bolt - Anchor bolt) - Ankrajlama Standartlarına Göre Tespit Edilir
        /// </summary>
        public float L_ÜstDişUzunluğu
        {
            get;
            set;
        }

        /// <summary>
        /// D is an alias, so writing D changes BoltD and the reverse.
        /// </summary>
        public float D { get => BoltD; set => BoltD = value; }

        public int BoltNumber { get; set; }

        /// <summary>
        /// The washer and plate visibility flags and BottomBoltVisible start true, so a new shape
        /// shows every part until a flag is switched off.
        /// </summary>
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
        public float MinBoltOfsetLength { get; set; }
        private bool isautotoplength = true;
        private string botlsizeautomatic;


        /// <summary>
        /// IsAutoSize and IsAutoTopLength both default to true for new shapes.
        /// </summary>
        public bool IsAutoSize { get; set; } = true;
        public string BoltSizeAutomatic { get; set; }

        public void Update()
        {
        }

        public bool IsAutoTopLength
        {
            get => isautotoplength; set

            {
 
                isautotoplength = value;
            }
        }





        private void EventTriggerAutoSelect()
        {
        }

        private void eventtriggerbolsize()
        {

        }

        public AnchorShapeBase CreateCopy()
        {
            // MemberwiseClone keeps the runtime type, so copying an AnchorShapeRadius gives an
            // AnchorShapeRadius with its a, b and c values. The copy is shallow, so a
            // reference-typed field such as the material would otherwise be shared between the
            // original and the copy.
            AnchorShapeBase returnObj = (AnchorShapeBase)MemberwiseClone();

            // Geçici aktarım alanını temizle
            returnObj.MaterialGeçiştut = null;
            
            return returnObj;
        }

        public object Clone()
        {
           // ICloneable callers get the same copy as CreateCopy, including the cleared material
           // field.
           return   CreateCopy();
        }
    }

    /// <summary>
    /// Başta örnek üst Dişli Tip A1_a
    /// </summary>
    public class AnchorShapeFlootBolt : AnchorShapeBase
    {
        public AnchorShapeFlootBolt() : base()
        {
       
        }

        public override bool IsEqual(AnchorShapeBase other)
        {
           

            // The base check has already matched the exact type, so this pattern only supplies the
            // typed reference o. The subclass fields are compared only after all shared ones
            // match, and d and BottomPlateD are checked separately.
            return base.IsEqual(other) && other is AnchorShapeFlootBolt o && e == o.e && d == o.d
                && BottomPlateD == o.BottomPlateD && BottomPlateT == o.BottomPlateT;
        }

        /// <summary>
        /// (ank bolt - Anchor bolt) - Ankrajlama Standartlarına Göre Tespit Edilir
        /// </summary>
        public float e { get; set; }

        /// <summary>
        /// Plaka Çapı
        /// </summary>
        public float d { get; set; }

        /// <summary>
        /// Plaka Çapı
        /// </summary>
        public float BottomPlateD { get; set; }

        /// <summary>
        /// Plaka Kalınlığı mm cinsinden
        /// </summary>
        public float BottomPlateT { get; set; }
    }

    /// <summary>
    /// başta A0 aşağı L şekli
    /// </summary>
    public class AnchorShapeL : AnchorShapeBase
    {
        public AnchorShapeL() : base()
        {
        }

        public override bool IsEqual(AnchorShapeBase other)
        {
            // As in the other shapes, a and b are compared exactly, after the shared fields.
            return base.IsEqual(other) && other is AnchorShapeL o && a == o.a && b == o.b;
        }

        public float a { get; set; }
        public float b { get; set; }
    }

    /// <summary>
    /// başta A2 aşağısı yarıçap halkalı şekiller
    /// </summary>
    public class AnchorShapeRadius : AnchorShapeBase
    {
        public AnchorShapeRadius() : base()
        {
        }

        public override bool IsEqual(AnchorShapeBase other)
        {
            // The three shape dimensions a, b and c must all match exactly, after the shared
            // fields.
            return base.IsEqual(other) && other is AnchorShapeRadius o && a == o.a && b == o.b && c == o.c;
        }

        public float a { get; set; }
        public float b { get; set; }
        public float c { get; set; }
    }
}
