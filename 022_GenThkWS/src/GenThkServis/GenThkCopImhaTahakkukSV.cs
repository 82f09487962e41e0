/*
 * Backs a five-step service over GENTHKCOPIMHA rows, each call building its own result object and
 * calling ServisIstekIslemCI.IstekKontrol before any lookup. SabitYukleme supplies the region and
 * tax-item lookup tables. CopImhaHesapla previews amounts for rows not yet linked to a beyan
 * (BVKBEYANID null) and writes nothing. CopImhaTahakkuk saves a beyan and one tahakkuk detail,
 * then stamps the matching unlinked rows with the new beyan id, all in one transaction.
 * CopImhaTahakkukHesaplananlar lists the linked rows with an ISLEM flag, and
 * CopImhaYukTahaksuzPozisyonaGetir sets BVKBEYANID back to null by row id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using GenThk.Lib.CInterface;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BelmeRo.Lib;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Kent.Common;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using System.Transactions;

namespace GenThk.WS.GenThkServis
{
    /// <summary>
    /// One instance serves every call; the class has no fields, so calls share no state through it.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class GenThkCopImhaTahakkukSV : IGenThkCopImhaTahakkukSV
    {
        #region SABİT YÜKLEME-TAHAKKUK SERVİS METOD LİSTELERİ

        /// <summary>
        /// Returns two tables in a fixed order: first the BolgeListe(1, 0, "") result, then the tax
        /// items for BeyanTipi_CopImha. IslemSonuc is not set on success.
        /// </summary>
        public GenThkCopImhaTahakkukType SabitYukleme(GenThkCopImhaTahakkukType pType)
        {
            GenThkCopImhaTahakkukType vGenThkCopImhaTahakkukType = new GenThkCopImhaTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable vDt = new DataTable();

            vDt = new SbtBolgeCI().BolgeListe(1, 0, "");
            vGenThkCopImhaTahakkukType.Data.Tables.Add(vDt);

            GelirBeyanTipleri vModuller = new GelirBeyanTipleri();
            vDt = new SbtBeyanTipiVergiKalemiCI().BeyanTipineGoreVergiKalemleri(vModuller.BeyanTipi_CopImha);
            vGenThkCopImhaTahakkukType.Data.Tables.Add(vDt);

            return vGenThkCopImhaTahakkukType;
        }

        #endregion

        #region ÇÖP İMHA TAHAKKUK-TAHSİLAT SERVİS METOD LİSTELERİ

        /// <summary>
        /// Read-only preview: yields one result row per sicil and price group, or an empty
        /// COPIMHAHESAPLA table when nothing matches. An unknown VergiId returns early with
        /// IslemSonuc set and no table at all.
        /// </summary>
        public GenThkCopImhaTahakkukType CopImhaHesapla(GenThkCopImhaTahakkukType pType)
        {
            GenThkCopImhaTahakkukType vGenThkCopImhaTahakkukType = new GenThkCopImhaTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            SbtVergiKalemiCL vVergiKalemiCL = new SbtVergiKalemiCI().OkuId(pType.VergiId);
            if (!vVergiKalemiCL.KayitVarmi)
            {
                vGenThkCopImhaTahakkukType.IslemSonuc = "Vergi kalemi tanımlı değil";
                return vGenThkCopImhaTahakkukType;
            }

            // Result schema filled below; FIYATI and TOPLAM come from the price lookup, MIKTAR is
            // the raw summed quantity and HESAPLANANMIKTAR the rounded one.
            DataTable vHesap = new DataTable();
            vHesap.TableName = "COPIMHAHESAPLA";
            vHesap.Columns.Add("SICILID", typeof(long));
            vHesap.Columns.Add("SICILKODU", typeof(long));
            vHesap.Columns.Add("ADSOYAD", typeof(string));
            vHesap.Columns.Add("VERGIID", typeof(long));
            vHesap.Columns.Add("VERGIKODU", typeof(long));
            vHesap.Columns.Add("VERGIADI", typeof(string));
            vHesap.Columns.Add("FIYATGRUBUADI", typeof(string));
            vHesap.Columns.Add("FIYATI", typeof(decimal));
            vHesap.Columns.Add("MIKTAR", typeof(decimal));
            vHesap.Columns.Add("HESAPLANANMIKTAR", typeof(decimal));
            vHesap.Columns.Add("TOPLAM", typeof(decimal));
            vHesap.Columns.Add("ACIKLAMA", typeof(string));

            string vSql = "";
            // First pass: the distinct sicils that still have unlinked rows for the requested
            // year, region and tax item. Grouping on ID, KODU, ADI and SOYADI gives one row per
            // sicil, ordered by sicil code.
            vSql = @"SELECT SC.ID, SC.KODU, (SC.ADI || ' ' || SC.SOYADI) AS ADSOYAD
                     FROM GENTHKCOPIMHA CP, BVKSICIL SC
                     WHERE CP.BVKSICILID = SC.ID
                           AND CP.BVKBEYANID IS NULL  
                           AND CP.YILI = " + SqlVtIslem.SqlKolonEkle(pType.TahakkukYili) + @"
                           AND CP.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + @"
                           AND CP.SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pType.VergiId);
            // A code bound of zero or less means no bound on that side.
            if (pType.BslSicilKodu > 0)
            {
                vSql += " AND SC.KODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 0)
            {
                vSql += " AND SC.KODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            // Date bounds apply only when KentIsDate accepts them, so an unset date leaves that
            // side open.
            if (ObjeDonustur.KentIsDate(pType.BslTarih))
            {
                vSql += " AND CP.TARIH >= " + SqlVtIslem.SqlKolonEkle(pType.BslTarih);
            }
            if (ObjeDonustur.KentIsDate(pType.BtsTarih))
            {
                vSql += " AND CP.TARIH <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTarih);
            }
            vSql += @" GROUP BY SC.ID, SC.KODU, SC.ADI, SC.SOYADI
                       ORDER BY SC.KODU";

            DataTable vDT = new DataTable();
            vDT = VtIslem.ExecuteReader(vSql);

            foreach (DataRow vDr in vDT.Rows)
            {
                long vSicilId = ObjeDonustur.KentLong(vDr["ID"]);
                long vSicilKodu = ObjeDonustur.KentLong(vDr["KODU"]);
                string vSicilADSOYAD = ObjeDonustur.KentString(vDr["ADSOYAD"]);

                // Second pass, once per sicil: sums MIKTAR per price group with the same year,
                // region, tax-item and date filters as the first query. Without the same date
                // filters the sums would include rows the first pass ignored. The sicil-code range
                // isn't repeated because the sicil id already fixes the sicil.
                vSql = @"SELECT SBTFIYATGRUBUID, SUM(CP.MIKTAR) AS MIKTAR
                         FROM GENTHKCOPIMHA CP, BVKSICIL SC
                         WHERE CP.BVKSICILID = SC.ID
                               AND CP.BVKBEYANID IS NULL
                               AND CP.YILI = " + SqlVtIslem.SqlKolonEkle(pType.TahakkukYili) + @"
                               AND CP.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + @"
                               AND CP.SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pType.VergiId) + @"
                               AND CP.BVKSICILID = " + SqlVtIslem.SqlKolonEkle(vSicilId);
                if (ObjeDonustur.KentIsDate(pType.BslTarih))
                {
                    vSql += " AND CP.TARIH >= " + SqlVtIslem.SqlKolonEkle(pType.BslTarih);
                }
                if (ObjeDonustur.KentIsDate(pType.BtsTarih))
                {
                    vSql += " AND CP.TARIH <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTarih);
                }
                vSql += " GROUP BY SBTFIYATGRUBUID";

                DataTable vDtHedefSicillBaz = new DataTable();
                vDtHedefSicillBaz = VtIslem.ExecuteReader(vSql);
                foreach (DataRow vDrHedefSicillBaz in vDtHedefSicillBaz.Rows)
                {
                    long vSbtFiyatGrubuId = ObjeDonustur.KentLong(vDrHedefSicillBaz["SBTFIYATGRUBUID"]);
                    decimal vMiktar = ObjeDonustur.KentDecimal(vDrHedefSicillBaz["MIKTAR"]);

                    // Rounds the quantity up to a whole multiple of 1000, with 1000 as the
                    // minimum. Examples: 250 gives 1000; 1000 stays 1000; 2300 gives floor 2, and
                    // 2000 < 2300 so 3, giving 3000; 4000 gives floor 4, and 4000 is not below
                    // 4000, so it stays 4000. Zero or negative sums also become 1000.
                    decimal vHesaplananMiktar = vMiktar;
                    if (vHesaplananMiktar < 1000)
                    {
                        vHesaplananMiktar = 1000;
                    }
                    else if (vHesaplananMiktar != 1000)
                    {
                        decimal vparcala = System.Math.Floor(vHesaplananMiktar / 1000);
                        if (vparcala * 1000 < vHesaplananMiktar)
                        {
                            vparcala = vparcala + 1;
                        }
                        vHesaplananMiktar = vparcala * 1000;
                    }

                    // The price is keyed by tahakkuk year, price group and tax item, so the same
                    // group can carry a different price each year.
                    SbtFiyatGrubuCL vSbtFiyatGrubuCL = new SbtFiyatGrubuCI().OkuId(vSbtFiyatGrubuId);
                    SbtVergiKalemiFiyatlariCL vSbtVergiKalemiFiyatlariCL = new SbtVergiKalemiFiyatlariCI().OkuKey(pType.TahakkukYili, vSbtFiyatGrubuId, pType.VergiId);

                    DataRow vDataRow = vHesap.NewRow();
                    vDataRow["SICILID"] = vSicilId;
                    vDataRow["SICILKODU"] = vSicilKodu;
                    vDataRow["ADSOYAD"] = vSicilADSOYAD;
                    vDataRow["VERGIID"] = vVergiKalemiCL.Id;
                    vDataRow["VERGIKODU"] = vVergiKalemiCL.Kodu;
                    vDataRow["VERGIADI"] = vVergiKalemiCL.Adi;
                    vDataRow["FIYATGRUBUADI"] = vSbtFiyatGrubuCL.Adi;
                    vDataRow["FIYATI"] = vSbtVergiKalemiFiyatlariCL.Fiyati;
                    vDataRow["MIKTAR"] = vMiktar;
                    vDataRow["HESAPLANANMIKTAR"] = vHesaplananMiktar;

                    // Total is the rounded quantity times the unit price, e.g. 3000 × 0.5 = 1500;
                    // the raw MIKTAR is kept alongside for display.
                    decimal vToplam = vHesaplananMiktar * vSbtVergiKalemiFiyatlariCL.Fiyati;
                    vDataRow["TOPLAM"] = vToplam;
                    vHesap.Rows.Add(vDataRow);
                }
            }

            vGenThkCopImhaTahakkukType.Data.Tables.Add(vHesap);

            return vGenThkCopImhaTahakkukType;
        }

        /// <summary>
        /// Lists individual rows already linked to a beyan (BVKBEYANID &gt; 0), joined to the
        /// price-group and tax-item names and ordered by date, then sicil code. An unknown VergiId
        /// returns early with IslemSonuc set.
        /// </summary>
        public GenThkCopImhaTahakkukType CopImhaTahakkukHesaplananlar(GenThkCopImhaTahakkukType pType)
        {
            GenThkCopImhaTahakkukType vGenThkCopImhaTahakkukType = new GenThkCopImhaTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            SbtVergiKalemiCL vVergiKalemiCL = new SbtVergiKalemiCI().OkuId(pType.VergiId);
            if (!vVergiKalemiCL.KayitVarmi)
            {
                vGenThkCopImhaTahakkukType.IslemSonuc = "Vergi kalemi tanımlı değil";
                return vGenThkCopImhaTahakkukType;
            }

            string vSql = "";
            vSql = @"SELECT SC.ID AS SICILIID, SC.KODU AS SICILKODU, (SC.ADI || ' ' || SC.SOYADI) AS SICILADSOYAD,
                            CP.ID, CP.TARIH, CP.MIKTAR, CP.PLAKANO, CP.SOFORADI,
                            CP.BVKBEYANID, 
                            FG.ADI FIYATGRUBUADI,
                            VK.ADI VERGIADI
                     FROM GENTHKCOPIMHA CP, BVKSICIL SC, SBTFIYATGRUBU FG, SBTVERGIKALEMI VK
                     WHERE CP.BVKSICILID = SC.ID
                           AND CP.SBTFIYATGRUBUID = FG.ID 
                           AND CP.SBTVERGIKALEMIID = VK.ID 
                           AND CP.BVKBEYANID > 0
                           AND CP.YILI = " + SqlVtIslem.SqlKolonEkle(pType.TahakkukYili) + @"
                           AND CP.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + @"
                           AND CP.SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pType.VergiId);
            if (pType.BslSicilKodu > 0)
            {
                vSql += " AND SC.KODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 0)
            {
                vSql += " AND SC.KODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            if (ObjeDonustur.KentIsDate(pType.BslTarih))
            {
                vSql += " AND CP.TARIH >= " + SqlVtIslem.SqlKolonEkle(pType.BslTarih);
            }
            if (ObjeDonustur.KentIsDate(pType.BtsTarih))
            {
                vSql += " AND CP.TARIH <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTarih);
            }
            vSql += @" ORDER BY CP.TARIH, SC.KODU";
            DataTable vDt = VtIslem.ExecuteReader(vSql);
            // The table name and the extra ISLEM column are set after the read, so ISLEM starts
            // empty and the loop gives every row a value.
            vDt.TableName = "COPIMHATAHAKKUKHESAPLANANLAR";
            vDt.Columns.Add("ISLEM", typeof(int));

            foreach (DataRow vDr in vDt.Rows)
            {
                vDr["ISLEM"] = 0;

                long vBvkBeyanId = ObjeDonustur.KentLong(vDr["BVKBEYANID"]);

                // Totals for the row's beyan from V_BVKTAHAKKUKTAHSILATDETAY. Rows that share a
                // beyan repeat the same query.
                vSql = @"SELECT SUM(TOPLAM) AS TOPLAM, SUM(IPTALTOPLAM) AS IPTALTOPLAM, SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM
                         FROM V_BVKTAHAKKUKTAHSILATDETAY
                         WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(vBvkBeyanId);
                DataTable vDtBeyanBilgi = VtIslem.ExecuteReader(vSql);
                // An aggregate without GROUP BY yields exactly one row, so Rows[0] exists even
                // when no detail matches the beyan.
                decimal vToplam = ObjeDonustur.KentDecimal(vDtBeyanBilgi.Rows[0]["TOPLAM"]);
                decimal vIptalToplam = ObjeDonustur.KentDecimal(vDtBeyanBilgi.Rows[0]["IPTALTOPLAM"]);
                decimal vTahsilatToplam = ObjeDonustur.KentDecimal(vDtBeyanBilgi.Rows[0]["TAHSILATTOPLAM"]);

                // ISLEM becomes 1 when any collection exists, or else when the total exceeds the
                // cancelled total. Example: TOPLAM 500, IPTALTOPLAM 500, no collection gives 0;
                // TOPLAM 500, IPTALTOPLAM 0 gives 1.
                if (vTahsilatToplam > 0)
                {
                    vDr["ISLEM"] = 1;
                }
                else if (vToplam > vIptalToplam)
                {
                    vDr["ISLEM"] = 1;
                }
            }

            vGenThkCopImhaTahakkukType.Data.Tables.Add(vDt);

            return vGenThkCopImhaTahakkukType;
        }

        /// <summary>
        /// Validates the request in a fixed order, and the first failure returns its message with
        /// nothing written. Only after that does it open the transaction that saves the beyan,
        /// saves the detail and updates the rows.
        /// </summary>
        public GenThkCopImhaTahakkukType CopImhaTahakkuk(GenThkCopImhaTahakkukType pType)
        {
            GenThkCopImhaTahakkukType vGenThkCopImhaTahakkukType = new GenThkCopImhaTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            GelirBeyanTipleri vModuller = new GelirBeyanTipleri();

            // A tick-based number shared by the beyan, the tahakkuk detail and the row update, so
            // all three records of one call carry the same LOGISLEMNO.
            string vLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            if (!ObjeDonustur.KentIsDate(pType.ServisKontrol.SistemTarih))
            {
                vGenThkCopImhaTahakkukType.IslemSonuc = "Sistem tarihi geçerli değil";
                return vGenThkCopImhaTahakkukType;
            }

            // A year of zero or less is rejected before any date check.
            if (ObjeDonustur.KentInt(pType.HesapYili) <= 0)
            {
                vGenThkCopImhaTahakkukType.IslemSonuc = "Tahakkuk yılı geçerli değil";
                return vGenThkCopImhaTahakkukType;
            }

            if (!ObjeDonustur.KentIsDate(pType.HesapBslTarih))
            {
                vGenThkCopImhaTahakkukType.IslemSonuc = "Başlangıç tarihi geçerli değil";
                return vGenThkCopImhaTahakkukType;
            }

            if (!ObjeDonustur.KentIsDate(pType.HesapBtsTarih))
            {
                vGenThkCopImhaTahakkukType.IslemSonuc = "Bitiş tarihi geçerli değil";
                return vGenThkCopImhaTahakkukType;
            }

            if (!ObjeDonustur.KentIsDate(pType.HesapTahakkukTarihi))
            {
                vGenThkCopImhaTahakkukType.IslemSonuc = "Tahakkuk tarihi geçerli değil";
                return vGenThkCopImhaTahakkukType;
            }

            if (!ObjeDonustur.KentIsDate(pType.HesapVadeTarihi))
            {
                vGenThkCopImhaTahakkukType.IslemSonuc = "Vade tarihi geçerli değil";
                return vGenThkCopImhaTahakkukType;
            }

            // Region, tax item and sicil must all exist as records before anything is written.
            SbtBolgeCL vSbtBolgeCL = new SbtBolgeCI().OkuId(pType.HesapBolgeId);
            if (!vSbtBolgeCL.KayitVarmi)
            {
                vGenThkCopImhaTahakkukType.IslemSonuc = "Bölge tanımlı değil";
                return vGenThkCopImhaTahakkukType;
            }

            SbtVergiKalemiCL vSbtVergiKalemiCL = new SbtVergiKalemiCI().OkuId(pType.HesapVergiId);
            if (!vSbtVergiKalemiCL.KayitVarmi)
            {
                vGenThkCopImhaTahakkukType.IslemSonuc = "Vergi kalemi tanımsız";
                return vGenThkCopImhaTahakkukType;
            }

            BvkSicilCL vBvkSicilCL = new BvkSicilCI().OkuId(pType.HesapSicilId);
            if (!vBvkSicilCL.KayitVarmi)
            {
                vGenThkCopImhaTahakkukType.IslemSonuc = "Sicil tanımlı değil";
                return vGenThkCopImhaTahakkukType;
            }

            string vSql = "";
            // Work in the scope is committed only when Complete is reached. Any return before it,
            // or an exception, ends the scope without Complete, and the transaction is rolled
            // back.
            using (TransactionScope vScope = new TransactionScope())
            {
                int vBeyanSekli = 2;
                long vHedefId = pType.HesapSicilId;
                long vDetayKod = 0;
                int vBeyanTipi = vModuller.BeyanTipi_CopImha;
                long vBeyanSira = 1; // Sistemde vardır beyan sıranın olması için verilmiş keyfi değer

                BvkBeyanCL vBvkBeyanCL = new BvkBeyanCL();
                vBvkBeyanCL.Id = 0;
                vBvkBeyanCL.BolgeId = pType.HesapBolgeId;
                vBvkBeyanCL.BeyanSekli = vBeyanSekli;
                vBvkBeyanCL.HedefId = vHedefId;
                vBvkBeyanCL.DetayKod = vDetayKod;
                vBvkBeyanCL.BeyanTipi = vBeyanTipi;
                vBvkBeyanCL.BeyanSira = vBeyanSira;
                vBvkBeyanCL.SicilId = vHedefId;
                vBvkBeyanCL.BeyanTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih);
                vBvkBeyanCL.KabulTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih);
                vBvkBeyanCL.DosyaNo = 0;
                vBvkBeyanCL.KayitVarmi = false;
                // The description records the requested quantity and the Hesap date range as text
                // on the beyan.
                string vAciklama = "Tahakkuk (Miktar: " + pType.HesapMiktar.ToString() + " Tarih: " + ObjeDonustur.KentDateString(pType.HesapBslTarih) + "-" + ObjeDonustur.KentDateString(pType.HesapBtsTarih) + ")";
                vBvkBeyanCL.Aciklama = vAciklama;
                vBvkBeyanCL.LogIslemNo = vLogIslemNo;

                // Kayit returns the saved object; the new beyan's Id and BeyanSira are read from
                // this returned instance, not from the one built above.
                vBvkBeyanCL = new BvkBeyanCI().Kayit(vBvkBeyanCL, pType.ServisKontrol);
                if (!vBvkBeyanCL.KayitEdildimi)
                {
                    vGenThkCopImhaTahakkukType.IslemSonuc = "Beyan kaydı yapılamadı";
                    vScope.Dispose();
                    return vGenThkCopImhaTahakkukType;
                }

                long vBeyanId = vBvkBeyanCL.Id;

                List<BvkTahakkukDetayCL> vTdList = new List<BvkTahakkukDetayCL>();
                // A single detail line carries the whole amount. HesapToplam is used unchanged for
                // Matrah, NetMatrah, Vergi, Tutar and Toplam, with Carpan and Bolen 1 and no
                // Muafiyet or Kdv. The amount is taken from the request as given; this method does
                // not recompute it.
                BvkTahakkukDetayCL vBvkTahakkukDetayCL = new BvkTahakkukDetayCL();
                vBvkTahakkukDetayCL.Id = 0;
                vBvkTahakkukDetayCL.TahakkukBaslikId = 0;
                vBvkTahakkukDetayCL.VergiKalemiId = ObjeDonustur.KentLong(pType.HesapVergiId);
                vBvkTahakkukDetayCL.VadeTarihi = ObjeDonustur.KentDate(pType.HesapVadeTarihi);
                vBvkTahakkukDetayCL.TahakkukSira = 0;
                vBvkTahakkukDetayCL.BeyanAltSira = 1;
                vBvkTahakkukDetayCL.Yili = pType.HesapYili;
                vBvkTahakkukDetayCL.Donem = 0;
                vBvkTahakkukDetayCL.DonemSira = 0;
                vBvkTahakkukDetayCL.TaksitNo = 1;
                vBvkTahakkukDetayCL.Carpan = 1;
                vBvkTahakkukDetayCL.Bolen = 1;
                vBvkTahakkukDetayCL.Matrah = ObjeDonustur.KentDecimal(pType.HesapToplam);
                vBvkTahakkukDetayCL.Muafiyet = 0;
                vBvkTahakkukDetayCL.NetMatrah = ObjeDonustur.KentDecimal(pType.HesapToplam);
                vBvkTahakkukDetayCL.Vergi = ObjeDonustur.KentDecimal(pType.HesapToplam);
                vBvkTahakkukDetayCL.Tutar = ObjeDonustur.KentDecimal(pType.HesapToplam);
                vBvkTahakkukDetayCL.Kdv = 0;
                vBvkTahakkukDetayCL.Toplam = ObjeDonustur.KentDecimal(pType.HesapToplam);
                vBvkTahakkukDetayCL.TahakkukTecilBaslikId = 0;
                vTdList.Add(vBvkTahakkukDetayCL);

                if (vBeyanId > 0)
                {
                    if (vTdList.Count > 0)
                    {
                        int vIslem = 1;
                        // HesapTahakkukTarihi already passed KentIsDate above, so it is converted
                        // directly here.
                        DateTime vTahakkukTarihi = Convert.ToDateTime(pType.HesapTahakkukTarihi);
                        string vSonuc = "";
                        foreach (BvkTahakkukDetayCL xBvkTahakkukDetayCL in vTdList)
                        {
                            xBvkTahakkukDetayCL.LogIslemNo = vLogIslemNo;
                        }

                        // TahakkukKayit reports failure as a non-empty string, and that text
                        // becomes IslemSonuc before the transaction is abandoned.
                        vSonuc = new BvkTahakkukCI().TahakkukKayit(vIslem, vBeyanId, vTahakkukTarihi, vTdList, pType.ServisKontrol);
                        if (vSonuc.Length > 0)
                        {
                            vGenThkCopImhaTahakkukType.IslemSonuc = vSonuc;
                            vScope.Dispose();
                            return vGenThkCopImhaTahakkukType;
                        }
                    }
                }

                // The success message is set before the row update. If that update throws, the
                // scope is never completed.
                vGenThkCopImhaTahakkukType.IslemSonuc = "Beyan sıra = " + vBvkBeyanCL.BeyanSira.ToString() + " Tahakkuk yapıldı.";

                // Links every still-unlinked row for the given year, region, tax item and sicil to
                // the new beyan. Because of BVKBEYANID IS NULL, rows already linked keep their
                // beyan. LOGISLEMNO is appended as the bare tick number.
                vSql = "Update GENTHKCOPIMHA SET" +
                        " BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(vBvkBeyanCL.Id) + "," +
                        " SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + "," +
                        " SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + "," +
                        " LOGISLEMNO = " + vLogIslemNo +
                  " WHERE YILI = " + SqlVtIslem.SqlKolonEkle(pType.HesapYili) +
                        " AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.HesapBolgeId) +
                        " AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pType.HesapVergiId) +
                        " AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pType.HesapSicilId) +
                        " AND BVKBEYANID IS NULL";
                // The date bounds here come from BslTarih and BtsTarih, not from HesapBslTarih and
                // HesapBtsTarih, and they apply only when they are valid dates.
                if (ObjeDonustur.KentIsDate(pType.BslTarih))
                {
                    vSql += " AND TARIH >= " + SqlVtIslem.SqlKolonEkle(pType.BslTarih);
                }
                if (ObjeDonustur.KentIsDate(pType.BtsTarih))
                {
                    vSql += " AND TARIH <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTarih);
                }
                VtIslem.ExecuteNonQuery(vSql);

                // Commits the beyan, the detail and the row links together.
                vScope.Complete();
            }

            return vGenThkCopImhaTahakkukType;
        }

        /// <summary>
        /// Sets BVKBEYANID back to null for each listed row id, so those rows again count as
        /// unlinked in CopImhaHesapla and can be rebilled. Each id runs as its own statement
        /// outside any transaction, and the beyan and its tahakkuk are left unchanged.
        /// </summary>
        public GenThkCopImhaTahakkukType CopImhaYukTahaksuzPozisyonaGetir(GenThkCopImhaTahakkukType pType)
        {
            GenThkCopImhaTahakkukType vGenThkCopImhaTahakkukType = new GenThkCopImhaTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string vLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            string vSql = "";
            foreach (long vYukTahakkukId in pType.YukTahakkukId)
            {
                // Ids of zero or less are skipped without any message.
                if (vYukTahakkukId > 0)
                {
                    vSql = @"Update GENTHKCOPIMHA SET BVKBEYANID = null ,
                            SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",
                            SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",
                            LOGISLEMNO = " + vLogIslemNo + @"                    
                             WHERE ID = " + SqlVtIslem.SqlKolonEkle(vYukTahakkukId);
                    VtIslem.ExecuteNonQuery(vSql);
                }
            }

            // The result carries no table and no IslemSonuc, whether or not any row was updated.
            return vGenThkCopImhaTahakkukType;
        }

        #endregion
    }
}
