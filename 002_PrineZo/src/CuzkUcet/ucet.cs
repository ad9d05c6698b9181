namespace PrineZo.CuzkUcet {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://katastr.cuzk.cz/ucet/v2.9", ConfigurationName="CuzkUcet.ucet")]
    public interface ucet {
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://katastr.cuzk.cz/ucet/stavWS", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkUcet.StavWSRequestType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkUcet.StavWSResponseType))]
        stavWSResponse stavWS(stavWSRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://katastr.cuzk.cz/ucet/zmenHeslo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkUcet.StavWSRequestType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PrineZo.CuzkUcet.StavWSResponseType))]
        zmenHesloResponse zmenHeslo(zmenHesloRequest request);
    }
}
