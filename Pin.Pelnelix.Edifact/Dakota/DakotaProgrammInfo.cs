/*
 * Status of a Dakota installation: whether it is installed, when it was last backed up and
 * updated, its version, build text and directories.
 */
using System;

namespace Pin.Pelnelix.Edifact.Dakota
{
    public struct DakotaProgrammInfo
    {
        public Boolean IstInstalliert { get; set; }
        public DateTime? LetzteSicherung { get; set; }
        public DateTime? LetztesStammUpdate { get; set; }
        public string DakotaVersion;
        public string DatenVerzeichnis;
        public string VersandVerzeichnis;
        public string SicherungsVerzeichnis;
        public string BuildText;
    }
}
