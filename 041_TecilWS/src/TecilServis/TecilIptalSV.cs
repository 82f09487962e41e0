/*
 * Cancels a tecil (a restructuring of a sicil's debts under a beyan) and lists a sicil's missed
 * installments, behind the ITecilIptalSV interface. AksatilanTaksitler checks the request's
 * ServisKontrol, then returns the DataTable from TecilIptalCI inside the result's GridListe. Islem
 * checks the tecil type, the sicil, the tecil header, that the beyan matches and that the tecil is
 * not already cancelled, then totals payments on the principal tecil item. Inside one new
 * transaction it writes a tahakkuk iptal header with detail rows for the beyan's debts, re-accrues
 * each pre-tecil debt less the share already paid, and marks the tecil header cancelled.
 * Validation and save failures come back through IslemSonuc and IslemSonucAciklama, and a failed
 * save rolls back everything written before it.
 */
namespace Tecil.WS.TecilServis
{
    /// <summary>
    /// İptal olmuş tecil servis katmanı
    /// </summary>
    public class TecilIptalSV : Tecil.Lib.CInterface.ITecilIptalSV
    {
        /// <summary>
        /// Sicilin tahakkuk edilen aksatılan taksit borçlarını geri dönderir(normal/terkin sonrası 3.olan taksitleri de getirecek)
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Tecil.Lib.CInterface.TecilIptalType AksatilanTaksitler(Tecil.Lib.CInterface.TecilIptalType pType)
        {
            // A new result object is built, and only its GridListe is filled here; nothing from
            // pType is copied into it.
            Tecil.Lib.CInterface.TecilIptalType rType = new Tecil.Lib.CInterface.TecilIptalType();
            //INTERFACE KONTROL
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The query runs only after IstekKontrol has accepted the request, and pType is passed
            // through to TecilIptalCI unchanged.
            System.Data.DataTable dt = new Tecil.WS.CIslem.TecilIptalCI().AksatilanTaksitler(pType);

            // Tables.Add throws if the returned table already belongs to another DataSet, so the
            // table must be newly built by TecilIptalCI.
            rType.GridListe.Tables.Add(dt);
            return rType;
        }

        /// <summary>
        /// Tecil iptal işlemi yapılmasını sağlar
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Tecil.Lib.CInterface.TecilIptalType Islem(Tecil.Lib.CInterface.TecilIptalType pType)
        {
            // This ten-minute timeout is passed to the TransactionScope below; a transaction that
            // runs longer is aborted and its writes are not kept.
            System.TimeSpan islemSuresi = new System.TimeSpan(0, 10, 0);

            // Each early exit below sets IslemSonuc to true and puts its reason in
            // IslemSonucAciklama, ending with the method name in parentheses.
            Tecil.Lib.CInterface.TecilIptalType rType = new Tecil.Lib.CInterface.TecilIptalType();

            //INTERFACE KONTROL
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The current time in ticks, as a string, is stamped on the iptal header, on every
            // iptal and tahakkuk detail, and on the tecil header update, so all records from one
            // call share one value.
            string LogIslemNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // The general parameters are read once. The principal tecil item finds the paid rows,
            // and all three ids are left out of the re-accrual query.
            Tecil.Lib.CLib.TecilGenelParametreCL parameter = new Tecil.WS.CIslem.TecilGenelParametreCI().Oku();
            long TecilVergiKalemiId = parameter.VergiKalemiIdTecil;
            long TecilFaizVergiKalemiId = parameter.VergiKalemiIdTecilFaizi;
            long TecilTufeUfeVergiKalemiId = parameter.VergiKalemiIdTecilTefeUfe;

            // strSql is reused for every query in the method and rebuilt before each one.
            string strSql = "";
            //Yapı elverişli mi

            if (pType.TecilTipi != 1 && pType.TecilTipi != 2 && pType.TecilTipi != 3 && pType.TecilTipi != 4 && pType.TecilTipi != 5 &&
                pType.TecilTipi != 6 && pType.TecilTipi != 7 && pType.TecilTipi != 8 && pType.TecilTipi != 9)
            {
                // Only tecil types 1 to 9 are accepted. For example, 0 or 10 returns here before
                // any database read.
                rType.IslemSonuc = true;
                rType.IslemSonucAciklama = "Tecil tipi(1/2/3/4/5/6/7/8/9) olmak zorundadır(TecilIptal.Svc-Islem)";
                return rType;
            }

            // The sicil is looked up by pType.SicilId, and KayitVarmi false ends the call.
            BireyKurum.Lib.CLib.BvkSicilCL bvkSicilCL = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(pType.SicilId);
            if (!bvkSicilCL.KayitVarmi)
            {
                rType.IslemSonuc = true;
                rType.IslemSonucAciklama = "Sicil tanımlı değil(TecilIptal.Svc-Islem)";
                return rType;
            }

            //***** İptali istenen Tecil var mi??
            Tecil.Lib.CLib.BvkTahakkukTecilBaslikCL tecilCl = new Tecil.WS.CIslem.BvkTahakkukTecilCI().TahakkukTecilBaslikOkuKey(pType.TecilTipi, pType.SicilId, pType.IslemNo);
            if (!tecilCl.KayitVarmi)
            {
                rType.IslemSonuc = true;
                rType.IslemSonucAciklama = "Tecil başlık tanımlı değil(TecilIptal.Svc-Islem)";
                return rType;
            }

            // Later queries filter by pType.BeyanId while links use tecilCl.Id, so the two must
            // point at the same beyan.
            if (pType.BeyanId != tecilCl.BeyanId)
            {
                rType.IslemSonuc = true;
                rType.IslemSonucAciklama = "Tecil başlık beyan farklı(TecilIptal.Svc-Islem)";
                return rType;
            }

            // The final UPDATE sets BasvuruIptal to 1, so a second call for the same tecil stops
            // here.
            if (tecilCl.BasvuruIptal == 1)
            {
                rType.IslemSonuc = true;
                rType.IslemSonucAciklama = "Tecil farklı bir yerde zaten iptal edilmiş!(TecilIptal.Svc-Islem)";
                return rType;
            }

            // This is the last check. The database reads that follow run only for a valid sicil,
            // tecil and beyan.
            BireyKurum.Lib.CLib.BvkBeyanCL bvkBeyanCL = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(pType.BeyanId);
            if (!bvkBeyanCL.KayitVarmi)
            {
                rType.IslemSonuc = true;
                rType.IslemSonucAciklama = "Beyan tanımlı değil(TecilIptal.Svc-Islem)";
                return rType;
            }

            //******
            //Tecile esas ana borç(GTN), TANGENB, KONUTARIZAGELIRI borçlarını bulunması aslında için gerekli
            strSql = " SELECT BVKTAHAKKUKDETAYID, TOPLAM, IPTALTOPLAM" +
                     @" FROM V_BVKTAHAKKUKDETAY " +
                     @" WHERE BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BeyanId) +
                     @"       AND SBTVERGIKALEMIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(TecilVergiKalemiId);
            // Returns the beyan's detail rows on the principal tecil item; a TAHSILAT column is
            // added next to hold each row's paid total.
            System.Data.DataTable dtGtn = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);
            //Ödeme Ekliyoruz
            dtGtn.Columns.Add("TAHSILAT", typeof(decimal));

            // Running sum of TAHSILAT across all principal rows.
            decimal toplamOdeme = default(decimal);
            foreach (System.Data.DataRow dr in dtGtn.Rows)
            {
                long BvkTahakkukDetayIdGtn = Kent.Common.ObjeDonustur.KentLong(dr["BVKTAHAKKUKDETAYID"]);

                // SUM gives one scalar per principal detail row, so the loop makes one query per
                // row.
                strSql = "SELECT SUM(TAHSILATTOPLAM) AS TAHSILAT" +
                 @" FROM V_BVKTAHAKKUKTAHSILATDETAY
                                 WHERE BVKTAHAKKUKDETAYID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkTahakkukDetayIdGtn);
                decimal dcTahsilat = Kent.Common.ObjeDonustur.KentDecimal(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(strSql));
                // The paid amount is stored on the row so the re-accrual loop can skip unpaid
                // principal rows without querying again.
                dr["TAHSILAT"] = dcTahsilat;
                toplamOdeme += dcTahsilat;
            }

            /////////

            using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.RequiresNew, islemSuresi))
            {
                //**********************1-Tahakkuk iptali oluşturuluyor
                string aciklama = "Sicile ait " + pType.IslemNo.ToString() + " nolu tecil işleminin iptalinden dolayı";
                // The year comes from the service's system date, not the clock, and is used for
                // the iptal numbering, the header and the detail Yili.
                int yil = Kent.Common.ObjeDonustur.KentDateYil(pType.ServisKontrol.SistemTarih);

                // The next iptal number is the year's last number plus one; for example, a last
                // number of 57 gives 58. It is read inside the transaction.
                long IslemNo = new BireyKurum.WS.CIslem.BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(yil) + 1;

                BireyKurum.Lib.CLib.BvkTahakkukIptalBaslikCL tahakkukIptalBaslikCl = new BireyKurum.Lib.CLib.BvkTahakkukIptalBaslikCL();
                // Each field assignment is paired with SetDegisenler given the same value. The
                // pairing is kept for every field here and in the detail objects below, and Id 0
                // is used for a new record.
                tahakkukIptalBaslikCl.Id = 0; tahakkukIptalBaslikCl.SetDegisenler(0L);
                tahakkukIptalBaslikCl.Yili = yil; tahakkukIptalBaslikCl.SetDegisenler(yil);
                tahakkukIptalBaslikCl.IslemNo = IslemNo; tahakkukIptalBaslikCl.SetDegisenler(IslemNo);
                // dikkat GenBorc dönderilmeli
                SabitTanitimlar.Lib.CLib.GelirBolumleri gelBol = new SabitTanitimlar.Lib.CLib.GelirBolumleri();
                // The header's section type is taken from GelirBolumleri.BolumTipi_GenThk.
                tahakkukIptalBaslikCl.BolumTipi = gelBol.BolumTipi_GenThk; tahakkukIptalBaslikCl.SetDegisenler(gelBol.BolumTipi_GenThk);
                tahakkukIptalBaslikCl.SicilId = pType.SicilId; tahakkukIptalBaslikCl.SetDegisenler(pType.SicilId);
                tahakkukIptalBaslikCl.IptalTarihi = Kent.Common.ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih); tahakkukIptalBaslikCl.SetDegisenler(Kent.Common.ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                tahakkukIptalBaslikCl.IptalAciklama = aciklama; tahakkukIptalBaslikCl.SetDegisenler(aciklama);
                tahakkukIptalBaslikCl.DuzenlemeTarihi = Kent.Common.ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih); tahakkukIptalBaslikCl.SetDegisenler(Kent.Common.ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                tahakkukIptalBaslikCl.DuzenlemeVtTarihi = Kent.Common.ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih); tahakkukIptalBaslikCl.SetDegisenler(Kent.Common.ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                tahakkukIptalBaslikCl.DuzenleyenKullaniciId = pType.ServisKontrol.KullaniciId; tahakkukIptalBaslikCl.SetDegisenler(pType.ServisKontrol.KullaniciId);
                // The assignment expression sets KayitVarmi to false and passes that false to
                // SetDegisenler in one step.
                tahakkukIptalBaslikCl.SetDegisenler(tahakkukIptalBaslikCl.KayitVarmi = false);
                // The approval date, status 1 and approving user are filled from the same system
                // date and user as the creation fields.
                tahakkukIptalBaslikCl.OnayTarihi = Kent.Common.ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih); tahakkukIptalBaslikCl.SetDegisenler(Kent.Common.ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                tahakkukIptalBaslikCl.OnayVtTarihi = Kent.Common.ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih); tahakkukIptalBaslikCl.SetDegisenler(Kent.Common.ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                tahakkukIptalBaslikCl.OnayDurumu = 1; tahakkukIptalBaslikCl.SetDegisenler(1);
                tahakkukIptalBaslikCl.OnayKullaniciId = pType.ServisKontrol.KullaniciId; tahakkukIptalBaslikCl.SetDegisenler(pType.ServisKontrol.KullaniciId);
                tahakkukIptalBaslikCl.LogIslemNo = LogIslemNo; tahakkukIptalBaslikCl.SetDegisenler(LogIslemNo);

                BireyKurum.Lib.CLib.BvkTahakkukIptalBaslikCL tTABaslikCl = new BireyKurum.Lib.CLib.BvkTahakkukIptalBaslikCL();
                // The instance made on the line above is replaced by the object
                // TahakkukIptalBaslikKayit returns; its Id links every iptal detail.
                tTABaslikCl = new BireyKurum.WS.CIslem.BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(tahakkukIptalBaslikCl, pType.ServisKontrol);
                // Disposing the scope before Complete rolls back the transaction, and the caller
                // gets the save's own SonucAciklama.
                if (!tTABaslikCl.KayitEdildimi)
                {
                    rType.IslemSonuc = true;
                    rType.IslemSonucAciklama = tTABaslikCl.SonucAciklama;
                    ts.Dispose();
                    return rType;
                }

                //--------- 11C--
                System.Collections.Generic.List<BireyKurum.Lib.CLib.BvkTahakkukIptalDetayCL> IptalDetayCLs = new System.Collections.Generic.List<BireyKurum.Lib.CLib.BvkTahakkukIptalDetayCL>();
                // Every debt row of the beyan becomes one iptal detail, in taksit number order and
                // then by tax item.
                strSql = @" SELECT V.BVKTAHAKKUKDETAYID, V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM, 
                             V.VERGIADI, V.TAKSITNO 
                      FROM V_BVKBORC V 
                      WHERE V.BVKBEYANID  = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BeyanId) + @"
                      ORDER BY V.TAKSITNO, V.SBTVERGIKALEMIID ";
                // The same table variable is reused later for the re-accrual query.
                System.Data.DataTable dtVakumD11cBorclari = null;

                dtVakumD11cBorclari = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);
                if (dtVakumD11cBorclari.Rows.Count > 0)
                {
                    for (int i = 0; i < dtVakumD11cBorclari.Rows.Count; i++)
                    {
                        long TahakkukDetayId = Kent.Common.ObjeDonustur.KentLong(dtVakumD11cBorclari.Rows[i]["BVKTAHAKKUKDETAYID"]);
                        decimal BorcTutar = Kent.Common.ObjeDonustur.KentDecimal(dtVakumD11cBorclari.Rows[i]["BORCTUTAR"]);
                        decimal BorcKDV = Kent.Common.ObjeDonustur.KentDecimal(dtVakumD11cBorclari.Rows[i]["BORCKDV"]);
                        decimal BorcTutarKDV = Kent.Common.ObjeDonustur.KentDecimal(dtVakumD11cBorclari.Rows[i]["BORCTOPLAM"]);
                        string VergiAdi = Kent.Common.ObjeDonustur.KentString(dtVakumD11cBorclari.Rows[i]["VERGIADI"]);


                        BireyKurum.Lib.CLib.BvkTahakkukIptalDetayCL tTADetayCl = new BireyKurum.Lib.CLib.BvkTahakkukIptalDetayCL();
                        tTADetayCl.Id = 0; tTADetayCl.SetDegisenler(0L);
                        tTADetayCl.Yili = yil; tTADetayCl.SetDegisenler(yil);
                        // Each detail points at the saved header's Id, so the header save above
                        // must succeed first.
                        tTADetayCl.TahakkukIptalBaslikId = tTABaslikCl.Id; tTADetayCl.SetDegisenler(tTABaslikCl.Id);
                        tTADetayCl.TahakkukDetayId = TahakkukDetayId; tTADetayCl.SetDegisenler(TahakkukDetayId);
                        tTADetayCl.TahakkukAciklama = VergiAdi; tTADetayCl.SetDegisenler(VergiAdi);
                        tTADetayCl.BorcTutar = BorcTutar; tTADetayCl.SetDegisenler(BorcTutar);
                        tTADetayCl.BorcKdv = BorcKDV; tTADetayCl.SetDegisenler(BorcKDV);
                        tTADetayCl.BorcToplam = BorcTutarKDV; tTADetayCl.SetDegisenler(BorcTutarKDV);
                        // The iptal amounts equal the debt amounts, so each debt is cancelled in
                        // full. For example, a debt of 100 plus 18 KDV gives 118 cancels 100, 18
                        // and 118.
                        tTADetayCl.IptalTutar = BorcTutar; tTADetayCl.SetDegisenler(BorcTutar);
                        tTADetayCl.IptalKdv = BorcKDV; tTADetayCl.SetDegisenler(BorcKDV);
                        tTADetayCl.IptalToplam = BorcTutarKDV; tTADetayCl.SetDegisenler(BorcTutarKDV);
                        tTADetayCl.LogIslemNo = LogIslemNo; tTADetayCl.SetDegisenler(LogIslemNo);
                        // Links the iptal detail to the tecil header being cancelled.
                        tTADetayCl.TahakkukTecilBaslikTclTksId = tecilCl.Id; tTADetayCl.SetDegisenler(tecilCl.Id);

                        IptalDetayCLs.Add(tTADetayCl);
                    }
                }


                string hataStr = "";
                // All details are saved in one call. With no debt rows, no detail save happens and
                // the transaction goes on.
                if (IptalDetayCLs.Count > 0)
                {
                    hataStr = new BireyKurum.WS.CIslem.BvkTahakkukIptalCI().TahakkukIptalDetayKayit(yil, tTABaslikCl.Id, IptalDetayCLs, pType.ServisKontrol);
                    // A non-empty string means the detail save failed, and everything written so
                    // far is rolled back.
                    if (hataStr.Length > 0)
                    {
                        rType.IslemSonuc = true;
                        rType.IslemSonucAciklama = hataStr;
                        ts.Dispose();
                        return rType;
                    }
                }

                //**********************2-Ödenen Faizleri ve 11C si tahakkukuna yazıyoruz
                strSql = @"SELECT TD.BORCTUTAR, TD.BORCKDV, TD.BORCTOPLAM, TD.BORCGECIKME,
                              TD.TAHAKKUKTARIHI, TD.VADETARIHI, THKB.BVKBEYANID, 
                              TD.BVKTAHAKKUKDETAYID, THKD.SBTVERGIKALEMIID, THKD.TAKSITNO,THKD.YILI,THKD.DONEM,THKD.DONEMSIRA,THKD.SUENDEXID 
                        FROM BVKTAHAKKUKTECILDETAY TD, BVKTAHAKKUKDETAY THKD, BVKTAHAKKUKBASLIK THKB
                        WHERE TD.BVKTAHAKKUKTECILBASLIKID  = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(tecilCl.Id) + @"
                                AND THKD.SBTVERGIKALEMIID NOT IN ( " + TecilVergiKalemiId.ToString() + "," + TecilFaizVergiKalemiId.ToString() + "," + TecilTufeUfeVergiKalemiId.ToString() + @")
                                AND TD.BVKTAHAKKUKDETAYID = THKD.ID 
                                AND THKD.BVKTAHAKKUKBASLIKID = THKB.ID 
                        ORDER BY TD.VADETARIHI ";
                dtVakumD11cBorclari = null;
                // Reads this tecil's detail rows joined to their original tahakkuk detail and
                // header, leaving out the three tecil tax items, ordered by due date. Each row is
                // a pre-tecil debt that is accrued again below.
                dtVakumD11cBorclari = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);
                if (dtVakumD11cBorclari.Rows.Count > 0)
                {
                    for (int i = 0; i < dtVakumD11cBorclari.Rows.Count; i++)
                    {
                        long TahakkukDetayId = Kent.Common.ObjeDonustur.KentLong(dtVakumD11cBorclari.Rows[i]["BVKTAHAKKUKDETAYID"]);
                        long BeyanId = Kent.Common.ObjeDonustur.KentLong(dtVakumD11cBorclari.Rows[i]["BVKBEYANID"]);
                        long VergiKalemiId = Kent.Common.ObjeDonustur.KentLong(dtVakumD11cBorclari.Rows[i]["SBTVERGIKALEMIID"]);
                        System.DateTime? VadeTarihi = Kent.Common.ObjeDonustur.KentDate(dtVakumD11cBorclari.Rows[i]["VADETARIHI"]);
                        // A missing due date falls back to the system date, and this date also
                        // gives the new row's Yili.
                        if (!Kent.Common.ObjeDonustur.KentIsDate(VadeTarihi)) VadeTarihi = Kent.Common.ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih);
                        int TaksitNo = Kent.Common.ObjeDonustur.KentInt(dtVakumD11cBorclari.Rows[i]["TAKSITNO"]);
                        decimal BorcTutar = Kent.Common.ObjeDonustur.KentDecimal(dtVakumD11cBorclari.Rows[i]["BORCTUTAR"]);
                        decimal BorcKDV = Kent.Common.ObjeDonustur.KentDecimal(dtVakumD11cBorclari.Rows[i]["BORCKDV"]);
                        decimal BorcTutarKDV = Kent.Common.ObjeDonustur.KentDecimal(dtVakumD11cBorclari.Rows[i]["BORCTOPLAM"]);
                        decimal BorcFaiz = Kent.Common.ObjeDonustur.KentDecimal(dtVakumD11cBorclari.Rows[i]["BORCGECIKME"]);
                        // DONEM, DONEMSIRA and SUENDEXID use the Db converters and are copied
                        // unchanged onto the new tahakkuk row.
                        int Donem = Kent.Common.ObjeDonustur.KentDbInt(dtVakumD11cBorclari.Rows[i]["DONEM"]);
                        int DonémSira = Kent.Common.ObjeDonustur.KentDbInt(dtVakumD11cBorclari.Rows[i]["DONEMSIRA"]);
                        long SuEndexId = Kent.Common.ObjeDonustur.KentDbLong(dtVakumD11cBorclari.Rows[i]["SUENDEXID"]);

                        //*************************Tecil Borçlarının Tahsilat toplamı bulunur
                        decimal ToplamTaksit;
                        // ToplamTaksit adds up the tecil installment amounts that moved this old
                        // debt (matched by BVKTAHAKKUKDETAYESKIBORCID) onto principal rows with a
                        // payment.
                        ToplamTaksit = 0;
                        foreach (System.Data.DataRow dr in dtGtn.Rows)
                        {
                            long BvkTahakkukDetayIdGtn = Kent.Common.ObjeDonustur.KentLong(dr["BVKTAHAKKUKDETAYID"]);

                            decimal dcTahsilat = Kent.Common.ObjeDonustur.KentDecimal(dr["TAHSILAT"]);
                            // Principal rows with no payment are skipped, so only installments
                            // under paid rows count toward ToplamTaksit.
                            if (dcTahsilat > 0)
                            {
                                strSql = @"SELECT SUM(TOPLAM) AS TOPLAM
                                     FROM BVKTAHAKKUKTECILTAKSITDETAY
                                     WHERE BVKTAHAKKUKTECILBASLIKID  = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(tecilCl.Id) + @"
                                           AND BVKTAHAKKUKDETAYID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkTahakkukDetayIdGtn) + @"
                                           AND BVKTAHAKKUKDETAYESKIBORCID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(TahakkukDetayId);
                                decimal odemeTkDetay = Kent.Common.ObjeDonustur.KentDecimal(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(strSql));
                                ToplamTaksit += odemeTkDetay;
                            }
                        }

                        //*************************Ödenen ödenin ana borcu aslında bulunur
                        if (ToplamTaksit > 0)
                        {
                            decimal cBorcTutar = BorcTutar;
                            decimal cBorcKDV = BorcKDV;
                            decimal cBorcTutarKDV = BorcTutarKDV;
                            decimal cBorcFaiz = BorcFaiz;
                            // For tecil type 1 the base includes the late-payment amount
                            // (BORCGECIKME); for other types the next line makes it amount plus
                            // KDV only.
                            decimal TecilAnaBorcKdv = cBorcTutarKDV + cBorcFaiz;

                            //Eğer tecil normal terkin ise faiz tutarı da borçtan düşer
                            //Gerisi tutmuyordur gerçi yazmaya gerek yok ama biz ödenenlere göre çalıştığımız içinl kalsın
                            if (tecilCl.TecilTipi != 1)
                                TecilAnaBorcKdv = cBorcTutarKDV;

                            //Hesaplanacak borç ödenen ile aynı ise ya da bedel bitmişse ordan almaya kalkmaz
                            if (TecilAnaBorcKdv == ToplamTaksit || ToplamTaksit > TecilAnaBorcKdv)
                                continue;

                            if (ToplamTaksit > 0 && TecilAnaBorcKdv > 0)
                            {
                                // The paid share of the base as a percentage. For example, type 2
                                // with 100 plus 18 KDV and 33.33 paid gives a base of 118 and a
                                // share of about 28.2458.
                                decimal yuzde = (ToplamTaksit / TecilAnaBorcKdv) * 100;

                                if (yuzde > 0)
                                {
                                    if (cBorcTutar > 0)
                                    {
                                        //Matrah yazılacak
                                        cBorcTutar = cBorcTutar * (yuzde / 100);
                                        // The share of the amount is rounded up to two decimals.
                                        // In the example, 100 times 0.282458 is 28.2458, which
                                        // becomes 28.25.
                                        cBorcTutar = Kent.Common.KentCommon.KentSayiYuvarla(cBorcTutar, Kent.Common.YuvarlamaSekli.Yukari, 2);
                                    }

                                    if (cBorcKDV > 0)
                                    {
                                        //KDV si yazılacak
                                        cBorcKDV = cBorcKDV * (yuzde / 100);
                                        // The KDV share is rounded up the same way. In the
                                        // example, 18 times 0.282458 is 5.0842, which becomes
                                        // 5.09.
                                        cBorcKDV = Kent.Common.KentCommon.KentSayiYuvarla(cBorcKDV, Kent.Common.YuvarlamaSekli.Yukari, 2);
                                    }

                                    //OLASI FAİZ DURUMUNDA BORDA MA TAKİLMİDİR
                                    cBorcTutarKDV = cBorcTutar + cBorcKDV;

                                    decimal fark = 0;

                                    //MATRAH DA ÇIKARAK İLERLİYORUZ
                                    if (tecilCl.TecilTipi != 1 && cBorcTutarKDV > ToplamTaksit)
                                    {
                                        fark = cBorcTutarKDV - ToplamTaksit;
                                        cBorcTutar = cBorcTutar - fark;
                                        cBorcTutarKDV = cBorcTutar + cBorcKDV;
                                    }
                                    else if (tecilCl.TecilTipi != 1 && cBorcTutarKDV < ToplamTaksit)
                                    {
                                        // When rounding leaves the share below what was paid, the
                                        // gap is added to the amount instead. Type 1 keeps the
                                        // rounded figures unchanged.
                                        fark = ToplamTaksit - cBorcTutarKDV;
                                        cBorcTutar = cBorcTutar + fark;
                                        cBorcTutarKDV = cBorcTutar + cBorcKDV;
                                    }

                                    // What is left to accrue is the original minus the paid share.
                                    // In the example that is 71.76 plus 12.91, a total of 84.67,
                                    // and the total is rebuilt from its parts rather than taken
                                    // from BORCTOPLAM.
                                    BorcTutar = BorcTutar - cBorcTutar;
                                    BorcKDV = BorcKDV - cBorcKDV;
                                    BorcTutarKDV = BorcTutar + BorcKDV;
                                }
                            }
                        }

                        //*************************
                        //*************12C DETAY
                        System.Collections.Generic.List<BireyKurum.Lib.CLib.BvkTahakkukDetayCL> tTADetayCls = new System.Collections.Generic.List<BireyKurum.Lib.CLib.BvkTahakkukDetayCL>();
                        // A new tahakkuk detail carries the remaining debt. Matrah, NetMatrah,
                        // Vergi and Tutar all take the remaining amount with no exemption, and
                        // TahakkukBaslikId is left 0 for TahakkukKayit.
                        BireyKurum.Lib.CLib.BvkTahakkukDetayCL tah12Detay = new BireyKurum.Lib.CLib.BvkTahakkukDetayCL();
                        tah12Detay.Id = 0; tah12Detay.SetDegisenler(0L);
                        tah12Detay.TahakkukBaslikId = 0; tah12Detay.SetDegisenler(0L);
                        tah12Detay.VergiKalemiId = VergiKalemiId; tah12Detay.SetDegisenler(VergiKalemiId);
                        tah12Detay.VadeTarihi = VadeTarihi; tah12Detay.SetDegisenler(VadeTarihi);
                        tah12Detay.TahakkukSira = 0; tah12Detay.SetDegisenler(0L);
                        tah12Detay.BeyanAltSira = 1; tah12Detay.SetDegisenler(1L);
                        // The year comes from the debt's due date, not from the system date used
                        // for the iptal records.
                        tah12Detay.Yili = Kent.Common.ObjeDonustur.KentDateYil(VadeTarihi); tah12Detay.SetDegisenler(Kent.Common.ObjeDonustur.KentDateYil(VadeTarihi));
                        tah12Detay.TaksitNo = TaksitNo; tah12Detay.SetDegisenler(TaksitNo);
                        tah12Detay.Donem = Donem; tah12Detay.SetDegisenler(Donem);
                        tah12Detay.DonemSira = DonémSira; tah12Detay.SetDegisenler(DonémSira);
                        tah12Detay.SuEndexId = SuEndexId; tah12Detay.SetDegisenler(SuEndexId);
                        tah12Detay.Matrah = BorcTutar; tah12Detay.SetDegisenler(BorcTutar);
                        tah12Detay.Muafiyet = 0; tah12Detay.SetDegisenler(0m);
                        tah12Detay.NetMatrah = BorcTutar; tah12Detay.SetDegisenler(BorcTutar);
                        tah12Detay.Vergi = BorcTutar; tah12Detay.SetDegisenler(BorcTutar);
                        tah12Detay.Tutar = BorcTutar; tah12Detay.SetDegisenler(BorcTutar);
                        tah12Detay.Kdv = BorcKDV; tah12Detay.SetDegisenler(BorcKDV);
                        tah12Detay.Toplam = BorcTutarKDV; tah12Detay.SetDegisenler(BorcTutarKDV);
                        tah12Detay.LogIslemNo = LogIslemNo; tah12Detay.SetDegisenler(LogIslemNo);
                        // Links the new row to the cancelled tecil header.
                        tah12Detay.TahakkukTecilBaslikIdIptGel = tecilCl.Id; tah12Detay.SetDegisenler(tecilCl.Id);

                        // The list holds a single detail, so each old debt gets its own
                        // TahakkukKayit call under the same beyan.
                        tTADetayCls.Add(tah12Detay);
                        //&&&$$$$$$$$$$$$$$$$$$$$$$$ TAHAKKUK CREATE
                        int TahakkukTipi = 1;//Normal Tahakkuk
                        System.DateTime? TahakkukTarihi = Kent.Common.ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih);
                        hataStr = "";
                        // The call is made inside the loop, so a failure on a later debt also
                        // rolls back the rows already accrued and all the iptal records.
                        hataStr = new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukKayit(TahakkukTipi, BeyanId, TahakkukTarihi, tTADetayCls, pType.ServisKontrol);
                        if (hataStr.Length > 0)
                        {
                            rType.IslemSonuc = true;
                            rType.IslemSonucAciklama = hataStr;
                            ts.Dispose();
                            return rType;
                        }
                    }
                }


                //--Tecili iptal et
                strSql = "";
                // This UPDATE sets the BasvuruIptal flag that the check near the top reads. It
                // runs only after every save above has succeeded.
                strSql += " UPDATE BVKTAHAKKUKTECILBASLIK SET ";
                strSql += " BASVURUIPTAL = 1, ";
                strSql += " BASVURUIPTALTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + ",";
                strSql += " LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(LogIslemNo) + ",";
                strSql += " SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + ",";
                strSql += " SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih);
                strSql += " WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(tecilCl.Id);
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(strSql);

                // Complete marks the scope for commit, and the commit happens when the using block
                // disposes it. Any return before this line leaves it uncommitted.
                ts.Complete();
            }
            // On success IslemSonuc and IslemSonucAciklama are not set here, so the caller gets
            // the values the result object was created with.
            return rType;
        }
    }
}
