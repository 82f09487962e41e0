/*
 * WCF service contract for tecil tahakkuk work. Nearly every operation takes and returns
 * TecilTahakkukType, so callers send one object with inputs and read lookups, lists and record
 * results from the returned one. MesaiTarihi works on a plain DateTime, TecilOku adds an
 * okumaSekli string, and EMobilDilekceListe uses EMobilBaslikType.
 */
using System;
using System.ServiceModel;
using BelmeRo.Lib.CLib;

namespace Tecil.Lib.CInterface
{
    [ServiceContract]
    public interface ITecilTahakkukSV
    {
        [OperationContract]
        DateTime MesaiTarihi(DateTime pTarih);
        [OperationContract]
        TecilTahakkukType SabitYukleme(TecilTahakkukType pType);
        [OperationContract]
        TecilTahakkukType TecilGenelParametreOku(TecilTahakkukType pType);
        [OperationContract]
        TecilTahakkukType TecilFaizOrani(TecilTahakkukType pType);

        [OperationContract]
        TecilTahakkukType TaksitKatsayisi(TecilTahakkukType pType);


        [OperationContract]
        TecilTahakkukType SicilOkuId(TecilTahakkukType pType);
        [OperationContract]
        TecilTahakkukType SicilOkuKey(TecilTahakkukType pType);
        [OperationContract]
        TecilTahakkukType BorcOku(TecilTahakkukType pType);
        /// <summary>
        /// okumaSekli travels as a separate message part before pType, so adding or reordering
        /// parameters changes the operation's message shape.
        /// </summary>
        [OperationContract]
        TecilTahakkukType TecilOku(string okumaSekli, TecilTahakkukType pType);
        [OperationContract]
        TecilTahakkukType TecilKayit(TecilTahakkukType pType);
        [OperationContract]
        TecilTahakkukType TecilIptal(TecilTahakkukType pType);

        [OperationContract]
        TecilTahakkukType KayitPesinOdeme(TecilTahakkukType pType);

        [OperationContract]
        TecilTahakkukType KayitKonumlanOnceki(TecilTahakkukType pType);

        [OperationContract]
        TecilTahakkukType KayitKonumlanSonraki(TecilTahakkukType pType);

        [OperationContract]
        TecilTahakkukType TaksitDetayListe(TecilTahakkukType pType);

        [OperationContract]
        TecilTahakkukType TaksitOzetListe(TecilTahakkukType pType);

        [OperationContract]
        TecilTahakkukType PesinOdemeYeniDetayOku(TecilTahakkukType pType);

        [OperationContract]
        TecilTahakkukType PesinOdemeKatSayiOku(TecilTahakkukType pType);

        [OperationContract]
        TecilTahakkukType YapilandirmaKayitIptal(TecilTahakkukType pType);
        [OperationContract]
        TecilTahakkukType YapilandirmaKayitGeriAl(TecilTahakkukType pType);
        /// <summary>
        /// This is the only operation that uses EMobilBaslikType. That type's constructor creates
        /// its ServisKontrol and GridListe, so neither is null.
        /// </summary>
        [OperationContract]
        EMobilBaslikType EMobilDilekceListe(EMobilBaslikType pType);
    }
}
