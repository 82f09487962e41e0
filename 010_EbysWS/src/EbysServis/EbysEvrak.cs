/*
 * Implements IEbysEvrak as a thin service layer over the CI classes. Nearly every public method
 * first passes the request's ServisKontrol to IstekKontrol, then creates a fresh CI object,
 * forwards the request's record or search fields to it, and returns what comes back. Islem is a
 * string-command dispatcher over EbysEvrakCI and ArsivDosyalarCI; its write commands, and
 * PostaKayit, run inside a TransactionScope that is completed only when the call succeeds. Most
 * other methods build a new response object and return only the field the CI call filled, so other
 * fields of the request are not echoed back. AltKurumListe and KisiselArsivKlasorDolsur skip
 * IstekKontrol and compare fixed strings instead. No state survives between calls.
 */
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using Ebys.WS.CIslem;
using Kent.Common;
using System;
using System.Data;
using System.Transactions;
using System.Web;
using EbysBirimYetkiType = Ebys.Lib.CInterface.EbysBirimYetkiType;
using EbysEvrakHavaleBirimType = Ebys.Lib.CInterface.EbysEvrakHavaleBirimType;
using EbysEvrakHavaleKurumType = Ebys.Lib.CInterface.EbysEvrakHavaleKurumType;
using EbysEvrakHavalePersonelType = Ebys.Lib.CInterface.EbysEvrakHavalePersonelType;
using EbysEvrakPostaType = Ebys.Lib.CInterface.EbysEvrakPostaType;
using EbysEvrakTurType = Ebys.Lib.CInterface.EbysEvrakTurType;
using EbysEvrakZimmetPersonelType = Ebys.Lib.CInterface.EbysEvrakZimmetPersonelType;
using EbysSdpType = Ebys.Lib.CInterface.EbysSdpType;

namespace Ebys.WS.EbysServis
{
    /// <summary>
    /// Holds no fields, so every method works only from its argument and the CI objects it creates;
    /// concurrent requests share nothing at this level.
    /// </summary>
    public class EbysEvrak : IEbysEvrak
    {
        /// <summary>
        /// Dispatches on an exact, case-sensitive match of komut and returns the same paramIslem
        /// object after replacing EbysEvrakBilgisi (or aramaKodu for KEPKONTROL). The read commands
        /// return the result directly. KAYIT, SAYIAL and IPTAL wrap their call in a
        /// TransactionScope, and any unrecognised command yields null rather than an error.
        /// </summary>
        public EbysEvrakType Islem(string komut, EbysEvrakType paramIslem)
        {
            // Runs before the command is looked at, so even a request with an unknown komut passes
            // through the check first.
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                // Only EbysEvrakBilgisi.Id is read from the incoming record; the whole record is
                // then replaced by what OkuId returns.
                paramIslem.EbysEvrakBilgisi = new EbysEvrakCI().OkuId(paramIslem.EbysEvrakBilgisi.Id);

                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // Looks the record up by the triple EvrakTipi, SayiYili and Sayi instead of by Id.
                paramIslem.EbysEvrakBilgisi = new EbysEvrakCI().OkuKey(paramIslem.EbysEvrakBilgisi.EvrakTipi, paramIslem.EbysEvrakBilgisi.SayiYili, paramIslem.EbysEvrakBilgisi.Sayi);

                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                // The scope becomes the ambient transaction for everything Kayit does, so its
                // database work commits or rolls back as one unit.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    // SonucAciklama of the returned record must be non-null, because its Length is
                    // read directly on the next line.
                    paramIslem.EbysEvrakBilgisi = new EbysEvrakCI().Kayit(paramIslem.EbysEvrakBilgisi, paramIslem.ServisKontrol);
                    // A non-empty SonucAciklama is treated as the signal to abandon the write. The
                    // text is copied into IslemSonucAciklama, IslemSonuc is set to true, and the
                    // scope is disposed without Complete, so the ambient transaction is not
                    // committed.
                    if (paramIslem.EbysEvrakBilgisi.SonucAciklama.Length > 0)
                    {
                        paramIslem.IslemSonuc = true;
                        paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakBilgisi.SonucAciklama;
                        // Disposing here, before Complete has been called, is what rolls the work
                        // back. The using block's later dispose finds the scope already disposed.
                        transactionScope.Dispose();
                        return paramIslem;
                    }
                    // Reached only when SonucAciklama is empty; this is the single path on which
                    // the Kayit changes are committed.
                    transactionScope.Complete();
                }
                return paramIslem;
            }
            else if (komut == "SAYIAL")
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    // Same commit-or-abandon pattern as KAYIT, but the work is done by
                    // ArsivDosyalarCI.DosyaKlasorOlustur. It receives the request's ServisKontrol,
                    // the current record and the literal 1, and returns the record that replaces
                    // EbysEvrakBilgisi.
                    paramIslem.EbysEvrakBilgisi = new ArsivDosyalarCI().DosyaKlasorOlustur(paramIslem.ServisKontrol, paramIslem.EbysEvrakBilgisi, 1);
                    if (paramIslem.EbysEvrakBilgisi.SonucAciklama.Length > 0)
                    {
                        paramIslem.IslemSonuc = true;
                        paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakBilgisi.SonucAciklama;
                        transactionScope.Dispose();
                        return paramIslem;
                    }
                    transactionScope.Complete();
                }
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {

                    // Same commit-or-abandon pattern as KAYIT, applied to EbysEvrakCI.Iptal. The
                    // returned record replaces the incoming one before SonucAciklama is checked.
                    paramIslem.EbysEvrakBilgisi = new EbysEvrakCI().Iptal(paramIslem.EbysEvrakBilgisi, paramIslem.ServisKontrol);

                    if (paramIslem.EbysEvrakBilgisi.SonucAciklama.Length > 0)
                    {
                        paramIslem.IslemSonuc = true;
                        paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakBilgisi.SonucAciklama;
                        transactionScope.Dispose();
                        return paramIslem;
                    }
                    transactionScope.Complete();
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // Passes the command text itself as the first argument, together with the type,
                // year, sending type, unit, Id and the aramaGidenKurumIciDisiBirdenBasla flag. No
                // transaction is opened because this is a read.
                paramIslem.EbysEvrakBilgisi = new EbysEvrakCI().OkuSonKod("SONKOD", paramIslem.EbysEvrakBilgisi.EvrakTipi, paramIslem.EbysEvrakBilgisi.SayiYili, paramIslem.EbysEvrakBilgisi.GonderimTipi, paramIslem.EbysEvrakBilgisi.EbysBirimId, paramIslem.EbysEvrakBilgisi.Id, paramIslem.aramaGidenKurumIciDisiBirdenBasla);

                return paramIslem;
            }
            else if (komut == "KEPKONTROL")
            {
                // Unlike the other commands, EbysEvrakBilgisi is left untouched; the result lands
                // in aramaKodu.
                paramIslem.aramaKodu = new EbysEvrakCI().KepKontrol(paramIslem.aramaTuru, paramIslem.aramaKepID);

                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // One branch serves all four navigation commands. komut is forwarded unchanged, so
                // KayitKonumlan decides which neighbouring record to return, relative to the given
                // Id, type and unit.
                paramIslem.EbysEvrakBilgisi = new EbysEvrakCI().KayitKonumlan(komut, paramIslem.EbysEvrakBilgisi.Id, paramIslem.EbysEvrakBilgisi.EvrakTipi, paramIslem.EbysEvrakBilgisi.EbysBirimId);
                return paramIslem;
            }
            // Callers must treat null as "unknown command"; no exception is thrown for it.
            return null;
        }
        /// <summary>
        /// Checks the request, then returns the string produced by EbysEvrakCI for the aramaKodu
        /// value; the local _paramIslem plays no part in the result.
        /// </summary>
        public string ElektronikImzaSayiİcinSonOnaylayanTarihi(EbysEvrakType paramIslem)
        {
            EbysEvrakType _paramIslem = new EbysEvrakType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            return new EbysEvrakCI().ElektronikImzaSayiİcinSonOnaylayanTarihi(paramIslem.aramaKodu);
        }
        /// <summary>
        /// Returns an empty DataSet unless both user and pass match the fixed strings below. This
        /// method never calls IstekKontrol, so that comparison is its only gate.
        /// </summary>
        public DataSet AltKurumListe(EbysKurumType paramIslem)
        {
            EbysKurumType _paramIslem = new EbysKurumType();
            DataSet gridDataTable = new DataSet();
            // Both values must match exactly (ordinal, case-sensitive); if either is wrong no
            // query runs.
            if (paramIslem.user == "ALT_KURUM_KULLANICI_PLACEHOLDER" && paramIslem.pass == "ALT_KURUM_SIFRE_PLACEHOLDER")
            {
                gridDataTable = new EbysEvrakCI().AltKurumDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            }
            // On a failed comparison this is the empty DataSet created above, with no tables, so
            // callers must check Tables.Count before indexing.
            return gridDataTable;
        }

        /// <summary>
        /// Reads a single unit-permission record by aramaKodu and returns it in a new response
        /// object; nothing else from the request is copied back.
        /// </summary>
        public EbysBirimYetkiType YetkiOku(EbysBirimYetkiType paramIslem)
        {
            EbysBirimYetkiType _paramIslem = new EbysBirimYetkiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysBirimYetkiBilgisi = new EbysBirimYetkiCI().OkuId(paramIslem.aramaKodu);
            return _paramIslem;
        }
        /// <summary>
        /// Fills a grid of records through EbysEvrakCI.gridDoldur using the request's search type,
        /// code and name, and returns the DataSet directly.
        /// </summary>
        public DataSet EvrakListe(EbysEvrakType paramIslem)
        {
            EbysEvrakType _paramIslem = new EbysEvrakType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.gridListe = new EbysEvrakCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return _paramIslem.gridListe;

        }
        /// <summary>
        /// Same search triple as EvrakListe, but served by KullaniciDoldur, so the rows come from a
        /// different query.
        /// </summary>
        public DataSet KullaniciListe(EbysEvrakType paramIslem)
        {
            EbysEvrakType _paramIslem = new EbysEvrakType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataSet gridDataTable = new EbysEvrakCI().KullaniciDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return gridDataTable;
        }
        /// <summary>
        /// Lists units through EbysBirimCI.gridDoldur.
        /// </summary>
        public DataSet BirimListe(EbysBirimType paramIslem)
        {
            EbysBirimType _paramIslem = new EbysBirimType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The fourth argument is the fixed value 0 here, whereas KurumListe forwards the
            // caller's aramaAktif in the same position.
            _paramIslem.gridListe = new EbysBirimCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi, 0);
            return _paramIslem.gridListe;
        }
        /// <summary>
        /// Lists institutions; the request's aramaAktif is passed through, so the caller controls
        /// that filter.
        /// </summary>
        public DataSet KurumListe(EbysKurumType paramIslem)
        {
            EbysKurumType _paramIslem = new EbysKurumType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.gridListe = new EbysKurumCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi, paramIslem.aramaAktif);
            return _paramIslem.gridListe;
        }
        /// <summary>
        /// Reads one institution by aramaKodu and wraps it in a fresh EbysKurumType.
        /// </summary>
        public EbysKurumType KurumOkuID(EbysKurumType paramIslem)
        {
            EbysKurumType _paramIslem = new EbysKurumType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysKurumBilgisi = new EbysKurumCI().OkuId(paramIslem.aramaKodu);
            return _paramIslem;
        }
        /// <summary>
        /// Uses aramaTamKodu rather than aramaKodu as the code filter, forwarded to
        /// EvrakIcinSdpDoldur.
        /// </summary>
        public DataSet SdpListe(EbysSdpType paramIslem)
        {
            EbysSdpType _paramIslem = new EbysSdpType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.gridListe = new EbysSdpCI().EvrakIcinSdpDoldur(paramIslem.aramaTuru, paramIslem.aramaTamKodu, paramIslem.aramaAdi);

            return _paramIslem.gridListe;
        }
        /// <summary>
        /// Lists record types with the usual search type, code and name triple.
        /// </summary>
        public DataSet EvrakTurListe(EbysEvrakTurType paramIslem)
        {
            EbysEvrakTurType _paramIslem = new EbysEvrakTurType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.gridListe = new EbysEvrakTurCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return _paramIslem.gridListe;
        }
        /// <summary>
        /// Lists document types with the same triple, through EbysBelgeTurCI.
        /// </summary>
        public DataSet BelgeTurListe(EbysBelgeTurType paramIslem)
        {
            EbysBelgeTurType _paramIslem = new EbysBelgeTurType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.gridListe = new EbysBelgeTurCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return _paramIslem.gridListe;
        }
        /// <summary>
        /// Lists document languages with the same triple, through EbysBelgeDilCI.
        /// </summary>
        public DataSet BelgeDilListe(EbysBelgeDilType paramIslem)
        {
            EbysBelgeDilType _paramIslem = new EbysBelgeDilType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.gridListe = new EbysBelgeDilCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return _paramIslem.gridListe;
        }
        /// <summary>
        /// Builds a file-dialog style filter from every archive format's ADI column. For example,
        /// rows "pdf" and "tif" give "*.pdf;*.tif;", with a trailing semicolon, and an empty table
        /// gives "".
        /// </summary>
        public string ArsivFormatString(EbysArsivFormatType paramIslem)
        {
            ArsivDosyalarType _paramIslem = new ArsivDosyalarType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Always asks for the full list with the fixed arguments 0, 0 and ""; no field of the
            // request filters the formats.
            DataSet gridDataTable = new EbysArsivFormatCI().gridDoldur(0, 0, "");
            string aramaDeger = "";
            // Reads Tables[0], so the call must return at least one table or an exception is
            // raised here.
            for (int i = 0; i < gridDataTable.Tables[0].Rows.Count; i++)
            {
                // Each name is wrapped as "*." + ADI + ";" and appended in row order; a DBNull ADI
                // becomes an empty string, giving "*.;".
                aramaDeger += "*." + gridDataTable.Tables[0].Rows[i]["ADI"].ToString() + ";";
            }
            return aramaDeger;
        }
        /// <summary>
        /// Lists archive files for a document id and table name; the two flags decide whether
        /// cover-letter data and cancelled entries are included.
        /// </summary>
        public DataSet ArsivDosyalarListe(ArsivDosyalarType paramIslem)
        {
            ArsivDosyalarType _paramIslem = new ArsivDosyalarType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.gridListe = new ArsivDosyalarCI().ArsivGridDoldur(paramIslem.aramaTuru, paramIslem.aramaBelgeId, paramIslem.aramaTabloAdi, paramIslem.aramaUstyaziBilgisiniGetirme, paramIslem.aramaIptalGetir);
            return _paramIslem.gridListe;
        }
        /// <summary>
        /// Attachment list for incoming/outgoing records, built by GelenGidenEvrakEkDoldur from the
        /// search type, document id and cover-letter flag.
        /// </summary>
        public DataSet GelenGidenArsivListe(ArsivDosyalarType paramIslem)
        {
            ArsivDosyalarType _paramIslem = new ArsivDosyalarType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.gridListe = new ArsivDosyalarCI().GelenGidenEvrakEkDoldur(paramIslem.aramaTuru, paramIslem.aramaBelgeId, paramIslem.aramaUstyaziBilgisiniGetirme);
            return _paramIslem.gridListe;
        }
        /// <summary>
        /// Same three arguments as GelenGidenArsivListe, but served by ArsivEvrakEkDoldur.
        /// </summary>
        public DataSet FizikiArsivListe(ArsivDosyalarType paramIslem)
        {
            ArsivDosyalarType _paramIslem = new ArsivDosyalarType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.gridListe = new ArsivDosyalarCI().ArsivEvrakEkDoldur(paramIslem.aramaTuru, paramIslem.aramaBelgeId, paramIslem.aramaUstyaziBilgisiniGetirme);
            return _paramIslem.gridListe;
        }
        /// <summary>
        /// Returns the raw stored bytes of one archive file, chosen by ArsivDosyalarBilgisi.Id; the
        /// request must carry that record or a NullReferenceException occurs.
        /// </summary>
        public byte[] BelgetByteBilgisiGetir(ArsivDosyalarType paramIslem)
        {
            ArsivDosyalarType _paramIslem = new ArsivDosyalarType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            return new ArsivDosyalarCI().BelgeByteGetir(paramIslem.ArsivDosyalarBilgisi.Id);
        }
        /// <summary>
        /// Fills the unit choices for routing a record, filtered by record, unit, outgoing document
        /// type, name and active flag.
        /// </summary>
        public DataSet HavaleIcinBirimDoldur(EbysEvrakHavaleBirimType paramIslem)
        {
            EbysEvrakHavaleBirimType _paramIslem = new EbysEvrakHavaleBirimType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.gridListe = new EbysEvrakHavaleBirimCI().BirimGiridDoldur(paramIslem.aramaEvrakID, paramIslem.aramaBirimID, paramIslem.aramaGidenBelgeTur, paramIslem.aramaAdi, paramIslem.aramaAktif);
            return _paramIslem.gridListe;
        }

        /// <summary>
        /// Lists the units a record has already been routed to, with aramaTuru choosing the query
        /// variant inside HavaleDoldur.
        /// </summary>
        public DataSet HavaleEdilenBirimListe(EbysEvrakHavaleBirimType paramIslem)
        {
            EbysEvrakHavaleBirimType _paramIslem = new EbysEvrakHavaleBirimType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.gridListe = new EbysEvrakHavaleBirimCI().HavaleDoldur(paramIslem.aramaTuru, paramIslem.aramaEvrakID, paramIslem.aramaBirimID, paramIslem.aramaAdi);
            return _paramIslem.gridListe;
        }

        /// <summary>
        /// Saves a unit-routing record with no TransactionScope here, so atomicity depends entirely
        /// on EbysEvrakHavaleBirimCI.Kayit.
        /// </summary>
        public EbysEvrakHavaleBirimType HavaleBirimKayit(EbysEvrakHavaleBirimType paramIslem)
        {
            EbysEvrakHavaleBirimType _paramIslem = new EbysEvrakHavaleBirimType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakHavaleBirimBilgisi = new EbysEvrakHavaleBirimCI().Kayit(paramIslem.EbysEvrakHavaleBirimBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }
        /// <summary>
        /// Cancels a unit-routing record; as with HavaleBirimKayit, only the returned record is
        /// sent back.
        /// </summary>
        public EbysEvrakHavaleBirimType HavaleBirimIptal(EbysEvrakHavaleBirimType paramIslem)
        {
            EbysEvrakHavaleBirimType _paramIslem = new EbysEvrakHavaleBirimType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakHavaleBirimBilgisi = new EbysEvrakHavaleBirimCI().Iptal(paramIslem.EbysEvrakHavaleBirimBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }

        /// <summary>
        /// Reads one unit-routing record by EbysEvrakHavaleBirimBilgisi.Id.
        /// </summary>
        public EbysEvrakHavaleBirimType HavaleOkuID(EbysEvrakHavaleBirimType paramIslem)
        {
            EbysEvrakHavaleBirimType _paramIslem = new EbysEvrakHavaleBirimType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakHavaleBirimBilgisi = new EbysEvrakHavaleBirimCI().OkuId(paramIslem.EbysEvrakHavaleBirimBilgisi.Id);
            return _paramIslem;
        }

        /// <summary>
        /// Looks the postal record up by EbysEvrakId, the owning record's id, rather than by the
        /// postal record's own Id.
        /// </summary>
        public EbysEvrakPostaType PostaEvrakOkuID(EbysEvrakPostaType paramIslem)
        {
            EbysEvrakPostaType _paramIslem = new EbysEvrakPostaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakPostaBilgisi = new EbysEvrakPostaCI().OkuId(paramIslem.EbysEvrakPostaBilgisi.EbysEvrakId);
            return _paramIslem;
        }
        /// <summary>
        /// Saves a personnel-routing record and returns it in a new response object.
        /// </summary>
        public EbysEvrakHavalePersonelType HavalePersoenlKayit(EbysEvrakHavalePersonelType paramIslem)
        {
            EbysEvrakHavalePersonelType _paramIslem = new EbysEvrakHavalePersonelType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakHavalePersonelBilgisi = new EbysEvrakHavalePersonelCI().Kayit(paramIslem.EbysEvrakHavalePersonelBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }
        /// <summary>
        /// Reads one personnel-routing record by its Id.
        /// </summary>
        public EbysEvrakHavalePersonelType HavalePersonelOkuID(EbysEvrakHavalePersonelType paramIslem)
        {
            EbysEvrakHavalePersonelType _paramIslem = new EbysEvrakHavalePersonelType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakHavalePersonelBilgisi = new EbysEvrakHavalePersonelCI().OkuId(paramIslem.EbysEvrakHavalePersonelBilgisi.Id);
            return _paramIslem;
        }
        /// <summary>
        /// Lists institutions available for routing, using the search type, code and name.
        /// </summary>
        public DataSet HavaleKurumListe(EbysEvrakHavaleKurumType paramIslem)
        {
            EbysEvrakHavaleKurumType _paramIslem = new EbysEvrakHavaleKurumType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.gridListe = new EbysEvrakHavaleKurumCI().KurumDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return _paramIslem.gridListe;
        }
        /// <summary>
        /// Only aramaEvrakID is used; it returns the institutions the given record was routed to.
        /// </summary>
        public DataSet HavaleEdilenKurumListe(EbysEvrakHavaleKurumType paramIslem)
        {
            EbysEvrakHavaleKurumType _paramIslem = new EbysEvrakHavaleKurumType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.gridListe = new EbysEvrakHavaleKurumCI().HavaleDoldur(paramIslem.aramaEvrakID);
            return _paramIslem.gridListe;
        }
        /// <summary>
        /// Saves an institution-routing record without a local transaction.
        /// </summary>
        public EbysEvrakHavaleKurumType HavaleKurumKayit(EbysEvrakHavaleKurumType paramIslem)
        {
            EbysEvrakHavaleKurumType _paramIslem = new EbysEvrakHavaleKurumType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakHavaleKurumBilgisi = new EbysEvrakHavaleKurumCI().Kayit(paramIslem.EbysEvrakHavaleKurumBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }
        /// <summary>
        /// Cancels an institution-routing record and returns what Iptal returns.
        /// </summary>
        public EbysEvrakHavaleKurumType HavaleKurumIptal(EbysEvrakHavaleKurumType paramIslem)
        {
            EbysEvrakHavaleKurumType _paramIslem = new EbysEvrakHavaleKurumType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakHavaleKurumBilgisi = new EbysEvrakHavaleKurumCI().Iptal(paramIslem.EbysEvrakHavaleKurumBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }
        /// <summary>
        /// Saves a record-to-SDP link through EbysEvrakSdpCI.Kayit.
        /// </summary>
        public EbysEvrakSdpType SdpKayit(EbysEvrakSdpType paramIslem)
        {
            EbysEvrakSdpType _paramIslem = new EbysEvrakSdpType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakSdpBilgisi = new EbysEvrakSdpCI().Kayit(paramIslem.EbysEvrakSdpBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }
        /// <summary>
        /// Cancels a record-to-SDP link.
        /// </summary>
        public EbysEvrakSdpType SdpIptal(EbysEvrakSdpType paramIslem)
        {
            EbysEvrakSdpType _paramIslem = new EbysEvrakSdpType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakSdpBilgisi = new EbysEvrakSdpCI().Iptal(paramIslem.EbysEvrakSdpBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }
        /// <summary>
        /// Returns a DataTable, not a DataSet, filtered by record id and unit-routing id.
        /// </summary>
        public DataTable EvrakSdpDoldur(EbysEvrakSdpType paramIslem)
        {
            EbysEvrakSdpType _paramIslem = new EbysEvrakSdpType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable gridDataTable = new EbysEvrakSdpCI().EvrakSdpDoldur(paramIslem.aramaEvrakID, paramIslem.aramaBirimHavaleID);
            return gridDataTable;
        }
        /// <summary>
        /// Saves a physical-archive entry for a record.
        /// </summary>
        public EbysEvrakArsivType EvrakArsivKayit(EbysEvrakArsivType paramIslem)
        {
            EbysEvrakArsivType _paramIslem = new EbysEvrakArsivType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakArsivBilgisi = new EbysEvrakArsivCI().Kayit(paramIslem.EbysEvrakArsivBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }
        /// <summary>
        /// Cancels a physical-archive entry.
        /// </summary>
        public EbysEvrakArsivType EvrakArsivIptal(EbysEvrakArsivType paramIslem)
        {
            EbysEvrakArsivType _paramIslem = new EbysEvrakArsivType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakArsivBilgisi = new EbysEvrakArsivCI().Iptal(paramIslem.EbysEvrakArsivBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }
        /// <summary>
        /// Lists physical-archive entries filtered by record, unit-routing and unit ids.
        /// </summary>
        public DataSet EvrakFizkiArsivDoldur(EbysEvrakArsivType paramIslem)
        {
            EbysEvrakArsivType _paramIslem = new EbysEvrakArsivType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataSet gridDataTable = new EbysEvrakArsivCI().EvrakFizkiArsivDoldur(paramIslem.aramaEvrakID, paramIslem.aramaBirimHavaleID, paramIslem.aramaBirimID);
            return gridDataTable;
        }
        /// <summary>
        /// Returns the archive hierarchy for a unit, starting from the given archive location id.
        /// </summary>
        public DataSet ArsivHiyaresiDoldur(EbysEvrakArsivType paramIslem)
        {
            EbysEvrakArsivType _paramIslem = new EbysEvrakArsivType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataSet gridDataTable = new EbysEvrakArsivCI().ArsivHiyaresiDoldur(paramIslem.aramaBirimID, paramIslem.aramaArsivKonumID);
            return gridDataTable;
        }
        /// <summary>
        /// Returns the archive hierarchy for a unit narrowed to one record.
        /// </summary>
        public DataSet EvrakArsivHiyaresiDoldur(EbysEvrakArsivType paramIslem)
        {
            EbysEvrakArsivType _paramIslem = new EbysEvrakArsivType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataSet gridDataTable = new EbysEvrakArsivCI().EvrakArsivHiyaresiDoldur(paramIslem.aramaBirimID, paramIslem.aramaEvrakID);
            return gridDataTable;
        }
        /// <summary>
        /// Saves a personal-archive entry for a record.
        /// </summary>
        public EbysEvrakKisiselArsivType EvrakKisiselArsivKayit(EbysEvrakKisiselArsivType paramIslem)
        {
            EbysEvrakKisiselArsivType _paramIslem = new EbysEvrakKisiselArsivType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakKisiselArsivBilgisi = new EbysEvrakKisiselArsivCI().Kayit(paramIslem.EbysEvrakKisiselArsivBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }
        /// <summary>
        /// Cancels a personal-archive entry.
        /// </summary>
        public EbysEvrakKisiselArsivType EvrakKisiselArsivIptal(EbysEvrakKisiselArsivType paramIslem)
        {
            EbysEvrakKisiselArsivType _paramIslem = new EbysEvrakKisiselArsivType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakKisiselArsivBilgisi = new EbysEvrakKisiselArsivCI().Iptal(paramIslem.EbysEvrakKisiselArsivBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }
        /// <summary>
        /// Mixes sources: ArsivTipi comes from the embedded EbysEvrakKisiselArsivBilgisi record, so
        /// that record must be present, while the record and personnel ids come from the search
        /// fields.
        /// </summary>
        public DataSet EvrakKisiselArsivDoldur(EbysEvrakKisiselArsivType paramIslem)
        {
            EbysEvrakKisiselArsivType _paramIslem = new EbysEvrakKisiselArsivType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataSet gridDataTable = new EbysEvrakKisiselArsivCI().EvrakKisiselArsivDoldur(paramIslem.EbysEvrakKisiselArsivBilgisi.ArsivTipi, paramIslem.aramaEvrakID, paramIslem.aramaPersonelID);
            return gridDataTable;
        }
        /// <summary>
        /// Saves a postal-detail record; unlike PostaKayit, it opens no TransactionScope.
        /// </summary>
        public EbysEvrakPostaDetayType PostaDetayKayit(EbysEvrakPostaDetayType paramIslem)
        {
            EbysEvrakPostaDetayType _paramIslem = new EbysEvrakPostaDetayType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakPostaDetayBilgisi = new EbysEvrakPostaDetayCI().Kayit(paramIslem.EbysEvrakPostaDetayBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }
        /// <summary>
        /// Returns only the first table of the postal DataSet for EbysEvrakBilgisi.Id; any further
        /// tables are dropped, and an empty DataSet would throw here.
        /// </summary>
        public DataTable PostaBilgisi(EbysEvrakType paramIslem)
        {
            EbysEvrakType _paramIslem = new EbysEvrakType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            return new EbysEvrakPostaCI().PostaBilgisi(paramIslem.EbysEvrakBilgisi.Id).Tables[0];
        }
        /// <summary>
        /// Reads one personnel-assignment record by Id.
        /// </summary>
        public EbysEvrakZimmetPersonelType ZimmetPersonelOkuID(EbysEvrakZimmetPersonelType paramIslem)
        {
            EbysEvrakZimmetPersonelType _paramIslem = new EbysEvrakZimmetPersonelType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakZimmetPersonelBilgisi = new EbysEvrakZimmetPersonelCI().OkuId(paramIslem.EbysEvrakZimmetPersonelBilgisi.Id);
            return _paramIslem;
        }
        /// <summary>
        /// Saves a personnel-assignment record without a local transaction.
        /// </summary>
        public EbysEvrakZimmetPersonelType ZimmetPersonelKayit(EbysEvrakZimmetPersonelType paramIslem)
        {
            EbysEvrakZimmetPersonelType _paramIslem = new EbysEvrakZimmetPersonelType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            _paramIslem.EbysEvrakZimmetPersonelBilgisi = new EbysEvrakZimmetPersonelCI().Kayit(paramIslem.EbysEvrakZimmetPersonelBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }

        /// <summary>
        /// Lists the personnel a record was assigned to, filtered by search type, unit, record and
        /// name. The last flag decides whether the routed unit is included in the result.
        /// </summary>
        public DataSet ZimmetGonderilenPersonelListesi(EbysEvrakZimmetPersonelType paramIslem)
        {
            DataSet gridDataTable = new DataSet();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            gridDataTable = new EbysEvrakZimmetPersonelCI().ZimmetGonderilenPersonle(paramIslem.aramaTuru, paramIslem.aramaBirimID, paramIslem.aramaEvrakID, paramIslem.aramaAdi, paramIslem.aramaHavaleEdilenBirimiGetir);

            return gridDataTable;
        }
        /// <summary>
        /// Lists the assignment entries for one record, using only aramaEvrakID.
        /// </summary>
        public DataSet ZimmetBilgisiListesi(EbysEvrakZimmetPersonelType paramIslem)
        {
            DataSet gridDataTable = new DataSet();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            gridDataTable = new EbysEvrakZimmetPersonelCI().ZimmetBilgiListesi(paramIslem.aramaEvrakID);

            return gridDataTable;
        }
        /// <summary>
        /// Returns the integer from HavaleGidenEvrakKontrol for the unit-routing record's Id; the
        /// meaning of the value is defined by that method.
        /// </summary>
        public int HavaleGidenKontrol(EbysEvrakHavaleBirimType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            return new EbysEvrakHavaleBirimCI().HavaleGidenEvrakKontrol(paramIslem.EbysEvrakHavaleBirimBilgisi.Id);
        }

        /// <summary>
        /// Counterpart of HavaleGidenKontrol for personnel assignments, keyed by
        /// EbysEvrakZimmetPersonelBilgisi.Id.
        /// </summary>
        public int ZimmetGidenKontrol(EbysEvrakZimmetPersonelType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            return new EbysEvrakZimmetPersonelCI().ZimmetGidenEvrakKontrol(paramIslem.EbysEvrakZimmetPersonelBilgisi.Id);

        }
        /// <summary>
        /// The only non-Islem method with a local transaction. IstekKontrol runs before the scope
        /// is opened, so that check is not part of the transaction.
        /// </summary>
        public EbysEvrakPostaType PostaKayit(EbysEvrakPostaType paramIslem)
        {
            EbysEvrakPostaType _paramIslem = new EbysEvrakPostaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            using (TransactionScope transactionScope = new TransactionScope())
            {
                try
                {
                    // Complete is reached only if Kayit returns normally, so any exception leaves
                    // the postal write uncommitted.
                    _paramIslem.EbysEvrakPostaBilgisi = new EbysEvrakPostaCI().Kayit(paramIslem.EbysEvrakPostaBilgisi, paramIslem.ServisKontrol);
                    transactionScope.Complete();
                }
                catch (Exception exHata)
                {
                    // Disposing without Complete rolls the ambient transaction back before the
                    // error is raised again.
                    transactionScope.Dispose();
                    // Callers receive a plain Exception carrying only the message text; the
                    // original exception type, inner exception and stack trace are not passed on.
                    throw new Exception(exHata.Message);
                }
            }
            return _paramIslem;
        }
        /// <summary>
        /// Saves a control record and returns the stored record.
        /// </summary>
        public EbysEvrakKontrolType KontrolKayit(EbysEvrakKontrolType paramIslem)
        {
            EbysEvrakKontrolType _paramIslem = new EbysEvrakKontrolType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakKontrolBilgisi = new EbysEvrakKontrolCI().Kayit(paramIslem.EbysEvrakKontrolBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }
        /// <summary>
        /// Saves a signature-cancellation record through EbysEvrakImzaIptalBilgiCI.Kayit.
        /// </summary>
        public EbysEvrakImzaIptalBilgiType ImzaIptalKayit(EbysEvrakImzaIptalBilgiType paramIslem)
        {
            EbysEvrakImzaIptalBilgiType _paramIslem = new EbysEvrakImzaIptalBilgiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakImzaIptalBilgiBilgisi = new EbysEvrakImzaIptalBilgiCI().Kayit(paramIslem.EbysEvrakImzaIptalBilgiBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }
        /// <summary>
        /// Saves a physical-attachment record.
        /// </summary>
        public EbysEvrakFizikiEklerType FizikiEkKayit(EbysEvrakFizikiEklerType paramIslem)
        {
            EbysEvrakFizikiEklerType _paramIslem = new EbysEvrakFizikiEklerType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakFizikiEklerBilgisi = new EbysEvrakFizikiEklerCI().Kayit(paramIslem.EbysEvrakFizikiEklerBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }
        /// <summary>
        /// Cancels a physical-attachment record.
        /// </summary>
        public EbysEvrakFizikiEklerType FizikiEkIptal(EbysEvrakFizikiEklerType paramIslem)
        {
            EbysEvrakFizikiEklerType _paramIslem = new EbysEvrakFizikiEklerType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.EbysEvrakFizikiEklerBilgisi = new EbysEvrakFizikiEklerCI().Iptal(paramIslem.EbysEvrakFizikiEklerBilgisi, paramIslem.ServisKontrol);
            return _paramIslem;
        }
        /// <summary>
        /// Calls no IstekKontrol; it queries only when the embedded record's Pass equals the fixed
        /// string below, and otherwise returns an empty table.
        /// </summary>
        public DataTable KisiselArsivKlasorDolsur(EbysKisiselArsivType paramIslem)
        {
            // Created with the name EBYSKISISELARSIV so that even the rejected path returns a
            // named, column-less table.
            DataTable gridDataTable = new DataTable("EBYSKISISELARSIV");
            // EbysKisiselArsivBilgisi must be non-null, since Pass is read from it directly.
            if (paramIslem.EbysKisiselArsivBilgisi.Pass == "KISISEL_ARSIV_SIFRE_PLACEHOLDER")
            {
                EbysKisiselArsivType _paramIslem = new EbysKisiselArsivType();


                gridDataTable = new EbysKisiselArsivCI().KlasorDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            }
            return gridDataTable;
        }

        /// <summary>
        /// Lists physical-archive folders for the unit given in aramaBirimId.
        /// </summary>
        public DataSet FizikiArsivKlasorDoldur(EbysArsivKlasorType paramIslem)
        {
            EbysArsivKlasorType _paramIslem = new EbysArsivKlasorType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.gridListe = new EbysArsivKlasorCI().FizikiArsivKlasorDoldur(paramIslem.aramaBirimId);
            return _paramIslem.gridListe;
        }

        /// <summary>
        /// Forwards type, Id, institution name, converted date and number to EvrakKayitKontrol and
        /// returns its long result unchanged.
        /// </summary>
        public long EvrakKayitKontrol(EbysEvrakType paramIslem)
        {
            EbysEvrakType _paramIslem = new EbysEvrakType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // EvrakTarihi goes through ObjeDonustur.KentDate before being passed, so the CI method
            // receives the converted form, not the raw field.
            long result = new EbysEvrakCI().EvrakKayitKontrol(paramIslem.EbysEvrakBilgisi.EvrakTipi, paramIslem.EbysEvrakBilgisi.Id, paramIslem.EbysEvrakBilgisi.EbysKurumAdi, ObjeDonustur.KentDate(paramIslem.EbysEvrakBilgisi.EvrakTarihi), paramIslem.EbysEvrakBilgisi.EvrakNo);
            return result;
        }

        /// <summary>
        /// Lists the metadata fields assigned to the document type given by aramaKodu.
        /// </summary>
        public DataSet BelgeIcinAtanmisUstVeriDoldur(EbysBelgeUstVeriType paramIslem)
        {
            EbysBelgeUstVeriType _paramIslem = new EbysBelgeUstVeriType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            _paramIslem.gridListe = new EbysBelgeUstVeriCI().BelgeIcinAdanmisUstVeriDoldur(paramIslem.aramaKodu);
            return _paramIslem.gridListe;
        }

        /// <summary>
        /// aramaTuru selects the log query: 1 gives the record log, 2 the detail log (which also
        /// filters by aramalogBelgeID), and 3 the content log. All three use the same date range
        /// and user id.
        /// </summary>
        public DataSet EvrakLogListe(EbysEvrakType paramIslem)
        {
            EbysEvrakType _paramIslem = new EbysEvrakType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The three checks are independent ifs rather than else-ifs; since aramaTuru holds one
            // value, at most one of them runs.
            if (paramIslem.aramaTuru == 1)
            {
                _paramIslem.gridListe = new EbysEvrakCI().EvrakLog(paramIslem.aramalogID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2, paramIslem.aramaLogKullaniciID);
            }
            if (paramIslem.aramaTuru == 2)
            {
                _paramIslem.gridListe = new EbysEvrakCI().EvrakDetayLog(paramIslem.aramalogID, paramIslem.aramalogBelgeID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2, paramIslem.aramaLogKullaniciID);
            }
            if (paramIslem.aramaTuru == 3)
            {
                _paramIslem.gridListe = new EbysEvrakCI().EvrakIcerikLog(paramIslem.aramalogID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2, paramIslem.aramaLogKullaniciID);
            }
            // For any aramaTuru other than 1, 2 or 3, no query runs and the gridListe of the
            // freshly constructed EbysEvrakType is returned.
            return _paramIslem.gridListe;
        }
    }
}
