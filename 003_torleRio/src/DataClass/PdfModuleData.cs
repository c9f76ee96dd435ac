/*
 * Plain data holder for one PDF module: settable integer identifiers for related records plus two
 * doubles giving its position, with no logic of its own.
 */
namespace torleRio.DataClass
{
  public class PdfModuleData
  {
      public int PdfModuleID { get; set; }
      public string PdfModuleName { get; set; }
      public int PageID { get; set; }
      public int TransitionID { get; set; }
      public int PdfID { get; set; }
      /// <summary>
      /// These button identifiers are unvalidated ints, so any left unset stay at zero.
      /// </summary>
      public int FirstButtonID { get; set; }
      public int PreviousButtonID { get; set; }
      public int NextButtonID { get; set; }
      public int LastButtonID { get; set; }
      public int ScrollUpButtonID { get; set; }
      public int ScrollDownButtonID { get; set; }
      public int ZoomInButtonID { get; set; }
      public int ZoomOutButtonID { get; set; }
      public int FitWidthButtonID { get; set; }
      public int WholePageButtonID { get; set; }
      /// <summary>
      /// Unset coordinates default to 0.0.
      /// </summary>
      public double PdfModuleLeft { get; set; }
      public double PdfModuleTop { get; set; }
  }
}
