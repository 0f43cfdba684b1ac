// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: turns the T-SQL that SQL CE understands
// (as EF6's SQL generator and the program's own SQL and DDL write it) into SQLite's dialect.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;

[assembly: InternalsVisibleTo("EntityFramework.SqlServerCompact")]

namespace System.Data.SqlServerCe
{
    internal static class SqlCeDialect
    {
        /// <summary>Konstante, die EF-Provider zwischen die Teile einer Zeichenkettenverkettung setzt: aus "a + marker + b" wird "a || b".</summary>
        internal const string VerkettungsMarker = "#SqlCeConcat#";

        private const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline;
        private const string NichtsTun = "SELECT 0 WHERE 0";
        private const char Literal = '\u0001';
        private const char Marker = '\u0002';

        private const string Tabellen = "(SELECT name COLLATE NOCASE AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table')";
        private const string Spalten = "(SELECT m.name COLLATE NOCASE AS TABLE_NAME, p.name COLLATE NOCASE AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, " +
            "lower(CASE WHEN instr(p.type, '(') > 0 THEN substr(p.type, 1, instr(p.type, '(') - 1) ELSE p.type END) AS DATA_TYPE, " +
            "CASE WHEN p.\"notnull\" THEN 'NO' ELSE 'YES' END AS IS_NULLABLE FROM sqlite_master AS m JOIN pragma_table_info(m.name) AS p WHERE m.type = 'table')";

        public static string ToSqlite(string sql)
        {
            if (string.IsNullOrWhiteSpace(sql))
                return sql;
            var literale = new List<string>();
            var s = Regex.Replace(Schuetzen(sql, literale), @"\[dbo\]\.", "", I);
            // Verkettung: EF schreibt "+", SQLite rechnet damit; der Marker sagt, wo verkettet wird
            s = Regex.Replace(s, @"\s*\+\s*" + Marker + @"((?:\s*\))*)\s*\+\s*", "$1 || ");
            // nach INSERT/UPDATE hängt EF auf neuer Zeile ein SELECT an: eigene Anweisung
            if (Regex.IsMatch(s, @"^\s*(INSERT|UPDATE)\b", I))
                s = Regex.Replace(s, @"\r?\n\s*SELECT\b", ";\nSELECT", I);
            var anweisungen = Teilen(s, ';').Where(a => a.Trim().Length > 0).SelectMany(Anweisung);
            s = string.Join(";\n", anweisungen);
            s = s.Replace(Marker.ToString(), "''");
            return Regex.Replace(s, Literal + @"(\d+)" + Literal, m => literale[int.Parse(m.Groups[1].Value)]);
        }

        private static IEnumerable<string> Anweisung(string s)
        {
            // These statements become the no-op NichtsTun, so column type changes and foreign-key
            // constraints that SQL CE would apply are not made in the SQLite file.
            if (Regex.IsMatch(s, @"^\s*SET\s+IDENTITY_INSERT\b", I)
                || Regex.IsMatch(s, @"^\s*ALTER\s+TABLE\s+\S+\s+ALTER\s+COLUMN\b", I)
                || Regex.IsMatch(s, @"^\s*ALTER\s+TABLE\s+\S+\s+ADD\s+CONSTRAINT\s+\S+\s+FOREIGN\s+KEY\b", I))
                return new[] { NichtsTun };
            // Primärschlüssel lassen sich in SQLite nicht nachträglich anlegen: eindeutiger Index
            var m = Regex.Match(s, @"^\s*ALTER\s+TABLE\s+(\S+)\s+ADD\s+CONSTRAINT\s+(\S+)\s+PRIMARY\s+KEY\s*(?:NONCLUSTERED\s*|CLUSTERED\s*)?(\(.*\))\s*$", I);
            // SQL CE would add a real primary key; the unique index here does not make the columns
            // NOT NULL, and IndexName prefixes the table, so table Kunde with constraint PK_Kunde
            // gives the index [Kunde_PK_Kunde].
            if (m.Success)
                return new[] { "CREATE UNIQUE INDEX IF NOT EXISTS " + IndexName(m.Groups[1].Value, m.Groups[2].Value) + " ON " + m.Groups[1].Value + " " + m.Groups[3].Value };
            m = Regex.Match(s, @"^\s*ALTER\s+TABLE\s+(\S+)\s+ADD\s+(?!CONSTRAINT\b|COLUMN\b)(.*)$", I);
            if (m.Success)
                return Teilen(m.Groups[2].Value, ',').Select(spalte => Ddl("ALTER TABLE " + m.Groups[1].Value + " ADD COLUMN " + spalte.Trim()));
            m = Regex.Match(s, @"^(\s*CREATE\s+(?:UNIQUE\s+)?)(?:NONCLUSTERED\s+|CLUSTERED\s+)?INDEX\s+(\S+)\s+ON\s+(\S+?)\s*\(", I);
            if (m.Success)
                return new[] { m.Groups[1].Value + "INDEX " + IndexName(m.Groups[3].Value, m.Groups[2].Value) + " ON " + m.Groups[3].Value + " (" + s.Substring(m.Length) };
            if (Regex.IsMatch(s, @"^\s*CREATE\s+TABLE\b", I))
                return new[] { Ddl(s) };
            return new[] { Abfrage(s) };
        }

        /// <summary>Spaltendefinitionen: IDENTITY wird INTEGER PRIMARY KEY AUTOINCREMENT, Typnamen ohne Klammern, ohne (max).</summary>
        private static string Ddl(string s)
        {
            s = Regex.Replace(s, @"(\]\s+)\[(\w+)\]", "$1$2");
            s = Regex.Replace(s, @"\(\s*max\s*\)", "", I);
            // SQL CE vergleicht Zeichenketten ohne Rücksicht auf Groß-/Kleinschreibung
            s = Regex.Replace(s, @"(?<=\s)(n?varchar|n?char|n?text)(\s*\(\s*\d+\s*\))?(?=[\s,)]|$)", "$0 COLLATE NOCASE", I);
            // The COLLATE NOCASE added just above folds only ASCII letters in SQLite, so Ä and ä
            // still differ where SQL CE's case-insensitive comparison treats them alike; an
            // IDENTITY seed such as (1000,1) is dropped, so numbering does not start at the seed
            // as it would in SQL CE.
            var identitaet = new Regex(@"\s+int\s+(?:NOT\s+NULL\s+)?IDENTITY(?:\s*\(\s*\d+\s*,\s*\d+\s*\))?(?:\s+NOT\s+NULL)?", I);
            if (identitaet.IsMatch(s))
            {
                s = identitaet.Replace(s, " INTEGER PRIMARY KEY AUTOINCREMENT");
                s = Regex.Replace(s, @",\s*PRIMARY\s+KEY\s*\([^)]*\)", "", I);
            }
            return s;
        }

        private static string Abfrage(string s)
        {
            s = Regex.Replace(s, @"^(\s*INSERT)\s+(?!INTO\b)", "$1 INTO ", I);
            s = Regex.Replace(s, @"^(\s*DELETE)\s+(?!FROM\b)", "$1 FROM ", I);
            s = Regex.Replace(s, @"scope_identity\s*\(\s*\)", "last_insert_rowid()", I);
            s = Regex.Replace(s, @"@@ROWCOUNT", "changes()", I);
            s = Regex.Replace(s, @"\(\s*max\s*\)", "", I);
            s = Regex.Replace(s, @"INFORMATION_SCHEMA\s*\.\s*TABLES\b", Tabellen, I);
            s = Regex.Replace(s, @"INFORMATION_SCHEMA\s*\.\s*COLUMNS\b", Spalten, I);
            s = Regex.Replace(s, @"\b(DATEPART|DATEADD|DATEDIFF)\s*\(\s*(\w+)\s*,", "$1('$2',", I);
            s = Apply(s);
            s = Regex.Replace(s, @"\bOFFSET\s+(\S+)\s+ROWS\s+FETCH\s+NEXT\s+(\S+)\s+ROWS\s+ONLY\b", "LIMIT $2 OFFSET $1", I);
            s = Regex.Replace(s, @"\bOFFSET\s+(\S+)\s+ROWS\b", "LIMIT -1 OFFSET $1", I);
            return Top(s);
        }

        /// <summary>
        /// OUTER APPLY (SELECT TOP (1) ...) AS [L]: SQLite kennt kein APPLY und keine korrelierten abgeleiteten Tabellen.
        /// Jede Spalte [L].[c] wird zur skalaren Unterabfrage über die innere Abfrage (dort darf sie korreliert sein).
        /// </summary>
        private static string Apply(string s)
        {
            var apply = new Regex(@"\bOUTER\s+APPLY\s*\(", I);
            Match m;
            while ((m = apply.Matches(s).Cast<Match>().LastOrDefault()) != null)
            {
                var auf = m.Index + m.Length - 1;
                var zu = Ende(s, auf + 1);
                var innen = s.Substring(auf + 1, zu - auf - 1);
                var alias = Regex.Match(s.Substring(zu + 1), @"^\s*AS\s*(\[\w+\])");
                // SQL CE runs any OUTER APPLY; here only one with an alias whose subquery starts
                // with SELECT TOP (1) is rewritten, and any other throws NotSupportedException.
                if (!alias.Success || !Regex.IsMatch(innen, @"^\s*SELECT\s+TOP\s*\(\s*1\s*\)", I))
                    throw new NotSupportedException("OUTER APPLY ohne TOP (1) wird nicht unterstützt: " + s);
                var l = alias.Groups[1].Value;
                s = s.Substring(0, m.Index) + " " + s.Substring(zu + 1 + alias.Length);
                s = Regex.Replace(s, Regex.Escape(l) + @"\.(\[\w+\])", c => "(SELECT " + l + "." + c.Groups[1].Value + " FROM (" + innen + ") AS " + l + ")");
            }
            return s;
        }

        /// <summary>SELECT TOP (n) ... wird SELECT ... LIMIT n am Ende derselben (Unter-)Abfrage.</summary>
        private static string Top(string s)
        {
            var top = new Regex(@"\bSELECT(\s+DISTINCT)?\s+TOP\s*\(([^()]*)\)", I);
            Match m;
            while ((m = top.Matches(s).Cast<Match>().LastOrDefault()) != null)
            {
                var ende = Ende(s, m.Index + m.Length);
                s = s.Insert(ende, " LIMIT " + m.Groups[2].Value.Trim() + " ");
                s = s.Remove(m.Index, m.Length).Insert(m.Index, "SELECT" + m.Groups[1].Value);
            }
            return s;
        }

        /// <summary>Position der Klammer, die die bei start beginnende Ebene schließt (oder Textende).</summary>
        private static int Ende(string s, int start)
        {
            var tiefe = 0;
            for (var i = start; i < s.Length; i++)
            {
                if (s[i] == '(') tiefe++;
                else if (s[i] == ')' && tiefe-- == 0) return i;
            }
            return s.Length;
        }

        /// <summary>Teilt an Trennzeichen außerhalb von Klammern.</summary>
        private static List<string> Teilen(string s, char trenner)
        {
            var teile = new List<string>();
            int tiefe = 0, anfang = 0;
            for (var i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') tiefe++;
                else if (s[i] == ')') tiefe--;
                else if (s[i] == trenner && tiefe == 0)
                {
                    teile.Add(s.Substring(anfang, i - anfang));
                    anfang = i + 1;
                }
            }
            teile.Add(s.Substring(anfang));
            return teile;
        }

        /// <summary>Indexnamen gelten in SQLite für die ganze Datenbank, in SQL CE je Tabelle.</summary>
        private static string IndexName(string tabelle, string name)
        {
            return "[" + tabelle.Trim('[', ']') + "_" + name.Trim('[', ']') + "]";
        }

        /// <summary>Ersetzt Zeichenketten-Literale ('..', N'..') durch Platzhalter, damit die Umschreibung sie nicht berührt.</summary>
        private static string Schuetzen(string sql, List<string> literale)
        {
            var sb = new StringBuilder();
            for (var i = 0; i < sql.Length; i++)
            {
                var c = sql[i];
                if (c == '[')
                {
                    var zu = sql.IndexOf(']', i);
                    if (zu < 0) zu = sql.Length - 1;
                    sb.Append(sql, i, zu - i + 1);
                    i = zu;
                    continue;
                }
                var unicode = (c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\''
                              && (i == 0 || !(char.IsLetterOrDigit(sql[i - 1]) || sql[i - 1] == '_'));
                if (c != '\'' && !unicode)
                {
                    sb.Append(c);
                    continue;
                }
                var anfang = unicode ? i + 1 : i;
                var j = anfang + 1;
                while (j < sql.Length && (sql[j] != '\'' || (j + 1 < sql.Length && sql[j + 1] == '\'')))
                    j += sql[j] == '\'' ? 2 : 1;
                var literal = sql.Substring(anfang, Math.Min(j, sql.Length - 1) - anfang + 1);
                if (literal == "'" + VerkettungsMarker + "'")
                    sb.Append(Marker);
                else
                {
                    sb.Append(Literal).Append(literale.Count).Append(Literal);
                    literale.Add(literal);
                }
                i = j;
            }
            return sb.ToString();
        }
    }
}
