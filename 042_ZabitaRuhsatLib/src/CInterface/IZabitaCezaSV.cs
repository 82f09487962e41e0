/*
 * Declares the WCF contract for ZabitaCezaType operations: a command call, several list lookups, a
 * BvkSicilType read keyed by a long, and a parameterless call returning RhSabitlerCL.
 */
using System.Data;
using System.ServiceModel;
using BireyKurum.Lib.CInterface;
using ZabitaRuhsat.Lib.CLib;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface IZabitaCezaSV
    {
        #region ZabitaCeza Islemler

        [OperationContract]
        ZabitaCezaType Islem(string komut, ZabitaCezaType pType);
        [OperationContract]
        DataSet SicileAitOncekiCezaListesi(ZabitaCezaType pType);

        /// <summary>
        /// The signature uses BvkSicilType from BireyKurum.Lib, so clients must reference that
        /// library as well.
        /// </summary>
        [OperationContract]
        BvkSicilType SicilKeyOku(long kodu, BvkSicilType pType);

        [OperationContract]
        DataSet FaliyetTurListe(ZabitaCezaType pType);
        /// <summary>
        /// WCF can only serialize a returned DataTable if its TableName is set.
        /// </summary>
        [OperationContract]
        DataTable CezaMaddeListe(ZabitaCezaType paramIslem);
        [OperationContract]
        DataSet CezaDetayDoldur(ZabitaCezaType pType);

        /// <summary>
        /// Takes no input, so every call gets the same RhSabitlerCL shape.
        /// </summary>
        [OperationContract]
        RhSabitlerCL CezaParametreGetir();



        #endregion ZabitaCeza Islemler
    }
}
