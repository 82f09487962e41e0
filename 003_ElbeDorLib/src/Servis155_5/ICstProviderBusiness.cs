namespace ElbeDor.Lib.Servis155_5 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01", ConfigurationName="Servis155_5.ICstProviderBusiness")]
    public interface ICstProviderBusiness {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/ICstProviderBusiness/TumParameter" +
            "leriGetir", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/ICstProviderBusiness/TumParameter" +
            "leriGetirResponse")]
        System.Collections.Generic.List<string> TumParameterleriGetir();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/ICstProviderBusiness/Parametrele" +
            "riGetir", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/ICstProviderBusiness/Parametrele" +
            "riGetirResponse")]
        System.Collections.Generic.List<ParameterTypeContainer> ParametreleriGetir(string parametre);
    }
}
