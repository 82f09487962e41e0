/*
 * Declares a WCF service contract with two operations, each taking and returning an
 * SbtVergiKalemiBirlestirmeType message object.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.BireyKurumServis
{
    [ServiceContract]
    public interface IBvkVergiKalemiBirlestirmeSV
    {
        [OperationContract]
        SbtVergiKalemiBirlestirmeType OkuKey(SbtVergiKalemiBirlestirmeType pType);
        [OperationContract]
        SbtVergiKalemiBirlestirmeType Kayit(SbtVergiKalemiBirlestirmeType pType);
    }
}
