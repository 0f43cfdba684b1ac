/*
 * Three enums for setup choice, worker outcome and form-document function. Abbruch, Success and
 * None each hold 0, so default(T) of each enum returns them.
 */
namespace Pin.Mini302.Worker
{
    public enum EinrichtungsAuswahl
    {
        Abbruch,
        LeereDatenbank,
        ImportMiniV2,
        ImportMiniV3Sicherung,
    }

    public enum EkvWorkerResult
    {
        Success,
        MissingCredentials,
        WebError,
        EgekoFault,
        CanceledByUser,
    }

    public enum FormDokFunktionen
    {
        None,
        WordEinDokument,
        WordPdf,
        WordMail,
    }
}
