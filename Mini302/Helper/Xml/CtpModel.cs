namespace Pin.Mini302.Helper.Xml
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml;

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HMV_Ctp))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "GI4X:/xml-schema/GI4X-basis/2.0")]
    public partial class Wurzel_Ctp
    {

        private string logische_versionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string logische_version
        {
            get
            {
                return this.logische_versionField;
            }
            set
            {
                this.logische_versionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "GI4X:/xml-schema/ESOL-HMV/1.0")]
    [System.Xml.Serialization.XmlRootAttribute("HMV", Namespace = "GI4X:/xml-schema/ESOL-HMV/1.0", IsNullable = false)]
    public partial class HMV_Ctp : Wurzel_Ctp
    {

        private HMV_GRUPPE_Ctp[] hMV_GRUPPEField;

        private HMV_ORT_Ctp[] hMV_ORTField;

        private HMV_UNTERGRUPPE_Ctp[] hMV_UNTERGRUPPEField;

        private HMV_ART_Ctp[] hMV_ARTField;

        private HMV_PRODUKT_Ctp[] hMV_PRODUKTField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HMV_GRUPPE")]
        public HMV_GRUPPE_Ctp[] HMV_GRUPPE
        {
            get
            {
                return this.hMV_GRUPPEField;
            }
            set
            {
                this.hMV_GRUPPEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HMV_ORT")]
        public HMV_ORT_Ctp[] HMV_ORT
        {
            get
            {
                return this.hMV_ORTField;
            }
            set
            {
                this.hMV_ORTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HMV_UNTERGRUPPE")]
        public HMV_UNTERGRUPPE_Ctp[] HMV_UNTERGRUPPE
        {
            get
            {
                return this.hMV_UNTERGRUPPEField;
            }
            set
            {
                this.hMV_UNTERGRUPPEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HMV_ART")]
        public HMV_ART_Ctp[] HMV_ART
        {
            get
            {
                return this.hMV_ARTField;
            }
            set
            {
                this.hMV_ARTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HMV_PRODUKT")]
        public HMV_PRODUKT_Ctp[] HMV_PRODUKT
        {
            get
            {
                return this.hMV_PRODUKTField;
            }
            set
            {
                this.hMV_PRODUKTField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "GI4X:/xml-schema/ESOL-HMV/1.0")]
    public partial class HMV_GRUPPE_Ctp
    {

        private int gRUPPEField;

        private int oNL_STATUSField;

        private bool oNL_STATUSFieldSpecified;

        private string bEZEICHNUNGField;

        private string dEFINITIONField;

        private string iNDIKATIONField;

        private string qUERVERWEISEField;

        /// <remarks/>
        public int GRUPPE
        {
            get
            {
                return this.gRUPPEField;
            }
            set
            {
                this.gRUPPEField = value;
            }
        }

        /// <remarks/>
        public int ONL_STATUS
        {
            get
            {
                return this.oNL_STATUSField;
            }
            set
            {
                this.oNL_STATUSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ONL_STATUSSpecified
        {
            get
            {
                return this.oNL_STATUSFieldSpecified;
            }
            set
            {
                this.oNL_STATUSFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string BEZEICHNUNG
        {
            get
            {
                return this.bEZEICHNUNGField;
            }
            set
            {
                this.bEZEICHNUNGField = value;
            }
        }

        /// <remarks/>
        public string DEFINITION
        {
            get
            {
                return this.dEFINITIONField;
            }
            set
            {
                this.dEFINITIONField = value;
            }
        }

        /// <remarks/>
        public string INDIKATION
        {
            get
            {
                return this.iNDIKATIONField;
            }
            set
            {
                this.iNDIKATIONField = value;
            }
        }

        /// <remarks/>
        public string QUERVERWEISE
        {
            get
            {
                return this.qUERVERWEISEField;
            }
            set
            {
                this.qUERVERWEISEField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "GI4X:/xml-schema/ESOL-HMV/1.0")]
    public partial class HMV_PRODUKT_Ctp
    {

        private int gRUPPEField;

        private int oRTField;

        private int uNTERGRUPPEField;

        private int aRTField;

        private int pRODUKTField;

        private int oNL_STATUSField;

        private bool oNL_STATUSFieldSpecified;

        private string bEZEICHNUNGField;

        private string hERSTELLERField;

        private string mERKMALEField;

        private System.DateTime aUFNAHMEDATUMField;

        private bool aUFNAHMEDATUMFieldSpecified;

        private System.DateTime aENDERUNGSDATUMField;

        private bool aENDERUNGSDATUMFieldSpecified;

        /// <remarks/>
        public int GRUPPE
        {
            get
            {
                return this.gRUPPEField;
            }
            set
            {
                this.gRUPPEField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string GruppStr { get; set; }

        /// <remarks/>
        public int ORT
        {
            get
            {
                return this.oRTField;
            }
            set
            {
                this.oRTField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string OrtStr { get; set; }

        /// <remarks/>
        public int UNTERGRUPPE
        {
            get
            {
                return this.uNTERGRUPPEField;
            }
            set
            {
                this.uNTERGRUPPEField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UnterGruppeStr { get; set; }

        /// <remarks/>
        public int ART
        {
            get
            {
                return this.aRTField;
            }
            set
            {
                this.aRTField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ArtStr { get; set; }

        /// <remarks/>
        public int PRODUKT
        {
            get
            {
                return this.pRODUKTField;
            }
            set
            {
                this.pRODUKTField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ProdStr { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ProductKeyNumber { get; set; } // GRUPPE ORT, UNTERGRUPPE, PRODUKT jeweils als 2-stelligen String

        /// <remarks/>
        public int ONL_STATUS
        {
            get
            {
                return this.oNL_STATUSField;
            }
            set
            {
                this.oNL_STATUSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ONL_STATUSSpecified
        {
            get
            {
                return this.oNL_STATUSFieldSpecified;
            }
            set
            {
                this.oNL_STATUSFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string BEZEICHNUNG
        {
            get
            {
                return this.bEZEICHNUNGField;
            }
            set
            {
                this.bEZEICHNUNGField = value;
            }
        }

        /// <remarks/>
        public string HERSTELLER
        {
            get
            {
                return this.hERSTELLERField;
            }
            set
            {
                this.hERSTELLERField = value;
            }
        }

        /// <remarks/>
        public string MERKMALE
        {
            get
            {
                return this.mERKMALEField;
            }
            set
            {
                this.mERKMALEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime AUFNAHMEDATUM
        {
            get
            {
                return this.aUFNAHMEDATUMField;
            }
            set
            {
                this.aUFNAHMEDATUMField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AUFNAHMEDATUMSpecified
        {
            get
            {
                return this.aUFNAHMEDATUMFieldSpecified;
            }
            set
            {
                this.aUFNAHMEDATUMFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime AENDERUNGSDATUM
        {
            get
            {
                return this.aENDERUNGSDATUMField;
            }
            set
            {
                this.aENDERUNGSDATUMField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AENDERUNGSDATUMSpecified
        {
            get
            {
                return this.aENDERUNGSDATUMFieldSpecified;
            }
            set
            {
                this.aENDERUNGSDATUMFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "GI4X:/xml-schema/ESOL-HMV/1.0")]
    public partial class HMV_ART_Ctp
    {

        private int gRUPPEField;

        private int oRTField;

        private int uNTERGRUPPEField;

        private int aRTField;

        private int oNL_STATUSField;

        private bool oNL_STATUSFieldSpecified;

        private string bEZEICHNUNGField;

        private string bESCHREIBUNGField;

        private string iNDIKATIONField;

        /// <remarks/>
        public int GRUPPE
        {
            get
            {
                return this.gRUPPEField;
            }
            set
            {
                this.gRUPPEField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string GruppStr { get; set; }

        /// <remarks/>
        public int ORT
        {
            get
            {
                return this.oRTField;
            }
            set
            {
                this.oRTField = value;
            }
        }

        /// <remarks/>
        public int UNTERGRUPPE
        {
            get
            {
                return this.uNTERGRUPPEField;
            }
            set
            {
                this.uNTERGRUPPEField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UnterGruppeStr { get; set; }

        /// <remarks/>
        public int ART
        {
            get
            {
                return this.aRTField;
            }
            set
            {
                this.aRTField = value;
            }
        }
    
        /// <remarks/>
        public int ONL_STATUS
        {
            get
            {
                return this.oNL_STATUSField;
            }
            set
            {
                this.oNL_STATUSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ONL_STATUSSpecified
        {
            get
            {
                return this.oNL_STATUSFieldSpecified;
            }
            set
            {
                this.oNL_STATUSFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string BEZEICHNUNG
        {
            get
            {
                return this.bEZEICHNUNGField;
            }
            set
            {
                this.bEZEICHNUNGField = value;
            }
        }
      

        /// <remarks/>
        public string BESCHREIBUNG
        {
            get
            {
                return this.bESCHREIBUNGField;
            }
            set
            {
                this.bESCHREIBUNGField = value;
            }
        }

    
        /// <remarks/>
        public string INDIKATION
        {
            get
            {
                return this.iNDIKATIONField;
            }
            set
            {
                this.iNDIKATIONField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "GI4X:/xml-schema/ESOL-HMV/1.0")]
    public partial class HMV_UNTERGRUPPE_Ctp
    {

        private int gRUPPEField;

        private int oRTField;

        private int uNTERGRUPPEField;

        private int oNL_STATUSField;

        private bool oNL_STATUSFieldSpecified;

        private string bEZEICHNUNGField;

        private string aNFORDERUNGENField;

        /// <remarks/>
        public int GRUPPE
        {
            get
            {
                return this.gRUPPEField;
            }
            set
            {
                this.gRUPPEField = value;
            }
        }

        /// <remarks/>
        public int ORT
        {
            get
            {
                return this.oRTField;
            }
            set
            {
                this.oRTField = value;
            }
        }

        /// <remarks/>
        public int UNTERGRUPPE
        {
            get
            {
                return this.uNTERGRUPPEField;
            }
            set
            {
                this.uNTERGRUPPEField = value;
            }
        }

        /// <remarks/>
        public int ONL_STATUS
        {
            get
            {
                return this.oNL_STATUSField;
            }
            set
            {
                this.oNL_STATUSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ONL_STATUSSpecified
        {
            get
            {
                return this.oNL_STATUSFieldSpecified;
            }
            set
            {
                this.oNL_STATUSFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string BEZEICHNUNG
        {
            get
            {
                return this.bEZEICHNUNGField;
            }
            set
            {
                this.bEZEICHNUNGField = value;
            }
        }

        /// <remarks/>
        public string ANFORDERUNGEN
        {
            get
            {
                return this.aNFORDERUNGENField;
            }
            set
            {
                this.aNFORDERUNGENField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "GI4X:/xml-schema/ESOL-HMV/1.0")]
    public partial class HMV_ORT_Ctp
    {

        private int oRTField;

        private int oNL_STATUSField;

        private bool oNL_STATUSFieldSpecified;

        private string bEZEICHNUNGField;

        /// <remarks/>
        public int ORT
        {
            get
            {
                return this.oRTField;
            }
            set
            {
                this.oRTField = value;
            }
        }

        /// <remarks/>
        public int ONL_STATUS
        {
            get
            {
                return this.oNL_STATUSField;
            }
            set
            {
                this.oNL_STATUSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ONL_STATUSSpecified
        {
            get
            {
                return this.oNL_STATUSFieldSpecified;
            }
            set
            {
                this.oNL_STATUSFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string BEZEICHNUNG
        {
            get
            {
                return this.bEZEICHNUNGField;
            }
            set
            {
                this.bEZEICHNUNGField = value;
            }
        }
    }
}
