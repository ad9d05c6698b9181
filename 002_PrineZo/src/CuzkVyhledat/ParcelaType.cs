namespace PrineZo.CuzkVyhledat {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/commonTypes/v2.9")]
    public partial class ParcelaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idParcelyField;
        
        private ParcelaTypeType parcelaTypeField;
        
        private string katuzeKodField;
        
        private string katuzePuvField;
        
        private string kmenoveCisloField;
        
        private string poddeleniCislaField;
        
        private string dilField;
        
        private string zpUrVyKodField;
        
        private string typZEField;
        
        private string drupozKodField;
        
        private string zpuvypaKodField;
        
        private string typField;
        
        private string vymeraField;
        
        private string lvIdField;
        
        private DruhCislovaniParType druhCislovaniParField;
        
        private StavbaIdentType stavbaField;
        
        private AnoNeType stavbaSoucastiParcelyField;
        
        private PravoStavbyIdentType pravoStavbyField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ParcelaTypeType parcelaType {
            get {
                return this.parcelaTypeField;
            }
            set {
                this.parcelaTypeField = value;
                this.RaisePropertyChanged("parcelaType");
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=3)]
        public string katuzePuv {
            get {
                return this.katuzePuvField;
            }
            set {
                this.katuzePuvField = value;
                this.RaisePropertyChanged("katuzePuv");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=4)]
        public string kmenoveCislo {
            get {
                return this.kmenoveCisloField;
            }
            set {
                this.kmenoveCisloField = value;
                this.RaisePropertyChanged("kmenoveCislo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=5)]
        public string poddeleniCisla {
            get {
                return this.poddeleniCislaField;
            }
            set {
                this.poddeleniCislaField = value;
                this.RaisePropertyChanged("poddeleniCisla");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=6)]
        public string dil {
            get {
                return this.dilField;
            }
            set {
                this.dilField = value;
                this.RaisePropertyChanged("dil");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=7)]
        public string zpUrVyKod {
            get {
                return this.zpUrVyKodField;
            }
            set {
                this.zpUrVyKodField = value;
                this.RaisePropertyChanged("zpUrVyKod");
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
        public string drupozKod {
            get {
                return this.drupozKodField;
            }
            set {
                this.drupozKodField = value;
                this.RaisePropertyChanged("drupozKod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=10)]
        public string zpuvypaKod {
            get {
                return this.zpuvypaKodField;
            }
            set {
                this.zpuvypaKodField = value;
                this.RaisePropertyChanged("zpuvypaKod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=11)]
        public string typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
                this.RaisePropertyChanged("typ");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=12)]
        public string vymera {
            get {
                return this.vymeraField;
            }
            set {
                this.vymeraField = value;
                this.RaisePropertyChanged("vymera");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=13)]
        public string lvId {
            get {
                return this.lvIdField;
            }
            set {
                this.lvIdField = value;
                this.RaisePropertyChanged("lvId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public DruhCislovaniParType druhCislovaniPar {
            get {
                return this.druhCislovaniParField;
            }
            set {
                this.druhCislovaniParField = value;
                this.RaisePropertyChanged("druhCislovaniPar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public StavbaIdentType stavba {
            get {
                return this.stavbaField;
            }
            set {
                this.stavbaField = value;
                this.RaisePropertyChanged("stavba");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public AnoNeType stavbaSoucastiParcely {
            get {
                return this.stavbaSoucastiParcelyField;
            }
            set {
                this.stavbaSoucastiParcelyField = value;
                this.RaisePropertyChanged("stavbaSoucastiParcely");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public PravoStavbyIdentType pravoStavby {
            get {
                return this.pravoStavbyField;
            }
            set {
                this.pravoStavbyField = value;
                this.RaisePropertyChanged("pravoStavby");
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
    public partial class PartnerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private OSBaseType osField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public OSBaseType OS {
            get {
                return this.osField;
            }
            set {
                this.osField = value;
                this.RaisePropertyChanged("OS");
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
    public partial class PravoStavbyIdentType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idPravoStavbyField;
        
        private string lvIdField;
        
        private ParcelaIdentType parcelaIdentifikacniField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=0)]
        public string idPravoStavby {
            get {
                return this.idPravoStavbyField;
            }
            set {
                this.idPravoStavbyField = value;
                this.RaisePropertyChanged("idPravoStavby");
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ParcelaIdentType parcelaIdentifikacni {
            get {
                return this.parcelaIdentifikacniField;
            }
            set {
                this.parcelaIdentifikacniField = value;
                this.RaisePropertyChanged("parcelaIdentifikacni");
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
    public partial class PravoStavbyType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idPravoStavbyField;
        
        private System.DateTime datumKoncePlatnostiField;
        
        private string lvIdField;
        
        private UcelPravaStavbyType[] ucelPravaStavbyListField;
        
        private AnoNeType pouzeIdentParcelaField;
        
        private ParcelaIdentType[] parcelyField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=0)]
        public string idPravoStavby {
            get {
                return this.idPravoStavbyField;
            }
            set {
                this.idPravoStavbyField = value;
                this.RaisePropertyChanged("idPravoStavby");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime datumKoncePlatnosti {
            get {
                return this.datumKoncePlatnostiField;
            }
            set {
                this.datumKoncePlatnostiField = value;
                this.RaisePropertyChanged("datumKoncePlatnosti");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=2)]
        public string lvId {
            get {
                return this.lvIdField;
            }
            set {
                this.lvIdField = value;
                this.RaisePropertyChanged("lvId");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ucelPravaStavby", IsNullable=false)]
        public UcelPravaStavbyType[] ucelPravaStavbyList {
            get {
                return this.ucelPravaStavbyListField;
            }
            set {
                this.ucelPravaStavbyListField = value;
                this.RaisePropertyChanged("ucelPravaStavbyList");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public AnoNeType pouzeIdentParcela {
            get {
                return this.pouzeIdentParcelaField;
            }
            set {
                this.pouzeIdentParcelaField = value;
                this.RaisePropertyChanged("pouzeIdentParcela");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("parcela", IsNullable=false)]
        public ParcelaIdentType[] parcely {
            get {
                return this.parcelyField;
            }
            set {
                this.parcelyField = value;
                this.RaisePropertyChanged("parcely");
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
    public partial class RizeniType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idRizeniField;
        
        private string praresKodField;
        
        private string rizeniTypField;
        
        private string poradoveCisloField;
        
        private string rokField;
        
        private string extIdentifikaceField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=0)]
        public string idRizeni {
            get {
                return this.idRizeniField;
            }
            set {
                this.idRizeniField = value;
                this.RaisePropertyChanged("idRizeni");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=1)]
        public string praresKod {
            get {
                return this.praresKodField;
            }
            set {
                this.praresKodField = value;
                this.RaisePropertyChanged("praresKod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string rizeniTyp {
            get {
                return this.rizeniTypField;
            }
            set {
                this.rizeniTypField = value;
                this.RaisePropertyChanged("rizeniTyp");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=3)]
        public string poradoveCislo {
            get {
                return this.poradoveCisloField;
            }
            set {
                this.poradoveCisloField = value;
                this.RaisePropertyChanged("poradoveCislo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=4)]
        public string rok {
            get {
                return this.rokField;
            }
            set {
                this.rokField = value;
                this.RaisePropertyChanged("rok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string extIdentifikace {
            get {
                return this.extIdentifikaceField;
            }
            set {
                this.extIdentifikaceField = value;
                this.RaisePropertyChanged("extIdentifikace");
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
