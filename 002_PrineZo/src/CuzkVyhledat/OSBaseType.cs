using System;
using System.Xml.Serialization;

#pragma warning disable 1591
namespace PrineZo.CuzkVyhledat {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OSType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/commonTypes/v2.9")]
    public class OSBaseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idOSField;

        private string nazevField;

        private string icoField;

        private string doplnekIcoField;

        private string prijmeniField;

        private string jmenoField;

        private string titulPredField;

        private string titulZaField;

        private string rcZkraceneField;

        private string uliceField;

        private string cisloDomovniField;

        private string cisloOrientacniField;

        private string castObceNazevField;

        private string obecNazevField;

        private string mestskaCastNazevField;

        private string mestskyObvodNazevField;

        private string pscField;

        private TypVlastnikaType vlastnikTypField;

        private CpCeType typCpCeField;

        private bool typCpCeFieldSpecified;

        private string statNazevField;

        private string okresNazevField;

        private string charOSTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=0)]
        public string idOS {
            get {
                return this.idOSField;
            }
            set {
                this.idOSField = value;
                this.RaisePropertyChanged("idOS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string nazev {
            get {
                return this.nazevField;
            }
            set {
                this.nazevField = value;
                this.RaisePropertyChanged("nazev");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=2)]
        public string ico {
            get {
                return this.icoField;
            }
            set {
                this.icoField = value;
                this.RaisePropertyChanged("ico");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=3)]
        public string doplnekIco {
            get {
                return this.doplnekIcoField;
            }
            set {
                this.doplnekIcoField = value;
                this.RaisePropertyChanged("doplnekIco");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string prijmeni {
            get {
                return this.prijmeniField;
            }
            set {
                this.prijmeniField = value;
                this.RaisePropertyChanged("prijmeni");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string jmeno {
            get {
                return this.jmenoField;
            }
            set {
                this.jmenoField = value;
                this.RaisePropertyChanged("jmeno");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string titulPred {
            get {
                return this.titulPredField;
            }
            set {
                this.titulPredField = value;
                this.RaisePropertyChanged("titulPred");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string titulZa {
            get {
                return this.titulZaField;
            }
            set {
                this.titulZaField = value;
                this.RaisePropertyChanged("titulZa");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string rcZkracene {
            get {
                return this.rcZkraceneField;
            }
            set {
                this.rcZkraceneField = value;
                this.RaisePropertyChanged("rcZkracene");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string ulice {
            get {
                return this.uliceField;
            }
            set {
                this.uliceField = value;
                this.RaisePropertyChanged("ulice");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=10)]
        public string cisloDomovni {
            get {
                return this.cisloDomovniField;
            }
            set {
                this.cisloDomovniField = value;
                this.RaisePropertyChanged("cisloDomovni");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string cisloOrientacni {
            get {
                return this.cisloOrientacniField;
            }
            set {
                this.cisloOrientacniField = value;
                this.RaisePropertyChanged("cisloOrientacni");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string castObceNazev {
            get {
                return this.castObceNazevField;
            }
            set {
                this.castObceNazevField = value;
                this.RaisePropertyChanged("castObceNazev");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string obecNazev {
            get {
                return this.obecNazevField;
            }
            set {
                this.obecNazevField = value;
                this.RaisePropertyChanged("obecNazev");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string mestskaCastNazev {
            get {
                return this.mestskaCastNazevField;
            }
            set {
                this.mestskaCastNazevField = value;
                this.RaisePropertyChanged("mestskaCastNazev");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string mestskyObvodNazev {
            get {
                return this.mestskyObvodNazevField;
            }
            set {
                this.mestskyObvodNazevField = value;
                this.RaisePropertyChanged("mestskyObvodNazev");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=16)]
        public string psc {
            get {
                return this.pscField;
            }
            set {
                this.pscField = value;
                this.RaisePropertyChanged("psc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public TypVlastnikaType vlastnikTyp {
            get {
                return this.vlastnikTypField;
            }
            set {
                this.vlastnikTypField = value;
                this.RaisePropertyChanged("vlastnikTyp");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public CpCeType typCpCe {
            get {
                return this.typCpCeField;
            }
            set {
                this.typCpCeField = value;
                this.RaisePropertyChanged("typCpCe");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typCpCeSpecified {
            get {
                return this.typCpCeFieldSpecified;
            }
            set {
                this.typCpCeFieldSpecified = value;
                this.RaisePropertyChanged("typCpCeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string statNazev {
            get {
                return this.statNazevField;
            }
            set {
                this.statNazevField = value;
                this.RaisePropertyChanged("statNazev");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string okresNazev {
            get {
                return this.okresNazevField;
            }
            set {
                this.okresNazevField = value;
                this.RaisePropertyChanged("okresNazev");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=21)]
        public string charOSType {
            get {
                return this.charOSTypeField;
            }
            set {
                this.charOSTypeField = value;
                this.RaisePropertyChanged("charOSType");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/commonTypes/v2.9")]
    public class OSType : OSBaseType {
        
        private PartnerType partner1Field;

        private PartnerType partner2Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PartnerType partner1 {
            get {
                return this.partner1Field;
            }
            set {
                this.partner1Field = value;
                this.RaisePropertyChanged("partner1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PartnerType partner2 {
            get {
                return this.partner2Field;
            }
            set {
                this.partner2Field = value;
                this.RaisePropertyChanged("partner2");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/commonTypes/v2.9")]
    public class ParcelaIdentType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idParcelyField;

        private string lvIdField;

        private string katuzeKodField;

        private string kmenoveCisloField;

        private ParcelaTypeType parcelaTypeField;

        private DruhCislovaniParType druhCislovaniParField;

        private string poddeleniCislaField;

        private string katuzePuvField;

        private string typZEField;

        private string dilField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=0)]
        public string idParcely {
            get {
                return this.idParcelyField;
            }
            set {
                this.idParcelyField = value;
                this.RaisePropertyChanged("idParcely");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=1)]
        public string lvId {
            get {
                return this.lvIdField;
            }
            set {
                this.lvIdField = value;
                this.RaisePropertyChanged("lvId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=2)]
        public string katuzeKod {
            get {
                return this.katuzeKodField;
            }
            set {
                this.katuzeKodField = value;
                this.RaisePropertyChanged("katuzeKod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=3)]
        public string kmenoveCislo {
            get {
                return this.kmenoveCisloField;
            }
            set {
                this.kmenoveCisloField = value;
                this.RaisePropertyChanged("kmenoveCislo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ParcelaTypeType parcelaType {
            get {
                return this.parcelaTypeField;
            }
            set {
                this.parcelaTypeField = value;
                this.RaisePropertyChanged("parcelaType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public DruhCislovaniParType druhCislovaniPar {
            get {
                return this.druhCislovaniParField;
            }
            set {
                this.druhCislovaniParField = value;
                this.RaisePropertyChanged("druhCislovaniPar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=6)]
        public string poddeleniCisla {
            get {
                return this.poddeleniCislaField;
            }
            set {
                this.poddeleniCislaField = value;
                this.RaisePropertyChanged("poddeleniCisla");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=7)]
        public string katuzePuv {
            get {
                return this.katuzePuvField;
            }
            set {
                this.katuzePuvField = value;
                this.RaisePropertyChanged("katuzePuv");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=8)]
        public string typZE {
            get {
                return this.typZEField;
            }
            set {
                this.typZEField = value;
                this.RaisePropertyChanged("typZE");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=9)]
        public string dil {
            get {
                return this.dilField;
            }
            set {
                this.dilField = value;
                this.RaisePropertyChanged("dil");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591
