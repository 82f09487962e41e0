using System.ServiceModel;

namespace Ctv.Lib.CInterface
{
    /// <summary>
    /// Property and workplace registration search; every operation sends and returns a
    /// CtvEmlakIsyeriAramaType.
    /// </summary>
    [ServiceContract]
    public interface ICtvEmlakIsyeriAramaSV
    {
        [OperationContract]
        CtvEmlakIsyeriAramaType SicilListe(CtvEmlakIsyeriAramaType paramIslem);
        [OperationContract]
        CtvEmlakIsyeriAramaType CtvBeyanOkuId(CtvEmlakIsyeriAramaType pType);
        [OperationContract]
        CtvEmlakIsyeriAramaType BinaSahibiSicilListe(CtvEmlakIsyeriAramaType paramIslem);
    }
}
