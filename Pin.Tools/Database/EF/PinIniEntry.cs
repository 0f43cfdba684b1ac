/*
 * Maps one stored settings value to a database row keyed by IniId. The file, object, section and
 * entry strings locate the value, and nullable columns hold its string, int, double, bool or date
 * form.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Pin.Tools.Database.EF
{
    public class PinIniEntry
    {
        [Key]
        public int IniId { get; set; }

        [MaxLength(10)]
        public string IniFile { get; set; }

        [MaxLength(100)]
        public string ObjName { get; set; }
        
        [MaxLength(100)]
        public string IniSection { get; set; }

        [MaxLength(100)]
        public string IniEntry { get; set; }

        /// <summary>
        /// MaxLength without a number leaves this column uncapped, unlike the capped locator
        /// strings above.
        /// </summary>
        [MaxLength]
        public string StrVal { get; set; }
        public int? IntVal { get; set; }
        public double? FloatVal { get; set; }
        public bool? BoolVal { get; set; }
        public DateTime? DateTimeVal { get; set; }
    }
}
