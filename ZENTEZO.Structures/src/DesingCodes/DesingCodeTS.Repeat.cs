using CoreApi.AutoSaving;
using CoreApi.ObjectModel;
using DifferentialEquations;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Numerics.Vectors;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.DesingCodes.Resultbases;
using ZENTEZO.Structures.DesingCodes.ResultBases;
using ZENTEZO.Structures.IfcImport;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Materials;
using System.ComponentModel;
using System.Numerics;
using UnitConversionLib;

namespace ZENTEZO.Structures.DesingCodes
{

	#region calculation helpers

	/// <summary>
	/// design code. Holds the settings used to design a structure 
	/// according to a code.
	/// </summary>
    [IfcIgnore]
    public class DesingCodeTS : AutoSavable
    {
        /// <summary>
        /// Create default DesignCode
        /// </summary>
        public DesingCodeTS()
        {
            // Defaults are applied on every construction. Values loaded afterwards overwrite them,
            // while any property left unset keeps the value assigned here.
            SetDefaultValues();
        }

        #region methods

        /// <summary>
        /// varsayılan değerleri atar
        /// </summary>
        void SetDefaultValues()
        {
            // This value and the mode count below must stay in step with their DefaultValue
            // attributes. The attribute only declares the default; the value itself is assigned
            // here.
            MinumumKütleKatılımOranı = .95d;
            MaximumModeCount = 300;
            // The solver depends on the install type. Free installs get Descomposition and every
            // other install type gets SubSpace, so the same project can run a different modal
            // solver on different installs.
            ModalMethod = CoreApi.CoreSetting.InstallType == CoreApi.InstallType.Free ? ModalSolver.Descomposition : ModalSolver.SubSpace;

            // Both default materials are created here, so after construction they are non-null
            // until a caller sets them otherwise.
            DefaultWeldmaterial = new WeldMaterial();
            DefaultSteelMaterial = new Steel() {             
            };

        }

        /// <summary>
        /// sahip olunan deprem yüküne göre katsayıyı döndürür
        /// tip betonarme yapı, karkas yapı önemsizdir
        /// </summary>
        float GetRvalue(StructureType tip)
        {
            // A steel structure gives 8 * 0.9 = 7.2. Every other structure type, not only
            // reinforced concrete, falls to 8 * 0.8 = 6.4.
            return tip == StructureType.SteelStructure ? 8.0f * 0.9f : 8 * 0.8f;
        }



        #endregion

        /// <summary>
        /// eigen value analysis sırasında hesaplanacak minimum kütle katılım oranı
        /// </summary>
        [DefaultValue(.95d)]
        public double MinumumKütleKatılımOranı { get => minumumKütleKatılımOranı; set => minumumKütleKatılımOranı = value; }

        /// <summary>
        /// eigen value analysis sırasında hesaplanacak düşey minimum kütle katılım oranı
        /// </summary>
        public double MinumumKütleKatılımOranı_düşey { get => minumumKütleKatılımOranı_düşey; set => minumumKütleKatılımOranı_düşey = value; }

        /// <summary>
        /// maximum mode count
        /// </summary>
        [DefaultValue(300)]
        public int MaximumModeCount { get => maximumModeCount; set => maximumModeCount = value; }

        /// <summary>
        /// default steel material
        /// </summary>
        public FrameSteelMaterial DefaultSteelMaterial { get => defaultSteelMaterial; set => defaultSteelMaterial = value; }

        public WeldMaterial DefaultWeldmaterial { get => defaultWeldmaterial; set => defaultWeldmaterial = value; }

        /// <summary>
        /// Mod katılım hesabında kullanılacak çözüm metodu
        /// </summary>
        public ModalSolver ModalMethod { get => modalMethod; set => modalMethod = value; }

        #region Eşdeğer deprem yükü yöntemi için kullanılan değişkenler
        public float DeltaTPos { get => deltaTPos; set => deltaTPos = value; }
        public float DeltaTNeg { get => deltaTNeg; set => deltaTNeg = value; }
        public float Pkar { get => pkar; set => pkar = value; }

        /// <summary>
        /// rüzgar y bölgesi
        /// </summary>
        public float Prüzgar1 { get => prüzgar1; set => prüzgar1 = value; }
        
        /// <summary>
        /// ruzgar 2 bölgesi
        /// </summary>
        public float Prüzgar2 { get => prüzgar2; set => prüzgar2 = value; }
        
        /// <summary>
        /// ruzgar 3 bölgesi
        /// </summary>
        public float Prüzgar3 { get => prüzgar3; set => prüzgar3 = value; }
        /// <summary>
        /// demir ve demir alaşımları dışında olan yapılar için ruzgar alanı
        /// </summary>
        public float Prüzgar4 { get => prüzgar4; set => prüzgar4 = value; }
        /// <summary>
        ///  hareketsiz sistemler için Cf kalınlık katsayısı
        /// </summary>
        public float Hrüzgar1 { get => hrüzgar1; set => hrüzgar1 = value; }
        /// <summary>
        /// Cf = 1.5 yapılar için Cf = 2 diğerleri için 1
        /// </summary>
        public float Hrüzgar2 { get => hrüzgar2; set => hrüzgar2 = value; }
        /// <summary>
        /// cf 3 ve 4 kesit için 1 . diğerleri için 0
        /// </summary>
        public float Hrüzgar3 { get => hrüzgar3; set => hrüzgar3 = value; }
        public float InsaatAsamaCarpan { get => insaatAsamaCarpan; set => insaatAsamaCarpan = value; }
        public int InssatAsamaKatSayısı { get => inssatAsamaKatSayısı; set => inssatAsamaKatSayısı = value; }

        #endregion


        #region fields
        FrameSteelMaterial defaultSteelMaterial;
        WeldMaterial defaultWeldmaterial;


        /// <summary>
        /// The vertical participation ratio gets no default in SetDefaultValues, so it starts at 0.
        /// </summary>
        double minumumKütleKatılımOranı, minumumKütleKatılımOranı_düşey;
        int maximumModeCount;


        ModalSolver modalMethod;
        //eşdeğer deprem yükü yöntemi için değişkenler
        float deltaTPos, deltaTNeg, pkar, prüzgar1, prüzgar2, prüzgar3, prüzgar4, hrüzgar1, hrüzgar2, hrüzgar3, insaatAsamaCarpan;
        /// <summary>
        /// The construction-stage count also starts at 0 because no default is assigned.
        /// </summary>
        int inssatAsamaKatSayısı;
        #endregion


    }

	#endregion
}
