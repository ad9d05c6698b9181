// Klient, typy zpráv a dat služby ucet (PrineZo.CuzkUcet). Volá se jen zmenHeslo; typy, které
// jmenuje jen nevolaná operace stavWS, jsou v nejprostším tvaru.
namespace PrineZo.CuzkUcet {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/baseTypes/v2.9")]
    public partial class ZpravaServeruType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string kodField;
        
        private ZpravaServeruTypeType urovenField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
                this.RaisePropertyChanged("kod");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ZpravaServeruTypeType uroven {
            get {
                return this.urovenField;
            }
            set {
                this.urovenField = value;
                this.RaisePropertyChanged("uroven");
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/ucet/types/v2.9")]
    public partial class ZmenHesloRequestType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string noveHesloField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string noveHeslo {
            get {
                return this.noveHesloField;
            }
            set {
                this.noveHesloField = value;
                this.RaisePropertyChanged("noveHeslo");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/ucet/types/v2.9")]
    public partial class ZmenHesloResponseType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ZpravaServeruType[] vysledekField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("zprava", Namespace="http://katastr.cuzk.cz/commonTypes/v2.9", IsNullable=false)]
        public ZpravaServeruType[] vysledek {
            get {
                return this.vysledekField;
            }
            set {
                this.vysledekField = value;
                this.RaisePropertyChanged("vysledek");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/ucet/types/v2.9")]
    public partial class StavWSRequestType1 : StavWSRequestType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StavWSResponseType1))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/commonTypes/v2.9")]
    public abstract partial class StavWSResponseType : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/ucet/types/v2.9")]
    public partial class StavWSResponseType1 : StavWSResponseType {
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class stavWSRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StavWSRequest", Namespace="http://katastr.cuzk.cz/ucet/types/v2.9", Order=0)]
        public PrineZo.CuzkUcet.StavWSRequestType1 StavWSRequest1;
        
        public stavWSRequest() {
        }
        
        public stavWSRequest(PrineZo.CuzkUcet.StavWSRequestType1 StavWSRequest1) {
            this.StavWSRequest1 = StavWSRequest1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class stavWSResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StavWSResponse", Namespace="http://katastr.cuzk.cz/ucet/types/v2.9", Order=0)]
        public PrineZo.CuzkUcet.StavWSResponseType1 StavWSResponse1;
        
        public stavWSResponse() {
        }
        
        public stavWSResponse(PrineZo.CuzkUcet.StavWSResponseType1 StavWSResponse1) {
            this.StavWSResponse1 = StavWSResponse1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class zmenHesloRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ZmenHesloRequest", Namespace="http://katastr.cuzk.cz/ucet/types/v2.9", Order=0)]
        public PrineZo.CuzkUcet.ZmenHesloRequestType ZmenHesloRequest1;
        
        public zmenHesloRequest() {
        }
        
        public zmenHesloRequest(PrineZo.CuzkUcet.ZmenHesloRequestType ZmenHesloRequest1) {
            this.ZmenHesloRequest1 = ZmenHesloRequest1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class zmenHesloResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ZmenHesloResponse", Namespace="http://katastr.cuzk.cz/ucet/types/v2.9", Order=0)]
        public PrineZo.CuzkUcet.ZmenHesloResponseType ZmenHesloResponse1;
        
        public zmenHesloResponse() {
        }
        
        public zmenHesloResponse(PrineZo.CuzkUcet.ZmenHesloResponseType ZmenHesloResponse1) {
            this.ZmenHesloResponse1 = ZmenHesloResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ucetClient : System.ServiceModel.ClientBase<PrineZo.CuzkUcet.ucet>, PrineZo.CuzkUcet.ucet {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrineZo.CuzkUcet.stavWSResponse PrineZo.CuzkUcet.ucet.stavWS(PrineZo.CuzkUcet.stavWSRequest request) {
            return base.Channel.stavWS(request);
        }
        
        public PrineZo.CuzkUcet.StavWSResponseType1 stavWS(PrineZo.CuzkUcet.StavWSRequestType1 StavWSRequest1) {
            PrineZo.CuzkUcet.stavWSRequest inValue = new PrineZo.CuzkUcet.stavWSRequest();
            inValue.StavWSRequest1 = StavWSRequest1;
            PrineZo.CuzkUcet.stavWSResponse retVal = ((PrineZo.CuzkUcet.ucet)(this)).stavWS(inValue);
            return retVal.StavWSResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrineZo.CuzkUcet.zmenHesloResponse PrineZo.CuzkUcet.ucet.zmenHeslo(PrineZo.CuzkUcet.zmenHesloRequest request) {
            return base.Channel.zmenHeslo(request);
        }
        
        public PrineZo.CuzkUcet.ZmenHesloResponseType zmenHeslo(PrineZo.CuzkUcet.ZmenHesloRequestType ZmenHesloRequest1) {
            PrineZo.CuzkUcet.zmenHesloRequest inValue = new PrineZo.CuzkUcet.zmenHesloRequest();
            inValue.ZmenHesloRequest1 = ZmenHesloRequest1;
            PrineZo.CuzkUcet.zmenHesloResponse retVal = ((PrineZo.CuzkUcet.ucet)(this)).zmenHeslo(inValue);
            return retVal.ZmenHesloResponse1;
        }
    }
}
