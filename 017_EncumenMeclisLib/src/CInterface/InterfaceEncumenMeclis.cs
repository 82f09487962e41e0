/*
 * Declares WCF service contracts: each interface becomes an endpoint, and only its members marked
 * OperationContract can be called by clients. Six of the eight contracts share one shape, an Islem
 * method that takes a command string plus a type-specific object and returns that same type,
 * alongside methods that return DataSet or DataTable results.
 */
using System.Data;
using System.ServiceModel;

namespace EncumenMeclis.Lib.CInterface
{
    /// <summary>
    /// WCF requires operation names to be unique only within one contract, so Islem and FormYazdir
    /// can reappear in other interfaces without setting an OperationContract Name.
    /// </summary>
    [ServiceContract]
    public interface IEncumenMeclisGundemSV
    {
        /// <summary>
        /// Every parameter and return type must be serializable by WCF, or the call fails when the
        /// message is built.
        /// </summary>
        [OperationContract]
        EncumenMeclisGundemType Islem(string komut, EncumenMeclisGundemType pType);
        [OperationContract]
        System.Data.DataSet FormYazdir(EncumenMeclisGundemType paramIslem, string pass);
    }

    [ServiceContract]
    public interface IEncumenMeclisRaporlarSV
    {
        /// <summary>
        /// A DataTable returned over WCF must have its TableName set, or serialization throws.
        /// </summary>
        [OperationContract]
        DataTable EncumenMeclisListesi(EncumenMeclis.Lib.CInterface.EcumenMeclisSorguKriteri kriter);
        [OperationContract]
        DataTable EncumenMeclisGundemListesi(EncumenMeclis.Lib.CInterface.EcumenMeclisSorguKriteri kriter);
    }


    [ServiceContract]
    public interface IEncumenMeclisSV
    {
        [OperationContract]
        EncumenMeclisType Islem(string komut, EncumenMeclisType pType);
        [OperationContract]
        System.Data.DataSet FormYazdir(EncumenMeclisType paramIslem, string pass);
        [OperationContract]
        DataSet BirimDoldur(EncumenMeclisType paramIslem);
        [OperationContract]
        DataSet PersonelDoldur(EncumenPersonelType paramIslem);
        /// <summary>
        /// Unlike its neighbours, this takes a CLib class, so that class must also be serializable.
        /// </summary>
        [OperationContract]
        DataSet PersonelTanimDoldur(Lib.CLib.EncumenPersonelTanimCL paramIslem);

        [OperationContract]
        EncumenPersonelType EncumenPersonelKayit(EncumenPersonelType paramIslem);
    }

    [ServiceContract]
    public interface IEncumenMeclisSonucSV
    {
        [OperationContract]
        EncumenMeclisSonucType Islem(string komut, EncumenMeclisSonucType paramIslem);

        [OperationContract]
        DataSet GridListe(EncumenMeclisSonucType paramIslem);
    }

    [ServiceContract]
    public interface IEncumenPersonel
    {
        [OperationContract]
        EncumenPersonelType Islem(string komut, EncumenPersonelType paramIslem);
        [OperationContract]
        DataSet GridListe(EncumenPersonelType paramIslem);
        [OperationContract]
        DataSet PersonelListe(EncumenPersonelTanimType paramIslem);
    }

    [ServiceContract]
    public interface IEncumenPersonelSablon
    {
        [OperationContract]
        EncumenPersonelSablonType Islem(string komut, EncumenPersonelSablonType paramIslem);
        [OperationContract]
        DataSet GridListe(EncumenPersonelSablonType paramIslem);
        [OperationContract]
        DataSet EncumenPersonel(EncumenPersonelType paramIslem);
    }

    [ServiceContract]
    public interface IEncumenPersonelTanim
    {
        [OperationContract]
        EncumenPersonelTanimType Islem(string komut, EncumenPersonelTanimType paramIslem);
        [OperationContract]
        DataSet GridListe(EncumenPersonelTanimType paramIslem);
    }

    [ServiceContract]
    public interface ISrvVeriTabani
    {
        /// <summary>
        /// This contract's only operation returns its outcome as a plain string.
        /// </summary>
        [OperationContract]
        string VtOlustur(VtOlusturType pType);
    }
}
