/*
 * Builds the data behind a declaration's accrual slip in one request. BeyanOku reads the
 * declaration by id and attaches its accrual detail table, then stops if the declaration is not
 * found. Otherwise it adds the registry record and the independent unit, maps the declaration type
 * to a section type, and pulls slip header and payment fields from that section's parameter table.
 * It then adds the detail table that matches the declaration type and ends with a per-section debt
 * summary for the declaration's registry record. SabitYukleme only supplies the region list, and
 * every table goes into the response's Data under its own name.
 */
using System.Data;
using SabitTanitimlar.WS.CIslem;
using Kent.Common;
using SabitTanitimlar.Lib.CLib;
using BireyKurum.Lib.CInterface;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BireyKurum.WS.CIslem;
using Numarataj.WS.CIslem;


namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkBeyanTahakkukFisiSV : IBvkBeyanTahakkukFisiSV
    {
        /// <summary>
        /// Validates the request, then returns a fresh response carrying only the region list; the
        /// other response fields keep their defaults.
        /// </summary>
        public BvkBeyanTahakkukFisiType SabitYukleme(BvkBeyanTahakkukFisiType pType)
        {
            BvkBeyanTahakkukFisiType dondur = new BvkBeyanTahakkukFisiType();

           ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            dondur.BolgeListe    = new SbtBolgeCI().Liste(1, 0, "");

            return dondur;
        }

        public BvkBeyanTahakkukFisiType BeyanOku(BvkBeyanTahakkukFisiType pType)
        {
            BvkBeyanTahakkukFisiType dondur = new BvkBeyanTahakkukFisiType();

           ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The request supplies only BeyanId; everything that follows is keyed from the
            // declaration read here, through its Id, SicilId, BagimsizBolumId and BeyanTipi.
            dondur.Beyan = new BvkBeyanCI().OkuId(pType.BeyanId);

            // The accrual detail is read and attached before the existence check, so even a
            // declaration that is not found comes back with this table in Data.
            DataTable dt = new BvkBeyanTahakkukFisiCI().TahakkukDetayBeyandanOku(dondur.Beyan.Id);
            dondur.Data.Tables.Add(dt);


            // For a missing declaration the response carries only Beyan and the accrual detail
            // table; Sicil, BagimsizBolum, FisParametreler and the other tables are not filled.
            if (!dondur.Beyan.KayitVarmi)
                return dondur;


            string sql = "";

            DataTable dtSorgu = null;


            if (dondur.Beyan.KayitVarmi)
            {
                // Reached only when the declaration exists, so SicilId and BagimsizBolumId come
                // from a record that was actually read.
                dondur.Sicil = new BvkSicilCI().OkuId(dondur.Beyan.SicilId);
                dondur.BagimsizBolum = new NumBagimsizBolumCI().OkuId(dondur.Beyan.BagimsizBolumId);
            }



            GelirBeyanTipleri beyanTip = new GelirBeyanTipleri();
            GelirBolumleri bolumTip = new GelirBolumleri();


            


            // The header parameters below are chosen by the section type returned here, while most
            // detail tables further down are chosen by BeyanTipi itself, so both values steer the
            // result.
            int bolumTipi = beyanTip.GelirBeyanTipiToBolumTipi(dondur.Beyan.BeyanTipi);


            // Each section type reads the single row with ID 1 from its own parameter table; when
            // that row is missing, the slip fields are left as they were and no error is raised.
            if (bolumTipi == bolumTip.BolumTipi_AracCalismaRuhsati)
            {
                sql = "Select * FROM GUZERGAHGENELPARAMETRE WHERE ID = 1";
                dtSorgu = null;
                dtSorgu = VtIslem.ExecuteReader(sql);


                if (dtSorgu.Rows.Count > 0)
                {
                    dondur.FisParametreler.Baslik1 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK1"]);
                    dondur.FisParametreler.Baslik2 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK2"]);
                    dondur.FisParametreler.Baslik3 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK3"]);
                    dondur.FisParametreler.Baslik4 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK4"]);
                }
            }
            if (bolumTipi == bolumTip.BolumTipi_Ctv)
            {
                sql = "Select * FROM CTVGENELPARAMETRE WHERE ID = 1";
                dtSorgu = null;
                dtSorgu = VtIslem.ExecuteReader(sql);
                if (dtSorgu.Rows.Count > 0)
                {
                    dondur.FisParametreler.Baslik1 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK1"]);
                    dondur.FisParametreler.Baslik2 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK2"]);
                    dondur.FisParametreler.Baslik3 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK3"]);
                    dondur.FisParametreler.Baslik4 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK4"]);
                }


            }
            // Beyond the four header lines, the GenThk section also copies HesapNo, Iban, Iban1,
            // VergiNo and PostaCeki onto the slip.
            if (bolumTipi == bolumTip.BolumTipi_GenThk)
            {
                sql = "Select * FROM GENTHKGENELPARAMETRE WHERE ID = 1";
                dtSorgu = null;
                dtSorgu = VtIslem.ExecuteReader(sql);
                if (dtSorgu.Rows.Count > 0)
                {
                    dondur.FisParametreler.Baslik1 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK1"]);
                    dondur.FisParametreler.Baslik2 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK2"]);
                    dondur.FisParametreler.Baslik3 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK3"]);
                    dondur.FisParametreler.Baslik4 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK4"]);
                    dondur.FisParametreler.HesapNo = ObjeDonustur.KentString(dtSorgu.Rows[0]["HESAPNO"]);
                    dondur.FisParametreler.Iban = ObjeDonustur.KentString(dtSorgu.Rows[0]["IBAN"]);
                    dondur.FisParametreler.Iban1 = ObjeDonustur.KentString(dtSorgu.Rows[0]["IBAN1"]);
                    dondur.FisParametreler.VergiNo = ObjeDonustur.KentString(dtSorgu.Rows[0]["VERGINO"]);
                    dondur.FisParametreler.PostaCeki = ObjeDonustur.KentString(dtSorgu.Rows[0]["POSTACEKI"]);
                }


            }
            if (bolumTipi == bolumTip.BolumTipi_Kira)
            {
                sql = "Select * FROM KIRAGENELPARAMETRE WHERE ID = 1";
                dtSorgu = null;
                dtSorgu = VtIslem.ExecuteReader(sql);
                if (dtSorgu.Rows.Count > 0)
                {
                    dondur.FisParametreler.Baslik1 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK1"]);
                    dondur.FisParametreler.Baslik2 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK2"]);
                    dondur.FisParametreler.Baslik3 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK3"]);
                    dondur.FisParametreler.Baslik4 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK4"]);
                }

            }

            // The Reklam section copies the same payment fields as GenThk except Iban1, which
            // stays unset for it.
            if (bolumTipi == bolumTip.BolumTipi_Reklam)
            { 
                sql = "Select * FROM REKLAMGENELPARAMETRE WHERE ID = 1";
                dtSorgu = null;
                dtSorgu = VtIslem.ExecuteReader(sql);
                if (dtSorgu.Rows.Count > 0)
                {
                    dondur.FisParametreler.Baslik1 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK1"]);
                    dondur.FisParametreler.Baslik2 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK2"]);
                    dondur.FisParametreler.Baslik3 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK3"]);
                    dondur.FisParametreler.Baslik4 = ObjeDonustur.KentString(dtSorgu.Rows[0]["RAPORBASLIK4"]);
                    dondur.FisParametreler.HesapNo = ObjeDonustur.KentString(dtSorgu.Rows[0]["HESAPNO"]);
                    dondur.FisParametreler.Iban = ObjeDonustur.KentString(dtSorgu.Rows[0]["IBAN"]);
                    dondur.FisParametreler.VergiNo = ObjeDonustur.KentString(dtSorgu.Rows[0]["VERGINO"]);
                    dondur.FisParametreler.PostaCeki = ObjeDonustur.KentString(dtSorgu.Rows[0]["POSTACEKI"]);

                }
            }


            // From here each declaration type adds the rows of its own detail table whose
            // BVKBEYANID equals the declaration's Id. Each table is named after its source table,
            // which gives the caller a fixed name to look up and keeps names distinct, since a
            // table collection refuses a second table with a name already present.
            if (dondur.Beyan.BeyanTipi == beyanTip.BeyanTipi_AracCalismaRuhsati)
            {
                sql = "SELECT * FROM  BVKBEYANDETAYGUZERGAH WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(dondur.Beyan.Id);
                dtSorgu = VtIslem.ExecuteReader(sql);
                dtSorgu.TableName = "BVKBEYANDETAYGUZERGAH";
                dondur.Data.Tables.Add(dtSorgu);
            }


            // The AracCalismaRuhsatiKabahatler type has its own detail table, separate from the
            // plain AracCalismaRuhsati one above.
            if (dondur.Beyan.BeyanTipi == beyanTip.BeyanTipi_AracCalismaRuhsatiKabahatler)
            {
                sql = "SELECT * FROM  BVKBEYANDETAYGUZERGAHKBHT WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(dondur.Beyan.Id);
                dtSorgu = VtIslem.ExecuteReader(sql);
                dtSorgu.TableName = "BVKBEYANDETAYGUZERGAHKBHT";
                dondur.Data.Tables.Add(dtSorgu);
            }

            if (dondur.Beyan.BeyanTipi == beyanTip.BeyanTipi_Ctv)
            {
                sql = "SELECT * FROM  BVKBEYANDETAYCTV WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(dondur.Beyan.Id);
                dtSorgu = VtIslem.ExecuteReader(sql);
                dtSorgu.TableName = "BVKBEYANDETAYCTV";
                dondur.Data.Tables.Add(dtSorgu);
            }

            if (dondur.Beyan.BeyanTipi == beyanTip.BeyanTipi_EglenceVergisi)
            {
                sql = "SELECT * FROM  BVKBEYANDETAYEGLENCE WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(dondur.Beyan.Id);
                dtSorgu = VtIslem.ExecuteReader(sql);
                dtSorgu.TableName = "BVKBEYANDETAYEGLENCE";
                dondur.Data.Tables.Add(dtSorgu);
            }


            if (dondur.Beyan.BeyanTipi == beyanTip.BeyanTipi_ParaCezalari)
            {
                sql = "SELECT * FROM  BVKBEYANDETAYPARACEZALARI WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(dondur.Beyan.Id);
                dtSorgu = VtIslem.ExecuteReader(sql);
                dtSorgu.TableName = "BVKBEYANDETAYPARACEZALARI";
                dondur.Data.Tables.Add(dtSorgu);

            }

            if (dondur.Beyan.BeyanTipi == beyanTip.BeyanTipi_Kabahatler)
            {
                sql = "SELECT * FROM  BVKBEYANDETAYKABAHATLER WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(dondur.Beyan.Id);
                dtSorgu = VtIslem.ExecuteReader(sql);
                dtSorgu.TableName = "BVKBEYANDETAYKABAHATLER";
                dondur.Data.Tables.Add(dtSorgu);

            }


            if (dondur.Beyan.BeyanTipi == beyanTip.BeyanTipi_Isgaliye)
            {
                sql = "SELECT * FROM  BVKBEYANDETAYISGALIYE WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(dondur.Beyan.Id);
                dtSorgu = VtIslem.ExecuteReader(sql);
                dtSorgu.TableName = "BVKBEYANDETAYISGALIYE";
                dondur.Data.Tables.Add(dtSorgu);
            }



            if (dondur.Beyan.BeyanTipi == beyanTip.BeyanTipi_YanginSigorta)
            {
                sql = "SELECT * FROM  BVKBEYANDETAYYANGINSIGORTA WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(dondur.Beyan.Id);
                dtSorgu = VtIslem.ExecuteReader(sql);
                dtSorgu.TableName = "BVKBEYANDETAYYANGINSIGORTA";
                dondur.Data.Tables.Add(dtSorgu);
            }


            if (dondur.Beyan.BeyanTipi == beyanTip.BeyanTipi_Ecrimisil)
            {
                sql = "SELECT * FROM  BVKBEYANDETAYECRIMISIL WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(dondur.Beyan.Id);
                dtSorgu = VtIslem.ExecuteReader(sql);
                dtSorgu.TableName = "BVKBEYANDETAYECRIMISIL";
                dondur.Data.Tables.Add(dtSorgu);
            }



            if (dondur.Beyan.BeyanTipi == beyanTip.BeyanTipi_OtobusBilet)
            {
                sql = "SELECT * FROM  BVKBEYANDETAYOTOBUSBILET WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(dondur.Beyan.Id);
                dtSorgu = VtIslem.ExecuteReader(sql);
                dtSorgu.TableName = "BVKBEYANDETAYOTOBUSBILET";
                dondur.Data.Tables.Add(dtSorgu);
            }



            // CesitliGelir declarations read from BVKBEYANDETAYGENTHKCESITLI, so the table name
            // does not follow the BeyanTipi name here.
            if (dondur.Beyan.BeyanTipi == beyanTip.BeyanTipi_CesitliGelir)
            {
                sql = "SELECT * FROM  BVKBEYANDETAYGENTHKCESITLI WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(dondur.Beyan.Id);
                dtSorgu = VtIslem.ExecuteReader(sql);
                dtSorgu.TableName = "BVKBEYANDETAYGENTHKCESITLI";
                dondur.Data.Tables.Add(dtSorgu);
            }


            // The constant is spelled EksprezVezne, while the table and its name use EKSPRESVEZNE;
            // a client must look for the table's spelling.
            if (dondur.Beyan.BeyanTipi == beyanTip.BeyanTipi_EksprezVezne)
            {
                sql = "SELECT * FROM  BVKBEYANDETAYEKSPRESVEZNE WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(dondur.Beyan.Id);
                dtSorgu = VtIslem.ExecuteReader(sql);
                dtSorgu.TableName = "BVKBEYANDETAYEKSPRESVEZNE";
                dondur.Data.Tables.Add(dtSorgu);
            }




            if (dondur.Beyan.BeyanTipi == beyanTip.BeyanTipi_Kira)
            {
                sql = "SELECT * FROM  BVKBEYANDETAYKIRA WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(dondur.Beyan.Id);
                dtSorgu = VtIslem.ExecuteReader(sql);
                dtSorgu.TableName = "BVKBEYANDETAYKIRA";
                dondur.Data.Tables.Add(dtSorgu);
            }



            // Unlike the blocks above, the Reklam detail is chosen by section type, so every
            // declaration type that maps to the Reklam section gets the BVKBEYANDETAYREKLAM table.
            if (bolumTipi == bolumTip.BolumTipi_Reklam)
            {

                sql = "SELECT * FROM  BVKBEYANDETAYREKLAM WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(dondur.Beyan.Id);
                dtSorgu = VtIslem.ExecuteReader(sql);
                dtSorgu.TableName = "BVKBEYANDETAYREKLAM";
                dondur.Data.Tables.Add(dtSorgu);
            }


            string sqlField = "";
            sqlField = "";
           

            // Sums the V_BVKBORCEX rows of the declaration's whole registry record, not just this
            // declaration, grouped by BOLUMTIPI. DECODE turns each listed numeric type into its
            // label and gives a null label to any other value, while NVL counts missing amounts as
            // 0. Two rows in one section with BORCTOPLAM 100 and GECIKME 5, and BORCTOPLAM 50 and
            // a null GECIKME, give TOPLAM 150, GECIKME 5 and SONUCTOPLAM 155.
            sqlField = "SELECT DECODE(B.BOLUMTIPI,1,'EMLAK',2,'SU',3,'ÇTV',4,'REKLAM',5,'GEN THK',6,'KİRA',7,'YATIRIMLARA KATILIM') AS BOLUMTIPI,\r\n                        SUM(NVL(B.BORCTUTAR,0)) TUTAR,SUM(NVL(B.BORCKDV,0)) KDV,SUM(NVL(B.BORCTOPLAM,0)) TOPLAM,SUM(NVL(B.GECIKME,0)) GECIKME,\r\n                        SUM(NVL(B.BORCTOPLAM,0)) + SUM(NVL(B.GECIKME,0)) SONUCTOPLAM\r\n\r\n                        FROM V_BVKBORCEX B\r\n\r\n                        WHERE B.BVKSICILID="+ SqlVtIslem.SqlKolonEkle(dondur.Beyan.SicilId)+"\r\n\r\n                        GROUP BY B.BOLUMTIPI\r\n\r\n                        ORDER BY BOLUMTIPI";





            DataTable dtImage = VtIslem.ExecuteReader(sqlField);
            // Added last under the name BORCOZET, after whatever detail table the declaration type
            // produced.
            dtImage.TableName = "BORCOZET";
            dondur.Data.Tables.Add(dtImage);



            return dondur;
        }



    }
}
