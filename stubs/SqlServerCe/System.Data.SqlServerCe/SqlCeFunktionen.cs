// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: the T-SQL functions SQLite lacks
// (as EF6 and the program's SQL call them), bound on each opened connection.
using System.Data.SQLite;
using System.Globalization;

namespace System.Data.SqlServerCe
{
    internal sealed class SqlCeFunktionen : SQLiteFunction
    {
        internal const string DatumsFormat = "yyyy-MM-dd HH:mm:ss.FFFFFFF";
        private static readonly DateTime Sonntag = new DateTime(1899, 12, 31);
        private readonly Func<object[], object> _funktion;

        private SqlCeFunktionen(Func<object[], object> funktion)
        {
            _funktion = funktion;
        }

        public override object Invoke(object[] args)
        {
            foreach (var a in args)
                if (a == null || a is DBNull) return DBNull.Value;
            return _funktion(args);
        }

        internal static void Binden(SQLiteConnection connection)
        {
            // GETDATE and SysDateTime give the local time as text in DatumsFormat, not as a
            // datetime value as T-SQL does.
            Func<object[], object> jetzt = a => DateTime.Now.ToString(DatumsFormat, CultureInfo.InvariantCulture);
            Binde(connection, "SysDateTime", 0, jetzt);
            Binde(connection, "GETDATE", 0, jetzt);
            Binde(connection, "DATEPART", 2, a => DatePart(Convert.ToString(a[0], CultureInfo.InvariantCulture).ToLowerInvariant(), Datum(a[1])));
            Binde(connection, "DATEADD", 3, a => DateAdd(Teil(a[0]), Convert.ToInt32(a[1], CultureInfo.InvariantCulture), Datum(a[2])).ToString(DatumsFormat, CultureInfo.InvariantCulture));
            Binde(connection, "DATEDIFF", 3, a => DateDiff(Teil(a[0]), Datum(a[1]), Datum(a[2])));
            Binde(connection, "LEN", 1, a => Convert.ToString(a[0], CultureInfo.InvariantCulture).TrimEnd(' ').Length);
            Binde(connection, "CHARINDEX", -1, a => Convert.ToString(a[1], CultureInfo.InvariantCulture).IndexOf(Convert.ToString(a[0], CultureInfo.InvariantCulture),
                a.Length > 2 ? Math.Max(0, Convert.ToInt32(a[2], CultureInfo.InvariantCulture) - 1) : 0, StringComparison.OrdinalIgnoreCase) + 1);
            Binde(connection, "UPPER", 1, a => Convert.ToString(a[0], CultureInfo.InvariantCulture).ToUpperInvariant());
            Binde(connection, "LOWER", 1, a => Convert.ToString(a[0], CultureInfo.InvariantCulture).ToLowerInvariant());
            Binde(connection, "DATALENGTH", 1, a => a[0] is byte[] ? ((byte[]) a[0]).Length : 2 * Convert.ToString(a[0], CultureInfo.InvariantCulture).Length);
        }

        private static void Binde(SQLiteConnection connection, string name, int argumente, Func<object[], object> funktion)
        {
            connection.BindFunction(new SQLiteFunctionAttribute(name, argumente, FunctionType.Scalar), new SqlCeFunktionen(funktion));
        }

        /// <summary>
        /// Part names are only lower-cased, here and in DATEPART, so abbreviations such as yy, mm
        /// or dd reach the switches unchanged and throw NotSupportedException in DATEPART, DATEADD
        /// and DATEDIFF, whereas T-SQL accepts them.
        /// </summary>
        private static string Teil(object teil)
        {
            var t = Convert.ToString(teil, CultureInfo.InvariantCulture).ToLowerInvariant();
            return t == "dayofyear" ? "day" : t;
        }

        internal static DateTime Datum(object wert)
        {
            if (wert is DateTime) return (DateTime) wert;
            return DateTime.Parse(Convert.ToString(wert, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// There is no case for week or weekday, so those parts throw here, whereas T-SQL DATEPART
        /// returns the week number and the day of the week.
        /// </summary>
        private static int DatePart(string teil, DateTime d)
        {
            switch (teil)
            {
                case "year": return d.Year;
                case "quarter": return (d.Month + 2) / 3;
                case "month": return d.Month;
                case "day": return d.Day;
                case "dayofyear": return d.DayOfYear;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                case "millisecond": return d.Millisecond;
                default: throw new NotSupportedException("DATEPART " + teil);
            }
        }

        private static DateTime DateAdd(string teil, int n, DateTime d)
        {
            switch (teil)
            {
                case "year": return d.AddYears(n);
                case "quarter": return d.AddMonths(3 * n);
                case "month": return d.AddMonths(n);
                case "day": return d.AddDays(n);
                case "week": return d.AddDays(7 * n);
                case "hour": return d.AddHours(n);
                case "minute": return d.AddMinutes(n);
                case "second": return d.AddSeconds(n);
                case "millisecond": return d.AddMilliseconds(n);
                default: throw new NotSupportedException("DATEADD " + teil);
            }
        }

        /// <summary>Wie T-SQL: die Zahl der überschrittenen Grenzen des Datumsteils.</summary>
        private static long DateDiff(string teil, DateTime a, DateTime b)
        {
            switch (teil)
            {
                case "year": return b.Year - a.Year;
                case "quarter": return (b.Year - a.Year) * 4 + (b.Month + 2) / 3 - (a.Month + 2) / 3;
                case "month": return (b.Year - a.Year) * 12 + b.Month - a.Month;
                case "day": return (long) (b.Date - a.Date).TotalDays;
                case "week": return (b.Date - Sonntag).Days / 7 - (a.Date - Sonntag).Days / 7;
                case "hour": return (b.Ticks / TimeSpan.TicksPerHour) - (a.Ticks / TimeSpan.TicksPerHour);
                case "minute": return (b.Ticks / TimeSpan.TicksPerMinute) - (a.Ticks / TimeSpan.TicksPerMinute);
                case "second": return (b.Ticks / TimeSpan.TicksPerSecond) - (a.Ticks / TimeSpan.TicksPerSecond);
                case "millisecond": return (b.Ticks / TimeSpan.TicksPerMillisecond) - (a.Ticks / TimeSpan.TicksPerMillisecond);
                default: throw new NotSupportedException("DATEDIFF " + teil);
            }
        }
    }
}
