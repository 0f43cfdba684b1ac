/*
 * Hands out running external numbers per mandant, table and type, kept as LastExtNo rows that hold
 * the last number issued. NewExtNo and SetNewExtNo share RaiseOrCreateLastExtNo, which creates or
 * increments a row without saving it. The Get and Set methods read or overwrite a row in their own
 * contexts.
 */
using System.Linq;

namespace Pin.Mini302.Datenbank.Worker {
	public static class ExtNoWorker {
		/// <summary>
		/// Saving is left to the caller of con. picture is a .NET format string, so picture "00000"
		/// with number 42 gives "00042".
		/// </summary>
		public static string NewExtNo(int mandantId, Datenbank.Mini302Context con, string tabelle, int typ, string picture, int startExtNo) {
			tabelle = tabelle.ToUpper();
			var v = RaiseOrCreateLastExtNo(mandantId, con, tabelle, typ, startExtNo);
			if (string.IsNullOrWhiteSpace(picture))
				return v.ToString();
			else
				return string.Format($"{{0:{picture}}}", v);
		}

		public static void SetNewExtNo(int mandantId, string tabelle, int typ, int neueExtNo) {
			using (Datenbank.Mini302Context c = new Datenbank.Mini302Context(false)) {
				RaiseOrCreateLastExtNo(mandantId, c, tabelle, typ, neueExtNo);
			    // Local finds the row just added or loaded above without running another query.
			    var ext = c.LastExtNos.Local.FirstOrDefault((e) => e.Tabelle == tabelle && e.Typ == typ && e.MandantId == mandantId);
			    ext.LetzteNummer = neueExtNo;
				c.SaveChanges();
			}
		}

		/// <summary>
		/// A missing row starts at startExtNo and returns it unchanged, so startExtNo 1000 yields
		/// 1000, and the next call yields 1001.
		/// </summary>
		private static int RaiseOrCreateLastExtNo(int mandantId, Datenbank.Mini302Context con, string tabelle, int typ, int startExtNo) {
			var ext = con.LastExtNos.FirstOrDefault((e) => e.Tabelle == tabelle && e.Typ == typ && e.MandantId == mandantId);
			if (ext == null) {
				ext = new Datenbank.Daten.LastExtNo() {
					Tabelle = tabelle,
					LetzteNummer = startExtNo,
					Typ = typ,
					MandantId = mandantId,
				};
				con.LastExtNos.Add(ext);
			}
			else
				ext.LetzteNummer++;
			return ext.LetzteNummer;
		}

        /// <summary>
        /// Only reads: when the row is missing, nothing is created and defaultExtNo is returned.
        /// </summary>
        public static int GetCurrentExtNo(int mandantId, string tabelle, int typ, int defaultExtNo) {
            using (Datenbank.Mini302Context c = new Datenbank.Mini302Context(false)) {
                var ext = c.LastExtNos.FirstOrDefault((e) => e.Tabelle == tabelle && e.Typ == typ && e.MandantId == mandantId);
			    if (ext == null)
				    return defaultExtNo;
                return ext.LetzteNummer;
            }
        }
        public static void SetCurrentExtNo(int mandantId, string tabelle, int typ, int neueNummer) {
            using (Datenbank.Mini302Context c = new Datenbank.Mini302Context(false)) {
                var ext = c.LastExtNos.FirstOrDefault((e) => e.Tabelle == tabelle && e.Typ == typ && e.MandantId == mandantId);
			    if (ext == null) {
				    ext = new Datenbank.Daten.LastExtNo() {
					    Tabelle = tabelle,
					    LetzteNummer = neueNummer,
					    Typ = typ,
					    MandantId = mandantId,
				    };
				    c.LastExtNos.Add(ext);
                }
                ext.LetzteNummer = neueNummer;

                c.SaveChanges();
            }
        }
    }
}
