namespace PrineZo.CuzkVyhledat {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://katastr.cuzk.cz/vyhledat/v2.9", ConfigurationName="CuzkVyhledat.vyhledat")]
    public interface vyhledat {
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://katastr.cuzk.cz/vyhledat//stavWS", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkVyhledat.StavWSResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkVyhledat.StavWSRequestType))]
        stavWSResponse stavWS(stavWSRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://katastr.cuzk.cz/vyhledat//najdiParcelu", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkVyhledat.StavWSResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkVyhledat.StavWSRequestType))]
        najdiParceluResponse najdiParcelu(najdiParceluRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://katastr.cuzk.cz/vyhledat//najdiJednotku", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkVyhledat.StavWSResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkVyhledat.StavWSRequestType))]
        najdiJednotkuResponse najdiJednotku(najdiJednotkuRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://katastr.cuzk.cz/vyhledat//najdiStavbu", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkVyhledat.StavWSResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkVyhledat.StavWSRequestType))]
        najdiStavbuResponse najdiStavbu(najdiStavbuRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://katastr.cuzk.cz/vyhledat//najdiOS", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkVyhledat.StavWSResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkVyhledat.StavWSRequestType))]
        najdiOSResponse najdiOS(najdiOSRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://katastr.cuzk.cz/vyhledat//najdiPravoStavby", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkVyhledat.StavWSResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkVyhledat.StavWSRequestType))]
        najdiPravoStavbyResponse najdiPravoStavby(najdiPravoStavbyRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://katastr.cuzk.cz/vyhledat//najdiRizeni", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkVyhledat.StavWSResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkVyhledat.StavWSRequestType))]
        najdiRizeniResponse najdiRizeni(najdiRizeniRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://katastr.cuzk.cz/vyhledat//najdiListinu", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkVyhledat.StavWSResponseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkVyhledat.StavWSRequestType))]
        najdiListinuVeSbirceListinResponse najdiListinuVeSbirceListin(najdiListinuVeSbirceListinRequest request);
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class najdiParceluResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NajdiParceluResponse", Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", Order=0)]
        public PrineZo.CuzkVyhledat.NajdiParceluResponseType NajdiParceluResponse1;
        
        public najdiParceluResponse() {
        }
        
        public najdiParceluResponse(PrineZo.CuzkVyhledat.NajdiParceluResponseType NajdiParceluResponse1) {
            this.NajdiParceluResponse1 = NajdiParceluResponse1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class najdiStavbuRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NajdiStavbuRequest", Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", Order=0)]
        public PrineZo.CuzkVyhledat.NajdiStavbuRequestType NajdiStavbuRequest1;
        
        public najdiStavbuRequest() {
        }
        
        public najdiStavbuRequest(PrineZo.CuzkVyhledat.NajdiStavbuRequestType NajdiStavbuRequest1) {
            this.NajdiStavbuRequest1 = NajdiStavbuRequest1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class najdiStavbuResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NajdiStavbuResponse", Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", Order=0)]
        public PrineZo.CuzkVyhledat.NajdiStavbuResponseType NajdiStavbuResponse1;
        
        public najdiStavbuResponse() {
        }
        
        public najdiStavbuResponse(PrineZo.CuzkVyhledat.NajdiStavbuResponseType NajdiStavbuResponse1) {
            this.NajdiStavbuResponse1 = NajdiStavbuResponse1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class najdiPravoStavbyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NajdiPravoStavbyRequest", Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", Order=0)]
        public PrineZo.CuzkVyhledat.NajdiPravoStavbyRequestType NajdiPravoStavbyRequest1;
        
        public najdiPravoStavbyRequest() {
        }
        
        public najdiPravoStavbyRequest(PrineZo.CuzkVyhledat.NajdiPravoStavbyRequestType NajdiPravoStavbyRequest1) {
            this.NajdiPravoStavbyRequest1 = NajdiPravoStavbyRequest1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class najdiPravoStavbyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NajdiPravoStavbyResponse", Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", Order=0)]
        public PrineZo.CuzkVyhledat.NajdiPravoStavbyResponseType NajdiPravoStavbyResponse1;
        
        public najdiPravoStavbyResponse() {
        }
        
        public najdiPravoStavbyResponse(PrineZo.CuzkVyhledat.NajdiPravoStavbyResponseType NajdiPravoStavbyResponse1) {
            this.NajdiPravoStavbyResponse1 = NajdiPravoStavbyResponse1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class najdiRizeniRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NajdiRizeniRequest", Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", Order=0)]
        public PrineZo.CuzkVyhledat.NajdiRizeniRequestType NajdiRizeniRequest1;
        
        public najdiRizeniRequest() {
        }
        
        public najdiRizeniRequest(PrineZo.CuzkVyhledat.NajdiRizeniRequestType NajdiRizeniRequest1) {
            this.NajdiRizeniRequest1 = NajdiRizeniRequest1;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class najdiRizeniResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NajdiRizeniResponse", Namespace="http://katastr.cuzk.cz/vyhledat/types/v2.9", Order=0)]
        public PrineZo.CuzkVyhledat.NajdiRizeniResponseType NajdiRizeniResponse1;
        
        public najdiRizeniResponse() {
        }
        
        public najdiRizeniResponse(PrineZo.CuzkVyhledat.NajdiRizeniResponseType NajdiRizeniResponse1) {
            this.NajdiRizeniResponse1 = NajdiRizeniResponse1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class vyhledatClient : System.ServiceModel.ClientBase<PrineZo.CuzkVyhledat.vyhledat>, PrineZo.CuzkVyhledat.vyhledat {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrineZo.CuzkVyhledat.stavWSResponse PrineZo.CuzkVyhledat.vyhledat.stavWS(PrineZo.CuzkVyhledat.stavWSRequest request) {
            return base.Channel.stavWS(request);
        }
        
        public PrineZo.CuzkVyhledat.StavWSResponseType1 stavWS(PrineZo.CuzkVyhledat.StavWSRequestType1 StavWSRequest1) {
            PrineZo.CuzkVyhledat.stavWSRequest inValue = new PrineZo.CuzkVyhledat.stavWSRequest();
            inValue.StavWSRequest1 = StavWSRequest1;
            PrineZo.CuzkVyhledat.stavWSResponse retVal = ((PrineZo.CuzkVyhledat.vyhledat)(this)).stavWS(inValue);
            return retVal.StavWSResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrineZo.CuzkVyhledat.najdiParceluResponse PrineZo.CuzkVyhledat.vyhledat.najdiParcelu(PrineZo.CuzkVyhledat.najdiParceluRequest request) {
            return base.Channel.najdiParcelu(request);
        }
        
        public PrineZo.CuzkVyhledat.NajdiParceluResponseType najdiParcelu(PrineZo.CuzkVyhledat.NajdiParceluRequestType NajdiParceluRequest1) {
            PrineZo.CuzkVyhledat.najdiParceluRequest inValue = new PrineZo.CuzkVyhledat.najdiParceluRequest();
            inValue.NajdiParceluRequest1 = NajdiParceluRequest1;
            PrineZo.CuzkVyhledat.najdiParceluResponse retVal = ((PrineZo.CuzkVyhledat.vyhledat)(this)).najdiParcelu(inValue);
            return retVal.NajdiParceluResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrineZo.CuzkVyhledat.najdiJednotkuResponse PrineZo.CuzkVyhledat.vyhledat.najdiJednotku(PrineZo.CuzkVyhledat.najdiJednotkuRequest request) {
            return base.Channel.najdiJednotku(request);
        }
        
        public PrineZo.CuzkVyhledat.NajdiJednotkuResponseType najdiJednotku(PrineZo.CuzkVyhledat.NajdiJednotkuRequestType NajdiJednotkuRequest1) {
            PrineZo.CuzkVyhledat.najdiJednotkuRequest inValue = new PrineZo.CuzkVyhledat.najdiJednotkuRequest();
            inValue.NajdiJednotkuRequest1 = NajdiJednotkuRequest1;
            PrineZo.CuzkVyhledat.najdiJednotkuResponse retVal = ((PrineZo.CuzkVyhledat.vyhledat)(this)).najdiJednotku(inValue);
            return retVal.NajdiJednotkuResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrineZo.CuzkVyhledat.najdiStavbuResponse PrineZo.CuzkVyhledat.vyhledat.najdiStavbu(PrineZo.CuzkVyhledat.najdiStavbuRequest request) {
            return base.Channel.najdiStavbu(request);
        }
        
        public PrineZo.CuzkVyhledat.NajdiStavbuResponseType najdiStavbu(PrineZo.CuzkVyhledat.NajdiStavbuRequestType NajdiStavbuRequest1) {
            PrineZo.CuzkVyhledat.najdiStavbuRequest inValue = new PrineZo.CuzkVyhledat.najdiStavbuRequest();
            inValue.NajdiStavbuRequest1 = NajdiStavbuRequest1;
            PrineZo.CuzkVyhledat.najdiStavbuResponse retVal = ((PrineZo.CuzkVyhledat.vyhledat)(this)).najdiStavbu(inValue);
            return retVal.NajdiStavbuResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrineZo.CuzkVyhledat.najdiOSResponse PrineZo.CuzkVyhledat.vyhledat.najdiOS(PrineZo.CuzkVyhledat.najdiOSRequest request) {
            return base.Channel.najdiOS(request);
        }
        
        public PrineZo.CuzkVyhledat.NajdiOSResponseType najdiOS(PrineZo.CuzkVyhledat.NajdiOSRequestType NajdiOSRequest1) {
            PrineZo.CuzkVyhledat.najdiOSRequest inValue = new PrineZo.CuzkVyhledat.najdiOSRequest();
            inValue.NajdiOSRequest1 = NajdiOSRequest1;
            PrineZo.CuzkVyhledat.najdiOSResponse retVal = ((PrineZo.CuzkVyhledat.vyhledat)(this)).najdiOS(inValue);
            return retVal.NajdiOSResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrineZo.CuzkVyhledat.najdiPravoStavbyResponse PrineZo.CuzkVyhledat.vyhledat.najdiPravoStavby(PrineZo.CuzkVyhledat.najdiPravoStavbyRequest request) {
            return base.Channel.najdiPravoStavby(request);
        }
        
        public PrineZo.CuzkVyhledat.NajdiPravoStavbyResponseType najdiPravoStavby(PrineZo.CuzkVyhledat.NajdiPravoStavbyRequestType NajdiPravoStavbyRequest1) {
            PrineZo.CuzkVyhledat.najdiPravoStavbyRequest inValue = new PrineZo.CuzkVyhledat.najdiPravoStavbyRequest();
            inValue.NajdiPravoStavbyRequest1 = NajdiPravoStavbyRequest1;
            PrineZo.CuzkVyhledat.najdiPravoStavbyResponse retVal = ((PrineZo.CuzkVyhledat.vyhledat)(this)).najdiPravoStavby(inValue);
            return retVal.NajdiPravoStavbyResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrineZo.CuzkVyhledat.najdiRizeniResponse PrineZo.CuzkVyhledat.vyhledat.najdiRizeni(PrineZo.CuzkVyhledat.najdiRizeniRequest request) {
            return base.Channel.najdiRizeni(request);
        }
        
        public PrineZo.CuzkVyhledat.NajdiRizeniResponseType najdiRizeni(PrineZo.CuzkVyhledat.NajdiRizeniRequestType NajdiRizeniRequest1) {
            PrineZo.CuzkVyhledat.najdiRizeniRequest inValue = new PrineZo.CuzkVyhledat.najdiRizeniRequest();
            inValue.NajdiRizeniRequest1 = NajdiRizeniRequest1;
            PrineZo.CuzkVyhledat.najdiRizeniResponse retVal = ((PrineZo.CuzkVyhledat.vyhledat)(this)).najdiRizeni(inValue);
            return retVal.NajdiRizeniResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrineZo.CuzkVyhledat.najdiListinuVeSbirceListinResponse PrineZo.CuzkVyhledat.vyhledat.najdiListinuVeSbirceListin(PrineZo.CuzkVyhledat.najdiListinuVeSbirceListinRequest request) {
            return base.Channel.najdiListinuVeSbirceListin(request);
        }
        
        public PrineZo.CuzkVyhledat.NajdiListinuVeSbirceListinResponseType najdiListinuVeSbirceListin(PrineZo.CuzkVyhledat.NajdiListinuVeSbirceListinRequestType NajdiListinuVeSbirceListinRequest1) {
            PrineZo.CuzkVyhledat.najdiListinuVeSbirceListinRequest inValue = new PrineZo.CuzkVyhledat.najdiListinuVeSbirceListinRequest();
            inValue.NajdiListinuVeSbirceListinRequest1 = NajdiListinuVeSbirceListinRequest1;
            PrineZo.CuzkVyhledat.najdiListinuVeSbirceListinResponse retVal = ((PrineZo.CuzkVyhledat.vyhledat)(this)).najdiListinuVeSbirceListin(inValue);
            return retVal.NajdiListinuVeSbirceListinResponse1;
        }
    }
}
