/*
 * Runs EgekoKvVersand against an EgekoServer that each test instance starts and disposes. A
 * cost-estimate request built by NeuerKv is queued and sent. It is then queued for retrieval
 * before and after the server records a decision, and the tests check the next action, status and
 * approved amount. Other tests check that a wrong password comes back as an HTTP 401 WebException,
 * and that a mailbox message is delivered once and not again once its key is passed back.
 */
using System;
using System.Collections.Generic;
using System.Net;
using EgekoStandIn;
using Pin.EKV;
using Xunit;

namespace Mini302.Tests.Ekv
{
    public class EgekoKvVersandTests : IDisposable
    {
        /// <summary>
        /// Started with port 0 and the credentials sani/geheim; the client built in Versand reads
        /// the server's address back through Adresse and logs in with the same user.
        /// </summary>
        private readonly EgekoServer _egeko = new EgekoServer(0, "sani", "geheim");

        public void Dispose() => _egeko.Dispose();

        private EgekoKvVersand Versand(string pass = "geheim")
        {
            // Each send or retrieve round in the tests builds a new instance here instead of
            // reusing the previous one; NoDocumentCheck is switched on for all of them.
            return new EgekoKvVersand("330000001", "12345", _egeko.Adresse.ToString(), "sani", pass) { NoDocumentCheck = true };
        }

        private static KvAntrag NeuerKv()
        {
            var kva = new KvAntrag();
            var kopf = kva.KvKopf;
            kopf.Leistungserbringer.IkNummer = "330000001";
            kopf.Leistungserbringer.Name = "Sanitaetshaus Muster";
            kopf.Leistungserbringer.Strasse = kopf.Kunde.Strasse = "Hauptstr. 1";
            kopf.Leistungserbringer.Plz = kopf.Kunde.Plz = "12345";
            kopf.Leistungserbringer.Ort = kopf.Kunde.Ort = "Musterstadt";
            kopf.Kunde.VorName = "Erika";
            kopf.Kunde.NachName = "Mustermann";
            kopf.Kunde.VersNummer = "A123456789";
            kopf.Kunde.VersStatus = "1";
            kopf.Kasse.IkNummer = "101234567";
            kopf.Kasse.Name = "Musterkasse";
            // One position: 2 × 59.5 gross = 119, the value later expected as
            // KtGenehmigungsWertBrutto after approval.
            kopf.Positionen.Add(new KvPosition { PosNo = 1, HimiNummer = "0899990001", Menge = 2, EinzelPreisNetto = 50m, EinzelPreisBrutto = 59.5m });
            return kva;
        }

        [Fact]
        public void KvWirdGesendetUndStatusNachEntscheidungAbgeholt()
        {
            var kva = NeuerKv();
            var versand = Versand();
            versand.AddKvToSendQueue(kva);
            versand.SendenUndEmpfangenKvs();
            Assert.False(string.IsNullOrEmpty(kva.EgekoNo));
            Assert.Equal("Mustermann", versand.GetSingleEgekoKv(kva.EgekoNo).KvKopf.Kunde.NachName);

            // noch offen beim Kostentraeger: bleibt zum Abholen stehen
            versand = Versand();
            versand.AddKvToRetrieveQueue(kva);
            versand.SendenUndEmpfangenKvs();
            // While the cost bearer has not decided, the next action stays at fetching the
            // document template, so a later retrieve run asks again.
            Assert.Equal(EgekoOperations.getDocumentTemplateSan, kva.VersandStatus.NaechsteAktion);

            _egeko.Entscheiden(kva.EgekoNo, "Genehmigt", "wie beantragt");
            versand = Versand();
            versand.AddKvToRetrieveQueue(kva);
            versand.SendenUndEmpfangenKvs();
            Assert.Equal(EgekoKvStatus.Genehmigt, kva.KvKopf.Status);
            // 119 = 2 × 59.5 from the single position built in NeuerKv.
            Assert.Equal(119m, kva.KtGenehmigungsWertBrutto);
            Assert.Equal(EgekoOperations.fertig, kva.VersandStatus.NaechsteAktion);
            Assert.Single(kva.KvKopf.AntwortSchreiben);
        }

        [Fact]
        public void FalscheAnmeldungWirdAbgewiesen()
        {
            var ex = Assert.Throws<WebException>(() => Versand("falsch").CheckConnection());
            // The 401 is only reachable through the exception's Response, which has to be cast to
            // HttpWebResponse to read its status code.
            Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)ex.Response).StatusCode);
        }

        [Fact]
        public void MailAusDemPostfachWirdEmpfangen()
        {
            var kva = NeuerKv();
            var versand = Versand();
            versand.AddKvToSendQueue(kva);
            versand.SendenUndEmpfangenKvs();

            var fortschritt = new List<MailEventArgs>();
            versand.MailReceiving += (s, e) => fortschritt.Add(e);
            // An empty key list means no message counts as already received.
            var mails = versand.EmpfangeMail(new List<string>());

            Assert.Equal(kva.EgekoNo, Assert.Single(mails).EgekoNo);
            // The progress event is raised once, with Count 1 for the one mail.
            Assert.Equal(1, Assert.Single(fortschritt).Count);
            // Passing the received key back excludes that message, so the mailbox yields nothing
            // new.
            Assert.Empty(versand.EmpfangeMail(new List<string> { mails[0].Key }));
        }
    }
}
