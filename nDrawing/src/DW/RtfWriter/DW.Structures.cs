namespace DW.RtfWriter
{
 
    /// <summary>
    /// Specifies the paper size.
    /// </summary>
    public enum PaperSize 
    { 
		/// <summary>
		/// Letter size.
		/// </summary>
		Letter = 1, 

		/// <summary>
		/// A4 size in pixel values.
		/// </summary> 
		A4 = 2,

        /// <summary>
        /// A3 size in pixel values.
        /// </summary>
        A3 = 3,

    } // PaperSize



    /// <summary>
    /// Specifies the paper orientation.
    /// </summary>
    public enum PaperOrientation 
    { 
		/// <summary>
		/// Portrait orientation where height is bigger than the width.
		/// </summary>
		Portrait = 1, 

		/// <summary>
		/// Landscape orientation where width is bigger than the height.
		/// </summary> 
		Landscape = 2

    } // PaperOrientation



    /// <summary>
    /// Specifies the font/text style flags.
    /// </summary>
    public enum FontStyleFlag
    {
        /// <summary>
        /// Each flag holds its own bit, so styles combine with bitwise OR; a new flag needs the
        /// next unused power of two, 0x0080.
        /// </summary>
        Bold = 0x0001,
        Italic = 0x0002,
        Underline = 0x0004,
        Super = 0x0008,
        Sub = 0x0010,
        Scaps = 0x0020,
        Strike = 0x0040,
    } // FontStyleFlag

 

    /// <summary>
    /// Specifies the location of the border.
    /// </summary>
    public enum Direction 
    { 
		/// <summary>
		/// Specifies the top border.
		/// </summary>
		Top = 0, 
		
		/// <summary>
		/// Specifies the right border.
		/// </summary>
		Right = 1, 
		
		/// <summary>
		/// Specifies the bottom border.
		/// </summary>
		Bottom = 2,
		
		/// <summary>
		/// Specifies the left border.
		/// </summary>
		Left = 3 

    } // Direction

    

    /// <summary>
    /// Border styles for the cell.
    /// </summary>
    public enum BorderStyle 
    { 
		/// <summary>
		/// None/Empty border style.
		/// </summary>
		None = 0, 
		
		/// <summary>
		/// Single line border style.
		/// </summary>
		Single = 1, 
		
		/// <summary>
		/// Dotted border style.
		/// </summary>
		Dotted = 2, 
		
		/// <summary>
		/// Dashed border style.
		/// </summary>
		Dashed = 3, 
		
		/// <summary>
		/// Double border style.
		/// </summary>
		Double = 4 

    } // BorderStyle



    /// <summary>
    /// Specifies the horizontal alignment of cell content.
    /// </summary>
    public enum Align 
    { 
		/// <summary>
		/// None.
		/// </summary>
		None = 0, 
		
		/// <summary>
		/// Left align.
		/// </summary>
		Left = 1,
		
		/// <summary>
		/// Right align.
		/// </summary>
		Right = 2, 
		
		/// <summary>
		/// Center align.
		/// </summary>
		Center = 3, 
		
		/// <summary>
		/// Justified (left & right).
		/// </summary>
		FullyJustify = 4,

		/// <summary>
		/// Distributed.
		/// </summary>
		Distributed = 5 

    } // Align



    /// <summary>
    /// Specifies the horizontal alignment of cell content.
    /// </summary>
    public enum AlignVertical 
    { 
		/// <summary>
		/// Top align.
		/// </summary>
		Top = 1, 
		
		/// <summary>
		/// Middle align.
		/// </summary>
		Middle = 2,
		
		/// <summary>
		/// Bottom align.
		/// </summary>
		Bottom = 3 
		
    } // AlignVertical


    /// <summary>
    /// Specifies the supported language ids.
    /// </summary>
    public enum Lcid 
    { 
        /// <summary>
        /// Each value is a Windows locale id and is kept as the number itself, so the numbers must
        /// stay as they are; members are not in numeric order, and German (1031) sorts before
        /// French (1036).
        /// </summary>
        TraditionalChinese = 1028,
        English = 1033, 
		French = 1036,
		German = 1031,
		Italian = 1040, 
		Japanese = 1041, 
		Korean = 1042,
		SimplifiedChinese = 2052, 
		Spanish = 3082 
    } // Lcid

    /// <summary>
    /// Header and footer start at 1, so a default zero value matches neither kind.
    /// </summary>
    internal enum HeaderFooterType
    {
        /// <summary>
        /// Specifies a header.
        /// </summary>
        Header = 1,

        /// <summary>
        /// Specifies a footer.
        /// </summary>
        Footer = 2,
    }


	/// <summary>
	/// Specifies chinese/japanese style two-line-in-one effects.
	/// </summary>
	public enum TwoInOneStyle 
	{
		/// <summary>
		/// Equals disable Two-In-One effect.
		/// </summary>
		NotEnabled = 0, 

		/// <summary>
		/// Simply line two lines of text.
		/// </summary>
		None = 1,
		
		/// <summary>
		/// Surround two lines of text with Parentheses.
		/// </summary>
		Parentheses = 2, 
		
		/// <summary>
		/// Surround two lines of text with Square Brackets.
		/// </summary>
		SquareBrackets = 3,

		/// <summary>
		/// Surround two lines of text with Angled Brackets.
		/// </summary>
		AngledBrackets = 4, 

		/// <summary>
		/// Surround two lines of text with Braces.
		/// </summary>
		Braces = 5 

	} // TwoInOneStyle
	
	
	/// <summary>
	/// Specifies supported image file types.
	/// </summary>
	public enum ImageFileType 
	{ 
		/// <summary>
		/// Jpg or Jpeg files.
		/// </summary>
		Jpg = 1, 
		
		/// <summary>
		/// Gif files.
		/// </summary>
		Gif = 2, 
		
		/// <summary>
		/// Png files.
		/// </summary>
		Png = 3,

	} // ImageFileType
}
