using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;
using ZENTEZO.Numerics;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    /// <summary>
    /// Represents a load case.Tüm statik yükler <see cref="LoadCase"/> gelecek gelecek mod içinde farklı bir şekilde yönetilecek dolayısıyla mod nesneside 
    /// statik hal yoklamasında <see cref="LoadCase "/> sınıfı türünde kabul edilecek.
    /// </summary>
    public abstract partial class LoadCase:LoadCaseBase
    {
        /// <summary>
        /// Yük durumunun bir kopyasını oluşturur.
        /// </summary>
        public virtual LoadCase CreateCopy()
        {
            // The base returns null, so callers must handle a null copy for any derived case that
            // does not override this method.
            return null;
        }


        /// <summary>
        /// Yük durumunun deplasman vektörünü ayarlar.
        /// </summary>
        /// <param name="disp"></param>
        public void SetDisplacement(double[] disp)
        {
            displacement = disp;
        }


        /// <summary>
        /// Taşıyıcı eleman türü yüklemelerini hesaplar ve <see cref="GlobalLoadVector"/> içinde günceller
        /// </summary>
        /// <param name="yapı"></param>
        /// <param name="elements"></param>
        /// <param name="results"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CalculateLoadVector(FeStructure yapı, FiniteElement[] elements,double[] results)
        {

        }

        /// <summary>
        /// The base has no group name, so the value is null unless a derived case overrides it.
        /// </summary>
        public virtual string Groupname => null;

        /// <summary>
        /// Load vector of the case for the given state.
        /// </summary>
        public virtual void CalculateLoadVector(FeStructure yapı, FiniteElement[] elements, LoadCaseBase stateparent, double[] results)
        {
            CalculateLoadVector(yapı, elements, results);
        }

        /// <summary>
        /// Support reactions of the case.
        /// </summary>
        public virtual double[] CalculateBaseReaction(FeStructure yapı, bool eliminatefoundation = false)
        {
            return null;
        }


        /// <summary>
        /// New cases start as Dead unless the caller sets another type.
        /// </summary>
        public LoadCaseType CaseType { get; set; } = LoadCaseType.Dead;

        /// <summary>
        /// Load Case direction.
        /// </summary>
        public CaseDirection Direction { get; set; }


        /// <summary>
        /// Returns/ Sets the load case direction.
        /// If <me>Direction</me> is empty,returns null.
        /// </summary>
        /// <returns></returns>
        protected virtual CaseDirection? Getdirection()
        {
            // A missing direction is passed on as null instead of a default direction, so callers
            // can tell an unset direction apart from a real one.
            if (Direction == null)
            {
                return null;
            }
            return Direction;
        }


   
        /// <summary>
        /// The displacements of the case at the given degrees of freedom (0 at a restrained one,
        /// -1).
        /// </summary>
        public virtual Vector GetDisplacment(int[] displacementindex)
        {
            var disp = new Vector(displacementindex.Length);
            GetDisplacment(displacementindex, disp);
            return disp;
        }


        public virtual void GetDisplacment(int[] displacementindex, Vector disp)
        {
            var all = GetDisplacment();
            for (int i = 0; i < displacementindex.Length; i++)
                disp[i] = displacementindex[i] < 0 ? 0 : all[displacementindex[i]];
        }



        /// <summary>
        /// Returns displecement vector
        /// disp must be empty.
        /// The FiniteElement should has data for this element otherwise
        /// results will be garbage.
        /// </summary>
        /// <param name="disp"></param>
        public virtual void GetDisplacment(FiniteElement element,int[] displacementindex, Vector disp,bool usestagedanalysis=true,int dispstartindex=0)
        {
            var all = GetDisplacment();
            var index = displacementindex ?? element.GetDisplacementIndex();
            for (int i = 0; i < index.Length; i++)
                disp[dispstartindex + i] = index[i] < 0 ? 0 : all[index[i]];
        }

        /// <summary>
        /// Returns the loadcase displacement vector.
        /// </summary>
        /// <returns></returns>
        public virtual double[] GetDisplacment()
        {
            // Null until the case is solved.
            return displacement;
        }

        [System.NonSerialized]
        double[] displacement;



        /// <summary>
        /// The base returns null, so callers that display a symbol need a fallback.
        /// </summary>
        public virtual string LoadTypeSymbol => null;

        /// <summary>
        /// All three components are set to zero before anything else, because out parameters must
        /// be assigned on every path before the method returns.
        /// </summary>
        public static void CalculateTotalMassLoad(double[] loadvector, NodeFE[] nodes, out double x, out double y, out double z)
        {
            x = 0;
            y = 0;
            z = 0;
        }



        /// <summary>
        /// Returns total mass distribtuion.
        /// The return values must be direct mass distribtuion that means
        /// X bearing Force/ (m/s^2).
        /// </summary>
        
        public void CalculateTotalMassLoad(FeStructure yapı, double[] loadvector)
        {
            
        }

        public void CalculateTotalMassLoad(FeStructure yapı, out double x, out double y, out double z)
        {
            // This overload takes the load vector and node array from the structure, so it reports
            // totals for the structure's current global load vector rather than for a vector
            // passed in.
            CalculateTotalMassLoad(yapı.GlobalLoadVector, yapı.Nodes, out x, out y, out z);
        }



        /// <summary>
        /// Sanki dâhili değilmiş gibi yapının reaksiyonlarını bulur.
        /// Yapının anlık tepki değerlerini hesaplarız/ <see cref="CalculateReactionsFast"/> methodu daha hızlı çalışmaktadır.
        /// </summary>
        /// <param name="yapı"></param>
        /// <param name="onlyrestaint">Sedece rortinden gelen reaksiyonları hesaplar. Bu true ise takviyelerden dolayı oluşan reaksiyonlar hesaplanmaz.</param>
        /// <returns></returns>
        
        public double[] CalculateReactions(FeStructure yapı, bool onlyrestaint)
        {
            // For an array return type, default is null, so callers get null from this base
            // implementation and must check for it.
            return default;
        }


        /// <summary>
        /// Yapının yayından gelen reaksiyonlarını bulur.
        /// </summary>
        /// <param name="yapı"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] CalculateReactionsFast(FeStructure yapı,int? blockid=null)
        {
            // Like CalculateReactions, this returns null here, so callers must handle a null
            // result.
            return null;
        }




        /// <summary>
        /// Rezonans hesabı yapılırken ilgili yük durumunun kütlesinin ne kadarı modda kullanılacak bunu belirleyen katsayı
        /// </summary>
        public double KütlekatılımOranı { get; set; } = 1.0;


        /// <summary>
        /// If it is true yükkatsayısı will be applied after global load vector formed.
        /// Bu değerun true olması demek global yük vektörünü biz oluşturmuyoruz başkası oluşturuyor ancak
        /// bizim sıfırdan global sistem yükü şeklinde  bir şey kuacağımız manasına gelir.
        /// Else global load vector must be created first and yükkatsayısı will be applied for this loadcase
        /// during global load vector forming.Bu ne anlama gelir /markdown/WhatisthemeaningofInnerCase.md
        /// </summary>
        public bool InnerCase { get; set; } = true;
    }
}
