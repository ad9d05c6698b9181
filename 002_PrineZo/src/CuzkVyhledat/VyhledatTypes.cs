// Typy zpráv a dat služby vyhledat (PrineZo.CuzkVyhledat). Volá se jen najdiParcelu a najdiRizeni;
// typy, které jmenují jen nevolané operace, jsou v nejprostším tvaru.
namespace PrineZo.CuzkVyhledat {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9")]
    public partial class NajdiParceluRequestType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("katastrUzemiKod", typeof(string), DataType="positiveInteger", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("kmenoveCislo", typeof(string), DataType="nonNegativeInteger", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("parcelaId", typeof(string), DataType="positiveInteger", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("poddeleni", typeof(string), DataType="positiveInteger", Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
                this.RaisePropertyChanged("ItemsElementName");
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StavWSRequestType1))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/commonTypes/v2.9")]
    public abstract partial class StavWSRequestType : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9")]
    public partial class StavWSResponseType1 : StavWSResponseType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9")]
    public partial class NajdiJednotkuRequestType : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9")]
    public partial class NajdiJednotkuResponseType : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9")]
    public partial class NajdiOSRequestType : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9")]
    public partial class NajdiOSResponseType : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9")]
    public partial class NajdiListinuVeSbirceListinRequestType : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9")]
    public partial class NajdiListinuVeSbirceListinResponseType : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    public partial class StavbaType : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    public partial class StavbaIdentType : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    public partial class UcelPravaStavbyType : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class stavWSRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StavWSRequest", Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", Order=0)]
        public PrineZo.CuzkVyhledat.StavWSRequestType1 StavWSRequest1;
        
        public stavWSRequest() {
        }
        
        public stavWSRequest(PrineZo.CuzkVyhledat.StavWSRequestType1 StavWSRequest1) {
            this.StavWSRequest1 = StavWSRequest1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class stavWSResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StavWSResponse", Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", Order=0)]
        public PrineZo.CuzkVyhledat.StavWSResponseType1 StavWSResponse1;
        
        public stavWSResponse() {
        }
        
        public stavWSResponse(PrineZo.CuzkVyhledat.StavWSResponseType1 StavWSResponse1) {
            this.StavWSResponse1 = StavWSResponse1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class najdiParceluRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NajdiParceluRequest", Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", Order=0)]
        public PrineZo.CuzkVyhledat.NajdiParceluRequestType NajdiParceluRequest1;
        
        public najdiParceluRequest() {
        }
        
        public najdiParceluRequest(PrineZo.CuzkVyhledat.NajdiParceluRequestType NajdiParceluRequest1) {
            this.NajdiParceluRequest1 = NajdiParceluRequest1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class najdiJednotkuRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NajdiJednotkuRequest", Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", Order=0)]
        public PrineZo.CuzkVyhledat.NajdiJednotkuRequestType NajdiJednotkuRequest1;
        
        public najdiJednotkuRequest() {
        }
        
        public najdiJednotkuRequest(PrineZo.CuzkVyhledat.NajdiJednotkuRequestType NajdiJednotkuRequest1) {
            this.NajdiJednotkuRequest1 = NajdiJednotkuRequest1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class najdiJednotkuResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NajdiJednotkuResponse", Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", Order=0)]
        public PrineZo.CuzkVyhledat.NajdiJednotkuResponseType NajdiJednotkuResponse1;
        
        public najdiJednotkuResponse() {
        }
        
        public najdiJednotkuResponse(PrineZo.CuzkVyhledat.NajdiJednotkuResponseType NajdiJednotkuResponse1) {
            this.NajdiJednotkuResponse1 = NajdiJednotkuResponse1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class najdiOSRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NajdiOSRequest", Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", Order=0)]
        public PrineZo.CuzkVyhledat.NajdiOSRequestType NajdiOSRequest1;
        
        public najdiOSRequest() {
        }
        
        public najdiOSRequest(PrineZo.CuzkVyhledat.NajdiOSRequestType NajdiOSRequest1) {
            this.NajdiOSRequest1 = NajdiOSRequest1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class najdiOSResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NajdiOSResponse", Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", Order=0)]
        public PrineZo.CuzkVyhledat.NajdiOSResponseType NajdiOSResponse1;
        
        public najdiOSResponse() {
        }
        
        public najdiOSResponse(PrineZo.CuzkVyhledat.NajdiOSResponseType NajdiOSResponse1) {
            this.NajdiOSResponse1 = NajdiOSResponse1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class najdiListinuVeSbirceListinRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NajdiListinuVeSbirceListinRequest", Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", Order=0)]
        public PrineZo.CuzkVyhledat.NajdiListinuVeSbirceListinRequestType NajdiListinuVeSbirceListinRequest1;
        
        public najdiListinuVeSbirceListinRequest() {
        }
        
        public najdiListinuVeSbirceListinRequest(PrineZo.CuzkVyhledat.NajdiListinuVeSbirceListinRequestType NajdiListinuVeSbirceListinRequest1) {
            this.NajdiListinuVeSbirceListinRequest1 = NajdiListinuVeSbirceListinRequest1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class najdiListinuVeSbirceListinResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NajdiListinuVeSbirceListinResponse", Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", Order=0)]
        public PrineZo.CuzkVyhledat.NajdiListinuVeSbirceListinResponseType NajdiListinuVeSbirceListinResponse1;
        
        public najdiListinuVeSbirceListinResponse() {
        }
        
        public najdiListinuVeSbirceListinResponse(PrineZo.CuzkVyhledat.NajdiListinuVeSbirceListinResponseType NajdiListinuVeSbirceListinResponse1) {
            this.NajdiListinuVeSbirceListinResponse1 = NajdiListinuVeSbirceListinResponse1;
        }
    }
}
