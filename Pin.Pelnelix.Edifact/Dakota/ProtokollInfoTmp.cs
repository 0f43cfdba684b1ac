/*
 * Holds the result of one action: the XElement it belongs to, which is fixed at construction, plus
 * a time, a success flag and an info text.
 */
using System;
using System.Xml.Linq;

namespace Pin.Pelnelix.Edifact.Dakota
{
  public class ProtokollInfoTmp
  {
    public ProtokollInfoTmp(XElement aktion)
    {
      Aktion = aktion;
    }

    public XElement Aktion { get; private set; }
    public DateTime Datum { get; set; }
    public bool Ok { get; set; }
    public string Info { get; set; }
  }
}
