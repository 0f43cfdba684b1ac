/*
 * Reads PelnelixKostentraeger records from EDIFACT files into one list that is shared across
 * calls. Einlesen first picks, for each of seven fixed Kassenart prefixes, the file with the
 * latest validity start and, on a tie, the highest version. It then walks the segments of each
 * chosen file in order. UNH starts a new record, and IDK, NAM, ANS and VKG fill it. UNT adds the
 * record to the list unless a record with the same Kassenart and IK is already there. The list is
 * never cleared, so repeated calls to Einlesen add to it.
 */
using Pin.Pelnelix.Edifact.Segmente;
using Pin.Pelnelix.Edifact.Segmente.P302;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Pin.Pelnelix.Edifact.Kostentraeger
{
    public class PelnelixKostentraegerLeser
    {

        public List<PelnelixKostentraeger> KostentraegerAdressen
        {
            get
            {
                return _kostentraegerAdressen;
            }
        }

        public void Einlesen(string pfad)
        {
            // Files are read in the order of the kassen array, and records from each file are
            // matched only against records of the same Kassenart.
            foreach (var item in FindeAktuelleDateien(pfad))
            {
                LeseKostentraegerAdressen(item.DateiNameMitPfad);
            }
        }

        public List<PelnelixKostentraegerDateiInfo> FindeAktuelleDateien(string pfad)
        {
            List<PelnelixKostentraegerDateiInfo> dateien = new List<PelnelixKostentraegerDateiInfo>();
            string[] kassen = new[] { "AO", "BK", "BN", "EK", "IK", "LK", "SE" };
            foreach (var kasse in kassen)
            {
                // A Kassenart with no matching file returns null and is left out, so the result
                // can have fewer than seven entries.
                var dateiInfo = FindeAktuelleDateiFuerKasse(kasse, pfad);
                if (dateiInfo != null)
                    dateien.Add(dateiInfo);
            }
            return dateien;
        }

        List<PelnelixKostentraeger> _kostentraegerAdressen = new List<PelnelixKostentraeger>();

        private void LeseKostentraegerAdressen(string datei)
        {
            var ediDat = new EdifactDatei();
            ediDat.Open(datei);
            // The Kassenart is taken from the first two characters of the file name, for example
            // "AO" from "AO05Q324.KE1".
            var kassenArt = Path.GetFileName(datei).Substring(0, 2).ToUpper();
            var kt = new PelnelixKostentraeger();
            var seg = "";
            // GetNextSegment returns an empty string at the end of the file, which ends the loop.
            while ((seg = ediDat.GetNextSegment()) != "")
            {
                if (seg == "UNB")
                    ediDat.ConvertSegment<Pin.Pelnelix.Edifact.Segmente.PelnelixSegmentUnbKt>();

                if (seg == "UNH")
                {
                    ediDat.ConvertSegment<Pin.Pelnelix.Edifact.Segmente.PelnelixSegmentUnh>();
                    // A fresh object for each message keeps the fields of one message from leaking
                    // into the next.
                    kt = new PelnelixKostentraeger();
                    kt.Kassenart = kassenArt;
                }

                if (seg == "IDK")
                {
                    var idk = ediDat.ConvertSegment<PelnelixSegmentIdk>();

                    // If this Kassenart and IK were already stored, kt now refers to the stored
                    // object, so the following segments update it in place and UNT does not add it
                    // a second time.
                    if (_kostentraegerAdressen.Exists(a => a.Kassenart.Equals(kassenArt) && a.IkNummer == idk.IkNummer))
                    {
                        kt = _kostentraegerAdressen.Find(a => a.Kassenart.Equals(kassenArt) && a.IkNummer == idk.IkNummer);
                    }
                    else
                    {
                        kt.IkNummer = idk.IkNummer;
                        kt.Bezeichnung = idk.Kurzbezeichnung;
                    }


                    // This looks ahead one segment for an optional VDT. If the next segment is not
                    // VDT, GetPrevSegment steps back so the outer loop still handles it.
                    if (ediDat.GetNextSegment() == "VDT")
                    {
                        var vdt = ediDat.ConvertSegment<Pin.Pelnelix.Edifact.Segmente.P302.PelnelixSegmentVdt>();
                        kt.GueltigAb = vdt.GueltigAb;
                        kt.GueltigBis = vdt.GueltigBis;
                    }
                    else
                        ediDat.GetPrevSegment();
                }

                if (seg == "NAM")
                {
                    var nam = ediDat.ConvertSegment<PelnelixSegmentNamKt>();
                    var adresse = new StringBuilder();
                    adresse.AppendLine(nam.Name1.Trim());
                    if (!string.IsNullOrEmpty(nam.Name2))
                        adresse.AppendLine(nam.Name2.Trim());
                    if (!string.IsNullOrEmpty(nam.Name3))
                        adresse.AppendLine(nam.Name3.Trim());
                    if (!string.IsNullOrEmpty(nam.Name4))
                        adresse.AppendLine(nam.Name4.Trim());
                    // Name lines are joined with line breaks and the trailing break is removed, so
                    // two names give "Name1" + NewLine + "Name2".
                    kt.Adresse = adresse.ToString().TrimEnd(Environment.NewLine.ToCharArray());
                }

                if (seg == "ANS")
                {
                    var ans = ediDat.ConvertSegment<PelnelixSegmentAns>();
                    // Art 1 and Art 2 always overwrite Ort, while Art 3 below only fills Ort when
                    // it is still empty, so a house or Postfach city wins over a Grosskunde one.
                    if (ans.Art == 1) // Haus
                    {
                        kt.PlzHaus = ans.Plz.ToString();
                        kt.Ort = ans.Ort;
                        kt.StrasseHaus = ans.StrasseHausPf;
                    }
                    if (ans.Art == 2) // Postfach
                    {
                        kt.PlzPostfach = ans.Plz.ToString();
                        kt.Postfach = ans.StrasseHausPf;
                        kt.Ort = ans.Ort;
                    }
                    if (ans.Art == 3) // Grosskunde
                    {
                        kt.PlzGrossKunde = ans.Plz.ToString();
                        kt.StrasseGrossKunde = ans.StrasseHausPf;
                        if (string.IsNullOrEmpty(kt.Ort))
                            kt.Ort = ans.Ort;
                    }
                }

                if (seg == "VKG")
                {
                    var vkg = ediDat.ConvertSegment<PelnelixSegmentVkg>();
                    // VKG Art 1 names the IK stored in IkKostentraeger. Every other Art becomes an
                    // entry in Verknuepfungen, with its validity taken from an optional VDT that
                    // directly follows.
                    if (vkg.Art == 1)
                        kt.IkKostentraeger = vkg.IkPartner;
                    else
                    {
                        var vkgnew = AddVerknuepfung(kt, vkg, kassenArt);

                        if (ediDat.GetNextSegment() == "VDT")
                        {
                            var vdt = ediDat.ConvertSegment<Pin.Pelnelix.Edifact.Segmente.P302.PelnelixSegmentVdt>();
                            vkgnew.GueltigAb = vdt.GueltigAb;
                            vkgnew.GueltigBis = vdt.GueltigBis;
                        }
                        else
                            ediDat.GetPrevSegment();

                    }
                }

                if (seg == "UNT")
                {
                    // The kt.IkNummer > 0 test is inside the predicate, so a record with IK 0
                    // never matches and is added every time.
                    if (!_kostentraegerAdressen.Exists(a => a.Kassenart.Equals(kassenArt) && a.IkNummer == kt.IkNummer && kt.IkNummer > 0))
                    {
                        // Without a VKG of Art 1, the record's own IK is used as its
                        // IkKostentraeger.
                        if (kt.IkKostentraeger == 0)
                            kt.IkKostentraeger = kt.IkNummer;
                        _kostentraegerAdressen.Add(kt);
                    }
                }

            }
        }

        /// <summary>
        /// Copies the VKG fields into a new link from kt's current IK and appends it to kt,
        /// returning the link so the caller can still set its validity from a VDT.
        /// </summary>
        private PelnelixKostentraegerVerknuepfung AddVerknuepfung(PelnelixKostentraeger kt, PelnelixSegmentVkg vkg, string kassenArt)
        {
            var neu = new PelnelixKostentraegerVerknuepfung();
            neu.VonIkNummer = kt.IkNummer;
            neu.ZuIkNummer = vkg.IkPartner;
            neu.Kassenart = kassenArt;
            neu.ArtVerknuepfung = vkg.Art;
            neu.LeGruppe = vkg.LeGruppe;
            neu.ArtDatenlieferung = vkg.ArtDatenlieferung;
            neu.Medium = vkg.ArtMedium;
            neu.Bundesland = vkg.StandortBundesland;
            neu.KvBezirk = vkg.StandortBezirk;
            neu.AbrechnungsCode = vkg.AbrechnungsCode;
            kt.Verknuepfungen.Add(neu);
            return neu;
        }


        /// <summary>
        /// Files match kassenart + "05" + four characters with a ".ke" extension and one more
        /// character. A later GueltigAb replaces the current choice, and an equal GueltigAb
        /// replaces it only with a higher Version. For example, Q1 version 2 beats Q1 version 1,
        /// and month 07 beats both. If no file matches, the result is null.
        /// </summary>
        private PelnelixKostentraegerDateiInfo FindeAktuelleDateiFuerKasse(string kassenart, string pfad)
        {
            PelnelixKostentraegerDateiInfo dat = null;
            DateTime gAb = DateTime.MinValue;
            int version = 0;
            foreach (var fn in Directory.GetFiles(pfad, kassenart + "05????.ke?"))
            {
                var edk = new PelnelixKostentraegerDateiInfo(fn);
                if (edk.GueltigAb >= gAb)
                {
                    if (edk.GueltigAb == gAb)
                    {
                        if (edk.Version > version)
                        {
                            gAb = edk.GueltigAb;
                            version = edk.Version;
                            dat = edk;
                        }
                    }
                    else
                    {
                        gAb = edk.GueltigAb;
                        version = edk.Version;
                        dat = edk;
                    }
                }
            }
            return dat;
        }

    }
}
