namespace ElbeDor.Lib.Servis158 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="Servis158.AksIlceyeBagliTumMahalleVeSokakServis")]
    public interface AksIlceyeBagliTumMahalleVeSokakServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksIlceyeBagliTumMahalleVeSokakServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksIlceyeBagliTumMahalleVeSokakServis/SorgulaRespo" +
            "nse")]
        IlceyeBagliTumMahalleVeSokakBilgisiSonucu Sorgula(System.Collections.Generic.List<IlceyeBagliTumMahalleVeSokakSorguKriteri> kriterListesi);
    }
}
