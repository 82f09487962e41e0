namespace ElbeDor.Lib.AksOkuSerbestBolgeServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuSerbestBolgeServis.AksOkuSerbestBolgeServis")]
    public interface AksOkuSerbestBolgeServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuSerbestBolgeServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuSerbestBolgeServis/SorgulaResponse")]
        ElbeDor.Lib.AksOkuSerbestBolgeServis.SerbestBolgeSonucu Sorgula(ElbeDor.Lib.AksOkuSerbestBolgeServis.SerbestBolgeSorguKriteri kriter);
    }
}
