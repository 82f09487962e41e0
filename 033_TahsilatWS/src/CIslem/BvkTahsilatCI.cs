/*
 * Reads collection records from database tables and maps each column into a CL object:
 * receipt-number rows, receipt headers and receipt detail lines. Each ID reader sets KayitVarmi
 * and passes every column assignment through SetDegisenler. The key lookup and the detail list do
 * not map rows themselves. They select matching IDs and hand each one to the ID readers, so all
 * column mapping happens in one place per table. The header reader also fetches the subscriber
 * address and the user's name. The detail reader can add accrual, declaration, plate and
 * property-type data. When nothing matches, callers get an empty object (not null) with KayitVarmi
 * left unset, or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Kent.Common;
using BelmeRo.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using Tahsilat.Lib.CLib;

namespace Tahsilat.WS.CIslem
{
    /// <summary>
    /// Has no fields and keeps no state between calls; every method runs its queries through the
    /// static VtIslem helpers.
    /// </summary>
    public class BvkTahsilatCI
    {
        /// <summary>
        /// Returns a BVKTAHSILATNO row mapped into BvkTahsilatNoCL; callers should check
        /// KayitVarmi, because a missing ID still returns a new, unfilled object.
        /// </summary>
        public BvkTahsilatNoCL TahsilatNoOkuId(long id)
        {
            BvkTahsilatNoCL cl = new BvkTahsilatNoCL();
            // The ID > 0 filter means an id of zero or below matches nothing and yields the empty
            // object.
            string q = "Select * FROM BVKTAHSILATNO WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(q);
            if (dt.Rows.Count > 0)
            {
                // If more than one row came back, each would overwrite the same object and the
                // last row would win.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cl.KayitVarmi = true;
                    // An assignment expression yields the assigned value, so SetDegisenler
                    // receives the same value that was just stored on the property.
                    cl.SetDegisenler(cl.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    cl.SetDegisenler(cl.Yili = ObjeDonustur.KentDbInt(dt.Rows[i]["YILI"]));
                    cl.SetDegisenler(cl.TahsilatNo = ObjeDonustur.KentDbLong(dt.Rows[i]["TAHSILATNO"]));
                    cl.SetDegisenler(cl.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    cl.SetDegisenler(cl.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    cl.SetDegisenler(cl.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    cl.SetDegisenler(cl.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    cl.SetDegisenler(cl.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    cl.SetDegisenler(cl.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }

            return cl;
        }


        /// <summary>
        /// Maps one BVKTAHSILATMAKBUZBASLIK row into the header object. It then runs up to two more
        /// lookups: the subscriber address and the name of the user who saved the row last.
        /// </summary>
        public BvkTahsilatMakbuzBaslikCL TahsilatMakbuzBaslikOkuId(long id)
        {
            BvkTahsilatMakbuzBaslikCL cl = new BvkTahsilatMakbuzBaslikCL();
            string q = "Select * FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(q);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cl.KayitVarmi = true;
                    cl.SetDegisenler(cl.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    cl.SetDegisenler(cl.Yili = ObjeDonustur.KentDbInt(dt.Rows[i]["YILI"]));
                    // Several properties read columns with other names, such as TAHSVEZNEID into
                    // VezneId, SBTBANKAID into BankaId and BVKSICILID into SicilId; keep these
                    // pairs in step when renaming either side.
                    cl.SetDegisenler(cl.VezneId = ObjeDonustur.KentDbLong(dt.Rows[i]["TAHSVEZNEID"]));
                    cl.SetDegisenler(cl.MakbuzSeri = ObjeDonustur.KentDbString(dt.Rows[i]["MAKBUZSERI"]));
                    cl.SetDegisenler(cl.MakbuzNosu = ObjeDonustur.KentDbLong(dt.Rows[i]["MAKBUZNO"]));
                    cl.SetDegisenler(cl.OdemeSekli = ObjeDonustur.KentDbInt(dt.Rows[i]["ODEMESEKLI"]));
                    cl.SetDegisenler(cl.OdemeTipi = ObjeDonustur.KentDbInt(dt.Rows[i]["ODEMETIPI"]));
                    cl.SetDegisenler(cl.OdemeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ODEMETARIHI"]));
                    cl.SetDegisenler(cl.OdemeNo = ObjeDonustur.KentDbString(dt.Rows[i]["ODEMENO"]));
                    cl.SetDegisenler(cl.BankaTahsilatIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["BANKATAHSILATISLEMNO"]));
                    cl.SetDegisenler(cl.MakbuzTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["MAKBUZTARIHI"]));
                    cl.SetDegisenler(cl.VtTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["VTTARIHI"]));
                    cl.SetDegisenler(cl.Saat = ObjeDonustur.KentDbInt(dt.Rows[i]["SAAT"]));
                    cl.SetDegisenler(cl.Dakika = ObjeDonustur.KentDbInt(dt.Rows[i]["DAKIKA"]));
                    cl.SetDegisenler(cl.Saniye = ObjeDonustur.KentDbInt(dt.Rows[i]["SANIYE"]));
                    cl.SetDegisenler(cl.BankaId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTBANKAID"]));
                    cl.SetDegisenler(cl.SicilId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"]));
                    cl.SetDegisenler(cl.AboneId = ObjeDonustur.KentDbLong(dt.Rows[i]["SUABONETANITIMIID"]));

                    // The address query runs only for a positive subscriber id, so headers with no
                    // subscriber keep the class default for AboneAdres.
                    if (cl.AboneId > 0)
                    {
                        string qAbone = "SELECT  FN_NUMADRES(NUMBAGIMSIZBOLUMID) ADRES FROM SUABONETANITIMI WHERE ID=" + cl.AboneId;
                        DataTable dtAbone = VtIslem.ExecuteReader(qAbone);

                        // Rows[0] is read with no row-count check, so this step needs the
                        // SUABONETANITIMI row for AboneId to exist; with no row, indexing the
                        // table throws.
                        cl.SetDegisenler(cl.AboneAdres = ObjeDonustur.KentDbString(dtAbone.Rows[0]["ADRES"]));
                    }
                    cl.SetDegisenler(cl.TahsilatNoId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHSILATNOID"]));

                    cl.SetDegisenler(cl.EkspresVezneBeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKEKSPRESVEZNEBEYANID"]));
                    cl.SetDegisenler(cl.EkspresVezneIslemNo = ObjeDonustur.KentDbLong(dt.Rows[i]["EKSPRESVEZNEISLEMNO"]));

                    // The Sicil fields are read from columns of the header row itself, not from a
                    // separate registry lookup.
                    cl.SetDegisenler(cl.SicilKodu = ObjeDonustur.KentDbLong(dt.Rows[i]["SICILKODU"]));
                    cl.SetDegisenler(cl.SicilTcKimlikNo = ObjeDonustur.KentDbLong(dt.Rows[i]["SICILTCKIMLIKNO"]));
                    cl.SetDegisenler(cl.SicilVergiDairesi = ObjeDonustur.KentDbString(dt.Rows[i]["SICILVERGIDAIRESI"]));
                    cl.SetDegisenler(cl.SicilVergiNosu = ObjeDonustur.KentDbLong(dt.Rows[i]["SICILVERGINO"]));
                    cl.SetDegisenler(cl.SicilAdi = ObjeDonustur.KentDbString(dt.Rows[i]["SICILADI"]));
                    cl.SetDegisenler(cl.SicilSoyadi = ObjeDonustur.KentDbString(dt.Rows[i]["SICILSOYADI"]));
                    cl.SetDegisenler(cl.SicilYetkilisi = ObjeDonustur.KentDbString(dt.Rows[i]["SICILYETKILISI"]));
                    cl.SetDegisenler(cl.SicilBabaAdi = ObjeDonustur.KentDbString(dt.Rows[i]["SICILBABAADI"]));
                    cl.SetDegisenler(cl.SicilAnaAdi = ObjeDonustur.KentDbString(dt.Rows[i]["SICILANAADI"]));
                    cl.SetDegisenler(cl.SicilDogumYeri = ObjeDonustur.KentDbString(dt.Rows[i]["SICILDOGUMYERI"]));
                    cl.SetDegisenler(cl.SicilDogumTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SICILDOGUMTARIHI"]));
                    cl.SetDegisenler(cl.IptalDurumu = ObjeDonustur.KentDbInt(dt.Rows[i]["IPTALDURUMU"]));
                    cl.SetDegisenler(cl.IptalAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["IPTALACIKLAMA"]));
                    cl.SetDegisenler(cl.IptalTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["IPTALTARIHI"]));
                    cl.SetDegisenler(cl.IptalVtTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["IPTALVTTARIHI"]));
                    cl.SetDegisenler(cl.IptalSaat = ObjeDonustur.KentDbInt(dt.Rows[i]["IPTALSAAT"]));
                    cl.SetDegisenler(cl.IptalDakika = ObjeDonustur.KentDbInt(dt.Rows[i]["IPTALDAKIKA"]));
                    cl.SetDegisenler(cl.IptalSaniye = ObjeDonustur.KentDbInt(dt.Rows[i]["IPTALSANIYE"]));

                    
                    cl.SetDegisenler(cl.VezneAdi = ObjeDonustur.KentDbString(dt.Rows[i]["TAHSVEZNEADI"]));

                    cl.SetDegisenler(cl.MakbuzMesaji = ObjeDonustur.KentDbString(dt.Rows[i]["MAKBUZMESAJI"]));
                    // The audit columns (log number, first and last user, first and last date,
                    // link) follow the same pattern used by the other two readers.
                    cl.SetDegisenler(cl.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    cl.SetDegisenler(cl.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    cl.SetDegisenler(cl.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    cl.SetDegisenler(cl.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    cl.SetDegisenler(cl.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    cl.SetDegisenler(cl.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));


                    KullaniciCL kullanici;
                    // Looks up the user by SonKayitKullaniciId, which is assigned a few lines
                    // above. This call must therefore stay after that mapping, or it would search
                    // with the default id.
                    kullanici = BelmeRo.WS.CIslem.KullaniciIslemleriCI.OkuId(cl.SonKayitKullaniciId);
                    // KullaniciAdi is set only when the user exists. It is assigned directly
                    // rather than through SetDegisenler, unlike the column-backed fields.
                    if (kullanici.KayitVarmi)
                        cl.KullaniciAdi = kullanici.ADI;

                }
            }

            return cl;
        }

        /// <summary>
        /// Finds a header by year, cash desk id, receipt series and receipt number, then loads it
        /// fully through TahsilatMakbuzBaslikOkuId.
        /// </summary>
        public BvkTahsilatMakbuzBaslikCL TahsilatMakbuzBaslikOkuKey(int yili, long vezenId, string seri, long makbuzNo)
        {
            BvkTahsilatMakbuzBaslikCL cl = new BvkTahsilatMakbuzBaslikCL();
            // Only ID is selected here, because the full mapping, including the address and user
            // lookups, is done by the ID reader.
            string q = "Select ID FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                       " AND YILI = " + SqlVtIslem.SqlKolonEkle(yili) +
                       " AND TAHSVEZNEID = " + SqlVtIslem.SqlKolonEkle(vezenId) +
                       " AND MAKBUZSERI = " + SqlVtIslem.SqlKolonEkle(seri) +
                       " AND MAKBUZNO = " + SqlVtIslem.SqlKolonEkle(makbuzNo);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(q);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each matching ID replaces cl, so with duplicates the last row returned is
                    // the one kept; with none, the empty object from the start is returned.
                    cl = TahsilatMakbuzBaslikOkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }

            return cl;
        }

        /// <summary>
        /// Maps one BVKTAHSILATMAKBUZDETAY row. When pKokuneIn is true and the line links to an
        /// accrual detail, it also fills accrual, declaration, vehicle and property-type fields
        /// from views.
        /// </summary>
        public BvkTahsilatMakbuzDetayCL TahsilatMakbuzDetayOkuId(long id, bool pKokuneIn)
        {
            BvkTahsilatMakbuzDetayCL cl = new BvkTahsilatMakbuzDetayCL();
            string q = "Select * FROM BVKTAHSILATMAKBUZDETAY WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(q);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cl.KayitVarmi = true;
                    cl.SetDegisenler(cl.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    cl.SetDegisenler(cl.MakbuzBaslikId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHSILATMAKBUZBASLIKID"]));
                    cl.SetDegisenler(cl.MakbuzSatirNo = ObjeDonustur.KentDbInt(dt.Rows[i]["MAKBUZSATIRNO"]));
                    cl.SetDegisenler(cl.MakbuzSatirNoSayac = ObjeDonustur.KentDbInt(dt.Rows[i]["MAKBUZSATIRNOSAYAC"]));
                    cl.SetDegisenler(cl.TahakkukDetayId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKDETAYID"]));
                    cl.SetDegisenler(cl.TahsilatNoId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHSILATNOID"]));
                    cl.SetDegisenler(cl.Aciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]));
                    // Tutar, Kdv, Toplam, Gecikme, HesaplananGecikme and SonucToplam are each read
                    // as stored. No sum or check is done here, so the amounts are only as
                    // consistent as the row.
                    cl.SetDegisenler(cl.Tutar = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TUTAR"]));
                    cl.SetDegisenler(cl.Kdv = ObjeDonustur.KentDbDecimal(dt.Rows[i]["KDV"]));
                    cl.SetDegisenler(cl.Toplam = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TOPLAM"]));
                    cl.SetDegisenler(cl.Gecikme = ObjeDonustur.KentDbDecimal(dt.Rows[i]["GECIKME"]));
                    cl.SetDegisenler(cl.HesaplananGecikme = ObjeDonustur.KentDbDecimal(dt.Rows[i]["HESAPLANANGECIKME"]));
                    cl.SetDegisenler(cl.SonucToplam = ObjeDonustur.KentDbDecimal(dt.Rows[i]["SONUCTOPLAM"]));
                    cl.SetDegisenler(cl.VadeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["VADETARIHI"]));
                    cl.SetDegisenler(cl.TutarSekli = ObjeDonustur.KentDbInt(dt.Rows[i]["TUTARSEKLI"]));
                    cl.SetDegisenler(cl.TutarSekliAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["TUTARSEKLIACIKLAMA"]));
                    cl.SetDegisenler(cl.SatirSayacAdedi = ObjeDonustur.KentDbInt(dt.Rows[i]["SATIRSAYACADEDI"]));

                    cl.SetDegisenler(cl.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    cl.SetDegisenler(cl.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    cl.SetDegisenler(cl.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    cl.SetDegisenler(cl.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    cl.SetDegisenler(cl.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    cl.SetDegisenler(cl.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));

                    DataTable dtTmp = null;
                    // Both conditions are needed: a line with TahakkukDetayId 0 or below, or a
                    // call with pKokuneIn false, returns only the table columns and skips every
                    // extra query.
                    if (cl.TahakkukDetayId > 0 && pKokuneIn)
                    {
                        GelirBolumleri gelirBolum = new GelirBolumleri();
                        GelirBeyanTipleri tip = new GelirBeyanTipleri();

                        // detayId is the accrual detail key used to find this line's row in
                        // V_BVKTAHAKKUKDETAY.
                        long detayId = cl.TahakkukDetayId;

                        // FN_NUMADRES turns the independent-unit id into the declaration address
                        // in the same query, so no separate address lookup is needed.
                        q = " SELECT TAHAKKUKTARIHI,BVKBEYANID,SICILBEYANSIRA,BEYANSIRA,BEYANACIKLAMA,BEYANTIPI,YILI,TAKSITNO,VERGIADI,SBTVERGIKALEMIID, FN_NUMADRES(NUMBAGIMSIZBOLUMID) AS BEYANADRES " +
                            " FROM V_BVKTAHAKKUKDETAY v " +
                            " WHERE BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(detayId);

                        dtTmp = null;
                        dtTmp = VtIslem.ExecuteReader(q);

                        // tahakkukTarihi has no initial value. It is assigned and used only inside
                        // the row-found branch below, which the compiler accepts because both
                        // happen in that same branch.
                        DateTime? tahakkukTarihi;
                        // These locals start at zero or empty. When the view returns no row, they
                        // keep those values, so the property-type branch further down is skipped,
                        // because beyanTipi and sbtVergiId are both 0.
                        int beyanTipi = 0;
                        int gelirBeyanTipi = 0;
                        int yil = 0;
                        int taksitNo = 0;
                        long bvkBeyanId = 0;
                        long bvkSicilSira = 0;
                        long beyanSira = 0;
                        long sbtVergiId = 0;
                        string beyanAciklama = "";
                        string beyanAdresi = "";
                        string vergiAdi = "";

                        if (dtTmp.Rows.Count > 0)
                        {
                            tahakkukTarihi = ObjeDonustur.KentDate(dtTmp.Rows[0]["TAHAKKUKTARIHI"]);
                            bvkBeyanId = ObjeDonustur.KentLong(dtTmp.Rows[0]["BVKBEYANID"]);
                            bvkSicilSira = ObjeDonustur.KentLong(dtTmp.Rows[0]["SICILBEYANSIRA"]);
                            beyanSira = ObjeDonustur.KentLong(dtTmp.Rows[0]["BEYANSIRA"]);
                            beyanAciklama = ObjeDonustur.KentString(dtTmp.Rows[0]["BEYANACIKLAMA"]);
                            beyanTipi = ObjeDonustur.KentInt(dtTmp.Rows[0]["BEYANTIPI"]);
                            // The declaration type from the view is turned into a section type by
                            // GelirBeyanTipleri. That section type decides whether the
                            // vehicle-permit lookup runs, and it is stored as BolumTipi.
                            gelirBeyanTipi = tip.GelirBeyanTipiToBolumTipi(beyanTipi);
                            yil = ObjeDonustur.KentInt(dtTmp.Rows[0]["YILI"]);
                            taksitNo = ObjeDonustur.KentInt(dtTmp.Rows[0]["TAKSITNO"]);
                            beyanAdresi = ObjeDonustur.KentString(dtTmp.Rows[0]["BEYANADRES"]);
                            vergiAdi = ObjeDonustur.KentString(dtTmp.Rows[0]["VERGIADI"]);
                            sbtVergiId = ObjeDonustur.KentLong(dtTmp.Rows[0]["SBTVERGIKALEMIID"]);



                            //arac çalışma ruhsatı
                            string aracPlakaKodu = "";
                            string aracPlakaKooperatifAdi = "";

                            // Only declarations mapped to the vehicle working-permit section go on
                            // to read plate and cooperative data; others keep empty strings for
                            // both.
                            if (gelirBeyanTipi == gelirBolum.BolumTipi_AracCalismaRuhsati)
                            {
                                //beyan kodundan beyan seçilir
                                q = "SELECT DETAYKOD FROM V_BVKBEYAN WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(bvkBeyanId);
                                // The declaration's DETAYKOD is used as GUZERGAHPLAKASICILID in
                                // the plate query below.
                                long detayKod = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(q));

                                // Before querying the plate view, the code checks that the
                                // GUZERGAHPLAKA table exists; when it does not, the plate fields
                                // stay empty.
                                VtIslem vt = new VtIslem();

                                //ilgili tablo varmı kontrol edilir
                                if (vt.VtTabloVarmi("", "GUZERGAHPLAKA"))
                                {
                                    // Only the first matching plate row is used, even if the
                                    // registry id has several vehicles.
                                    q = "Select GUZERGAHPLAKAKODU, GUZERGAHKOOPADI FROM V_GUZERGAHPLAKASICILDETAY " +
                                        "WHERE GUZERGAHPLAKASICILID = " + SqlVtIslem.SqlKolonEkle(detayKod);
                                    DataTable dtAraclar = VtIslem.ExecuteReader(q);
                                    if (dtAraclar.Rows.Count > 0)
                                    {
                                        aracPlakaKodu = ObjeDonustur.KentString(dtAraclar.Rows[0]["GUZERGAHPLAKAKODU"]);
                                        aracPlakaKooperatifAdi = ObjeDonustur.KentString(dtAraclar.Rows[0]["GUZERGAHKOOPADI"]);
                                    }
                                }

                            }

                            // These enrichment fields are set directly, not through SetDegisenler,
                            // unlike the table columns mapped above.
                            cl.BvkTahakkukTarihi = tahakkukTarihi;
                            cl.BvkBeyanId = bvkBeyanId;
                            cl.BvkSicilBeyanSira = bvkSicilSira;
                            cl.BvkBeyanSira = beyanSira;
                            cl.BvkBeyanAciklama = beyanAciklama;
                            cl.BeyanTipi = beyanTipi;
                            cl.BolumTipi = gelirBeyanTipi;
                            cl.BvkTahakkukYili = yil;
                            cl.BvkTaksitNo = taksitNo;
                            cl.BvkBeyanAdresi = beyanAdresi;
                            cl.BvkTahakkukVergiAdi = vergiAdi;
                            cl.AracPlakaKodu = aracPlakaKodu;
                            cl.AracPlakaKooperatifAdi = aracPlakaKooperatifAdi;
                        }

                        //emlak harci ise
                        if (beyanTipi == 1 && sbtVergiId == 1) //1: emlak tipi beyan , 1 vergi kalemi id: emlak
                        {
                            // Only one row is read (ROWNUM=1), so when a declaration has several
                            // property rows, its type comes from whichever row the database
                            // returns first.
                            q = " SELECT BEYANTURU FROM BVKBEYANHESAPEMLAK WHERE " +
                                "  ROWNUM=1 AND  BVKBEYANID= " + SqlVtIslem.SqlKolonEkle(bvkBeyanId);

                            dtTmp = VtIslem.ExecuteReader(q);
                            if (dtTmp.Rows.Count > 0)
                            {
                                // Any value other than 11 gives İşyeri; when no property row
                                // exists, BeyanTuru is left as it was.
                                if (ObjeDonustur.KentDbInt(dtTmp.Rows[0][0]) == 11) //11 meskene işaret eder
                                    cl.BeyanTuru = "Mesken";
                                else
                                    cl.BeyanTuru = "İşyeri";
                            }
                        }
                    }
                }
            }

            return cl;
        }

        /// <summary>
        /// Lists the detail lines of one receipt header. Each line is fully loaded, with
        /// enrichment, through TahsilatMakbuzDetayOkuId.
        /// </summary>
        public List<BvkTahsilatMakbuzDetayCL> TahsilatMakbuzDetayList(long pMakbuzBaslikId, bool pSatirNoSayac)
        {
            List<BvkTahsilatMakbuzDetayCL> liste = new List<BvkTahsilatMakbuzDetayCL>();
            BvkTahsilatMakbuzDetayCL cl = new BvkTahsilatMakbuzDetayCL();

            string q = "Select ID FROM BVKTAHSILATMAKBUZDETAY WHERE ID > 0 ";
            q = q + " AND BVKTAHSILATMAKBUZBASLIKID = " + SqlVtIslem.SqlKolonEkle(pMakbuzBaslikId);

            // With pSatirNoSayac true, only rows whose MAKBUZSATIRNOSAYAC is 0 are kept; false
            // returns every counter row for each line number.
            if (pSatirNoSayac)
                q += " AND MAKBUZSATIRNOSAYAC = 0 ";

            // Sorting by line number and then counter gives, for example, rows (1,0), (1,1), (2,0)
            // in that order.
            q += " ORDER BY MAKBUZSATIRNO, MAKBUZSATIRNOSAYAC";

            DataTable dt = VtIslem.ExecuteReader(q);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // This new instance is replaced at once by the object returned from the next
                    // call.
                    cl = new BvkTahsilatMakbuzDetayCL();
                    // Always passes true, so every line in the list runs its own accrual query and
                    // possibly the plate and property queries. A receipt with 10 lines costs at
                    // least 11 queries.
                    cl = TahsilatMakbuzDetayOkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]), true);
                    liste.Add(cl);
                }
            }

            // Returns an empty list, not null, when the header has no matching detail rows.
            return liste;
        }
    }
}
