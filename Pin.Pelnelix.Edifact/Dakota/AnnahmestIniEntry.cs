/*
 * Describes one entry read from a text source, where each property's FormatAttributes text gives
 * the key it belongs to.
 */
using Pin.Pelnelix.Edifact.Segmente;
using System;

namespace Pin.Pelnelix.Edifact.Dakota
{
  public class AnnahmestIniEntry
  {
    [FormatAttributes(FormatText = "IK")]
    public string IkNumber { get; set; }
    [FormatAttributes(FormatText = "NAME")]
    public string Name { get; set; }
    [FormatAttributes(FormatText = "ZERTAB")]
    public string StartValid { get; set; }
    [FormatAttributes(FormatText = "ZERTBIS")]
    public string EndValid { get; set; }
    [FormatAttributes(FormatText = "SERIENNR")]
    public string SerialNumber { get; set; }
  }

  /// <summary>
  /// Marker attribute whose only content is the key text; this code holds the attribute but does
  /// not read it.
  /// </summary>
  class FormatAttributes : Attribute
  {
    public string FormatText { get; set; }
  }
}
