/*
 * Declares the WCF service contracts for a group of remote services: each interface is one
 * contract and each method is one remote operation. Most operations take one object and return an
 * object of the same type. A call is therefore a round trip: the caller sends a populated object
 * and reads the outcome from the returned copy. Several report operations return a DataTable
 * instead, and a few take an extra string beside the object. The contracts hold no state and fix
 * only operation names and message shapes, so everything a caller depends on here is part of the
 * wire contract.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;

namespace GenThk.Lib.CInterface
{
    #region IGenThkHasarBedeliLogSV

    /// <summary>
    /// ServiceContract is given no Name or Namespace, so the contract name on the wire is the
    /// interface name in the default namespace. Renaming this interface changes the contract that
    /// existing clients and generated proxies were built against.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkHasarBedeliLogSV
    {
        /// <summary>
        /// WCF serializes the argument by value, so the service works on its own copy. Whatever it
        /// sets reaches the caller only through the returned object, and the caller should use that
        /// result rather than expect the instance it sent to change.
        /// </summary>
        [OperationContract]
        GenThkHasarBedeliLogType GenThkBilgileriDoldur(GenThkHasarBedeliLogType pType);
    }

    #endregion
    #region IGenThkHasarBedeliParametre

    /// <summary>
    /// The single Islem operation takes a command string beside the parameter object. Its type is
    /// also the reply type of GenThkHasarBedeliParametreOku in IGenThkHasarBedeliSV, so a change to
    /// that type's data members affects both contracts.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkHasarBedeliParametre
    {
    	/// <summary>
    	/// The komut string travels as plain text and the contract puts no limit on its values, so
    	/// a misspelled command passes serialization unnoticed.
    	/// </summary>
    	[OperationContract()]
		GenThkHasarBedeliParametreType Islem(string komut, GenThkHasarBedeliParametreType pType);
    }

    #endregion
    #region IGenThkHasarBedeliSV

    /// <summary>
    /// This operation list recurs member for member in IGenThkKesinlesmemisEcrimisilSV and
    /// IGenThkKesinlesmemisParaCezalariSV, each over its own type. Those two also add
    /// KesinlesmisBeyanOku, AdresNoOku, KurumRaporOku and KurumRaporYaz, which this contract lacks.
    /// Editing one of these parallel contracts does not carry over to the others.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkHasarBedeliSV
    {
        [OperationContract]
        GenThkHasarBedeliType SabitYukleme(GenThkHasarBedeliType pType);

        [OperationContract]
        GenThkHasarBedeliType SicilOkuKey(GenThkHasarBedeliType pType);

        [OperationContract]
        GenThkHasarBedeliType SicilBeyanSira(GenThkHasarBedeliType pType);

        /// <summary>
        /// BeyanOku takes a command string beside the object, and both are serialized into one
        /// request message. The contract checks nothing about the string's value.
        /// </summary>
        [OperationContract]
        GenThkHasarBedeliType BeyanOku(string komut, GenThkHasarBedeliType pType);

        [OperationContract]
        GenThkHasarBedeliType VergiOkuKey(GenThkHasarBedeliType pType);

        [OperationContract]
        GenThkHasarBedeliType VergiOkuId(GenThkHasarBedeliType pType);

        /// <summary>
        /// Sends and returns a bare DateTime. The data contract serializer writes the value's Kind,
        /// so a Local value can arrive shifted to the receiver's local time when client and service
        /// run in different time zones.
        /// </summary>
        [OperationContract]
        DateTime MesaiTarihi(DateTime pType);

        /// <summary>
        /// The param string is passed through as is, and the contract fixes neither its allowed
        /// values nor their meaning.
        /// </summary>
        [OperationContract]
        GenThkHasarBedeliType KayitKonumlan(string param, GenThkHasarBedeliType pType);

        [OperationContract]
        GenThkHasarBedeliType CezaOkuKey(GenThkHasarBedeliType pType);

        [OperationContract]
        GenThkHasarBedeliType CezaOkuId(GenThkHasarBedeliType pType);

        /// <summary>
        /// Kayit and KayitDetay are separate request-reply operations. There is no TransactionFlow
        /// attribute, so no client transaction flows into either call, and the contract alone does
        /// not make the two one unit of work.
        /// </summary>
        [OperationContract]
        GenThkHasarBedeliType Kayit(GenThkHasarBedeliType pType);

        [OperationContract]
        GenThkHasarBedeliType KayitDetay(GenThkHasarBedeliType pType);

        [OperationContract]
        GenThkHasarBedeliType BeyanTipineGoreVergiKalemleri(GenThkHasarBedeliType pType);

        /// <summary>
        /// GenThkTahakkukIptal and the type-specific cancel operation below both take and return
        /// GenThkHasarBedeliType. At the contract level they differ only by name.
        /// </summary>
        [OperationContract]
        GenThkHasarBedeliType GenThkTahakkukIptal(GenThkHasarBedeliType pType);

        [OperationContract]
        GenThkHasarBedeliType GenThkHasarBedeliTahakkukIptal(GenThkHasarBedeliType pType);

        /// <summary>
        /// Only this operation and MesaiTarihi use a message type other than GenThkHasarBedeliType
        /// in this contract; this one answers with the shared parameter type.
        /// </summary>
        [OperationContract]
        GenThkHasarBedeliParametreType GenThkHasarBedeliParametreOku(GenThkHasarBedeliParametreType pType);

    }

    #endregion
    #region IGenThkIsgaliyeAylikTahakkukSV

    /// <summary>
    /// All five operations take and return GenThkIsgaliyeAylikTahakkukType, so one object shape
    /// serves both the selecting calls and the applying calls. Each call is a separate round trip.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkIsgaliyeAylikTahakkukSV
    {
        [OperationContract]
        GenThkIsgaliyeAylikTahakkukType SabitYukleme(GenThkIsgaliyeAylikTahakkukType pType);

        [OperationContract]
        GenThkIsgaliyeAylikTahakkukType YeniDonemTahakkukYapilacaklariSec(GenThkIsgaliyeAylikTahakkukType pType);

        [OperationContract]
        GenThkIsgaliyeAylikTahakkukType YeniDonemTahakkukIptalSec(GenThkIsgaliyeAylikTahakkukType pType);

        [OperationContract]
        GenThkIsgaliyeAylikTahakkukType YeniDonemTahakkuk(GenThkIsgaliyeAylikTahakkukType pType);

        [OperationContract]
        GenThkIsgaliyeAylikTahakkukType YeniDonemTahakkukIptal(GenThkIsgaliyeAylikTahakkukType pType);

    }

    #endregion
    #region IGenThkKesinlesmemisEcrimisilParametreSV

    /// <summary>
    /// Has the same single Islem shape as IGenThkHasarBedeliParametre, over its own parameter type.
    /// That type is also the reply of GenThkKesinlesmemisEcrimisilParametreOku in the next
    /// contract.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkKesinlesmemisEcrimisilParametreSV
    {
    	/// <summary>
    	/// As in the other Islem operations, komut is free text that the contract does not
    	/// constrain.
    	/// </summary>
    	[OperationContract()]
		GenThkKesinlesmemisEcrimisilParametreType Islem(string komut, GenThkKesinlesmemisEcrimisilParametreType pType);
    }

    #endregion
    #region IGenThkKesinlesmemisEcrimisilSV

    [ServiceContract()]
    public interface IGenThkKesinlesmemisEcrimisilSV
    {
        [OperationContract]
        GenThkKesinlesmemisEcrimisilType SabitYukleme(GenThkKesinlesmemisEcrimisilType pType);

        [OperationContract]
        GenThkKesinlesmemisEcrimisilType SicilOkuKey(GenThkKesinlesmemisEcrimisilType pType);

        [OperationContract]
        GenThkKesinlesmemisEcrimisilType SicilBeyanSira(GenThkKesinlesmemisEcrimisilType pType);

        [OperationContract]
        GenThkKesinlesmemisEcrimisilType BeyanOku(string komut, GenThkKesinlesmemisEcrimisilType pType);

        /// <summary>
        /// KesinlesmisBeyanOku, AdresNoOku and the two KurumRapor operations are the members this
        /// contract has beyond the IGenThkHasarBedeliSV shape.
        /// </summary>
        [OperationContract]
        GenThkKesinlesmemisEcrimisilType KesinlesmisBeyanOku(GenThkKesinlesmemisEcrimisilType pType);

        [OperationContract]
        GenThkKesinlesmemisEcrimisilType VergiOkuKey(GenThkKesinlesmemisEcrimisilType pType);

        [OperationContract]
        GenThkKesinlesmemisEcrimisilType VergiOkuId(GenThkKesinlesmemisEcrimisilType pType);

        /// <summary>
        /// The DateTime Kind caution on the Hasar contract's MesaiTarihi applies here as well.
        /// </summary>
        [OperationContract]
        DateTime MesaiTarihi(DateTime pType);

        [OperationContract]
        GenThkKesinlesmemisEcrimisilType KayitKonumlan(string param, GenThkKesinlesmemisEcrimisilType pType);

        [OperationContract]
        GenThkKesinlesmemisEcrimisilType CezaOkuKey(GenThkKesinlesmemisEcrimisilType pType);

        [OperationContract]
        GenThkKesinlesmemisEcrimisilType CezaOkuId(GenThkKesinlesmemisEcrimisilType pType);

        [OperationContract]
        GenThkKesinlesmemisEcrimisilType Kayit(GenThkKesinlesmemisEcrimisilType pType);

        [OperationContract]
        GenThkKesinlesmemisEcrimisilType KayitDetay(GenThkKesinlesmemisEcrimisilType pType);

        [OperationContract]
        GenThkKesinlesmemisEcrimisilType BeyanTipineGoreVergiKalemleri(GenThkKesinlesmemisEcrimisilType pType);

        [OperationContract]
        GenThkKesinlesmemisEcrimisilType GenThkTahakkukIptal(GenThkKesinlesmemisEcrimisilType pType);

        [OperationContract]
        GenThkKesinlesmemisEcrimisilType GenThkKesinlesmemisEcrimisilTahakkukIptal(GenThkKesinlesmemisEcrimisilType pType);

        /// <summary>
        /// The only operation in this contract that answers with the parameter type rather than
        /// GenThkKesinlesmemisEcrimisilType.
        /// </summary>
        [OperationContract]
        GenThkKesinlesmemisEcrimisilParametreType GenThkKesinlesmemisEcrimisilParametreOku(GenThkKesinlesmemisEcrimisilParametreType pType);

        [OperationContract]
        GenThkKesinlesmemisEcrimisilType AdresNoOku(GenThkKesinlesmemisEcrimisilType pType);

        [OperationContract]
        GenThkKesinlesmemisEcrimisilType KurumRaporOku(GenThkKesinlesmemisEcrimisilType pType);

        /// <summary>
        /// KurumRaporOku and KurumRaporYaz are separate round trips over one message type. Nothing
        /// in the contract ties a write to an earlier read.
        /// </summary>
        [OperationContract]
        GenThkKesinlesmemisEcrimisilType KurumRaporYaz(GenThkKesinlesmemisEcrimisilType pType);

    }

    #endregion
    #region IGenThkKesinlesmemisParaCezalariParametreSV

    /// <summary>
    /// Has the same Islem shape as the other parameter contracts. Its type is the reply of
    /// GenThkKesinlesmemisParaCezalariParametreOku below.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkKesinlesmemisParaCezalariParametreSV
    {
    	[OperationContract()]
		GenThkKesinlesmemisParaCezalariParametreType Islem(string komut, GenThkKesinlesmemisParaCezalariParametreType pType);
    }

    #endregion
    #region IGenThkKesinlesmemisParaCezalariSV

    /// <summary>
    /// Mirrors IGenThkKesinlesmemisEcrimisilSV operation for operation over
    /// GenThkKesinlesmemisParaCezalariType, but the two contracts are independent on the wire.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkKesinlesmemisParaCezalariSV
    {
        [OperationContract]
        GenThkKesinlesmemisParaCezalariType SabitYukleme(GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType SicilOkuKey(GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType SicilBeyanSira(GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType BeyanOku(string komut, GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType KesinlesmisBeyanOku(GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType VergiOkuKey(GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType VergiOkuId(GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        DateTime MesaiTarihi(DateTime pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType KayitKonumlan(string param, GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType CezaOkuKey(GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType CezaOkuId(GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType Kayit(GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType KayitDetay(GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType BeyanTipineGoreVergiKalemleri(GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType GenThkTahakkukIptal(GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType GenThkKesinlesmemisParaCezalariTahakkukIptal(GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariParametreType GenThkKesinlesmemisParaCezalariParametreOku(GenThkKesinlesmemisParaCezalariParametreType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType AdresNoOku(GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType KurumRaporOku(GenThkKesinlesmemisParaCezalariType pType);

        [OperationContract]
        GenThkKesinlesmemisParaCezalariType KurumRaporYaz(GenThkKesinlesmemisParaCezalariType pType);

    }

    #endregion
    #region IGenThkListeBeyanTahakkukSV

    /// <summary>
    /// Every operation takes and returns ListeBeyanTahakkukType. Each list is a separate operation,
    /// so a new list means a new operation, and clients see it only after their proxy is
    /// regenerated.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkListeBeyanTahakkukSV
    {
        [OperationContract]
        ListeBeyanTahakkukType SabitYukleme(ListeBeyanTahakkukType pType);

        [OperationContract]
        ListeBeyanTahakkukType VergiOku(ListeBeyanTahakkukType pType);

        [OperationContract]
        ListeBeyanTahakkukType BeyanOku(ListeBeyanTahakkukType pType);

        /// <summary>
        /// WCF turns parameter names into message element names. Renaming kriter here, or pType
        /// elsewhere, breaks clients built against the old name.
        /// </summary>
        [OperationContract]
    	ListeBeyanTahakkukType SicilDoldur(ListeBeyanTahakkukType kriter);

        [OperationContract]
    	ListeBeyanTahakkukType CezaMaddesiDoldur(ListeBeyanTahakkukType pType);

        [OperationContract]
    	ListeBeyanTahakkukType KabahatMaddesiDoldur(ListeBeyanTahakkukType pType);

        [OperationContract]
    	ListeBeyanTahakkukType CesitliGelirListe(ListeBeyanTahakkukType pType);

        [OperationContract]
    	ListeBeyanTahakkukType EcrimisilListe(ListeBeyanTahakkukType pType);

        [OperationContract]
        ListeBeyanTahakkukType ParaCezalariListe(ListeBeyanTahakkukType pType);

        [OperationContract]
        ListeBeyanTahakkukType HasarBedeliListe(ListeBeyanTahakkukType pType);

        [OperationContract]
        ListeBeyanTahakkukType KabahatlerListe(ListeBeyanTahakkukType pType);

        [OperationContract]
        ListeBeyanTahakkukType IsgaliyeListe(ListeBeyanTahakkukType pType);

        [OperationContract]
        ListeBeyanTahakkukType EglenceListe(ListeBeyanTahakkukType pType);

        [OperationContract]
        ListeBeyanTahakkukType OtobusBiletListe(ListeBeyanTahakkukType pType);

        [OperationContract]
        ListeBeyanTahakkukType YanginSigortaListe(ListeBeyanTahakkukType pType);

        [OperationContract]
        ListeBeyanTahakkukType YatLimaniKiraListe(ListeBeyanTahakkukType pType);

        [OperationContract]
        ListeBeyanTahakkukType YatLimaniElektrikListe(ListeBeyanTahakkukType pType);

    }

    #endregion
    #region IGenThkListeEkspresVezneSV

    /// <summary>
    /// All three operations round-trip EkspresVezneListeType.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkListeEkspresVezneSV
    {
        [OperationContract]
        EkspresVezneListeType SabitYukleme(EkspresVezneListeType pType);

        [OperationContract]
        EkspresVezneListeType VergiOku(EkspresVezneListeType pType);

        [OperationContract]
        EkspresVezneListeType Liste(EkspresVezneListeType pType);
    }

    #endregion
    #region IGenThkLogSV

    /// <summary>
    /// Has the same one-operation shape as IGenThkHasarBedeliLogSV, but over GenThkLogType; the two
    /// contracts share no message type.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkLogSV
    {
        [OperationContract]
        GenThkLogType GenThkBilgileriDoldur(GenThkLogType pType);
    }

    #endregion
    #region IGenThkMobilParametreSV

    /// <summary>
    /// An Islem contract over GenThkMobilParametreType, with the same unconstrained komut string.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkMobilParametreSV
    {
    	[OperationContract()]
		GenThkMobilParametreType Islem(string komut, GenThkMobilParametreType pType);
    }

    #endregion
    #region IGenThkMobilTahsilatM01TahakkukIslemiSV

    /// <summary>
    /// Works on TahakkukMobilType. The TahakkukYap in IGenThkMobilTahsilatVeriAlmaSV shares the
    /// operation name but takes TahakkukType, so the two are not interchangeable.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkMobilTahsilatM01TahakkukIslemiSV
    {
        [OperationContract]
        TahakkukMobilType TahakkukEdilecekSicilleriOku(TahakkukMobilType pType);

        [OperationContract]
        TahakkukMobilType KayitEdilmisBorclar(TahakkukMobilType pType);

        [OperationContract]
   		TahakkukMobilType TahakkukYap(TahakkukMobilType pType);
    }

    #endregion
    #region IGenThkMobilTahsilatRaporlariSV

    /// <summary>
    /// Operation order in an interface has no effect in WCF, so SabitYukleme being listed third
    /// does not make it run first.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkMobilTahsilatRaporlariSV
    {
        [OperationContract]
        MobilTahsilatRaporlariType SicilOku(MobilTahsilatRaporlariType pType);

        [OperationContract]
        MobilTahsilatRaporlariType TahsilatListesi(MobilTahsilatRaporlariType pType);

        [OperationContract]
        MobilTahsilatRaporlariType SabitYukleme(MobilTahsilatRaporlariType pType);

        [OperationContract]
        MobilTahsilatRaporlariType SicilDoldur(MobilTahsilatRaporlariType pType);
    }

    #endregion
    #region IGenThkMobilTahsilatVeriAlmaSV

    /// <summary>
    /// Uses ParametersType, with a final s, while IGenThkMobilTahsilatVeriGondermeSV below uses
    /// ParameterType. These are distinct types that cannot stand in for each other.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkMobilTahsilatVeriAlmaSV
    {
        [OperationContract]
        ParametersType ParametreOku(ParametersType pType);

        [OperationContract]
        ParametersType KullaniciOku(ParametersType pType);

        /// <summary>
        /// Kayit returns void but is not marked IsOneWay, so it is still request-reply. The caller
        /// blocks until the service finishes and receives any fault it raises.
        /// </summary>
        [OperationContract]
        void Kayit(VeriKayitType pType);

        [OperationContract]
        ParametersType SonIslemNoOku(ParametersType pType);

        [OperationContract]
        ParametersType VeriAlmaKontrol(ParametersType pType);

        /// <summary>
        /// DuzeltmeSorgusu and LookUpKullaniciOku share DuzeltmeVeriOkuType, while KullaniciOku
        /// above uses ParametersType. The two user lookups therefore return different shapes.
        /// </summary>
        [OperationContract]
        DuzeltmeVeriOkuType DuzeltmeSorgusu(DuzeltmeVeriOkuType pType);

        [OperationContract]
   		TahakkukType TahakkukYap(TahakkukType pType);

        [OperationContract]
        DuzeltmeVeriOkuType LookUpKullaniciOku(DuzeltmeVeriOkuType pType);
    }

    #endregion
    #region IGenThkMobilTahsilatVeriGondermeSV

    /// <summary>
    /// Each of the three operations has its own type (ParameterType, MobilKullaniciType and
    /// SonMakbuzNoType) instead of one shared type.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkMobilTahsilatVeriGondermeSV
    {
        [OperationContract]
        ParameterType ParametreOku(ParameterType pType);

        [OperationContract]
        MobilKullaniciType KullaniciOku(MobilKullaniciType pType);

        [OperationContract]
        SonMakbuzNoType SonMakbuzNo(SonMakbuzNoType pType);
    }

    #endregion
    #region IGenThkOtoBilParSV

    /// <summary>
    /// All three operations round-trip GenThkOtoBilParType.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkOtoBilParSV
    {
        [OperationContract]
        GenThkOtoBilParType YiliOku(GenThkOtoBilParType pType);

        [OperationContract]
        GenThkOtoBilParType VergiKalemiOku(GenThkOtoBilParType pType);

        [OperationContract]
        GenThkOtoBilParType Kayit(GenThkOtoBilParType pType);
    }

    #endregion
    #region IGenThkPazarYeriTanitimiBaslikSV

    /// <summary>
    /// Combines a string-driven Islem with three further operations, all over
    /// GenThkPazarYeriTanitimBaslikType.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkPazarYeriTanitimiBaslikSV
    {
    	[OperationContract()]
		GenThkPazarYeriTanitimBaslikType Islem(string param, GenThkPazarYeriTanitimBaslikType pType);

        [OperationContract]
    	GenThkPazarYeriTanitimBaslikType PazarYeriListeSabitYukleme(GenThkPazarYeriTanitimBaslikType pType);

        /// <summary>
        /// ScilEslestirmeSabitYukleme and ScilEslestirmeDetayDoldur are wire names exactly as
        /// written. Any change to their spelling changes the operations that clients call.
        /// </summary>
        [OperationContract]
    	GenThkPazarYeriTanitimBaslikType ScilEslestirmeSabitYukleme(GenThkPazarYeriTanitimBaslikType pType);

        [OperationContract]
    	GenThkPazarYeriTanitimBaslikType ScilEslestirmeDetayDoldur(GenThkPazarYeriTanitimBaslikType pType);

    }

    #endregion
    #region IGenThkPazarYeriTopluTahakkukSV

    /// <summary>
    /// All fourteen operations take and return PazarYeriTopluTahakkukType, and KayitKonumlan also
    /// takes a free-text string.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkPazarYeriTopluTahakkukSV
    {
        [OperationContract]
        PazarYeriTopluTahakkukType TopluTahakkukSabitYukleme(PazarYeriTopluTahakkukType pType);

        [OperationContract]
        PazarYeriTopluTahakkukType PazarYeriDoldur(PazarYeriTopluTahakkukType pType);

        [OperationContract]
        PazarYeriTopluTahakkukType SonKayitOku(PazarYeriTopluTahakkukType pType);

        [OperationContract]
        PazarYeriTopluTahakkukType VergiOkuId(PazarYeriTopluTahakkukType pType);

        [OperationContract]
        PazarYeriTopluTahakkukType TahakkukPazarYeriListele(PazarYeriTopluTahakkukType pType);

        /// <summary>
        /// KayitBaslik, KayitIptalBaslik and KayitDetay are separate round trips. Without a
        /// TransactionFlow attribute no client transaction spans them, so a header and its details
        /// are not sent in one call.
        /// </summary>
        [OperationContract]
        PazarYeriTopluTahakkukType KayitBaslik(PazarYeriTopluTahakkukType pType);

        [OperationContract]
        PazarYeriTopluTahakkukType KayitIptalBaslik(PazarYeriTopluTahakkukType pType);

        [OperationContract]
        PazarYeriTopluTahakkukType KayitDetay(PazarYeriTopluTahakkukType pType);

        [OperationContract]
        PazarYeriTopluTahakkukType KayitOku(PazarYeriTopluTahakkukType pType);

        [OperationContract]
        PazarYeriTopluTahakkukType KayitKonumlan(string param, PazarYeriTopluTahakkukType pType);

        [OperationContract]
        PazarYeriTopluTahakkukType UniqueIndexKontrol(PazarYeriTopluTahakkukType pType);

        [OperationContract]
        PazarYeriTopluTahakkukType TahakkukIptal(PazarYeriTopluTahakkukType pType);

        [OperationContract]
        PazarYeriTopluTahakkukType PazarYeriFisListe(PazarYeriTopluTahakkukType pType);

        [OperationContract]
        PazarYeriTopluTahakkukType BeyanTipineGoreVergiKalemleri(PazarYeriTopluTahakkukType pType);
    }

    #endregion
    #region IGenThkRapCopImhaSV

    /// <summary>
    /// Mixes shapes: SabitYukleme round-trips GenThkCopImhaType, while SicilGetir and RaporDoldur
    /// take GenThkSorguKriteri and return a string and a DataTable.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkRapCopImhaSV
    {
        [OperationContract]
    	GenThkCopImhaType SabitYukleme(GenThkCopImhaType pType);

        [OperationContract]
    	string SicilGetir(GenThkSorguKriteri kriter);

        /// <summary>
        /// Both parameters go into one request message. With default settings a generated proxy
        /// sees the List&lt;string&gt; as a string array. A DataTable crosses WCF with its schema,
        /// and serializing it requires its TableName to be set.
        /// </summary>
        [OperationContract]
    	DataTable RaporDoldur(GenThkSorguKriteri kriter, List<string> secili);

    }

    #endregion
    #region IGenThkRapEkspresVezneSV

    /// <summary>
    /// All five operations take and return GenThkEkspresVezneThkTahsilatSorguKriteri, so the
    /// criteria type serves as both request and reply.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkRapEkspresVezneSV
    {
    	[OperationContract()]
		GenThkEkspresVezneThkTahsilatSorguKriteri SabitYukleme(GenThkEkspresVezneThkTahsilatSorguKriteri kriter);

    	[OperationContract()]
		GenThkEkspresVezneThkTahsilatSorguKriteri VergiKalemiOkuKey(GenThkEkspresVezneThkTahsilatSorguKriteri kriter);

    	[OperationContract()]
		GenThkEkspresVezneThkTahsilatSorguKriteri EkspresVezneDetayListesi(GenThkEkspresVezneThkTahsilatSorguKriteri kriter);

    	[OperationContract()]
		GenThkEkspresVezneThkTahsilatSorguKriteri EkspresVezneTahakkukTahsilatRapor(GenThkEkspresVezneThkTahsilatSorguKriteri pType);

    	[OperationContract()]
		GenThkEkspresVezneThkTahsilatSorguKriteri EkspresVezneTahsilatBilgileri(GenThkEkspresVezneThkTahsilatSorguKriteri pType);

    }

    #endregion
    #region IGenThkRaporlarSV

    /// <summary>
    /// The first seven operations take GenThkTahakkukListesiSorguKriteri and return a DataTable;
    /// the remaining operations use various typed objects.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkRaporlarSV
    {
        [OperationContract]
        DataTable TahakkukListesi(GenThkTahakkukListesiSorguKriteri kriter);

        [OperationContract]
        DataTable TahakkukIptalListesi(GenThkTahakkukListesiSorguKriteri kriter);

        [OperationContract]
        DataTable TahakkukTahsilatBakiyeListesi(GenThkTahakkukListesiSorguKriteri kriter);

        /// <summary>
        /// WCF requires every operation name in a contract to be unique, and C# rejects a second
        /// method with this same signature. The trailing 1 gives this operation its own name.
        /// </summary>
        [OperationContract]
        DataTable TahakkukTahsilatBakiyeListesi1(GenThkTahakkukListesiSorguKriteri kriter);

        [OperationContract]
        DataTable TahsilatListesi(GenThkTahakkukListesiSorguKriteri kriter);

        [OperationContract]
    	DataTable TahakkukBorcListesi(GenThkTahakkukListesiSorguKriteri kriter);

        [OperationContract]
    	DataTable BeyanListesi(GenThkTahakkukListesiSorguKriteri kriter);

        [OperationContract]
    	GenThkTahakkukListesiSorguKriteri KabahatOkuKey(GenThkTahakkukListesiSorguKriteri pType);

        /// <summary>
        /// The request type comes from SabitTanitimlar.Lib.CInterface and the reply from
        /// SabitTanitimlar.Lib.CLib. This contract therefore depends on both libraries, and both
        /// types must be serializable by WCF.
        /// </summary>
        [OperationContract]
        SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL VergiKalemiOkuKey(SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType kriter);

        /// <summary>
        /// Uses BireyKurum.Lib.CInterface.BvkSicilType as both request and reply, which ties this
        /// contract to that library's type.
        /// </summary>
        [OperationContract]
        BireyKurum.Lib.CInterface.BvkSicilType SicilOkuKey(BireyKurum.Lib.CInterface.BvkSicilType kriter);

        [OperationContract]
    	GenThkPlakaBazliSorguType PlakaBazliTahkTahs(GenThkPlakaBazliSorguType pType);
        /// <summary>
        /// This SabitYukleme uses GenThkPazarYeriType and is unrelated to the same-named operations
        /// in other contracts, since each contract is separate.
        /// </summary>
        [OperationContract]
        GenThkPazarYeriType SabitYukleme(GenThkPazarYeriType pType);

        [OperationContract]
        GenThkPazarYeriType PazarYeriTahakkukListesi(GenThkPazarYeriType pType);

        [OperationContract]
        GenThkOtobusBiletType GenThkOtobusBiletListesi(GenThkOtobusBiletType pType);

        /// <summary>
        /// The three ParaCezalari and Kabahatler operations use GenParaCezalariType, a different
        /// type from GenThkKesinlesmemisParaCezalariType.
        /// </summary>
        [OperationContract]
        GenParaCezalariType ParaCezalariSabitYukleme(GenParaCezalariType pType);

        [OperationContract]
        GenParaCezalariType ParaCezalariTahsilatListesi(GenParaCezalariType pType);

        [OperationContract]
        GenParaCezalariType KabahatlerTahsilatListesi(GenParaCezalariType pType);

    }

    #endregion
    #region IGenThkSulamaIsTuruSV

    /// <summary>
    /// Follows the Islem, Liste and fill pattern shared with the two Sulama contracts below, over
    /// SulamaIsTuruType.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkSulamaIsTuruSV
    {
    	[OperationContract]
    	SulamaIsTuruType Islem(string komut, SulamaIsTuruType pType);

    	[OperationContract]
    	SulamaIsTuruType Liste(SulamaIsTuruType pType);

    	[OperationContract]
    	SulamaIsTuruType BolgeDoldur(SulamaIsTuruType pType);

    }

    #endregion
    #region IGenThkSulamaKanalSV

    /// <summary>
    /// Has the same Islem and Liste pattern over SulamaKanalType, with KanalDoldur in place of
    /// BolgeDoldur.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkSulamaKanalSV
    {
    	[OperationContract]
    	SulamaKanalType Islem(string komut, SulamaKanalType pType);

    	[OperationContract]
    	SulamaKanalType Liste(SulamaKanalType pType);

        [OperationContract]
        SulamaKanalType KanalDoldur(SulamaKanalType pType);
    }

    #endregion
    #region IGenThkSulamaPersonelSV

    /// <summary>
    /// Has the same pattern over SulamaPersonelType. PersolDoldur is the wire name exactly as
    /// written.
    /// </summary>
    [ServiceContract()]
    public interface IGenThkSulamaPersonelSV
    {
        [OperationContract]
    	SulamaPersonelType Islem(string komut, SulamaPersonelType pType);

    	[OperationContract]
    	SulamaPersonelType Liste(SulamaPersonelType pType);

    	[OperationContract]
    	SulamaPersonelType PersolDoldur(SulamaPersonelType pType);

    }

    #endregion
    #region IGenThkYeniYilTahakkukSV

    [ServiceContract()]
    public interface IGenThkYeniYilTahakkukSV
    {
        /// <summary>
        /// Has the same signature as VergiKalemiOkuKey in IGenThkRaporlarSV, but it is a separate
        /// operation in a separate contract.
        /// </summary>
        [OperationContract]
        SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL VergiKalemiOkuKey(SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType pType);

        [OperationContract]
        GenThkYeniYilTahakkukType YeniYilTahakkukListe(GenThkYeniYilTahakkukType pType);

        [OperationContract]
        GenThkYeniYilTahakkukType YeniYilTahakkukIslemi(GenThkYeniYilTahakkukType pType);

        [OperationContract]
        GenThkYeniYilTahakkukType TahakkukDuzenleme(GenThkYeniYilTahakkukType pType);

        [OperationContract]
        GenThkYeniYilTahakkukType TahakkukDuzenlemeIslemi(GenThkYeniYilTahakkukType pType);

    	/// <summary>
    	/// IptalEdilecekler and YeniYilTahakkukIptalIslemi are separate round trips over
    	/// GenThkYeniYilTahakkukType, so each call stands alone on the wire.
    	/// </summary>
    	[OperationContract]
    	GenThkYeniYilTahakkukType IptalEdilecekler(GenThkYeniYilTahakkukType pType);

    	[OperationContract]
    	GenThkYeniYilTahakkukType YeniYilTahakkukIptalIslemi(GenThkYeniYilTahakkukType pType);

    }

    #endregion
    #region ISrvVeriTabaniSV

    /// <summary>
    /// A single operation that takes VtOlusturType and answers with a plain string rather than a
    /// typed object.
    /// </summary>
    [ServiceContract()]
    public interface ISrvVeriTabaniSV
    {
        [OperationContract]
        string VtOlustur(VtOlusturType pType);
    } 
    #endregion

}
