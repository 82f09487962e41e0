/*
 * Serves the Ctv beyan and tahakkuk screens as a service class. Every public method first checks
 * the request's ServisKontrol with ServisIstekIslemCI.IstekKontrol, then reads or writes through
 * the Bvk, Sbt and Num business classes or raw SQL run by VtIslem, and returns a newly built
 * CtvBeyanTahakkukType. Read methods fill the entity properties of that type and append DataTables
 * to Data in a fixed order, so callers index those tables by position. Write methods stamp every
 * row they touch with one LogIslemNo taken from DateTime.Now.Ticks and work inside a
 * TransactionScope that is completed only on the success path. Failures are returned, not thrown:
 * IslemSonuc is set to true and IslemSonucAciklama holds the reason.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Ctv.Lib.CInterface;
using Ctv.Lib.CLib;
using Ctv.WS.CIslem;
using Kent.Common;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Transactions;
using System.Web;
namespace Ctv.WS.CtvServis
{
    /// <summary>
    /// Holds no fields, so nothing is shared between calls except the database; each method builds
    /// its own business-class instances and its own result object.
    /// </summary>
    public class CtvBeyanTahakkukSV : ICtvBeyanTahakkukSV
    {
        #region Ortak Metotlar

        /// <summary>
        /// Hands the given date to VtIslem.KentDateMesai and returns that result unchanged; this is
        /// the only method here that skips the ServisKontrol check.
        /// </summary>
        public DateTime MesaiTarihi(DateTime pTarih)
        {
            DateTime pKentTarih = new DateTime();
            pKentTarih = VtIslem.KentDateMesai(pTarih);
            return pKentTarih;

        }

        #endregion
        #region CtvBeyanTahakkukForm
        /// <summary>
        /// Loads the lookup data for the form in one round trip, plus the general parameters and
        /// the calling user's CtvYetki. The client reads the tables by position, so the order of
        /// the Add calls is part of the contract: 0 vergi kalemi list for the beyan tipi, 1 bolge,
        /// 2 faaliyet turu, 3 kullanim amaci, 4 muafiyet. Inserting a table anywhere but the end
        /// shifts every later index.
        /// </summary>
        public CtvBeyanTahakkukType SabitYukleme(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();
            // Called before any data access, here and in every method below, so a request rejected
            // by this check never reaches a query.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable pTable = new CtvBeyanTahakkukCI().CtvTahakkukEkleVergiKalemiListe(pType.BeyanTipi);
            iType.Data.Tables.Add(pTable);

            pTable = new SbtBolgeCI().BolgeListe(1, 0, "");
            iType.Data.Tables.Add(pTable);

            iType.CtvGenelParametre = new CtvGenelParametreCI().Oku();

            // Yetki is keyed by the user id carried in ServisKontrol, not by anything else in the
            // request body.
            iType.CtvYetki = new CtvYetkiCI().OkuKey(pType.ServisKontrol.KullaniciId);

            pTable = new SbtFaaliyetTuruCI().FaliyetTuruDoldur(1, 0, "");
            iType.Data.Tables.Add(pTable);
            
            pTable = new SbtKullanimAmaciCI().KullanimAmaciDoldur(1, 0, "");
            iType.Data.Tables.Add(pTable);

            pTable = new SbtMuafiyetCI().MuafiyetListe(2, 0, 8, "");
            iType.Data.Tables.Add(pTable);

            return iType;
        }

        /// <summary>
        /// Resolves an AdresNo to a bagimsiz bolum. When that record exists it also returns the
        /// last beyan sira for the bolge, beyan sekli and beyan tipi, which the client uses to
        /// number the next beyan. The table of beyans under that bolum is added whether or not the
        /// bolum was found, using whatever Id the read returned.
        /// </summary>
        public CtvBeyanTahakkukType AdresNoOku(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();
            GelirBolumleri pBolumTipi = new GelirBolumleri();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            iType.BagimsizBolum = new NumBagimsizBolumCI().AdresNoOku(pType.AdresNo);
            // Only the SonBeyanSira lookup is guarded by KayitVarmi; the table query on the next
            // statement always runs.
            if (iType.BagimsizBolum.KayitVarmi)
                iType.SonBeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.BolgeId, pType.BeyanSekli, 
                                     iType.BagimsizBolum.Id, 0, pType.BeyanTipi);
            // The gelir bolumu type comes from a new GelirBolumleri instance, and its
            // BolumTipi_Ctv value limits the list to Ctv beyans.
            DataTable pTable = new BvkBeyanCI().BeyanpBolumTipiBagimsizBolumId(pBolumTipi.BolumTipi_Ctv, iType.BagimsizBolum.Id);
            iType.Data.Tables.Add(pTable);

            return iType;
        }

        /// <summary>
        /// Reads one sicil by its Id and returns it with no other data.
        /// </summary>
        public CtvBeyanTahakkukType SicilOkuId(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            iType.Sicil = new BvkSicilCI().OkuId(pType.SicilId);

            return iType;
        }

        /// <summary>
        /// Reads a sicil by its code and chains every later lookup on the Sicil.Id it returns: last
        /// sicil beyan sira, dosya no, then the Data tables in order 0 debts (beyan id 0) and 1
        /// active/passive beyans keyed by the sicil code.
        /// </summary>
        public CtvBeyanTahakkukType SicilOkuKey(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();
            GelirBolumleri pBolumTipi = new GelirBolumleri();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            iType.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            // Uses OkuSonSicilBeyanSira, numbered per sicil, unlike AdresNoOku, which numbers per
            // bagimsiz bolum.
            iType.SonBeyanSira = new BvkBeyanCI().OkuSonSicilBeyanSira(pType.BolgeId, iType.Sicil.Id, pType.BeyanTipi);

            iType.SicilDosyaNo = new BvkBeyanCI().SicilDosyaNo(pType.BolgeId, pBolumTipi.BolumTipi_Ctv, 0, iType.Sicil.Id);

            DataTable pTable = new CtvBeyanTahakkukCI().BeyanSicilBorc(0, iType.Sicil.Id);
            iType.Data.Tables.Add(pTable);

            pTable = new CtvBeyanTahakkukCI().BeyanAktifPasid(iType.Sicil.Kodu);
            iType.Data.Tables.Add(pTable);

            return iType;
        }

        /// <summary>
        /// Reads the beyan of a sicil selected by its sicil beyan sira for the given bolge and
        /// beyan tipi. Data gets one table, the active/passive beyans of that sicil.
        /// </summary>
        public CtvBeyanTahakkukType SicilBeyanSira(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            iType.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            iType.Beyan = new BvkBeyanCI().SicilBeyanTipiOkuKey(pType.BolgeId, iType.Sicil.Id, pType.BeyanTipi, pType.SicilBeyanSira);

            DataTable pTable = new CtvBeyanTahakkukCI().BeyanAktifPasid(iType.Sicil.Kodu);
            iType.Data.Tables.Add(pTable);


            return iType;
        }

        /// <summary>
        /// Loads a full beyan for display. komut picks how it is found: "ADRESNO" by the bolge,
        /// beyan sekli, bagimsiz bolum, beyan tipi and beyan sira; "ID" by BeyanId. The "ID" path
        /// also recomputes SonBeyanSira from the stored beyan's own keys. When the beyan exists,
        /// the related sicil, bolum, Ctv detail, sube and linked emlak records are read. Data is
        /// filled in the order 0 tahakkuk detail, 1 son kayit yapan, 2 debts, 3 active/passive
        /// beyans.
        /// </summary>
        public CtvBeyanTahakkukType CtvBeyanOku(string komut, CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            GelirBolumleri pBolumTipi = new GelirBolumleri();

            if (komut == "ADRESNO")
            {
                // The fourth key argument is passed as 0 here and in every other OkuKey and
                // OkuSonBeyanSira call in this class.
                iType.Beyan = new BvkBeyanCI().OkuKey(pType.BolgeId, pType.BeyanSekli, pType.BagimsizBolumId, 0, pType.BeyanTipi, pType.BeyanSira);
            }
            if (komut == "ID")
            {
                iType.Beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
                iType.SonBeyanSira = new BvkBeyanCI().OkuSonBeyanSira(iType.Beyan.BolgeId, iType.Beyan.BeyanSekli, iType.Beyan.BagimsizBolumId, 0, iType.Beyan.BeyanTipi);
            }

            // Added before the existence check, so Data holds at least this table even when no
            // beyan is found.
            iType.Data.Tables.Add(new CtvBeyanTahakkukCI().CtvBeyanTahakkukDetayOku(iType.Beyan.Id, "", 0));

            // When no beyan is found, only the detail table is returned; none of the linked
            // records below are loaded.
            if (!iType.Beyan.KayitVarmi) return iType;

            iType.Sicil = new BvkSicilCI().OkuId(iType.Beyan.SicilId);
            iType.BagimsizBolum = new NumBagimsizBolumCI().OkuId(iType.Beyan.BagimsizBolumId);
            iType.Ctv = new BvkBeyanDetayCtvCI().OkuId(iType.Beyan.Id);
            iType.SicilSube = new BvkSicilSubeCI().OkuKey(iType.Beyan.SicilId, iType.Beyan.SubeId);
            // The emlak sicil and emlak beyan are reached through ids stored on the Ctv detail
            // record, not on the beyan itself.
            iType.EmlakSicil = new BvkSicilCI().OkuId(iType.Ctv.EmlaksicilId);
            iType.EmlakBeyan = new BvkBeyanCI().OkuId(iType.Ctv.EmlakbeyanId);

            iType.SicilDosyaNo = new BvkBeyanCI().SicilDosyaNo(iType.Beyan.BolgeId, pBolumTipi.BolumTipi_Ctv, 0, iType.Sicil.Id);

            DataTable pTable = new BvkBeyanCI().SonKayitYapan(iType.Beyan.Id);
            iType.Data.Tables.Add(pTable);

            // Looks up the name of the user who last saved the kapanis baslik of this beyan. The
            // LEFT JOIN keeps the baslik row even when the user id matches no SERVISKULLANICI row,
            // and ExecuteScalar takes the first column of the first row. KentString converts the
            // scalar to the string stored in sSatmaIsleminiYapanKullanici.
            string sSql = @"SELECT SK.ADI 
                                        FROM BVKBEYANKAPANISBASLIK BK
                                        LEFT JOIN SERVISKULLANICI SK ON BK.SONKAYITKULLANICIID=SK.ID
                                        WHERE BK.BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(iType.Beyan.Id);

            iType.sSatmaIsleminiYapanKullanici = ObjeDonustur.KentString(VtIslem.ExecuteScalar(sSql));


            // Passes the real beyan id, whereas SicilOkuKey passes 0 here with the same sicil id.
            pTable = new CtvBeyanTahakkukCI().BeyanSicilBorc(iType.Beyan.Id, iType.Sicil.Id);
            iType.Data.Tables.Add(pTable);

            pTable = new CtvBeyanTahakkukCI().BeyanAktifPasid(iType.Sicil.Kodu);
            iType.Data.Tables.Add(pTable);

            return iType;
        }

        /// <summary>
        /// Reads a vergi kalemi by Id, limited to the given beyan tipi. Its prices are read only
        /// when it exists, keyed by year, fiyat grubu and the kalemi's own Id.
        /// </summary>
        public CtvBeyanTahakkukType VergiKalemiOkuId(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            iType.VergiKalemi = new SbtVergiKalemiCI().VergiKalemiBeyanTipineGoreOkuId(pType.BeyanTipi, pType.VergiKalemiId);
            if (iType.VergiKalemi.KayitVarmi)
            {
                iType.VergiKalemiFiyatlari = new SbtVergiKalemiFiyatlariCI().OkuKey(pType.Yili, pType.FiyatGrubuId, iType.VergiKalemi.Id);
            }                     

            return iType;
        }

        /// <summary>
        /// Same as VergiKalemiOkuId but finds the vergi kalemi by its code; prices are keyed the
        /// same way.
        /// </summary>
        public CtvBeyanTahakkukType VergiKalemiOkuKey(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            iType.VergiKalemi = new SbtVergiKalemiCI().VergiKalemiBeyanTipineGoreOkuKey(pType.BeyanTipi, pType.VergiKalemiKodu);
            if (iType.VergiKalemi.KayitVarmi)
            {
                iType.VergiKalemiFiyatlari = new SbtVergiKalemiFiyatlariCI().OkuKey(pType.Yili, pType.FiyatGrubuId, iType.VergiKalemi.Id);
            } 

            return iType;
        }

        /// <summary>
        /// Reads an ek vergi kalemi by Id for the beyan tipi; no prices are loaded for it.
        /// </summary>
        public CtvBeyanTahakkukType EkVergiKalemiOkuId(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            iType.VergiKalemi = new SbtVergiKalemiCI().EKVergiKalemiBeyanTipineGoreOkuId(pType.BeyanTipi, pType.VergiKalemiId);

            return iType;
        }

        /// <summary>
        /// Moves to the previous beyan. These four methods differ only in the command string passed
        /// to KayitKonumlan: KAYITONCEKI and KAYITSONRAKI move among beyans, and the SICIL variants
        /// move within one sicil. They return only the BeyanId the client should load next.
        /// </summary>
        public CtvBeyanTahakkukType KayitKonumlanOnceki(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // BeyanTipi is passed as a string via KentString while the other keys go through as
            // they are.
            iType.BeyanId = new BvkBeyanCI().KayitKonumlan("KAYITONCEKI", pType.BeyanId, pType.BolgeId, 
                                                    ObjeDonustur.KentString(pType.BeyanTipi), pType.SicilKodu, pType.SicilBeyanSira);

            return iType;
        }

        /// <summary>
        /// Moves to the next beyan with the command KAYITSONRAKI; the arguments match the previous
        /// method.
        /// </summary>
        public CtvBeyanTahakkukType KayitKonumlanSonraki(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            iType.BeyanId = new BvkBeyanCI().KayitKonumlan("KAYITSONRAKI", pType.BeyanId, pType.BolgeId, 
                                                    ObjeDonustur.KentString(pType.BeyanTipi), pType.SicilKodu, pType.SicilBeyanSira);

            return iType;
        }

        /// <summary>
        /// Moves to the previous beyan within the same sicil with the command SICILKAYITONCEKI.
        /// </summary>
        public CtvBeyanTahakkukType KayitKonumlanSicilOnceki(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            iType.BeyanId = new BvkBeyanCI().KayitKonumlan("SICILKAYITONCEKI", pType.BeyanId, pType.BolgeId, 
                ObjeDonustur.KentString(pType.BeyanTipi), pType.SicilKodu, pType.SicilBeyanSira);

            return iType;
        }

        /// <summary>
        /// Moves to the next beyan within the same sicil with the command SICILKAYITSONRAKI.
        /// </summary>
        public CtvBeyanTahakkukType KayitKonumlanSicilSonraki(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            iType.BeyanId = new BvkBeyanCI().KayitKonumlan("SICILKAYITSONRAKI", pType.BeyanId, pType.BolgeId, 
                ObjeDonustur.KentString(pType.BeyanTipi), pType.SicilKodu, pType.SicilBeyanSira);

            return iType;
        }
        /// <summary>
        /// Gathers the inputs the client needs to compute a tahakkuk over a range of years. It does
        /// no arithmetic itself. It checks the vergi kalemi and kullanim amaci, reads the muafiyet,
        /// then returns one grup/derece price entry and one payment plan entry for every year from
        /// BslYili to BtsYili.
        /// </summary>
        public CtvBeyanTahakkukType TahakkukHesaplama(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            iType.VergiKalemi = new SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);
            // An unknown vergi kalemi ends the call before any year is read, so both lists come
            // back empty.
            if (!iType.VergiKalemi.KayitVarmi)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Vergi Kalemi Tanımsız";
                return iType;
            }

            SbtKullanimAmaciCL pKullanimAmaci = new SabitTanitimlar.WS.CIslem.SbtKullanimAmaciCI().OkuId(pType.KullanımAmacıId);
            // The kullanim amaci must have HesapYapilacakmi set; KentBool turns the stored value
            // into the flag, and any value it maps to false stops the calculation here.
            if (!ObjeDonustur.KentBool(pKullanimAmaci.HesapYapilacakmi))
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Kulanım Amacı Hesaplam Yetkisi Yok";
                return iType;
            }

            iType.Muafiyet = new SbtMuafiyetCI().OkuId(pType.MuafiyetId);

            // The counter starts one below BslYili and is raised at the top of the body, so the
            // years visited are BslYili through BtsYili inclusive. For example, start year Y and
            // end year Y+2 give three passes: Y, Y+1, Y+2. If BtsYili is below BslYili the body
            // never runs.
            for (int pYili = (pType.BslYili - 1); pYili < pType.BtsYili; )
            {

                pYili = pYili + 1;

                SbtGrupDereceFiyatlariCL pGrupDereceFiyatlari = new SbtGrupDereceFiyatlariCL();
                pGrupDereceFiyatlari = new SbtGrupDereceFiyatlariCI().OkuKey(pYili, pType.Grup, pType.Derece);
                // The year, grup and derece are written onto the object after the read, so every
                // list entry carries the keys that were asked for, whatever the read returned.
                pGrupDereceFiyatlari.Yili = pYili;
                pGrupDereceFiyatlari.Grup = pType.Grup;
                pGrupDereceFiyatlari.Derece = pType.Derece;

                iType.GrupDereceFiyatlariListe.Add(pGrupDereceFiyatlari);

                SbtVergiKalemiOdemePlaniCL pVergiKalemiOdemePlani = new SbtVergiKalemiOdemePlaniCL();
                pVergiKalemiOdemePlani = new SbtVergiKalemiOdemePlaniCI().OkuKey(pYili, pType.VergiKalemiId);
                // Only the year is set on the payment plan entry; its vergi kalemi comes from the
                // read.
                pVergiKalemiOdemePlani.Yili = pYili;

                iType.VergiKalemiOdemePlaniListe.Add(pVergiKalemiOdemePlani);
            }

            return iType;
        }

        /// <summary>
        /// Finds the grup and derece for a faaliyet turu, a grup/derece type and a kademe value. A
        /// row matches when its BSLKADEME to BTSKADEME range contains the kademe, with both ends
        /// inclusive: for a row with bounds 10 and 20, kademe 10, 15 and 20 all match and 21 does
        /// not.
        /// </summary>
        public CtvBeyanTahakkukType GrupDereceBelirleme(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sSql = @"Select GRUP, DERECE, BSLKADEME, BTSKADEME 
                            FROM SBTGRUPDERECEKADEME ";

            // Each value goes through SqlVtIslem.SqlKolonEkle before it is appended to the WHERE
            // clause.
            sSql = sSql + " WHERE SBTFAALIYETTURUID = " + SqlVtIslem.SqlKolonEkle(pType.FaaliyetTuruId);
            sSql = sSql + " AND TIP = " + SqlVtIslem.SqlKolonEkle(pType.GrupDereceTuru);
            sSql = sSql + " AND BSLKADEME<= " + SqlVtIslem.SqlKolonEkle(pType.GrupDereceKademe);
            sSql = sSql + " AND BTSKADEME>= " + SqlVtIslem.SqlKolonEkle(pType.GrupDereceKademe);

            DataTable pTable = VtIslem.ExecuteReader(sSql);

            // No matching row is reported as a failure with a message, and Grup and Derece stay
            // unset.
            if (pTable.Rows.Count <= 0)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Sabit tanıtımlarda grup-derdece kademeleri tanımsız";
                return iType;
            }

            if (pTable.Rows.Count > 0)
            {
                // If several ranges overlap, only the first row the reader returns is used, and
                // the query has no ORDER BY.
                iType.Grup = ObjeDonustur.KentInt(pTable.Rows[0]["GRUP"]);
                iType.Derece = ObjeDonustur.KentInt(pTable.Rows[0]["DERECE"]);
            }

            return iType;
        }

        /// <summary>
        /// Saves a beyan with its Ctv detail and, on request, its tahakkuk rows, all in one
        /// transaction. It validates the bolge, sicil, beyan sekli, bagimsiz bolum and dates first.
        /// For an existing beyan it then clears earlier tahakkuk detail for id 50 that has no
        /// tahsilat: same-day rows are deleted, and older rows are collected into an iptal record.
        /// Finally it builds new detail rows, reducing each amount by what has already been
        /// collected, and writes them through BvkTahakkukCI.TahakkukKayit.
        /// </summary>
        public CtvBeyanTahakkukType Kayit(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string LogIslemNo = "";
            // One LogIslemNo is made per call from the current tick count and is written on every
            // row this call inserts, updates or deletes, so all of them can be matched to the same
            // operation.
            LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            SbtBolgeCL pBolge = new SbtBolgeCI().OkuId(pType.Beyan.BolgeId);
            if (!pBolge.KayitVarmi)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Bölge tanımlı değil(CtvBeyanTahakkuk.Svc_Kayit)";
                return iType;
            }

            BvkSicilCL pSicil = new BvkSicilCI().OkuId(pType.Beyan.SicilId);
            if (!pSicil.KayitVarmi)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Sicil tanımlı değil(CtvBeyanTahakkuk.Svc_Kayit)";
                return iType;
            }

            // BeyanSekli must convert to 1 or 2; any other value, including one KentInt cannot
            // convert, is rejected before anything is written.
            if (!(ObjeDonustur.KentInt(pType.Beyan.BeyanSekli) == 1 || ObjeDonustur.KentInt(pType.Beyan.BeyanSekli) == 2))
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Beyan alma şekli hatalı (GayriMenkülden veya Sicilden) (1 veya 2)-(CtvBeyanTahakkuk.Svc_Kayit)";
                return iType;
            }

            if (!new NumBagimsizBolumCI().OkuIdVarMi(pType.Beyan.BagimsizBolumId))
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(CtvBeyanTahakkuk.Svc_Kayit)";
                return iType;
            }

            if (!ObjeDonustur.KentIsDate(pType.Beyan.BeyanTarihi))
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Beyan tarihi boş geçilemez(CtvBeyanTahakkuk.Svc_Kayit)";
                return iType;
            }

            if (!ObjeDonustur.KentIsDate(pType.Beyan.KabulTarihi))
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(CtvBeyanTahakkuk.Svc_Kayit)";
                return iType;
            }

            // A missing tahakkuk date blocks the save only when tahakkuk rows were asked for; with
            // TahakkukDetayKayitEdilsinmi false a missing date is accepted.
            if (!ObjeDonustur.KentIsDate(pType.TahakkukTarihi) && pType.TahakkukDetayKayitEdilsinmi)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Tahakkuk tarihi oluşturulmamış(CtvBeyanTahakkuk.Svc_Kayit)";
                return iType;
            }

            List<BvkTahakkukDetayCL> pTahakkukDetayList = new List<BvkTahakkukDetayCL>();

            // Despite its name, this holds the incoming Beyan.Id. It is captured before the save
            // assigns an id, so a nonzero value below means an existing beyan is being edited.
            long pSicilId = pType.Beyan.Id;

            // For a new beyan with no sira given, the sira is the last one for the same bolge,
            // sekli, bagimsiz bolum and tipi plus one; a last sira of 4 gives 5. A new beyan that
            // already has a sira keeps it.
            if (pType.Beyan.Id == 0)
                if (pType.Beyan.BeyanSira == 0)
                {
                    pType.Beyan.BeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.Beyan.BolgeId, pType.Beyan.BeyanSekli,
                                                                            pType.Beyan.BagimsizBolumId, 0, pType.Beyan.BeyanTipi) + 1;
                }

            // Everything below shares this scope; any return before Complete leaves the scope
            // disposed without completion, which rolls back the beyan and Ctv writes already made.
            using (TransactionScope pTransaction = new TransactionScope())
            {
                // HedefId is always set to the bagimsiz bolum and DetayKod to 0, whatever the
                // client sent.
                pType.Beyan.HedefId = pType.Beyan.BagimsizBolumId;
                pType.Beyan.DetayKod = 0;
                pType.Beyan.LogIslemNo = LogIslemNo;

                // The saved beyan returned here, not pType.Beyan, supplies the Id the Ctv detail
                // and tahakkuk rows are linked to, which matters for a new beyan whose incoming Id
                // was 0.
                iType.Beyan = new BvkBeyanCI().Kayit(pType.Beyan, pType.ServisKontrol);
                if (!iType.Beyan.KayitEdildimi)
                {
                    iType.IslemSonuc = true;
                    iType.IslemSonucAciklama = iType.Beyan.SonucAciklama;
                    pTransaction.Dispose();
                    return iType;
                }

                pType.Ctv.BeyanId = iType.Beyan.Id;
                pType.Ctv.LogIslemNo = LogIslemNo;

                iType.Ctv = new BvkBeyanDetayCtvCI().Kayit(pType.Ctv, pType.ServisKontrol);
                if (!iType.Ctv.KayitEdildimi)
                {
                    iType.IslemSonuc = true;
                    iType.IslemSonucAciklama = iType.Ctv.SonucAciklama;
                    pTransaction.Dispose();
                    return iType;
                }

                // Collects cancellations for old tahakkuk rows so they can be written under one
                // iptal baslik after the loop.
                List<BvkTahakkukIptalDetayCL> pIptalDetayList = new List<BvkTahakkukIptalDetayCL>();
                // The calling user's FARKTAHAKKUKVARMI flag from EMLAKYETKI decides whether paid
                // installments are looked for below.
                string kSql = " SELECT FARKTAHAKKUKVARMI FROM EMLAKYETKI WHERE SERVISKULLANICIID=";
                kSql = kSql + pType.ServisKontrol.KullaniciId;

                int nFarkTahakkukVarmi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(kSql));
                int nTahsilatVaarmi = 0;
                int pYili = 0;
                int pTaksitNo = 0;


                // The clean-up of earlier tahakkuk runs only when an existing beyan is edited; a
                // new beyan has none to clear.
                if (pSicilId != 0)
                {
                    foreach (BvkTahakkukDetayCL pDetayList in pType.TahakkukDetayList)
                    {
                        pYili = pDetayList.Yili;
                        pTaksitNo = pDetayList.TaksitNo;
                        // Reads the existing rows for vergi kalemi 50 of this beyan, matching the
                        // year and taksit no of each submitted detail row.
                        kSql = @" SELECT D.BVKTAHAKKUKDETAYID,D.TAHAKKUKTARIHI,VERGIADI,D.VADETARIHI, 
                            BORCTUTAR,BORCKDV, BORCTOPLAM,d.GECIKME " +
                            " FROM V_BVKBORCEX D WHERE D.SBTVERGIKALEMIID=50 " +
                                "AND D.BVKBEYANID =" + SqlVtIslem.SqlKolonEkle(pType.Beyan.Id) +
                                " AND D.YILI=" + SqlVtIslem.SqlKolonEkle(pYili) +
                                " AND D.TAKSITNO=" + SqlVtIslem.SqlKolonEkle(pTaksitNo);
                        DataTable tTable = VtIslem.ExecuteReader(kSql);
                        nTahsilatVaarmi = 0;
                        // Only when the user's flag is 1 are tahsilat rows for the same beyan,
                        // year and taksit counted; otherwise the count stays 0 and the existing
                        // rows are always cleared.
                        if (nFarkTahakkukVarmi == 1)
                        {
                            kSql = "SELECT COUNT(*) FROM V_BVKTAHSILATMAKBUZDETAY D WHERE " +
                                        " D.SBTVERGIKALEMIID =50 " +
                                        "and BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.Beyan.Id) +
                                        " AND D.YILI=" + SqlVtIslem.SqlKolonEkle(pYili) +
                                        " AND D.TAKSITNO=" + SqlVtIslem.SqlKolonEkle(pTaksitNo);
                            nTahsilatVaarmi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(kSql));
                        }
                        // An installment with any tahsilat is left untouched; its existing
                        // tahakkuk rows are neither deleted nor cancelled.
                        if (nTahsilatVaarmi == 0)
                        {
                            foreach (DataRow DRow in tTable.Rows)
                            {
                                BvkTahakkukDetayCL pDetay = new BvkTahakkukCI().TahakkukDetayOkuId(ObjeDonustur.KentLong(DRow["BVKTAHAKKUKDETAYID"]));
                                BvkTahakkukBaslikCL pTahBaslik = new BvkTahakkukCI().TahakkukBaslikOkuId(pDetay.TahakkukBaslikId);

                                DateTime? pTarih = ObjeDonustur.KentDate(pTahBaslik.TahakkukTarihi);
                                // KentDate gives a nullable date, and the lifted comparison with
                                // DateTime.Now.Date is true only for a value equal to today's
                                // midnight; a null never matches and falls to the iptal branch.
                                if (pTarih == DateTime.Now.Date)
                                {
                                    kSql = "";
                                    // Sums the cancellation and collection totals of the single
                                    // tahakkuk detail row; any positive amount stops the whole
                                    // save, and the surrounding scope rolls back what was written.
                                    kSql = @"SELECT SUM(IPTALTOPLAM) AS IPTALTOPLAM,             SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,
                                        SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,
                                            SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM
                                         From V_BVKTAHAKKUKTAHSILATDETAY
                                            Where BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(pDetay.Id);
                                    DataTable pTable2 = VtIslem.ExecuteReader(kSql);
                                    DataRow pRow = pTable2.Rows[0];
                                    decimal nIptalMiktari = ObjeDonustur.KentDecimal(pRow["IPTALTOPLAM"]);
                                    decimal nTahsilatMiktari = ObjeDonustur.KentDecimal(pRow["TAHSILATTOPLAM"]);
                                    decimal nOnaylıveOnaysızMiktarı = ObjeDonustur.KentDecimal(pRow["IPTALONAYLIVEONAYSIZTOPLAM"]);
                                    decimal nGercekveIptalMiktari = ObjeDonustur.KentDecimal(pRow["TAHSILATGERCEKVEIPTALTOPLAM"]);
                                    if (nIptalMiktari > 0)
                                    {
                                        iType.IslemSonuc = true;
                                        iType.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                                        return iType;
                                    }
                                    if (nOnaylıveOnaysızMiktarı > 0)
                                    {
                                        iType.IslemSonuc = true;
                                        iType.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(Onaylı/Onaysız)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                                        return iType;
                                    }
                                    if (nTahsilatMiktari > 0)
                                    {
                                        iType.IslemSonuc = true;
                                        iType.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                                        return iType;
                                    }
                                    if (nGercekveIptalMiktari > 0)
                                    {
                                        iType.IslemSonuc = true;
                                        iType.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(Gerçek/İptal)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                                        return iType;
                                    }
                                    // Created with the default option, this scope joins the
                                    // ambient pTransaction, so its Complete only votes; the update
                                    // and delete are committed or rolled back with the outer
                                    // scope.
                                    using (TransactionScope cTransaction = new TransactionScope())
                                    {
                                        try
                                        {
                                            // Stamps the row with this call's LogIslemNo, user and
                                            // system date right before it is deleted, so the last
                                            // values the deleted row held identify this operation.
                                            kSql = String.Format(@"UPDATE BvkTahakkukDetay
                                                                    SET 
                                                                    LOGISLEMNO = {0},
                                                                    SONKAYITKULLANICIID = {1},
                                                                    SONKAYITTARIHI = {2}
                                                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(DRow["BVKTAHAKKUKDETAYID"])),
                                                            SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                                            VtIslem.ExecuteNonQuery(kSql);
                                        }
                                        catch (Oracle.DataAccess.Client.OracleException ex)
                                        {
                                            iType.IslemSonuc = true;
                                            iType.IslemSonucAciklama = ex.Message;
                                            cTransaction.Dispose();
                                            return iType;
                                        }
                                        try
                                        {
                                            // The same-day row is removed outright rather than
                                            // cancelled.
                                            kSql = "Delete From BvkTahakkukDetay Where ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(DRow["BVKTAHAKKUKDETAYID"]));
                                            VtIslem.ExecuteNonQuery(kSql);
                                        }
                                        catch (Oracle.DataAccess.Client.OracleException ex)
                                        {
                                            iType.IslemSonuc = true;
                                            iType.IslemSonucAciklama = ex.Message;
                                            cTransaction.Dispose();
                                            return iType;
                                        }
                                        cTransaction.Complete();
                                    }
                                }
                                else
                                {
                                    // Older tahakkuk rows are not deleted but turned into iptal
                                    // detail entries that reverse their full amounts; year and
                                    // baslik id stay 0 here and are filled in once the baslik
                                    // exists.
                                    BvkTahakkukIptalDetayCL pIptalDetay = new BvkTahakkukIptalDetayCL();
                                    pIptalDetay.SetDegisenler(pIptalDetay.Id = 0);
                                    pIptalDetay.SetDegisenler(pIptalDetay.Yili = 0);
                                    pIptalDetay.SetDegisenler(pIptalDetay.TahakkukIptalBaslikId = 0);
                                    pIptalDetay.SetDegisenler(pIptalDetay.TahakkukDetayId = ObjeDonustur.KentLong(DRow["BVKTAHAKKUKDETAYID"]));
                                    pIptalDetay.SetDegisenler(pIptalDetay.TahakkukAciklama = ObjeDonustur.KentString(DRow["VERGIADI"]));
                                    pIptalDetay.SetDegisenler(pIptalDetay.BorcTutar = ObjeDonustur.KentDecimal(DRow["BORCTOPLAM"]));
                                    pIptalDetay.SetDegisenler(pIptalDetay.BorcKdv = ObjeDonustur.KentDecimal(DRow["BORCKDV"]));
                                    pIptalDetay.SetDegisenler(pIptalDetay.BorcToplam = ObjeDonustur.KentDecimal(DRow["BORCTOPLAM"]));
                                    pIptalDetay.SetDegisenler(pIptalDetay.IptalTutar = ObjeDonustur.KentDecimal(DRow["BORCTUTAR"]));
                                    pIptalDetay.SetDegisenler(pIptalDetay.IptalKdv = ObjeDonustur.KentDecimal(DRow["BORCKDV"]));
                                    pIptalDetay.SetDegisenler(pIptalDetay.IptalToplam = ObjeDonustur.KentDecimal(DRow["BORCTOPLAM"]));
                                    pIptalDetay.SetDegisenler(pIptalDetay.LogIslemNo = LogIslemNo);
                                    pIptalDetayList.Add(pIptalDetay);
                                }
                            }
                        }
                    }

                    // One iptal baslik is written for all collected entries, and only when at
                    // least one entry was collected.
                    if (pIptalDetayList.Count > 0)
                    {
                        int pIptalYili = ObjeDonustur.KentDateYil(pType.ServisKontrol.SistemTarih);
                        // The iptal number is the last one for the year of SistemTarih plus one; a
                        // last number of 12 gives 13.
                        long pIptalIslemNo = new BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(pIptalYili) + 1;

                        BvkTahakkukIptalBaslikCL pIptalBaslik = new BvkTahakkukIptalBaslikCL();
                        pIptalBaslik.SetDegisenler(pIptalBaslik.Id = 0);
                        pIptalBaslik.SetDegisenler(pIptalBaslik.Yili = pIptalYili);
                        pIptalBaslik.SetDegisenler(pIptalBaslik.IslemNo = pIptalIslemNo);
                        pIptalBaslik.SetDegisenler(pIptalBaslik.BolumTipi = 3);
                        pIptalBaslik.SetDegisenler(pIptalBaslik.SicilId = pSicil.Id);
                        pIptalBaslik.SetDegisenler(pIptalBaslik.IptalTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                        pIptalBaslik.SetDegisenler(pIptalBaslik.IptalAciklama = "Beyan Düzeltme");
                        pIptalBaslik.SetDegisenler(pIptalBaslik.DuzenlemeTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                        pIptalBaslik.SetDegisenler(pIptalBaslik.DuzenleyenKullaniciId = pType.ServisKontrol.KullaniciId);
                        pIptalBaslik.SetDegisenler(pIptalBaslik.KayitVarmi = false);
                        pIptalBaslik.SetDegisenler(pIptalBaslik.OnayTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                        pIptalBaslik.SetDegisenler(pIptalBaslik.OnayDurumu = 1);
                        pIptalBaslik.SetDegisenler(pIptalBaslik.OnayKullaniciId = pType.ServisKontrol.KullaniciId);
                        pIptalBaslik.SetDegisenler(pIptalBaslik.LogIslemNo = LogIslemNo);

                        BvkTahakkukIptalBaslikCL pIptalBaslik2 = new BvkTahakkukIptalBaslikCL();
                        // The baslik is saved first because its new Id is needed on every detail
                        // entry.
                        pIptalBaslik2 = new BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(pIptalBaslik, pType.ServisKontrol);
                        if (!pIptalBaslik2.KayitEdildimi)
                        {
                            iType.IslemSonuc = true;
                            iType.IslemSonucAciklama = pIptalBaslik2.SonucAciklama;
                            pTransaction.Dispose();
                            return iType;
                        }

                        // The detail entries are given the iptal year and the saved baslik Id
                        // before they are written.
                        foreach (BvkTahakkukIptalDetayCL pIptalDetay in pIptalDetayList)
                        {
                            pIptalDetay.SetDegisenler(pIptalDetay.Id = 0);
                            pIptalDetay.SetDegisenler(pIptalDetay.Yili = pIptalYili);
                            pIptalDetay.SetDegisenler(pIptalDetay.TahakkukIptalBaslikId = pIptalBaslik2.Id);
                        }

                        string pCevap = "";
                        // TahakkukIptalDetayKayit reports failure as a non-empty string; an empty
                        // string means all entries were saved.
                        pCevap = new BvkTahakkukIptalCI().TahakkukIptalDetayKayit(pIptalYili, pIptalBaslik2.Id, pIptalDetayList, pType.ServisKontrol);
                        if (pCevap.Length > 0)
                        {
                            iType.IslemSonuc = true;
                            iType.IslemSonucAciklama = pCevap;
                            pTransaction.Dispose();
                            return iType;
                        }
                    }
                }

                // Builds the new tahakkuk rows from the submitted list, whether or not anything
                // was cleared above.
                foreach (BvkTahakkukDetayCL pDetayList in pType.TahakkukDetayList)
                {
                    pYili = pDetayList.Yili;
                    pTaksitNo = pDetayList.TaksitNo;
                    // Sums the collected amount minus its cancelled part over all tahsilat rows
                    // for vergi kalemi 50 of this beyan, year and taksit; nvl turns missing values
                    // into 0.
                    kSql = " SELECT SUM(nvl(TUTAR,0)-nvl(IPTALTUTAR,0)) TUTAR FROM V_BVKTAHAKKUKTAHSILATDETAY D " +
                        "WHERE BVKBEYANID =" + SqlVtIslem.SqlKolonEkle(pType.Beyan.Id) + "  AND SBTVERGIKALEMIID =50 " +
                        "AND YILI=" + SqlVtIslem.SqlKolonEkle(pYili) + " AND TAKSITNO= " + SqlVtIslem.SqlKolonEkle(pTaksitNo);
                    DataTable oTable = VtIslem.ExecuteReader(kSql);
                    decimal nTutar = 0;
                    if (oTable.Rows.Count > 0)
                    {
                        nTutar = ObjeDonustur.KentDbDecimal(oTable.Rows[0]["TUTAR"]);
                    }

                    BvkTahakkukDetayCL pTahakkukDetay = new BvkTahakkukDetayCL();
                    pTahakkukDetay.Id = 0;
                    pTahakkukDetay.TahakkukBaslikId = 0;
                    pTahakkukDetay.VergiKalemiId = pDetayList.VergiKalemiId;
                    pTahakkukDetay.VadeTarihi = pDetayList.VadeTarihi;        
                    pTahakkukDetay.TahakkukSira = 0;
                    pTahakkukDetay.BeyanAltSira = 1;
                    pTahakkukDetay.Yili = pDetayList.Yili;
                    pTahakkukDetay.Donem = 0;
                    pTahakkukDetay.DonemSira = 0;
                    pTahakkukDetay.TaksitNo = pDetayList.TaksitNo;
                    pTahakkukDetay.Carpan = 1;
                    pTahakkukDetay.Bolen = 1;
                    pTahakkukDetay.Matrah = pDetayList.Matrah;
                    pTahakkukDetay.Muafiyet = 0;
                    pTahakkukDetay.NetMatrah = pDetayList.NetMatrah;
                    pTahakkukDetay.Vergi = pDetayList.Vergi;
                    // The new amount is the submitted Tutar less what is already collected. For
                    // example, a submitted 100 with 30 collected and 5 of it cancelled gives
                    // nTutar 25, so Tutar and Toplam are 75. Kdv is always 0 here.
                    pTahakkukDetay.Tutar = pDetayList.Tutar - nTutar;
                    pTahakkukDetay.Kdv = 0;

                    pTahakkukDetay.Toplam = pDetayList.Tutar - nTutar;
                    pTahakkukDetay.TahakkukTecilBaslikId = 0;
                    pTahakkukDetay.SetDegisenler(pTahakkukDetay.LogIslemNo = LogIslemNo);

                    pTahakkukDetayList.Add(pTahakkukDetay);
                }



                // The rows are written only when the client asked for them, the saved beyan has a
                // positive Id, and the list is not empty; otherwise the transaction completes
                // without new tahakkuk rows.
                if (pType.TahakkukDetayKayitEdilsinmi)
                {
                    if (iType.Beyan.Id > 0)
                    {
                        if (pTahakkukDetayList.Count > 0)
                        {
                            foreach (BvkTahakkukDetayCL pTahakkukDetay in pTahakkukDetayList)
                            {
                                pTahakkukDetay.SetDegisenler(pTahakkukDetay.LogIslemNo = LogIslemNo);
                            }

                            string pCevap = "";
                            pCevap = new BvkTahakkukCI().TahakkukKayit(pType.ModulKodu, iType.Beyan.Id, pType.TahakkukTarihi, pTahakkukDetayList, pType.ServisKontrol);
                            if (pCevap.Length > 0)
                            {
                                iType.IslemSonuc = true;
                                iType.IslemSonucAciklama = pCevap;
                                pTransaction.Dispose();
                                return iType;
                            }
                        }
                    }
                }


                // Reached only when no step failed; this commits the beyan, the Ctv detail, the
                // deletions, the iptal records and the new tahakkuk rows together.
                pTransaction.Complete();
            }

            return iType;
        }

        /// <summary>
        /// Removes a single tahakkuk detail row of a beyan. The beyan and the detail must exist,
        /// the detail's baslik must carry today's tahakkuk date, and the row must have no
        /// cancellation or collection totals. The row is then stamped and deleted in one
        /// transaction.
        /// </summary>
        public CtvBeyanTahakkukType BeyanTahakkukIptal(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string LogIslemNo = "";
            LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            BvkBeyanCL pBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!pBeyan.KayitVarmi)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return iType;
            }

            BvkTahakkukDetayCL pTahakkukDetay = new BvkTahakkukCI().TahakkukDetayOkuId(pType.TahakkukDetayId);
            if (!pTahakkukDetay.KayitVarmi)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Tahakkuk detay Id tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return iType;
            }
            BvkTahakkukBaslikCL pTahakkukBaslik = new BvkTahakkukCI().TahakkukBaslikOkuId(pTahakkukDetay.TahakkukBaslikId);
            DateTime? pTarih = ObjeDonustur.KentDate(pTahakkukBaslik.TahakkukTarihi);
            // A null date or any date other than today's midnight refuses the removal.
            if (pTarih != DateTime.Now.Date)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Bu Tahakkuk İptal Edemezsiz  Gün İçinde Değil";
                return iType;
            }
            string pSql = "";
            // The four sums cover plain and approved or unapproved cancellations and plain and
            // real-or-cancelled collections; any positive one blocks the removal, and the checks
            // run in this order, so the first positive total decides the message.
            pSql = @"SELECT SUM(IPTALTOPLAM) AS IPTALTOPLAM,
                            SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,
                            SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,
                            SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM
                     From V_BVKTAHAKKUKTAHSILATDETAY
                     Where BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(pTahakkukDetay.Id);
            DataTable pTable = VtIslem.ExecuteReader(pSql);
            DataRow pRow = pTable.Rows[0];
            decimal nIptalMiktari = ObjeDonustur.KentDecimal(pRow["IPTALTOPLAM"]);
            decimal nTahsilatMiktari = ObjeDonustur.KentDecimal(pRow["TAHSILATTOPLAM"]);
            decimal nOnaylıveOnaysızMiktarı = ObjeDonustur.KentDecimal(pRow["IPTALONAYLIVEONAYSIZTOPLAM"]);
            decimal nGercekveIptalMiktari = ObjeDonustur.KentDecimal(pRow["TAHSILATGERCEKVEIPTALTOPLAM"]);
          
            if (nIptalMiktari > 0)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return iType;
            }
            if (nOnaylıveOnaysızMiktarı > 0)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(Onaylı/Onaysız)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return iType;
            }
            if (nTahsilatMiktari > 0)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return iType;
            }
            if (nGercekveIptalMiktari > 0)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(Gerçek/İptal)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return iType;
            }
            // The stamp and the delete run in one scope, so a failure in the delete also rolls
            // back the stamp.
            using (TransactionScope pTransaction = new TransactionScope())
            {
                try
                {
                    // Writes this call's LogIslemNo, user and system date on the row before
                    // deleting it.
                    pSql = String.Format(@"UPDATE BvkTahakkukDetay
                                                                    SET 
                                                                    LOGISLEMNO = {0},
                                                                    SONKAYITKULLANICIID = {1},
                                                                    SONKAYITTARIHI = {2}
                                                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.TahakkukDetayId),
                                            SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                    VtIslem.ExecuteNonQuery(pSql);
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    iType.IslemSonuc = true;
                    iType.IslemSonucAciklama = ex.Message;
                    pTransaction.Dispose();
                    return iType;
                }
                try
                {
                    pSql = "Delete From BvkTahakkukDetay Where ID = " + SqlVtIslem.SqlKolonEkle(pType.TahakkukDetayId);
                    VtIslem.ExecuteNonQuery(pSql);
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    iType.IslemSonuc = true;
                    iType.IslemSonucAciklama = ex.Message;
                    pTransaction.Dispose();
                    return iType;
                }
                // Runs only when both statements succeeded.
                pTransaction.Complete();
            }

            return iType;
        }

        /// <summary>
        /// Cancels a whole beyan accepted today. It deletes the Ctv detail, then every tahakkuk
        /// baslik of the beyan together with its detail rows, each stamped first, and finally hands
        /// the beyan to BvkBeyanCI.Iptal. Every tahakkuk baslik must also be dated today, so one
        /// older baslik makes the call fail and roll back everything deleted so far.
        /// </summary>
        public CtvBeyanTahakkukType BeyanIptal(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string LogIslemNo = "";
            LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            string kSql = "";

            BvkBeyanCL pBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!pBeyan.KayitVarmi)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                return iType;
            }

            // Both dates pass through the same KentDate conversion before comparing, so the
            // KabulTarihi must fall on the current day.
            DateTime? pTarih = ObjeDonustur.KentDate(pBeyan.KabulTarihi);
            DateTime? pTarih2 = ObjeDonustur.KentDate(DateTime.Now);
            if (pTarih != pTarih2)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Kabul Tarihi ile Sistem Tarihi Aynı değil";
                return iType;
            }

            kSql = "SELECT ID FROM BVKBEYANHESAPEMLAK WHERE BVKBEYANID= " + pType.BeyanId.ToString();
            DataTable pTable = new DataTable();
            pTable = VtIslem.ExecuteReader(kSql);

            // The Ctv detail delete, all tahakkuk deletions and the Iptal call share this scope
            // and are committed together only at the end.
            using (TransactionScope pTransaction = new TransactionScope())
            {
                // The Ctv detail is read by the beyan id, and its BeyanId is what the update and
                // delete below match on.
                BvkBeyanDetayCtvCL pCtv = new BvkBeyanDetayCtvCI().OkuId(pType.BeyanId);
                if (!pCtv.KayitVarmi)
                {
                    iType.IslemSonuc = true;
                    iType.IslemSonucAciklama = "Ctv Vergisi Id tanımlı değil";
                    return iType;
                }

                try
                {
                    // Stamps the Ctv detail with this call's LogIslemNo, user and date before
                    // deleting it by beyan id.
                    kSql = String.Format(@"UPDATE BVKBEYANDETAYCTV
                                                                    SET 
                                                                    LOGISLEMNO = {0},
                                                                    SONKAYITKULLANICIID = {1},
                                                                    SONKAYITTARIHI = {2}
                                                                    WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pCtv.BeyanId),
                                            SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                    VtIslem.ExecuteNonQuery(kSql);

                    kSql = "Delete From BVKBEYANDETAYCTV Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pCtv.BeyanId);
                    VtIslem.ExecuteNonQuery(kSql);
                }
                catch (Exception ex)
                {
                    iType.IslemSonuc = true;
                    iType.IslemSonucAciklama = ex.Message;
                    pTransaction.Dispose();
                    return iType;
                }

                // pTable is reused for the baslik list and, inside the loop, for each baslik's
                // detail list. The foreach has already taken the rows of the baslik table, so
                // reassigning the variable inside does not change which basliks are visited.
                kSql = "SELECT ID FROM BVKTAHAKKUKBASLIK WHERE BVKBEYANID= " + pType.BeyanId.ToString();
                pTable = VtIslem.ExecuteReader(kSql);
                foreach (DataRow pRow in pTable.Rows)
                {
                    BvkTahakkukBaslikCL pTahakkukBaslik = new BvkTahakkukCI().TahakkukBaslikOkuId(ObjeDonustur.KentDbLong(pRow["ID"]));
                    if (!pTahakkukBaslik.KayitVarmi)
                    {
                        iType.IslemSonuc = true;
                        iType.IslemSonucAciklama = "Tahakkuk Baslik Id tanımlı değil";
                        return iType;
                    }
                    // Each baslik must carry today's tahakkuk date; the first one that does not
                    // ends the call and its scope rolls back.
                    pTarih = ObjeDonustur.KentDate(pTahakkukBaslik.TahakkukTarihi);
                    pTarih2 = ObjeDonustur.KentDate(DateTime.Now);
                    if (pTarih != pTarih2)
                    {
                        iType.IslemSonuc = true;
                        iType.IslemSonucAciklama = "Tahakkuk Tarihi ile Sistem Tarihi Aynı değil";
                        return iType;
                    }

                    // Detail rows are deleted before their baslik, so no detail is left pointing
                    // at a removed baslik.
                    kSql = "SELECT ID FROM BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKBASLIKID= " + ObjeDonustur.KentDbLong(pRow["ID"]).ToString();
                    pTable = VtIslem.ExecuteReader(kSql);
                    foreach (DataRow pRow1 in pTable.Rows)
                    {
                        BvkTahakkukDetayCL pTahakkukDetay = new BvkTahakkukCI().TahakkukDetayOkuId(ObjeDonustur.KentDbLong(pRow1["ID"]));
                        if (!pTahakkukBaslik.KayitVarmi)
                        {
                            iType.IslemSonuc = true;
                            iType.IslemSonucAciklama = "Tahakkuk Baslik Id tanımlı değil";
                            return iType;
                        }

                        // Each detail row is stamped with LogIslemNo, user and date, then deleted
                        // by its Id.
                        try
                        {
                            kSql = String.Format(@"UPDATE BVKTAHAKKUKDETAY
                                                                    SET 
                                                                    LOGISLEMNO = {0},
                                                                    SONKAYITKULLANICIID = {1},
                                                                    SONKAYITTARIHI = {2}
                                                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(pTahakkukDetay.Id),
                                                SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                            VtIslem.ExecuteNonQuery(kSql);

                            kSql = "Delete From BVKTAHAKKUKDETAY Where ID = " + SqlVtIslem.SqlKolonEkle(pTahakkukDetay.Id);
                            VtIslem.ExecuteNonQuery(kSql);
                        }
                        catch (Exception ex)
                        {
                            iType.IslemSonuc = true;
                            iType.IslemSonucAciklama = ex.Message;
                            pTransaction.Dispose();
                            return iType;
                        }
                    }

                    // With all its detail gone, the baslik itself is stamped and deleted the same
                    // way.
                    try
                    {
                        kSql = String.Format(@"UPDATE BVKTAHAKKUKBASLIK
                                                                    SET 
                                                                    LOGISLEMNO = {0},
                                                                    SONKAYITKULLANICIID = {1},
                                                                    SONKAYITTARIHI = {2}
                                                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(pTahakkukBaslik.Id),
                                                SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        VtIslem.ExecuteNonQuery(kSql);

                        kSql = "Delete From BVKTAHAKKUKBASLIK Where ID = " + SqlVtIslem.SqlKolonEkle(pTahakkukBaslik.Id);
                        VtIslem.ExecuteNonQuery(kSql);
                    }
                    catch (Exception ex)
                    {
                        iType.IslemSonuc = true;
                        iType.IslemSonucAciklama = ex.Message;
                        pTransaction.Dispose();
                        return iType;
                    }
                }

                // The beyan carries the same LogIslemNo into Iptal as the deleted rows.
                pBeyan.LogIslemNo = LogIslemNo;

                // Iptal signals failure through a non-empty SonucAciklama on the returned beyan,
                // which rolls back everything above.
                iType.Beyan = new BvkBeyanCI().Iptal(pBeyan, pType.ServisKontrol);
                if (iType.Beyan.SonucAciklama.Length > 0)
                {
                    iType.IslemSonuc = true;
                    iType.IslemSonucAciklama = iType.Beyan.SonucAciklama;
                    pTransaction.Dispose();
                    return iType;
                }

                // Commits the Ctv detail deletion, the tahakkuk deletions and the beyan
                // cancellation together.
                pTransaction.Complete();
            }
            return iType;
        }

        /// <summary>
        /// Finds the sicil by code and returns its other beyans, with the current BeyanId passed
        /// along, as the only Data table.
        /// </summary>
        public CtvBeyanTahakkukType DigerBeyanlar(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            iType.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            DataTable pTable = new CtvBeyanTahakkukCI().DigerBeyanlar(iType.Sicil.Id, pType.BeyanId);
            iType.Data.Tables.Add(pTable);

            return iType;
        }

        /// <summary>
        /// Same lookup and result as DigerBeyanlar: the sicil by code, then its other beyans as one
        /// table.
        /// </summary>
        public CtvBeyanTahakkukType SicilDigerBeyanlar(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            iType.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            DataTable pTable = new CtvBeyanTahakkukCI().DigerBeyanlar(iType.Sicil.Id, pType.BeyanId);
            iType.Data.Tables.Add(pTable);

            return iType;
        }

        /// <summary>
        /// Returns the tahakkuk detail table of a beyan, filtered by the given vergi kalemleri and
        /// tur.
        /// </summary>
        public CtvBeyanTahakkukType Tahakkuk(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable pTable = new CtvBeyanTahakkukCI().CtvBeyanTahakkukDetayOku(pType.BeyanId, pType.VergiKalemileri, pType.Tur);
            iType.Data.Tables.Add(pTable);

            return iType;
        }

        /// <summary>
        /// Returns the usulsuzluk prices for a year and vergi kalemi as a single table.
        /// </summary>
        public CtvBeyanTahakkukType UsulsuzlukOkuKey(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable pTable = new SbtUsulsuzlukFiyatlariCI().UsulsuzlukOkuKey(pType.Yili, pType.VergiKalemiId);
            iType.Data.Tables.Add(pTable);

            return iType;
        }
        #endregion
        #region CtvBeyanDigerTahakkukForm
        /// <summary>
        /// Adds extra tahakkuk rows to an existing beyan that already has a Ctv detail. The rows
        /// are written in a transaction only when TahakkukDetayKayitEdilsinmi is set and the list
        /// is not empty. After commit the beyan's full tahakkuk detail is read back and returned as
        /// the only table.
        /// </summary>
        public CtvBeyanTahakkukType CtvBeyanDigerTahakkukKayit(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The filter is cleared so the detail read at the end returns every vergi kalemi of
            // the beyan.
            pType.VergiKalemileri = "";

            string LogIslemNo = "";
            LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            BvkBeyanCL pBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!pBeyan.KayitVarmi)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Beyan tanımlı değil(CtvBeyanTahakkuk.Svc_CtvkBeyanDigerTahakkukKayit)";
                return iType;
            }

            // A beyan without a Ctv detail record is refused before any write.
            BvkBeyanDetayCtvCL pCtv = new BvkBeyanDetayCtvCI().OkuId(pType.BeyanId);
            if (!pCtv.KayitVarmi)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Beyan detay(CtvDetay) tanımlı değil(CtvBeyanTahakkuk.Svc_CtvBeyanDigerTahakkukKayit)";
                return iType;
            }

            // With nothing to write, the scope still completes and the method goes on to return
            // the current detail table.
            using (TransactionScope pTransaction = new TransactionScope())
            {
                if (pType.TahakkukDetayKayitEdilsinmi)
                {
                    if (pBeyan.Id > 0)
                    {
                        if (pType.TahakkukDetayList.Count > 0)
                        {
                            // The submitted rows are stamped in place with this call's LogIslemNo
                            // before being saved.
                            foreach (BvkTahakkukDetayCL pTahakkukDetay in pType.TahakkukDetayList)
                            {
                                pTahakkukDetay.LogIslemNo = LogIslemNo;
                            }

                            string pCevap = "";
                            // A non-empty answer from TahakkukKayit means failure; the scope is
                            // disposed without completion, so no row is kept.
                            pCevap = new BvkTahakkukCI().TahakkukKayit(pType.ModulKodu, pBeyan.Id, pType.TahakkukTarihi, pType.TahakkukDetayList, pType.ServisKontrol);
                            if (pCevap.Length > 0)
                            {
                                iType.IslemSonuc = true;
                                iType.IslemSonucAciklama = pCevap;
                                pTransaction.Dispose();
                                return iType;
                            }
                        }
                    }
                }

                pTransaction.Complete();
            }

            // Runs after the scope has ended, so it sees the committed rows.
            DataTable pTable = new BvkBeyanDetayCtvCI().CtvBeyanTahakkukDetayOku(pType.BeyanId, pType.VergiKalemileri);
            iType.Data.Tables.Add(pTable);

            return iType;
        }

        /// <summary>
        /// Returns only the calling user's CtvYetki record, read by the user id in ServisKontrol.
        /// </summary>
        public CtvBeyanTahakkukType BeyanDuzelt(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            iType.CtvYetki = new CtvYetkiCI().OkuKey(pType.ServisKontrol.KullaniciId);

            return iType;
        }
        #endregion
        #region CtvBeyanSubeDegistirForm
        /// <summary>
        /// Reads a sicil sube by the sicil id and sube code taken from the request's SicilSube.
        /// </summary>
        public CtvBeyanTahakkukType SubeKoduOku(CtvBeyanTahakkukType pType)
        {
            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            iType.SicilSube = new BvkSicilSubeCI().OkuKey(pType.SicilSube.BvkScilId, pType.SicilSube.Kodu);

            return iType;

        }
        #endregion
        #region CtvBeyanAdresDegistirForm
        /// <summary>
        /// Moves a beyan to the bagimsiz bolum found by the given AdresNo. The beyan gets a new
        /// beyan sira at the new address and its target and bolum ids are rewritten. The old bolum
        /// and its bina are removed when their AdresNo or KpsKodu is 12 characters long. A
        /// BVKBEYANTASIMA row records the old and new sicil, bolum, AdresNo and sira. All writes
        /// share one transaction.
        /// </summary>
        public CtvBeyanTahakkukType AdresTasima(CtvBeyanTahakkukType pType)
        {
            String LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            CtvBeyanTahakkukType iType = new CtvBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            NumBagimsizBolumCL pYeniBagimsizBolum = new NumBagimsizBolumCL();
            NumBagimsizBolumCL pBagimsizBolum = new NumBagimsizBolumCL();

            BvkBeyanCL pBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!pBeyan.KayitVarmi)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Beyan tanımlı değil";
                return iType;
            }

            BvkSicilCL pSicil = new BvkSicilCI().OkuId(pBeyan.SicilId);
            if (!pSicil.KayitVarmi)
            {
                iType.IslemSonuc = true;
                iType.IslemSonucAciklama = "Sicil tanımlı değil";
                return iType;
            }

            // The new bolum comes from the AdresNo in the request and the old one from the beyan's
            // stored bagimsiz bolum id.
            pYeniBagimsizBolum = new NumBagimsizBolumCI().AdresNoOku(pType.AdresNo);
            pBagimsizBolum = new NumBagimsizBolumCI().OkuId(pBeyan.BagimsizBolumId);

            NumBinaCL pYeniBina = new NumBinaCL();
            NumBinaCL pBina = new NumBinaCL();
            pYeniBina = new NumBinaCI().OkuId(pYeniBagimsizBolum.NumBinaid);
            pBina = new NumBinaCI().OkuId(pBagimsizBolum.NumBinaid);

            long pBagimsizBolumId;
            long pBinaId;
            pBagimsizBolumId = pYeniBagimsizBolum.Id;
            pBinaId = pBagimsizBolum.Id;

            using (TransactionScope pTransaction = new TransactionScope())
            {
                // The sira is numbered at the new bolum: the last sira there for the beyan's
                // bolge, sekli and tipi plus one, so a bolum whose last sira is 2 gives 3.
                long pBeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pBeyan.BolgeId, pBeyan.BeyanSekli, pBagimsizBolumId, 0, pBeyan.BeyanTipi);
                pBeyanSira = pBeyanSira + 1;

                // Points HEDEFID and NUMBAGIMSIZBOLUMID at the new bolum, resets DETAYKOD to 0 and
                // writes the new sira; sicil id and sicil beyan sira are written back unchanged.
                string kSql = @"UPDATE BVKBEYAN SET 
                                HEDEFID = " + SqlVtIslem.SqlKolonEkle(pBagimsizBolumId) + @",
                                DETAYKOD = 0,
                                BEYANSIRA = " + SqlVtIslem.SqlKolonEkle(pBeyanSira) + @",
                                SICILBEYANSIRA = " + SqlVtIslem.SqlKolonEkle(pBeyan.SicilBeyanSira) + @",
                                BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pBeyan.SicilId) + @",
                                NUMBAGIMSIZBOLUMID = " + SqlVtIslem.SqlKolonEkle(pBagimsizBolumId) + @",
                                LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(LogIslemNo) + @"
                                WHERE ID = " + SqlVtIslem.SqlKolonEkle(pBeyan.Id);
                try
                {
                    VtIslem.ExecuteNonQuery(kSql);

                }
                catch (Exception ex)
                {
                    iType.IslemSonuc = true;
                    iType.IslemSonucAciklama = ex.Message;
                    pTransaction.Dispose();
                    return iType;
                }

                // The old bolum is removed only when its AdresNo converts to a 12-character
                // string.
                if (ObjeDonustur.KentString(pBagimsizBolum.AdresNo).Length == 12)
                {
                    try
                    {
                        // Failures of this stamp and of the delete below are caught and the move
                        // goes on.
                        kSql = String.Format(@"UPDATE NUMBAGIMSIZBOLUM
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pBagimsizBolum.Id),
                                                  SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                                  SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                                  SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        VtIslem.ExecuteNonQuery(kSql);

                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // The ID > 0 condition keeps this from matching a bolum whose Id is 0.
                        kSql = "Delete FROM NUMBAGIMSIZBOLUM WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(pBagimsizBolum.Id);
                        VtIslem.ExecuteNonQuery(kSql);
                    }
                    catch (Exception)
                    {
                    }

                }

                // The old bina is removed only when the old bolum's BinaBilgi.KpsKodu is 12
                // characters long, and it is addressed through the old bolum's NumBinaid.
                if (ObjeDonustur.KentString(pBagimsizBolum.BinaBilgi.KpsKodu).Length == 12)
                {

                    try
                    {
                        kSql = String.Format(@"UPDATE NUMBINA
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pBagimsizBolum.NumBinaid),
                                                 SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                                 SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                                 SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        VtIslem.ExecuteNonQuery(kSql);

                    }
                    catch (Exception)
                    {
                       
                    }
                    try
                    {
                        kSql = "Delete FROM NUMBINA WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(pBagimsizBolum.NumBinaid);
                        VtIslem.ExecuteNonQuery(kSql);
                    }
                    catch (Exception)
                    {
                    }

                }

                // The hour and minute are stored in their own columns next to the system date.
                int pSaat = ObjeDonustur.KentInt(DateTime.Now.Hour);
                int pDakika = ObjeDonustur.KentInt(DateTime.Now.Minute);

                KentIdReturn neID;
                neID = new KentIdReturn();
                // VtIslem.VtDorlezaId yields the key used for the history record; the UPDATE below
                // fills the BVKBEYANTASIMA row with that ID.
                neID = VtIslem.VtDorlezaId("BVKBEYANTASIMA", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, null);
                long pID = neID.PkValue;

                // Records the move. Both the old and new sicil columns hold the same sicil, the
                // old columns take the old bolum's id and AdresNo, and both sira columns take the
                // beyan's sira as read before the move.
                kSql = @"UPDATE BVKBEYANTASIMA SET 
                        BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pBeyan.Id) + @",
                                BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyan.BeyanTipi) + @",
                                ISLEMTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",  
                                SAAT = " + SqlVtIslem.SqlKolonEkle(pSaat) + @",  
                                DAKIKA = " + SqlVtIslem.SqlKolonEkle(pDakika) + @",  
                                SICILIDESKI = " + SqlVtIslem.SqlKolonEkle(pSicil.Id) + @",
                                SICILKODUESKI = " + SqlVtIslem.SqlKolonEkle(pSicil.Kodu) + @",
                                NUMBAGIMSIZBOLUMIDESKI = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pBagimsizBolum.Id)) + @",
                                ADRESNOESKI = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pBagimsizBolum.AdresNo)) + @",   
                                BEYANSIRAESKI = " + SqlVtIslem.SqlKolonEkle(pBeyan.BeyanSira) + @",     
                                SICILIDYENI = " + SqlVtIslem.SqlKolonEkle(pSicil.Id) + @",      
                                SICILKODUYENI = " + SqlVtIslem.SqlKolonEkle(pSicil.Kodu) + @",       
                                NUMBAGIMSIZBOLUMIDYENI = " + SqlVtIslem.SqlKolonEkle(pYeniBagimsizBolum.Id) + @",       
                                ADRESNOYENI = " + SqlVtIslem.SqlKolonEkle(pYeniBagimsizBolum.AdresNo) + @",       
                                BEYANSIRAYENI = " + SqlVtIslem.SqlKolonEkle(pBeyan.BeyanSira) + @",         
                                ILKKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                                ILKKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",       
                                SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                                SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",  
                                LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(LogIslemNo) + @",
                                LINKID = 0 
                                WHERE ID = " + SqlVtIslem.SqlKolonEkle(pID);
                try
                {
                    VtIslem.ExecuteNonQuery(kSql);
                }
                catch (Exception ex)
                {
                    iType.IslemSonuc = true;
                    iType.IslemSonucAciklama = ex.Message;
                    pTransaction.Dispose();
                    return iType;
                }

                // Commits the beyan update, any removal of the old bolum and bina, and the history
                // row together.
                pTransaction.Complete();
            }


            return iType;
        }
        #endregion
    }
}
