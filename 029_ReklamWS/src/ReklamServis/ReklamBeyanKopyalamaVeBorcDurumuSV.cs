/*
 * Two service classes over advertising declarations, each public method first passing the
 * request's ServisKontrol to ServisIstekIslemCI.IstekKontrol. ReklamBeyanKopyalamaSV reads a
 * declaration with its registry, detail and scope rows, and saves a copy. Saving validates the
 * input, then inserts the declaration, its detail and every scope row inside one TransactionScope,
 * all stamped with one log number. ReklamBorcDurumuSV reads registries and runs SQL over the debt
 * and declaration views for BEYANTIPI 9. Its results come back as DataTables named BEYANLAR,
 * DETAYLAR and REKLAMBORC in the response's Data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;
using Reklam.Lib.CInterface;
using Reklam.WS.CIslem;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;
using Kent.Common;

namespace Reklam.WS.ReklamServis
{
public class ReklamBeyanKopyalamaSV : IReklamBeyanKopyalamaSV
{
    /// <summary>
    /// Returns early with only Beyan filled when the id has no record, leaving Sicil, detail and
    /// scope list unset. Otherwise the registry is looked up through the declaration's SicilId, and
    /// detail and scope rows through the requested BeyanId.
    /// </summary>
    public ReklamBeyannKopyalamaType BeyanOku(ReklamBeyannKopyalamaType pType)
    {
        ReklamBeyannKopyalamaType cType = new ReklamBeyannKopyalamaType();
        ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

        cType.Beyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(pType.BeyanId);
        if (cType.Beyan.KayitVarmi == false)
            return cType;

        cType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(cType.Beyan.SicilId);
        cType.BvkBeyanDetayReklamCL = new BvkBeyanDetayReklamCI().OkuId(pType.BeyanId);
        cType.BvkBeyanKapsamReklamCLList = new BvkBeyanKapsamReklamCI().Liste(pType.BeyanId);
        return cType;
    }
    /// <summary>
    /// Reads only the registry by its code; no declaration data is filled.
    /// </summary>
    public ReklamBeyannKopyalamaType SicilOkuKey(ReklamBeyannKopyalamaType pType)
    {
        ReklamBeyannKopyalamaType cType = new ReklamBeyannKopyalamaType();
        ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

        cType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
        return cType;
    }
    /// <summary>
    /// Each failed check returns at once with IslemSonuc set and the message in IslemSonucAciklama,
    /// so later checks and all inserts are skipped. The declaration must be written before the
    /// detail and scope rows, since they take its new Id.
    /// </summary>
    public ReklamBeyannKopyalamaType Kayit(ReklamBeyannKopyalamaType pType)
    {
        ReklamBeyannKopyalamaType cType = new ReklamBeyannKopyalamaType();
        ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

        // One tick-based value is computed once and written to the declaration, the detail and
        // every scope row, so all rows of one copy share it.
        string sLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
        //Ana kontroller bitti... //
        SabitTanitimlar.Lib.CLib.SbtBolgeCL bvkBolgeCL = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pType.Beyan.BolgeId);
        if (bvkBolgeCL.KayitVarmi == false)
        {
            cType.IslemSonuc = true;
            cType.IslemSonucAciklama = "Bölge tanımlı değil(CtvBeyanTahakkuk.Svc_Kayit)";
            return cType;
        }
        BireyKurum.Lib.CLib.BvkSicilCL bvkSicilCL = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(pType.Beyan.SicilId);
        if (bvkSicilCL.KayitVarmi == false)
        {
            cType.IslemSonuc = true;
            cType.IslemSonucAciklama = "Sicil tanımlı değil(CtvBeyanTahakkuk.Svc_Kayit)";
            return cType;
        }
        // The form is compared after KentInt conversion, so only 1 or 2 pass; for example 0 or 3
        // is rejected.
        if (ObjeDonustur.KentInt(pType.Beyan.BeyanSekli) != 1 && ObjeDonustur.KentInt(pType.Beyan.BeyanSekli) != 2)
        {
            cType.IslemSonuc = true;
            cType.IslemSonucAciklama = "Beyan alma şekli hatalı (GayriMenkülden veya Sicilden) (1 veya 2)-(CtvBeyanTahakkuk.Svc_Kayit)";
            return cType;
        }

        if (new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuIdVarMi(pType.Beyan.BagimsizBolumId) == false)
        {
            cType.IslemSonuc = true;
            cType.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(CtvBeyanTahakkuk.Svc_Kayit)";
            return cType;
        }

        // Both declaration dates and the request's start and hang dates must be valid dates; the
        // last two are later copied into every scope row.
        if (ObjeDonustur.KentIsDate(pType.Beyan.BeyanTarihi) == false)
        {
            cType.IslemSonuc = true;
            cType.IslemSonucAciklama = "Beyan tarihi boş geçilemez(CtvBeyanTahakkuk.Svc_Kayit)";
            return cType;
        }
        if (ObjeDonustur.KentIsDate(pType.Beyan.KabulTarihi) == false)
        {
            cType.IslemSonuc = true;
            cType.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(CtvBeyanTahakkuk.Svc_Kayit)";
            return cType;
        }
        if (ObjeDonustur.KentIsDate(pType.BaşlamaTarihi) == false)
        {
            cType.IslemSonuc = true;
            cType.IslemSonucAciklama = "Başlama tarihi oluşturulmamış(CtvBeyanTahakkuk.Svc_Kayit)";
            return cType;
        }
        if (ObjeDonustur.KentIsDate(pType.AsilisTarihi) == false)
        {
            cType.IslemSonuc = true;
            cType.IslemSonucAciklama = "Asilis tarihi oluşturulmamış(CtvBeyanTahakkuk.Svc_Kayit)";
            return cType;
        }
        //Kontroller Bitti...

        if (pType.Beyan.Id == 0 && pType.Beyan.BeyanSira == 0)
        {
            // Runs only for a new declaration (Id 0) with no sequence given: the last sequence for
            // this region, form, unit and type plus one is used, so a last value of 4 gives 5.
            // This read happens before the transaction opens.
            pType.Beyan.BeyanSira = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuSonBeyanSira(pType.Beyan.BolgeId
                                                                                        , pType.Beyan.BeyanSekli
                                                                                        , pType.Beyan.BagimsizBolumId
                                                                                        , 0
                                                                                        , pType.Beyan.BeyanTipi) + 1;
        }
        // Each early return below disposes the scope without Complete, which rolls back whatever
        // was enlisted in it, so a failure leaves none of the copy's rows committed.
        using (System.Transactions.TransactionScope Tx = new System.Transactions.TransactionScope())
        {
            // The target is taken from the independent unit and the detail code is forced to 0
            // before insert.
            pType.Beyan.HedefId = pType.Beyan.BagimsizBolumId;
            pType.Beyan.DetayKod = 0;
            pType.Beyan.LogIslemNo = sLogIslemNo;
            //Önce Bvk_Beyan ekleniyor...//
            cType.Beyan = new BireyKurum.WS.CIslem.BvkBeyanCI().Kayit(pType.Beyan, pType.ServisKontrol);
            
            // The declaration's own SonucAciklama is passed back as the result message.
            if (cType.Beyan.KayitEdildimi == false)
            {
                cType.IslemSonuc = true;
                cType.IslemSonucAciklama = cType.Beyan.SonucAciklama;
                Tx.Dispose();
                return cType;
            }
            //Önce Bvk_BeyanDetayReklam ekleniyor...//
            pType.BvkBeyanDetayReklamCL.BeyanId = cType.Beyan.Id;
            // The detail row gets the freshly assigned declaration Id from the previous step and
            // the shared log number.
            pType.BvkBeyanDetayReklamCL.LogIslemNo = sLogIslemNo;
            cType.BvkBeyanDetayReklamCL = new BvkBeyanDetayReklamCI().Kayit(pType.BvkBeyanDetayReklamCL, pType.ServisKontrol);
            if (cType.BvkBeyanDetayReklamCL.KayitEdildimi == false)
            {
                cType.IslemSonuc = true;
                cType.IslemSonucAciklama = cType.BvkBeyanDetayReklamCL.SonucAciklama;
                Tx.Dispose();
                return cType;
            }

            // This instance is replaced by each insert's result; with an empty list no scope row
            // is written and the transaction still completes with the declaration and detail.
            Reklam.Lib.CLib.BvkBeyanKapsamReklamCL bvkBeyanKapsamReklamCL = new Reklam.Lib.CLib.BvkBeyanKapsamReklamCL();
            foreach (Reklam.Lib.CLib.BvkBeyanKapsamReklamCL pCL in pType.BvkBeyanKapsamReklamCLList)
            {
                // Each assignment is made inside the SetDegisenler call, so the value passed is
                // the one just assigned. The row is reset as new: Id 0, owner set to the new
                // declaration, dates from the request, end date cleared and end reason emptied.
                pCL.SetDegisenler(pCL.BeyanId = cType.Beyan.Id);
                pCL.SetDegisenler(pCL.LogIslemNo = sLogIslemNo);
                pCL.SetDegisenler(pCL.Id = 0);
                pCL.SetDegisenler(pCL.BaslamaTarihi = pType.BaşlamaTarihi);
                pCL.SetDegisenler(pCL.AsilisTarihi = pType.AsilisTarihi);
                pCL.SetDegisenler(pCL.BitisTarihi = null);
                pCL.SetDegisenler(pCL.BitisNedeni = "");

                bvkBeyanKapsamReklamCL = new BvkBeyanKapsamReklamCI().Kayit(pCL, pType.ServisKontrol);
                // One failing scope row aborts the whole copy, including rows already inserted in
                // this loop.
                if (bvkBeyanKapsamReklamCL.KayitEdildimi == false)
                {
                    cType.IslemSonuc = true;
                    cType.IslemSonucAciklama = bvkBeyanKapsamReklamCL.SonucAciklama;
                    Tx.Dispose();
                    return cType;
                }
            }
            // Commits only after the declaration, detail and every scope row report KayitEdildimi.
            Tx.Complete();
        }
        // The response carries the saved declaration and detail; its scope list is not filled
        // here.
        return cType;
    }
}

public class ReklamBorcDurumuSV : IReklamBorcDurumuSV
{
    /// <summary>
    /// The command is matched exactly and case-sensitively; any value other than OKUID or OKUKEY
    /// returns null instead of a response.
    /// </summary>
    public SicilType Islem(string komut, SicilType pType)
    {
        SicilType cType = new SicilType();
        ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
        if (komut == "OKUID")
        {
            cType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(pType.Sicil.Id);
            return cType;
        }
        else if (komut == "OKUKEY")
        {
            cType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.Sicil.Kodu);
            return cType;
        }
        return null;
    }

    /// <summary>
    /// The CTE marks declarations with VARMI 1 when a joined debt row has BORCTOPLAM above 0, else
    /// 0, which includes declarations with no debt row because the LEFT JOIN yields a null total.
    /// The outer query lists the declarations with that flag, address and unit number.
    /// </summary>
    public ReklamBorcDurumuType BeyanDoldur(ReklamBorcDurumuType pType)
    {
        ReklamBorcDurumuType cType = new ReklamBorcDurumuType();
        ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
        cType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);

        string sSQLFrom = "";
        // A code of 0 or less adds no filter, so every BEYANTIPI 9 declaration is listed; the same
        // condition is used in the CTE and in the outer query.
        if (pType.SicilKodu > 0)
            sSQLFrom += " AND B.SICILKODU=" + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);

        string sSQL = "";
        sSQL = "WITH BORCUVARMI AS(SELECT DISTINCT B.BVKBEYANID, " + Environment.NewLine;
        sSQL += " CASE " + Environment.NewLine;
        sSQL += " WHEN O.BORCTOPLAM>0 THEN 1" + Environment.NewLine;
        sSQL += " ELSE 0" + Environment.NewLine;
        sSQL += " END VARMI" + Environment.NewLine;
        sSQL += "" + Environment.NewLine;
        sSQL += " FROM V_BVKBEYAN B " + Environment.NewLine;
        sSQL += " LEFT JOIN V_BVKBORC O ON O.BVKBEYANID=B.BVKBEYANID" + Environment.NewLine;
        sSQL += "" + Environment.NewLine;
        sSQL += " WHERE B.BEYANTIPI=9 " + sSQLFrom + ")" + Environment.NewLine;
        sSQL += "" + Environment.NewLine;
        // The constant SEC 1 column marks every row as selected in the returned table.
        sSQL += " SELECT 1 SEC,B.BVKBEYANID,B.BEYANTARIHI,FN_NUMADRES(B.NUMBAGIMSIZBOLUMID) BEYANADRES,V.VARMI,N.BAGIMSIZADRESNO ADRESNO,B.BEYANSIRA" + Environment.NewLine;
        sSQL += "  " + Environment.NewLine;
        sSQL += "" + Environment.NewLine;
        sSQL += " FROM V_BVKBEYAN B" + Environment.NewLine;
        sSQL += " LEFT JOIN BORCUVARMI V ON V.BVKBEYANID=B.BVKBEYANID" + Environment.NewLine;
        sSQL += " LEFT JOIN V_NUMBAGIMSIZ N ON N.BAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID" + Environment.NewLine;
        sSQL += "" + Environment.NewLine;
        sSQL += " WHERE B.BEYANTIPI=9 " + sSQLFrom;

        sSQL += " ORDER BY B.BEYANTARIHI ";
        // The rows come back ordered by declaration date in a table named BEYANLAR.
        var ds = VtIslem.ExecuteReader(sSQL);
        ds.TableName = "BEYANLAR";
        cType.Data.Tables.Add(ds);
        return cType;
    }
    /// <summary>
    /// Debt rows are matched to ad rows where the ad's REKLAMSIRA equals the debt's BEYANALTSIRA.
    /// The TOPLAM column is net of cancellations while the gross goes out as TUTAR; 100 with 20
    /// cancelled gives 80.
    /// </summary>
    public ReklamBorcDurumuType DetayDoldur(ReklamBorcDurumuType pType)
    {
        ReklamBorcDurumuType cType = new ReklamBorcDurumuType();
        ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
        cType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);

        string sSQLFrom = "";
        // An empty string adds no filter and returns all BEYANTIPI 9 debts. A null value passes
        // this check and becomes IN (NULL) through SayiListesi, which matches no rows.
        if (pType.SeciliBeyanlar != "")
            sSQLFrom += " AND B.BVKBEYANID IN (" + SayiListesi(pType.SeciliBeyanlar) + ")";
        string sSQL = "";
        sSQL = "SELECT B.BVKBEYANID,B.BEYANALTSIRA,1 SEC,R.REKLAMSIRA,R.EBAT1,R.EBAT2,R.YON,R.VERGIADI,R.ACIKLAMA,B.TAHAKKUKTARIHI,B.TAHAKKUKNO,B.VADETARIHI," + Environment.NewLine;
        sSQL += " B.TOPLAM TUTAR,B.IPTALTOPLAM,B.TOPLAM-B.IPTALTOPLAM TOPLAM,B.BORCTUTAR,B.BORCKDV,B.BORCTOPLAM,FN_NUMADRES(B.NUMBAGIMSIZBOLUMID) BEYANADRES" + Environment.NewLine;
        sSQL += "" + Environment.NewLine;
        sSQL += " FROM V_BVKBORC B" + Environment.NewLine;
        sSQL += " LEFT JOIN V_REKLAMBEYANDAKIREKLAMLAR R ON R.BVKBEYANID=B.BVKBEYANID AND R.REKLAMSIRA=B.BEYANALTSIRA" + Environment.NewLine;
        sSQL += "" + Environment.NewLine;
        sSQL += " WHERE B.BEYANTIPI=9 " + sSQLFrom;

        sSQL += " ORDER BY B.NUMBAGIMSIZBOLUMID,R.REKLAMSIRA ";
        var ds = VtIslem.ExecuteReader(sSQL);
        // The result table is named DETAYLAR and ordered by unit and ad sequence.
        ds.TableName = "DETAYLAR";
        cType.Data.Tables.Add(ds);
        return cType;
    }
    /// <summary>
    /// Uses the same selection and ad join as DetayDoldur but returns report columns plus the
    /// unit's address number in a table named REKLAMBORC.
    /// </summary>
    public ReklamBorcDurumuType RaporDoldur(ReklamBorcDurumuType pType)
    {
        ReklamBorcDurumuType cType = new ReklamBorcDurumuType();
        ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
        cType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);

        string sSQLFrom = "";
        if (pType.SeciliBeyanlar != "")
            sSQLFrom += " AND B.BVKBEYANID IN (" + SayiListesi(pType.SeciliBeyanlar) + ")";
        string sSQL = "";
        sSQL = "SELECT FN_NUMADRES(B.NUMBAGIMSIZBOLUMID) BEYANADRES,R.VERGIADI,B.VADETARIHI,B.BORCTUTAR,B.BORCKDV,B.BORCTOPLAM,N.BAGIMSIZADRESNO ADRESNO,B.BEYANSIRA" + Environment.NewLine;
        sSQL += "" + Environment.NewLine;
        sSQL += " FROM V_BVKBORC B " + Environment.NewLine;
        sSQL += " LEFT JOIN V_REKLAMBEYANDAKIREKLAMLAR R ON R.BVKBEYANID=B.BVKBEYANID AND B.BEYANALTSIRA=R.REKLAMSIRA " + Environment.NewLine;
        sSQL += " LEFT JOIN V_NUMBAGIMSIZ N ON N.BAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID" + Environment.NewLine;
        sSQL += "" + Environment.NewLine;
        sSQL += " WHERE B.BEYANTIPI=9 " + sSQLFrom;

        sSQL += " ORDER BY B.NUMBAGIMSIZBOLUMID,R.REKLAMSIRA ";
        var ds = VtIslem.ExecuteReader(sSQL);
        ds.TableName = "REKLAMBORC";
        cType.Data.Tables.Add(ds);
        return cType;
    }

    public ReklamBorcDurumuType SicilGetir(ReklamBorcDurumuType pType)
    {
        ReklamBorcDurumuType cType = new ReklamBorcDurumuType();
        ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
        // Only the registry is read by code; no table is added.
        cType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
        return cType;
    }

    /// <summary>
    /// Builds the IN list from comma-separated text, keeping only parts that parse as integers in
    /// the invariant culture and rewriting them. For example "12, x ,7" becomes "12,7". With no
    /// valid number it returns NULL, so the IN filter matches nothing.
    /// </summary>
    private static string SayiListesi(string pListe)
    {
        List<string> sayilar = new List<string>();
        foreach (string parca in (pListe ?? "").Split(','))
        {
            long sayi;
            if (long.TryParse(parca.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out sayi))
                sayilar.Add(sayi.ToString(CultureInfo.InvariantCulture));
        }
        return sayilar.Count > 0 ? string.Join(",", sayilar) : "NULL";
    }
}
}
