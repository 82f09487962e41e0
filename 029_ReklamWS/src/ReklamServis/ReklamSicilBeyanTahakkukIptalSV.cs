/*
 * Reads and cancels advertisement declarations at three levels: a single accrual detail row, one
 * numbered row of a declaration, and a whole declaration. Every method first runs IstekKontrol on
 * pType.ServisKontrol, builds a new result object and returns tables through its Data set. The
 * cancelling methods look up the target and sum its matching rows in V_BVKTAHAKKUKTAHSILATDETAY,
 * refusing when any tested sum is positive. Otherwise they stamp each target row with a log
 * number, user and date, delete it, and return a fresh read for redisplay. Missing records and
 * refusals both return with IslemSonuc true, told apart only by IslemSonucAciklama.
 */
using System;
using System.Data;
using System.ServiceModel;

namespace Reklam.WS.ReklamServis
{
    public class ReklamSicilBeyanTahakkukIptalSV : Reklam.Lib.CInterface.IReklamSicilBeyanTahakkukIptalSV
    {
        /// <summary>
        /// Returns the region table for the calling user, read with ServisKontrol.KullaniciId and
        /// named SBTBOLGEYETKI so the caller can find it in Data.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamSicilBeyanIptalType SabitYukleme(Reklam.Lib.CInterface.ReklamSicilBeyanIptalType pType)
        {
            Reklam.Lib.CInterface.ReklamSicilBeyanIptalType yeniIslemSonucType = new Reklam.Lib.CInterface.ReklamSicilBeyanIptalType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            BelmeRo.WS.CIslem.KullaniciIslemleriCI yeniKullaniciIslemleriCI = new BelmeRo.WS.CIslem.KullaniciIslemleriCI();
            DataTable bolgeYetkiTable = yeniKullaniciIslemleriCI.KullaniciBolgeDoldur(pType.ServisKontrol.KullaniciId);
            bolgeYetkiTable.TableName = "SBTBOLGEYETKI";

            yeniIslemSonucType.Data.Tables.Add(bolgeYetkiTable);

            return yeniIslemSonucType;
        }

        /// <summary>
        /// Puts the registry record for pType.SicilKodu into Sicil, then lists that registry's
        /// advertisement declarations in region pType.BolgeId.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamSicilBeyanIptalType SicilOkuKey(Reklam.Lib.CInterface.ReklamSicilBeyanIptalType pType)
        {
            Reklam.Lib.CInterface.ReklamSicilBeyanIptalType yeniIslemSonucType = new Reklam.Lib.CInterface.ReklamSicilBeyanIptalType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            BireyKurum.WS.CIslem.BvkSicilCI yeniBvkSicilCI = new BireyKurum.WS.CIslem.BvkSicilCI();
            yeniIslemSonucType.Sicil = yeniBvkSicilCI.OkuKey(pType.SicilKodu);

            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri beyanReklamLib = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();

            string strSql = "";
            // BVKBEYANID > 0 keeps only rows with a positive declaration id, and BEYANTIPI limits
            // them to the advertisement type from GelirBeyanTipleri. ReklamBeyanIptal runs this
            // same query after a deletion and uses the same table name, REKLAMBEYAN, so both
            // results have the same shape.
            strSql = @"SELECT * FROM V_BVKBEYANADRES
                     WHERE BVKBEYANID > 0
                           AND SICILKODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.SicilKodu) + @"
                           AND SBTBOLGEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BolgeId) + @"
                           AND BEYANTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(beyanReklamLib.BeyanTipi_Reklam) + @" 
                     ORDER BY ADRESNO, BEYANSIRA";

            DataTable tahakkuktahsilatDetayTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);
            tahakkuktahsilatDetayTable.TableName = "REKLAMBEYAN";
            yeniIslemSonucType.Data.Tables.Add(tahakkuktahsilatDetayTable);


            return yeniIslemSonucType;
        }

        /// <summary>
        /// Returns the rows of the declaration pType.BeyanId. When BvkBeyanCI.OkuId finds no
        /// record, the call ends with only a message and no table.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamSicilBeyanIptalType BeyanReklamOku(Reklam.Lib.CInterface.ReklamSicilBeyanIptalType pType)
        {

            Reklam.Lib.CInterface.ReklamSicilBeyanIptalType yeniIslemSonucType = new Reklam.Lib.CInterface.ReklamSicilBeyanIptalType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            BireyKurum.WS.CIslem.BvkBeyanCI yeniBvkBeyanCI = new BireyKurum.WS.CIslem.BvkBeyanCI();
            BireyKurum.Lib.CLib.BvkBeyanCL yeniBvkBeyanCL = yeniBvkBeyanCI.OkuId(pType.BeyanId);

            if (yeniBvkBeyanCL.KayitVarmi == false)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Reklam beyan tanımsız";
                return yeniIslemSonucType;
            }


            Reklam.WS.CIslem.BvkBeyanKapsamReklamCI yeniBvkBeyanKapsamReklamCI = new Reklam.WS.CIslem.BvkBeyanKapsamReklamCI();
            // The table keeps whatever name ReklamBeyanKapsamBeyandanOku gave it, since no name is
            // set here. ReklamSiraIptal returns this same read after deleting a row.
            DataTable yeniReklamBeyanKapsam_Table = yeniBvkBeyanKapsamReklamCI.ReklamBeyanKapsamBeyandanOku(pType.BeyanId);

            yeniIslemSonucType.Data.Tables.Add(yeniReklamBeyanKapsam_Table);


            return yeniIslemSonucType;
        }

        /// <summary>
        /// The detail rows are chosen by the BeyanId and ReklamSira of the row found with
        /// pType.KapsamReklamId, not by values taken from the request.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamSicilBeyanIptalType ReklamSiraTahakkukOku(Reklam.Lib.CInterface.ReklamSicilBeyanIptalType pType)
        {
            Reklam.Lib.CInterface.ReklamSicilBeyanIptalType yeniIslemSonucType = new Reklam.Lib.CInterface.ReklamSicilBeyanIptalType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            Reklam.WS.CIslem.BvkBeyanKapsamReklamCI bvkBeyanKapsamReklamCI = new Reklam.WS.CIslem.BvkBeyanKapsamReklamCI();
            Reklam.Lib.CLib.BvkBeyanKapsamReklamCL yeniReklamKapsamCL = bvkBeyanKapsamReklamCI.OkuId(pType.KapsamReklamId);
            if (yeniReklamKapsamCL.KayitVarmi == false)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Reklam beyan sıra tanımsız";
                return yeniIslemSonucType;
            }

            Reklam.WS.CIslem.ReklamBeyanTahakkukCI reklamBeyanSiraTanitimCI = new Reklam.WS.CIslem.ReklamBeyanTahakkukCI();
            DataTable tahakkuktahsilatDetayTable = reklamBeyanSiraTanitimCI.ReklamSiraTahakkukDetayOku(yeniReklamKapsamCL.BeyanId, yeniReklamKapsamCL.ReklamSira);

            yeniIslemSonucType.Data.Tables.Add(tahakkuktahsilatDetayTable);

            return yeniIslemSonucType;
        }

        /// <summary>
        /// Deletes the accrual detail pType.TahakkukDetayId of declaration row
        /// pType.KapsamReklamId, unless cancellations or collections exist against it. Both records
        /// must exist, and they are checked in that order. On success it returns the row's
        /// refreshed accrual detail, read as in ReklamSiraTahakkukOku, so the list no longer holds
        /// the deleted entry.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamSicilBeyanIptalType ReklamSiraTahakkukIptal(Reklam.Lib.CInterface.ReklamSicilBeyanIptalType pType)
        {

            Reklam.Lib.CInterface.ReklamSicilBeyanIptalType yeniIslemSonucType = new Reklam.Lib.CInterface.ReklamSicilBeyanIptalType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            // One log number is made per call from DateTime.Now.Ticks, which counts 100-nanosecond
            // units, as text. Every row stamped in this call carries the same value.
            string logIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            Reklam.WS.CIslem.BvkBeyanKapsamReklamCI yeniBvkBeyanKapsamReklamCI = new Reklam.WS.CIslem.BvkBeyanKapsamReklamCI();
            Reklam.Lib.CLib.BvkBeyanKapsamReklamCL yeniBvkBeyanKapsamReklamCL = yeniBvkBeyanKapsamReklamCI.OkuId(pType.KapsamReklamId);

            if (yeniBvkBeyanKapsamReklamCL.KayitVarmi == false)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Reklam beyan sıra tanımsız";
                return yeniIslemSonucType;
            }

            BireyKurum.WS.CIslem.BvkTahakkukCI yeniBvkTahakkukCI = new BireyKurum.WS.CIslem.BvkTahakkukCI();
            // The detail is looked up to confirm that it exists and to take its Id for the update
            // and delete below.
            BireyKurum.Lib.CLib.BvkTahakkukDetayCL yeniBvkTahakkukDetayCL = yeniBvkTahakkukCI.TahakkukDetayOkuId(pType.TahakkukDetayId);
            if (yeniBvkTahakkukDetayCL.KayitVarmi == false)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Tahakkuk detay tanımsız";
                return yeniIslemSonucType;
            }

            string SQL = "";
            // The sums cover only view rows for this one detail id that have a positive
            // BVKBEYANID. An aggregate without GROUP BY always returns exactly one row, so Rows[0]
            // exists even when nothing matches; its sums are then NULL and pass through
            // KentDecimal.
            SQL = @"Select SUM(TOPLAM) AS TOPLAM, 
                            SUM(IPTALTOPLAM) AS IPTALTOPLAM, 
                            SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,
                            SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,
                            SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM  
                         From V_BVKTAHAKKUKTAHSILATDETAY
                         WHERE BVKBEYANID > 0 
                               AND BVKTAHAKKUKDETAYID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.TahakkukDetayId);

            DataTable toplamTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(SQL);

            decimal toplam = Kent.Common.ObjeDonustur.KentDecimal(toplamTable.Rows[0]["TOPLAM"]);
            decimal iptalToplam = Kent.Common.ObjeDonustur.KentDecimal(toplamTable.Rows[0]["IPTALTOPLAM"]);
            decimal tahsilatToplam = Kent.Common.ObjeDonustur.KentDecimal(toplamTable.Rows[0]["TAHSILATTOPLAM"]);
            decimal iptalOnayiVarOnayisiz = Kent.Common.ObjeDonustur.KentDecimal(toplamTable.Rows[0]["IPTALONAYLIVEONAYSIZTOPLAM"]);
            decimal tahsilatGercekVeIptalToplam = Kent.Common.ObjeDonustur.KentDecimal(toplamTable.Rows[0]["TAHSILATGERCEKVEIPTALTOPLAM"]);
            // The first positive sum wins, in this order: cancelled accrual, any cancellation
            // movement whether approved or not, collection, then collection including cancelled
            // receipts. For example, 0, 0 and TAHSILATTOPLAM 150 return the collection message and
            // delete nothing. TOPLAM is read but never tested in this method.
            if (iptalToplam > 0)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "İptal Tahakkuk var tahakkuk korunacak";
                return yeniIslemSonucType;
            }
            if (iptalOnayiVarOnayisiz > 0)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Tahakkukun iptal hareketi var tahakkuk korunacak";
                return yeniIslemSonucType;
            }
            if (tahsilatToplam > 0)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Tahakkukun tahsilatı var tahakkuk korunacak";
                return yeniIslemSonucType;
            }
            if (tahsilatGercekVeIptalToplam > 0)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Tahakkukun tahsilatı var(Makbuz iptal) tahakkuk korunacak";
                return yeniIslemSonucType;
            }

            // Before deletion the row is stamped with the log number, the calling user and
            // ServisKontrol.SistemTarih, so at the moment it is deleted it carries who removed it
            // and in which call. Every deletion in this class uses the same update-then-delete
            // pair.
            SQL = string.Format(@"UPDATE BVKTAHAKKUKDETAY
                            SET 
                            LOGISLEMNO = {0},
                            SONKAYITKULLANICIID = {1},
                            SONKAYITTARIHI = {2}
                            WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yeniBvkTahakkukDetayCL.Id),
                                                     BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(logIslemNo),
                                                     BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                                     BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(SQL);

            SQL = " DELETE FROM BVKTAHAKKUKDETAY WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yeniBvkTahakkukDetayCL.Id);
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(SQL);

            Reklam.WS.CIslem.ReklamBeyanTahakkukCI reklamBeyanSiraTanitimCI = new Reklam.WS.CIslem.ReklamBeyanTahakkukCI();
            // The refreshed list uses the declaration row's BeyanId and ReklamSira, the same keys
            // ReklamSiraTahakkukOku uses.
            DataTable tahakkuktahsilatDetayTable = reklamBeyanSiraTanitimCI.ReklamSiraTahakkukDetayOku(yeniBvkBeyanKapsamReklamCL.BeyanId, yeniBvkBeyanKapsamReklamCL.ReklamSira);

            yeniIslemSonucType.Data.Tables.Add(tahakkuktahsilatDetayTable);

            return yeniIslemSonucType;

        }
        /// <summary>
        /// Deletes the declaration row pType.KapsamReklamId only when no accrual, cancellation or
        /// collection exists for it. The row must exist, and so must the registry record for
        /// pType.SicilKodu. On success it returns the declaration's remaining rows.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamSicilBeyanIptalType ReklamSiraIptal(Reklam.Lib.CInterface.ReklamSicilBeyanIptalType pType)
        {
            Reklam.Lib.CInterface.ReklamSicilBeyanIptalType yeniIslemSonucType = new Reklam.Lib.CInterface.ReklamSicilBeyanIptalType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string logIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            Reklam.WS.CIslem.BvkBeyanKapsamReklamCI yeniBvkBeyanKapsamReklamCI = new Reklam.WS.CIslem.BvkBeyanKapsamReklamCI();
            Reklam.Lib.CLib.BvkBeyanKapsamReklamCL yeniBvkBeyanKapsamReklamCL = yeniBvkBeyanKapsamReklamCI.OkuId(pType.KapsamReklamId);

            if (yeniBvkBeyanKapsamReklamCL.KayitVarmi == false)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Reklam beyan sıra tanımsız";
                return yeniIslemSonucType;
            }

            BireyKurum.WS.CIslem.BvkSicilCI yeniBvkSicilCI = new BireyKurum.WS.CIslem.BvkSicilCI();
            // The registry is read by the code from the request, but the sum query below filters
            // on its Id.
            BireyKurum.Lib.CLib.BvkSicilCL yeniBvkSicilCL = yeniBvkSicilCI.OkuKey(pType.SicilKodu);
            if (yeniBvkSicilCL.KayitVarmi == false)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Sicil tanımsız";
                return yeniIslemSonucType;
            }

            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri beyanReklamLib = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            string SQL = "";
            // The row's ReklamSira is matched against BEYANALTSIRA, together with the
            // advertisement type, the row's BeyanId and the registry Id. As an aggregate without
            // GROUP BY, this query always returns one row.
            SQL = @"Select SUM(TOPLAM) AS TOPLAM, 
                            SUM(IPTALTOPLAM) AS IPTALTOPLAM, 
                            SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,
                            SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,
                            SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM   
                         From V_BVKTAHAKKUKTAHSILATDETAY
                         WHERE BVKBEYANID > 0                                
                               AND BEYANTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(beyanReklamLib.BeyanTipi_Reklam) + @"
                               AND BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yeniBvkBeyanKapsamReklamCL.BeyanId) + @"
                               AND BVKSICILID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yeniBvkSicilCL.Id) + @"
                               AND BEYANALTSIRA = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yeniBvkBeyanKapsamReklamCL.ReklamSira);

            DataTable toplamTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(SQL);

            decimal toplam = Kent.Common.ObjeDonustur.KentDecimal(toplamTable.Rows[0]["TOPLAM"]);
            decimal iptalToplam = Kent.Common.ObjeDonustur.KentDecimal(toplamTable.Rows[0]["IPTALTOPLAM"]);
            decimal tahsilatToplam = Kent.Common.ObjeDonustur.KentDecimal(toplamTable.Rows[0]["TAHSILATTOPLAM"]);
            decimal iptalOnayiVarOnayisiz = Kent.Common.ObjeDonustur.KentDecimal(toplamTable.Rows[0]["IPTALONAYLIVEONAYSIZTOPLAM"]);
            decimal tahsilatGercekVeIptalToplam = Kent.Common.ObjeDonustur.KentDecimal(toplamTable.Rows[0]["TAHSILATGERCEKVEIPTALTOPLAM"]);
            // Unlike ReklamSiraTahakkukIptal, TOPLAM is tested first, so a row with any accrual at
            // all cannot be removed here. With TOPLAM 0, the remaining four checks run in the same
            // order as in that method.
            if (toplam > 0)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Tahakkuk var iptal edilemez";
                return yeniIslemSonucType;
            }
            if (iptalToplam > 0)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "İptal Tahakkuk var iptal edilemez";
                return yeniIslemSonucType;
            }
            if (iptalOnayiVarOnayisiz > 0)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Tahakkukun iptal hareketi var tahakkuk korunacak";
                return yeniIslemSonucType;
            }
            if (tahsilatToplam > 0)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Tahakkukun tahsilatı var iptal edilemez";
                return yeniIslemSonucType;
            }
            if (tahsilatGercekVeIptalToplam > 0)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Tahakkukun tahsilatı var(Makbuz iptal) tahakkuk korunacak";
                return yeniIslemSonucType;
            }
            // This is the same stamp-then-delete pair, here on BVKBEYANKAPSAMREKLAM and using the
            // Id of the looked-up row.
            SQL = string.Format(@"UPDATE BVKBEYANKAPSAMREKLAM
                            SET 
                            LOGISLEMNO = {0},
                            SONKAYITKULLANICIID = {1},
                            SONKAYITTARIHI = {2}
                            WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yeniBvkBeyanKapsamReklamCL.Id),
                                                     BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(logIslemNo),
                                                     BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                                     BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(SQL);

            SQL = " DELETE FROM BVKBEYANKAPSAMREKLAM WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yeniBvkBeyanKapsamReklamCL.Id);
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(SQL);


            Reklam.WS.CIslem.BvkBeyanKapsamReklamCI yeniReklamBeyanKapsamCI = new Reklam.WS.CIslem.BvkBeyanKapsamReklamCI();
            // The declaration's rows are read again after the delete, so the returned table
            // reflects the removal.
            DataTable yeniReklamBeyanKapsamSiraTable = yeniReklamBeyanKapsamCI.ReklamBeyanKapsamBeyandanOku(yeniBvkBeyanKapsamReklamCL.BeyanId);

            yeniIslemSonucType.Data.Tables.Add(yeniReklamBeyanKapsamSiraTable);
            return yeniIslemSonucType;
        }
        /// <summary>
        /// Deletes the whole declaration pType.BeyanId, together with its BVKBEYANDETAYREKLAM and
        /// BVKTAHAKKUKBASLIK rows, when nothing accrued, cancelled or collected exists for it. The
        /// sums cover every view row of the declaration of advertisement type, and the five checks
        /// run in the same order as in ReklamSiraIptal.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamSicilBeyanIptalType ReklamBeyanIptal(Reklam.Lib.CInterface.ReklamSicilBeyanIptalType pType)
        {
            Reklam.Lib.CInterface.ReklamSicilBeyanIptalType yeniIslemSonucType = new Reklam.Lib.CInterface.ReklamSicilBeyanIptalType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string logIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            BireyKurum.WS.CIslem.BvkBeyanCI yeniBvkBeyanCI = new BireyKurum.WS.CIslem.BvkBeyanCI();
            BireyKurum.Lib.CLib.BvkBeyanCL yeniBvkBeyanCL = yeniBvkBeyanCI.OkuId(pType.BeyanId);

            if (yeniBvkBeyanCL.KayitVarmi == false)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Reklam beyan tanımsız";
                return yeniIslemSonucType;
            }

            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri beyanReklamLib = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            string SQL = "";
            SQL = @"Select SUM(TOPLAM) AS TOPLAM, 
                            SUM(IPTALTOPLAM) AS IPTALTOPLAM, 
                            SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,
                            SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,
                            SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM
                         From V_BVKTAHAKKUKTAHSILATDETAY
                         WHERE BVKBEYANID > 0                                
                               AND BEYANTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(beyanReklamLib.BeyanTipi_Reklam) + @"
                               AND BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yeniBvkBeyanCL.Id);

            DataTable toplamTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(SQL);

            decimal toplam = Kent.Common.ObjeDonustur.KentDecimal(toplamTable.Rows[0]["TOPLAM"]);
            decimal iptalToplam = Kent.Common.ObjeDonustur.KentDecimal(toplamTable.Rows[0]["IPTALTOPLAM"]);
            decimal tahsilatToplam = Kent.Common.ObjeDonustur.KentDecimal(toplamTable.Rows[0]["TAHSILATTOPLAM"]);
            decimal iptalOnayiVarOnayisiz = Kent.Common.ObjeDonustur.KentDecimal(toplamTable.Rows[0]["IPTALONAYLIVEONAYSIZTOPLAM"]);
            decimal tahsilatGercekVeIptalToplam = Kent.Common.ObjeDonustur.KentDecimal(toplamTable.Rows[0]["TAHSILATGERCEKVEIPTALTOPLAM"]);
            if (toplam > 0)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Tahakkuk var iptal edilemez";
                return yeniIslemSonucType;
            }
            if (iptalToplam > 0)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "İptal Tahakkuk var iptal edilemez";
                return yeniIslemSonucType;
            }
            if (iptalOnayiVarOnayisiz > 0)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Tahakkukun iptal hareketi var tahakkuk korunacak";
                return yeniIslemSonucType;
            }
            if (tahsilatToplam > 0)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Tahakkukun tahsilatı var iptal edilemez";
                return yeniIslemSonucType;
            }
            if (tahsilatGercekVeIptalToplam > 0)
            {
                yeniIslemSonucType.IslemSonuc = true;
                yeniIslemSonucType.IslemSonucAciklama = "Tahakkukun tahsilatı var(Makbuz iptal) tahakkuk korunacak";
                return yeniIslemSonucType;
            }

            // All six statements run inside one TransactionScope. Complete is reached only after
            // every statement has run; if one throws, the scope is disposed without Complete, and
            // the work enlisted in it is rolled back.
            using (System.Transactions.TransactionScope transactionScope = new System.Transactions.TransactionScope())
            {
                // The rows tied to the declaration by BVKBEYANID are stamped and deleted first,
                // detail table then accrual header. The BVKBEYAN row itself goes last, so these
                // dependent rows are gone before their parent.
                SQL = string.Format(@"UPDATE BVKBEYANDETAYREKLAM
                                SET 
                                LOGISLEMNO = {0},
                                SONKAYITKULLANICIID = {1},
                                SONKAYITTARIHI = {2}
                                WHERE BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yeniBvkBeyanCL.Id),
                                                             BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(logIslemNo),
                                                             BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                                             BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(SQL);

                SQL = " DELETE FROM BVKBEYANDETAYREKLAM WHERE BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yeniBvkBeyanCL.Id);
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(SQL);


                SQL = string.Format(@"UPDATE BVKTAHAKKUKBASLIK
                                SET 
                                LOGISLEMNO = {0},
                                SONKAYITKULLANICIID = {1},
                                SONKAYITTARIHI = {2}
                                WHERE BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yeniBvkBeyanCL.Id),
                                                             BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(logIslemNo),
                                                             BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                                             BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(SQL);

                SQL = " DELETE FROM BVKTAHAKKUKBASLIK WHERE BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yeniBvkBeyanCL.Id);
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(SQL);

                SQL = string.Format(@"UPDATE BVKBEYAN
                                SET 
                                LOGISLEMNO = {0},
                                SONKAYITKULLANICIID = {1},
                                SONKAYITTARIHI = {2}
                                WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yeniBvkBeyanCL.Id),
                                                             BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(logIslemNo),
                                                             BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                                             BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(SQL);

                SQL = " DELETE FROM BVKBEYAN WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yeniBvkBeyanCL.Id);
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(SQL);

                transactionScope.Complete();
            }

            // This query runs after the scope has closed, so it sees the committed state. Its
            // filter takes SicilKodu and BolgeId from the request, giving the same list
            // SicilOkuKey returns.
            SQL = @"SELECT * FROM V_BVKBEYANADRES
                     WHERE BVKBEYANID > 0
                           AND SICILKODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.SicilKodu) + @"
                           AND SBTBOLGEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BolgeId) + @"
                           AND BEYANTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(beyanReklamLib.BeyanTipi_Reklam) + @" 
                     ORDER BY ADRESNO, BEYANSIRA";

            DataTable beyanTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(SQL);

            beyanTable.TableName = "REKLAMBEYAN";

            yeniIslemSonucType.Data.Tables.Add(beyanTable);

            return yeniIslemSonucType;

        }
    }
}
