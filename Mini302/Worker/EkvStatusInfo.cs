/*
 * Carries the status of one Ekv entry for one head: IDs, whether it was modified, whether it has
 * an error, and a status text.
 */
namespace Pin.Mini302.Worker
{
    public class EkvStatusInfo
    {
        public int KopfId { get; set; }
        public int EkvId { get; set; }
        public bool Modified { get; set; }
        public bool HatFehler { get; set; }
        public string StatusText { get; set; }
    }
}
