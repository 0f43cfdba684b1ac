using Pin.Tools.Security;

namespace Pin.Tools.Anwendung
{
    /// <summary>
    /// Plain holder for one menu entry with no validation; every value keeps its default (0, false
    /// or null) until assigned.
    /// </summary>
    public class PinAnwendung : IPinAnwendung
    {
        #region Nitialisierung von IPinMenueItem
        private int menueID_;
        /// <summary>
        /// Die (Haupt-) Menue-ID des Menueeintrags
        /// </summary>
        public int MenueID
        {
            get { return menueID_; }
            set { menueID_ = value; }
        }

        /// <summary>
        /// Defaults to 0 like MenueID; no check here that it names an existing entry.
        /// </summary>
        private int parentID_;
        /// <summary>
        /// Die (Haupt-) MenueID des übergeordneten Menueeintrags
        /// </summary>
        public int ParentID
        {
            get { return parentID_; }
            set { parentID_ = value; }
        }

        /// <summary>
        /// Kept apart from MenueID; this class never copies one into the other, so each must be
        /// assigned on its own.
        /// </summary>
        private int rechtMenueId;
        public int RechtMenueID
        {
            get { return rechtMenueId; }
            set { rechtMenueId = value; }
        }


        private string kurzText;
        /// <summary>
        /// Der kurze Menuetext für den Eintrag
        /// </summary>
        public string KurzText
        {
            get { return kurzText; }
            set { kurzText = value; }
        }

        private string langText;
        /// <summary>
        /// Der lange Menuetext für den Eintrag
        /// </summary>
        public string LangText
        {
            get { return langText; }
            set { langText = value; }
        }

        private bool imMenueZeigen;

        /// <summary>
        /// Die Info "Im Menue zeigen"
        /// </summary>
        public bool ImMenueZeigen
        {
            get { return imMenueZeigen; }
            set { imMenueZeigen = value; }
        }

        private bool maskeErzeugen;
        /// <summary>
        /// Die Info "Eine Maske soll geöffnet werden."
        /// </summary>
        public bool MaskeErzeugen
        {
            get { return maskeErzeugen; }
            set { maskeErzeugen = value; }
        }

        /// <summary>
        /// Die Information, ob der Aktuelle Benutzer einen Berechtigungseintrag dafür hat.
        /// </summary>
        public bool HatBerechtigung
        {
            // Auto-property that starts as false; nothing in this class computes it, so it holds
            // only what a caller assigned.
            get;
            set;
        }

        private string shortCut;

        public string ShortCut
        {
            get { return shortCut; }
            set { shortCut = value; }
        }

        private string iconName;

        public string IconName
        {
            get { return iconName; }
            set { iconName = value; }
        }

        private bool trennerDanach;

        public bool TrennerDanach
        {
            get { return trennerDanach; }
            set { trennerDanach = value; }
        }

        private string menueKonstante;

        public string MenueKonstante
        {
            get { return menueKonstante; }
            set { menueKonstante = value; }
        }

        private AddPanelDelegate maskeDelegate;

        /// <summary>
        /// Starts as null and is not checked here, so an entry can exist without a mask delegate.
        /// </summary>
        public AddPanelDelegate MaskeDelegate
        {
            get { return maskeDelegate; }
            set { maskeDelegate = value; }
        }

        #endregion
    }
}
