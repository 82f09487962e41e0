namespace ElbeDor.Lib.VatandasOlayTarihServis {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="VatandasOlayTarihServis.VatandasOlayTarihServis")]
    public interface VatandasOlayTarihServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/VatandasOlayTarihServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/VatandasOlayTarihServis/ListeleResponse")]
        VatandasOlayTarihSonucu Listele(VatandasOlayTarihSorguKriteri kriter);
    }
}
