/*
 * Exposes EgekoOperations members as const int, so they can be used wherever a constant int
 * expression is required. Each constant equals its enum value; ABHOLEN is 3.
 */
namespace Pin.EKV
{
    // ..............................................................
    /// <summary>
    /// int-Werte der EgekoOperations fuer Ekv.NaechsteAktion/LetzteAktion
    /// </summary>
    public static class EgekoKvOps
    {
        public const int SENDEN = (int)EgekoOperations.sendDocumentTemplate;
        public const int ERNEUT_SENDEN = (int)EgekoOperations.resendDocumentTemplate;
        public const int ABHOLEN = (int)EgekoOperations.getDocumentTemplateSan;
        public const int STORNO = (int)EgekoOperations.abandonDocumentTemplate;
        public const int KT_ABGESCHLOSSEN = (int)EgekoOperations.fertig;
    }
}
