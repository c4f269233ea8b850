namespace SectionDesigner.Design
{
    ///<summary>
    ///kesit kalite sınıfları
    ///</summary>
    public enum SectionClassEc3
    {
        /// <summary>
        /// kalite sınfı 4; ince gövdeli
        /// </summary>
        Class4 = 3,
        /// <summary>
        /// Kalitesi sınıf 1;elastik olmayan bükülmeye müsait, plastik mafsal oluşumuna müsait
        /// </summary>
        Class1 = 0,
        /// <summary>
        /// Kalitesi sınıf 2;elastik olmayan bükülmeye müsait
        /// </summary>
        Class2 = 1,
        /// <summary>
        /// Kalite sınıfı 3
        /// </summary>
        Class3 = 2,
    }
}
