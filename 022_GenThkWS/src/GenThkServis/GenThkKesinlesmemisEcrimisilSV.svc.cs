/*
 * A service that reads, saves and cancels ecrimisil declaration records in GENTHKKESECRIMISIL,
 * together with their linked BvkBeyan declarations, detail rows and accrual (tahakkuk) rows. Every
 * method except MesaiTarihi first passes pType.ServisKontrol to ServisIstekIslemCI.IstekKontrol,
 * then builds a fresh result object. Data is read and written through the CI helper classes and
 * through raw Oracle SQL sent via VtIslem, with request values placed into the SQL text by
 * SqlKolonEkle. A validation or save failure is not thrown: the method sets IslemSonuc to true,
 * puts a message in IslemSonucAciklama and returns early. Multi-step writes run inside a
 * TransactionScope that is completed only after every step succeeds.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Kent.Common;

using GenThk.Lib.CInterface;
using GenThk.Lib.CLib;
using GenThk.WS.CIslem;

using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;

using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;

using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;

using Numarataj.WS.CIslem;

using System.Transactions;
using Oracle.DataAccess.Client;


namespace GenThk.WS.GenThkServis
{
    /// <summary>
    /// Has no fields. Each call creates its own result object and its own CI instances, so calls
    /// share no in-memory state; anything that links one call to the next goes through the
    /// database.
    /// </summary>
    public class GenThkKesinlesmemisEcrimisilSV : IGenThkKesinlesmemisEcrimisilSV
    {
        #region Sabit Yükleme
        /// <summary>
        /// Gathers the lookup data a client loads once: the user's region permissions, the
        /// institution emblem from general parameter record 1, and the activity-type list. Both
        /// tables go into the result's Data set.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType SabitYukleme(GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType lRt = new GenThkKesinlesmemisEcrimisilType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable lDT = new KullaniciIslemleriCI().KullaniciBolgeDoldur(pType.ServisKontrol.KullaniciId);
            // The region table is renamed so a client can find it by this name. The activity-type
            // table added after it keeps whatever name FaliyetTuruDoldur gives it.
            lDT.TableName = "SBTBOLGEYETKI";
            lRt.KurumAmblemi = new SbtGenelParametreCI().OkuId(1).KurumAmblemi;
            lRt.Data.Tables.Add(lDT);
            lDT = new SbtFaaliyetTuruCI().FaliyetTuruDoldur(1, 0, "");
            lRt.Data.Tables.Add(lDT);
            return lRt;
        }
        #endregion
        #region Siciller gidecek
        /// <summary>
        /// Loads a registry (sicil) by its code and fills in its formatted address. When the sicil
        /// exists, it also returns two running maxima that a client can use to suggest the next
        /// sequence number.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType SicilOkuKey(GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType Rt = new GenThkKesinlesmemisEcrimisilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            Rt.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            // The address text comes from the database function fn_bvksiciladres, called with the
            // sicil id that was just loaded. The result is converted with KentString.
            String lSql = "select fn_bvksiciladres(" + Rt.Sicil.Id.SqlKolonEkle() + ") from bvksicil";
            Rt.Sicil.DuzAdres = VtIslem.ExecuteScalar(lSql).KentString();
            // The sequence lookups run only for an existing sicil. For an unknown code, both
            // SonBeyanSira and SonSicilBeyanSira keep the result type's defaults.
            if (Rt.Sicil.KayitVarmi)
            {
                // The highest SICILBEYANSIRA in the request's region for the request's declaration
                // form (BEYANSEKLI), over every sicil. NVL turns the NULL that MAX gives on no
                // rows into 0, so a region with no records yields 0.
                lSql = "Select NVL(MAX(SICILBEYANSIRA),0) AS SONSIRA FROM GENTHKKESECRIMISIL " +
                       "WHERE ID > 0  " +
                       "AND SBTBOLGEID = " + pType.BolgeId.SqlKolonEkle() + " " +
                       "AND BEYANSEKLI = " + pType.BeyanSekli.SqlKolonEkle();
                Rt.SonBeyanSira = VtIslem.ExecuteScalar(lSql).KentLong();
                // The same maximum, narrowed to the loaded sicil instead of the form. For example,
                // if this sicil's records in the region carry 1, 2 and 4, SonSicilBeyanSira is 4.
                lSql = "Select NVL(MAX(SICILBEYANSIRA),0) AS SONSIRA FROM GENTHKKESECRIMISIL " +
                       "WHERE ID > 0 " +
                       "and SBTBOLGEID=" + pType.BolgeId.SqlKolonEkle() + " " +
                       "AND BVKSICILID = " + Rt.Sicil.Id.SqlKolonEkle();
                Rt.SonSicilBeyanSira = VtIslem.ExecuteScalar(lSql).KentLong();
            }
            return Rt;
        }
        #endregion

        #region Siciller gidecek
        /// <summary>
        /// Finds one record by the triple region, sicil (resolved from SicilKodu) and
        /// SICILBEYANSIRA, then loads it in full through GenThkKesinlesmemisEcrimisilCI.OkuId using
        /// the id found.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType SicilBeyanSira(GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType Rt = new GenThkKesinlesmemisEcrimisilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            Rt.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            String lSql = "Select ID " +
                   "FROM GENTHKKESECRIMISIL " +

                   "WHERE ID > 0  AND SBTBOLGEID=" + pType.BolgeId.SqlKolonEkle() + " " +
                   "AND BVKSICILID = " + Rt.Sicil.Id.SqlKolonEkle() + " " +
                   "AND SICILBEYANSIRA = " + pType.BeyanSira.SqlKolonEkle();
            long lId = VtIslem.ExecuteScalar(lSql).KentLong();
            Rt.GenThkKesinlesmemisEcrimisil = new GenThkKesinlesmemisEcrimisilCI().OkuId(lId);
            return Rt;
        }
        #endregion

        #region Beyan Oku
        /// <summary>
        /// Loads a record together with everything a form needs. komut "KEY" finds it by region,
        /// sicil id and sequence; komut "ID" loads it directly by id. It then adds the corrected
        /// record, the accrual rows, the price groups, the sicil, the independent unit and the
        /// detail rows. Tables are added to Data in this order: accrual rows first, then price
        /// groups.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType BeyanOku(String komut, GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType Rt = new GenThkKesinlesmemisEcrimisilType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            String lSql = "";
            if (komut == "KEY")
            {
                // Only declaration forms 1 and 2 are accepted on the KEY path. Any other value
                // returns at once with an error message, before any query runs.
                if (pType.BeyanSekli != 1 && pType.BeyanSekli != 2)
                {
                    Rt.IslemSonuc = true;
                    Rt.IslemSonucAciklama = "Beyan şekli tanımlı değil(1-2)(GenThkKesinlesmemisEcrimisilSV.Svc_BeyanOku)";
                    return Rt;
                }
                lSql = "Select ID " +
                       "FROM GENTHKKESECRIMISIL " +
                       "WHERE ID > 0  " +
                       "AND SBTBOLGEID=" + pType.BolgeId.SqlKolonEkle() + " " +
                       "AND BVKSICILID = " + pType.Sicil.Id.SqlKolonEkle() + " " +
                       "AND SICILBEYANSIRA = " + pType.BeyanSira.SqlKolonEkle();
                long lId = VtIslem.ExecuteScalar(lSql).KentLong();
                Rt.GenThkKesinlesmemisEcrimisil = new GenThkKesinlesmemisEcrimisilCI().OkuId(lId);
            }
            // The ID path has no form check. SonBeyanSira is copied from the sicil maximum here,
            // but it is overwritten below by the BvkBeyan sequence whenever the record has a
            // BeyanId.
            if (komut == "ID")
            {
                Rt.GenThkKesinlesmemisEcrimisil = new GenThkKesinlesmemisEcrimisilCI().OkuId(pType.GenThkKesinlesmemisEcrimisilId);
                lSql = "Select NVL(MAX(SICILBEYANSIRA),0) AS SONSIRA FROM GENTHKKESECRIMISIL " +
                        "WHERE ID > 0 " +
                        "and SBTBOLGEID = " + pType.BolgeId.SqlKolonEkle() + " " +
                        "AND BVKSICILID = " + Rt.GenThkKesinlesmemisEcrimisil.SicilId.SqlKolonEkle();
                Rt.SonSicilBeyanSira = VtIslem.ExecuteScalar(lSql).KentLong();
                Rt.SonBeyanSira = Rt.SonSicilBeyanSira;
            }

            // For a found record, this loads a second record from the same region and sicil whose
            // SICILBEYANSIRA equals the first one's DuzeltmeBeyanSira. That second record goes
            // into GenThkYanlisKesinlesmemisEcrimisil.
            if (Rt.GenThkKesinlesmemisEcrimisil.KayitVarmi)
            {
                lSql = "Select ID " +
                      "FROM GENTHKKESECRIMISIL " +
                      "WHERE ID > 0  " +
                      "AND SBTBOLGEID=" + Rt.GenThkKesinlesmemisEcrimisil.BolgeId.SqlKolonEkle() + " " +
                      "AND BVKSICILID = " + Rt.GenThkKesinlesmemisEcrimisil.SicilId.SqlKolonEkle() + " " +
                      "AND SICILBEYANSIRA = " + Rt.GenThkKesinlesmemisEcrimisil.DuzeltmeBeyanSira.SqlKolonEkle();
                long lDuzeltmeId = VtIslem.ExecuteScalar(lSql).KentLong();
                Rt.GenThkYanlisKesinlesmemisEcrimisil = new GenThkKesinlesmemisEcrimisilCI().OkuId(lDuzeltmeId);
            }

            DataTable lDT = new DataTable();
            // A record linked to a BvkBeyan (BeyanId > 0) takes its accrual rows from that
            // declaration. A record without one takes them from its own GENTHKKESECRIMISILDETAY
            // rows instead.
            if (Rt.GenThkKesinlesmemisEcrimisil.BeyanId > 0)
            {
                if (komut == "KEY")
                {
                    if (pType.BeyanSekli != 1 && pType.BeyanSekli != 2)
                    {
                        Rt.IslemSonuc = true;
                        Rt.IslemSonucAciklama = "Beyan şekli tanımlı değil(1-2)(GenThkBeyanTahakkuk.Svc_BeyanOku)";
                        return Rt;
                    }
                    // On the KEY path, the declaration is looked up by region, sicil, the
                    // ecrimisil declaration type and the requested sequence, not by the record's
                    // stored BeyanId.
                    Rt.BvkBeyan = new BvkBeyanCI().SicilBeyanTipiOkuKey(pType.BolgeId, pType.SicilId, new GelirBeyanTipleri().BeyanTipi_Ecrimisil, pType.BeyanSira);
                }
                if (komut == "ID")
                {
                    Rt.BvkBeyan = new BvkBeyanCI().OkuId(Rt.GenThkKesinlesmemisEcrimisil.BeyanId);
                    // On the ID path, the declaration is read by the record's BeyanId.
                    // SonBeyanSira is replaced by the last sicil sequence for ecrimisil
                    // declarations in that declaration's region.
                    Rt.SonBeyanSira = new BvkBeyanCI().OkuSonSicilBeyanSira(Rt.BvkBeyan.BolgeId, Rt.BvkBeyan.SicilId, new GelirBeyanTipleri().BeyanTipi_Ecrimisil);
                }
                //Beyanın tahakkuk detaylarını okuduk
                lDT = new GenThkBeyanTahakkukCI().TahakkukDetayBeyandanOku(Rt.BvkBeyan.Id);
                // Two columns are added to the rows returned by TahakkukDetayBeyandanOku. One is a
                // today flag; the other is the owning record's id, which each row receives so a
                // client can trace the row back to its record.
                lDT.Columns.Add("TAHAKKUKBUGUNMU", typeof(Int32));
                lDT.Columns.Add("GENTHKKESECRIMISILID", typeof(long));
                foreach (DataRow lDR in lDT.Rows)
                {
                    lDR["GENTHKKESECRIMISILID"] = Rt.GenThkKesinlesmemisEcrimisil.Id;
                    lDR["TAHAKKUKBUGUNMU"] = 0;
                    DateTime? lDate = lDR["TAHAKKUKTARIHI"].KentDate();
                    // A row's flag becomes 1 only when TAHAKKUKTARIHI compares equal to the
                    // request's system date, including any time-of-day part. A row dated the day
                    // before, or with an empty date, keeps 0.
                    if (pType.ServisKontrol.SistemTarih == lDate)
                        lDR["TAHAKKUKBUGUNMU"] = 1;
                }
                Rt.Data.Tables.Add(lDT);
                // When the declaration is not found, the price groups for the request's region are
                // added and the method returns without loading the sicil, unit or detail rows.
                if (!Rt.BvkBeyan.KayitVarmi)
                {
                    lDT = new SbtFiyatGrubuCI().FiyatGrubuTableListe(pType.BolgeId, 1, 0, "");
                    Rt.Data.Tables.Add(lDT);
                    return Rt;
                }
                if (Rt.BvkBeyan.KayitVarmi)
                {
                    Rt.Sicil = new BvkSicilCI().OkuId(Rt.BvkBeyan.SicilId);
                    lSql = "select fn_bvksiciladres(" + Rt.Sicil.Id.SqlKolonEkle() + ") from bvksicil";
                    Rt.Sicil.DuzAdres = VtIslem.ExecuteScalar(lSql).KentString();

                    Rt.BagimsizBolum = new NumBagimsizBolumCI().OkuId(Rt.BvkBeyan.BagimsizBolumId);

                    // Price groups are read for the declaration's own region here, not the
                    // request's, so they match the loaded record.
                    lDT = new SbtFiyatGrubuCI().FiyatGrubuTableListe(Rt.BvkBeyan.BolgeId, 1, 0, "");
                    Rt.Data.Tables.Add(lDT);

                    // The GENTHKKESECRIMISIL id linked to this declaration is used as the parent
                    // id when loading the detail rows.
                    lSql = " SELECT ID FROM GENTHKKESECRIMISIL WHERE BVKBEYANID=" + Rt.BvkBeyan.Id.SqlKolonEkle();
                    long lKesinlesmemisEcrimisilDetayId = VtIslem.ExecuteScalar(lSql).KentLong();
                    Rt.GenThkKesinlesmemisEcrimisilDetay = new GenThkKesinlesmemisEcrimisilDetayCI().OkuParentId(lKesinlesmemisEcrimisilDetayId);
                }
            }
            else
            {
                //Kesinleşmemiş Ecrimisilin tahakkuk detaylarını okuduk
                lSql = " Select D.*, FN_PESINODEMEINDIRIMIHESAP(D.BVKBEYANID,D.SBTVERGIKALEMIID, D.TAHAKKUKTARIHI, D.TOPLAM) AS INDIRIMTUTARI,\r\n" +
                                "D.TOPLAM-FN_PESINODEMEINDIRIMIHESAP(D.BVKBEYANID,D.SBTVERGIKALEMIID, D.TAHAKKUKTARIHI, D.TOPLAM) AS INDIRIMSONRASITOPLAM \r\n" +
                                "FROM GENTHKKESECRIMISILDETAY D WHERE D.GENTHKKESECRIMISILID = " + Rt.GenThkKesinlesmemisEcrimisil.Id.SqlKolonEkle();
                // Each detail row gets a prepayment discount computed by
                // FN_PESINODEMEINDIRIMIHESAP, plus the total after that discount. For example,
                // TOPLAM 100 with a discount of 10 gives INDIRIMTUTARI 10 and INDIRIMSONRASITOPLAM
                // 90.
                lDT = VtIslem.ExecuteReader(lSql);
                foreach (DataRow lDR in lDT.Rows)
                {
                    // No TAHAKKUKBUGUNMU column is added on this branch. The assignment depends on
                    // the column coming in through D.* from GENTHKKESECRIMISILDETAY.
                    lDR["TAHAKKUKBUGUNMU"] = 0;
                    DateTime? lDate = lDR["TAHAKKUKTARIHI"].KentDate();
                    if (pType.ServisKontrol.SistemTarih == lDate)
                        lDR["TAHAKKUKBUGUNMU"] = 1;
                }
                Rt.Data.Tables.Add(lDT);

                // This is the branch taken when the record itself was not found. Only the request
                // region's price groups are added before returning.
                if (!Rt.GenThkKesinlesmemisEcrimisil.KayitVarmi)
                {
                    lDT = new SbtFiyatGrubuCI().FiyatGrubuTableListe(pType.BolgeId, 1, 0, "");
                    Rt.Data.Tables.Add(lDT);
                    return Rt;
                }
                if (Rt.GenThkKesinlesmemisEcrimisil.KayitVarmi)
                {
                    Rt.Sicil = new BvkSicilCI().OkuId(Rt.GenThkKesinlesmemisEcrimisil.SicilId);
                    lSql = "select fn_bvksiciladres(" + Rt.Sicil.Id.SqlKolonEkle() + ") from bvksicil";
                    Rt.Sicil.DuzAdres = VtIslem.ExecuteScalar(lSql).KentString();

                    Rt.BagimsizBolum = new NumBagimsizBolumCI().OkuId(Rt.GenThkKesinlesmemisEcrimisil.BagimsizBolumId);

                    lDT = new SbtFiyatGrubuCI().FiyatGrubuTableListe(Rt.GenThkKesinlesmemisEcrimisil.BolgeId, 1, 0, "");
                    Rt.Data.Tables.Add(lDT);

                    // Without a declaration, the record's own id is the parent id for its detail
                    // rows, so no extra query is needed.
                    long lKesinlesmemisEcrimisilDetayId = Rt.GenThkKesinlesmemisEcrimisil.Id;
                    Rt.GenThkKesinlesmemisEcrimisilDetay = new GenThkKesinlesmemisEcrimisilDetayCI().OkuParentId(lKesinlesmemisEcrimisilDetayId);
                }
            }
            return Rt;
        }
        #endregion

        #region Vergi
        /// <summary>
        /// A single lookup of a tax item (vergi kalemi) by its code.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType VergiOkuKey(GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType Rt = new GenThkKesinlesmemisEcrimisilType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            Rt.VergiKalemi = new SbtVergiKalemiCI().OkuKey(pType.VergiKalemiKodu);
            return Rt;
        }
        #endregion
        #region Vergi
        /// <summary>
        /// A single lookup of a tax item by its id.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType VergiOkuId(GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType Rt = new GenThkKesinlesmemisEcrimisilType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            Rt.VergiKalemi = new SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);
            return Rt;
        }
        #endregion

        #region Mesai
        /// <summary>
        /// Passes the date straight to VtIslem.KentDateMesai and returns the result. This is the
        /// only method here that does not check ServisKontrol.
        /// </summary>
        public DateTime MesaiTarihi(DateTime pType)
        {
            DateTime lRt = new DateTime();
            lRt = VtIslem.KentDateMesai(pType);
            return lRt;
        }
        #endregion

        #region Kayıt Konumlan
        /// <summary>
        /// Asks GenThkKesinlesmemisEcrimisilCI.KayitKonumlan for a record id, passing param
        /// together with region, sicil code, year and sequence. The method then loads the sicil
        /// that record belongs to.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType KayitKonumlan(String param, GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType Rt = new GenThkKesinlesmemisEcrimisilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            Rt.GenThkKesinlesmemisEcrimisilId = new GenThkKesinlesmemisEcrimisilCI().KayitKonumlan(param, pType.BolgeId, pType.SicilKodu, pType.BeyanYili, pType.BeyanSira);


            // The sicil id is read from the positioned record's BVKSICILID column and then loaded
            // through BvkSicilCI.OkuId, so the sicil always follows the record that was found.
            Rt.Sicil = new BvkSicilCI().OkuId(VtIslem.ExecuteScalar("SELECT H.BVKSICILID FROM GENTHKKESECRIMISIL H where Id=" + Rt.GenThkKesinlesmemisEcrimisilId.SqlKolonEkle()).KentLong());
            String lSql = "select fn_bvksiciladres(" + Rt.Sicil.Id.SqlKolonEkle() + ") from bvksicil";
            Rt.Sicil.DuzAdres = VtIslem.ExecuteScalar(lSql).KentString();
            return Rt;

        }
        #endregion
        #region Ceza
        /// <summary>
        /// A single lookup of a penalty article (ceza maddesi) by its code.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType CezaOkuKey(GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType Rt = new GenThkKesinlesmemisEcrimisilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            Rt.SbtCezaMaddesi = new SbtCezaMaddesiCI().OkuKey(pType.CezaMaddesiKodu);
            return Rt;
        }
        #endregion

        #region Ceza
        /// <summary>
        /// A single lookup of a penalty article by its id.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType CezaOkuId(GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType Rt = new GenThkKesinlesmemisEcrimisilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            Rt.SbtCezaMaddesi = new SbtCezaMaddesiCI().OkuId(pType.CezaMaddesiId);
            return Rt;
        }
        #endregion

        #region Kayıt
        /// <summary>
        /// Saves a full declaration. After validation, four steps run inside one transaction: the
        /// BvkBeyan, the GENTHKKESECRIMISIL record linked to it, the ecrimisil declaration detail,
        /// and, when requested, its accrual rows. If any step fails, the scope is disposed without
        /// Complete, so nothing from the earlier steps is kept.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType Kayit(GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType Rt = new GenThkKesinlesmemisEcrimisilType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The current tick count as text serves as one log number. It is stamped on every row
            // written by this call, so those rows can be grouped together later.
            String lLogIslemNo = DateTime.Now.Ticks.KentString();

            long lAdresNo = 0;
            //Bölgeyi okuduk
            SbtBolgeCL lSbtBolge = new SbtBolgeCI().OkuId(pType.BvkBeyan.BolgeId);


            // The checks run in this order, and the first failure decides the message: region
            // exists, sicil exists, form is 1 or 2, the unit exists for form 1, declaration date,
            // acceptance date, and the accrual date when accruals are requested.
            if (!lSbtBolge.KayitVarmi)
            {
                //Hata oluştu
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Bölge tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return Rt;
            }
            if (!new BvkSicilCI().OkuIdVarmi(pType.BvkBeyan.SicilId))
            {
                //Hata oluştu
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Sicil tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return Rt;
            }
            if (pType.BvkBeyan.BeyanSekli.KentInt() != 1 && pType.BvkBeyan.BeyanSekli.KentInt() != 2)
            {
                //Hata oluştu
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Beyan alma şekli hatalı (GayriMenkülden veya Sicilden) (1 veya 2)-(GenThkBeyanTahakkuk.Svc_Kayit)";
                return Rt;
            }
            if (pType.BvkBeyan.BeyanSekli.KentInt() == 1 && !new NumBagimsizBolumCI().OkuIdVarMi(pType.BvkBeyan.BagimsizBolumId))
            {
                //Hata oluştu
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return Rt;
            }
            if (!pType.BvkBeyan.BeyanTarihi.KentIsDate())
            {
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Beyan tarihi boş geçilemez(GenThkBeyanTahakkuk.Svc_Kayit)";
                return Rt;
            }
            if (!pType.BvkBeyan.KabulTarihi.KentIsDate())
            {
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(GenThkBeyanTahakkuk.Svc_Kayit)";
                return Rt;
            }
            // An accrual date is required only when accrual rows are to be saved. With
            // TahakkukDetayKayitEdilsinmi false, an empty TahakkukTarihi passes.
            if (!pType.TahakkukTarihi.KentIsDate() && pType.TahakkukDetayKayitEdilsinmi == true)
            {
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Tahakkuk tarihi oluşturulmamış(GenThkBeyanTahakkuk.Svc_Kayit)";
                return Rt;
            }


            // HedefId is the target the declaration's sequence is counted against: the independent
            // unit for form 1 and the sicil for form 2. The validation above guarantees the form
            // is one of the two.
            if (pType.BvkBeyan.BeyanSekli.KentInt() == 1)
            {
                //Adreslenecek Id =AdresNo = BağımsızBölümId
                pType.BvkBeyan.HedefId = pType.BvkBeyan.BagimsizBolumId;
            }
            if (pType.BvkBeyan.BeyanSekli.KentInt() == 2)
            {
                //Adreslenecek Id =AdresNo = SicilId
                pType.BvkBeyan.HedefId = pType.BvkBeyan.SicilId;
            }
            pType.BvkBeyan.DetayKod = 0;
            // Only a new declaration with no sequence given gets the next number. For example, if
            // OkuSonBeyanSira returns 4, BeyanSira becomes 5. An existing declaration, or one that
            // arrives with a sequence, keeps the value it has.
            if (pType.BvkBeyan.Id == 0 && pType.BvkBeyan.BeyanSira == 0)
            {
                //Kayıt sırasını bulma
                pType.BvkBeyan.BeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.BvkBeyan.BolgeId, pType.BvkBeyan.BeyanSekli, pType.BvkBeyan.HedefId, Rt.BvkBeyan.DetayKod, pType.BvkBeyan.BeyanTipi) + 1;
            }

            using (TransactionScope lTransactionScope = new TransactionScope())
            {
                // The assignment inside the argument runs before the call. LogIslemNo is therefore
                // set first, and its new value is what SetDegisenler receives. The same pattern is
                // used for every SetDegisenler call below.
                pType.BvkBeyan.SetDegisenler(pType.BvkBeyan.LogIslemNo = lLogIslemNo);
                Rt.BvkBeyan = new BvkBeyanCI().Kayit(pType.BvkBeyan, pType.ServisKontrol);
                if (!Rt.BvkBeyan.KayitEdildimi)
                {
                    //Hata oluştu
                    Rt.IslemSonuc = true;
                    Rt.IslemSonucAciklama = Rt.BvkBeyan.SonucAciklama;
                    // Disposing the scope without calling Complete rolls back everything written
                    // inside it so far.
                    lTransactionScope.Dispose();
                    return Rt;
                }

                // The record must take the id of the declaration just saved, so this step has to
                // come after the BvkBeyan save.
                pType.GenThkKesinlesmemisEcrimisil.SetDegisenler(pType.GenThkKesinlesmemisEcrimisil.BeyanId = Rt.BvkBeyan.Id);
                pType.GenThkKesinlesmemisEcrimisil.SetDegisenler(pType.GenThkKesinlesmemisEcrimisil.LogIslemNo = lLogIslemNo);
                // A failure at this step is returned through the separate vRt object. That object
                // carries only the failure fields, not the declaration saved above.
                GenThkKesinlesmemisEcrimisilType vRt = new GenThkKesinlesmemisEcrimisilType();
                vRt.GenThkKesinlesmemisEcrimisil = new GenThkKesinlesmemisEcrimisilCI().Kayit(pType.GenThkKesinlesmemisEcrimisil, pType.ServisKontrol);
                if (!vRt.GenThkKesinlesmemisEcrimisil.KayitEdildimi)
                {
                    //Hata oluştu
                    vRt.IslemSonuc = true;
                    vRt.IslemSonucAciklama = vRt.GenThkKesinlesmemisEcrimisil.SonucAciklama;
                    lTransactionScope.Dispose();
                    return vRt;
                }

                // The declaration detail is linked to the same declaration id and log number as
                // the record.
                pType.BvkBeyanDetayEcrimisil.SetDegisenler(pType.BvkBeyanDetayEcrimisil.BeyanId = Rt.BvkBeyan.Id);
                pType.BvkBeyanDetayEcrimisil.SetDegisenler(pType.BvkBeyanDetayEcrimisil.LogIslemNo = lLogIslemNo);
                Rt.BvkBeyanDetayEcrimisil = new BvkBeyanDetayEcrimisilCI().Kayit(pType.BvkBeyanDetayEcrimisil, pType.ServisKontrol);
                if (!Rt.BvkBeyanDetayEcrimisil.KayitEdildimi)
                {
                    //Hata oluştu
                    Rt.IslemSonuc = true;
                    Rt.IslemSonucAciklama = Rt.BvkBeyanDetayEcrimisil.SonucAciklama;
                    lTransactionScope.Dispose();
                    return Rt;
                }

                //Beyanna bağlı tahakkuk oluşturuyor
                if (pType.TahakkukDetayKayitEdilsinmi == true)
                {
                    // Accruals are written only for a saved declaration that has at least one
                    // detail row. An empty list skips this step and the transaction still
                    // completes.
                    if (Rt.BvkBeyan.Id > 0 && pType.TahakkukDetayList.Count > 0)
                    {
                        //Bean ve Mükellef hesapları silinip tabloyu tekrar dolduruyor
                        String vSonucAciklama = "";

                        foreach (BvkTahakkukDetayCL lCL in pType.TahakkukDetayList)
                        {
                            lCL.SetDegisenler(lCL.LogIslemNo = lLogIslemNo);
                        }

                        // TahakkukKayit signals failure by returning a non-empty message. An empty
                        // string means the accrual rows were saved.
                        vSonucAciklama = new BvkTahakkukCI().TahakkukKayit(pType.ModulKodu, Rt.BvkBeyan.Id, pType.TahakkukTarihi, pType.TahakkukDetayList, pType.ServisKontrol);
                        if (vSonucAciklama.Length > 0)
                        {
                            Rt.IslemSonuc = true;
                            Rt.IslemSonucAciklama = vSonucAciklama;
                            lTransactionScope.Dispose();
                            return Rt;
                        }
                    }
                }
                // Complete is reached only after every step above succeeded, which commits all the
                // writes together.
                lTransactionScope.Complete();
            }
            return Rt;
        }
        #endregion

        #region KayitDetay 
        /// <summary>
        /// Saves only the GENTHKKESECRIMISIL record and, when requested, its own detail rows,
        /// without creating a BvkBeyan. It runs the same sequence of validations as Kayit, but
        /// against the record's own fields.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType KayitDetay(GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType Rt = new GenThkKesinlesmemisEcrimisilType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // One log number is shared by the record and its detail rows.
            String lLogIslemNo = DateTime.Now.Ticks.KentString();

            //Bölgeyi okuduk
            SbtBolgeCL lSbtBolge = new SbtBolgeCI().OkuId(pType.GenThkKesinlesmemisEcrimisil.BolgeId);


            if (!lSbtBolge.KayitVarmi)
            {
                //Hata oluştu
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Bölge tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return Rt;
            }
            if (!new BvkSicilCI().OkuIdVarmi(pType.GenThkKesinlesmemisEcrimisil.SicilId))
            {
                //Hata oluştu
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Sicil tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return Rt;
            }
            // Form 1 additionally requires an existing independent unit, just as in Kayit.
            if (pType.GenThkKesinlesmemisEcrimisil.BeyanSekli.KentInt() != 1 && pType.GenThkKesinlesmemisEcrimisil.BeyanSekli.KentInt() != 2)
            {
                //Hata oluştu
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Beyan alma şekli hatalı (GayriMenkülden veya Sicilden) (1 veya 2)-(GenThkBeyanTahakkuk.Svc_Kayit)";
                return Rt;
            }
            if (pType.GenThkKesinlesmemisEcrimisil.BeyanSekli.KentInt() == 1 && !new NumBagimsizBolumCI().OkuIdVarMi(pType.GenThkKesinlesmemisEcrimisil.BagimsizBolumId))
            {
                //Hata oluştu
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return Rt;
            }
            if (!pType.GenThkKesinlesmemisEcrimisil.BeyanTarihi.KentIsDate())
            {
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Beyan tarihi boş geçilemez(GenThkBeyanTahakkuk.Svc_Kayit)";
                return Rt;
            }
            if (!pType.GenThkKesinlesmemisEcrimisil.KabulTarihi.KentIsDate())
            {
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(GenThkBeyanTahakkuk.Svc_Kayit)";
                return Rt;
            }
            if (!pType.TahakkukTarihi.KentIsDate() && pType.TahakkukDetayKayitEdilsinmi == true)
            {
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Tahakkuk tarihi oluşturulmamış(GenThkBeyanTahakkuk.Svc_Kayit)";
                return Rt;
            }

            // A new record without a per-taxpayer sequence takes the current maximum SICILBEYANSIRA for
            // region and form plus one. The maximum is read outside the transaction.
            if (pType.GenThkKesinlesmemisEcrimisil.Id == 0 && pType.GenThkKesinlesmemisEcrimisil.SicilBeyanSira == 0)
            {
                String lSql = "Select NVL(MAX(SICILBEYANSIRA),0) AS SONSIRA FROM GENTHKKESECRIMISIL " +
                       "WHERE ID > 0  " +
                       "AND SBTBOLGEID = " + pType.GenThkKesinlesmemisEcrimisil.BolgeId.SqlKolonEkle() + " " +
                       "AND BEYANSEKLI = " + pType.GenThkKesinlesmemisEcrimisil.BeyanSekli.SqlKolonEkle();
                // For example, if the highest value for the region and form is 7, the new record
                // gets 8. If no rows exist, NVL yields 0, so the new record gets 1.
                pType.GenThkKesinlesmemisEcrimisil.SicilBeyanSira = VtIslem.ExecuteScalar(lSql).KentLong() + 1;
            }

            // The record and its detail rows are committed together or not at all.
            using (TransactionScope lTransactionScope = new TransactionScope())
            {
                pType.GenThkKesinlesmemisEcrimisil.SetDegisenler(pType.GenThkKesinlesmemisEcrimisil.LogIslemNo = lLogIslemNo);
                Rt.GenThkKesinlesmemisEcrimisil = new GenThkKesinlesmemisEcrimisilCI().Kayit(pType.GenThkKesinlesmemisEcrimisil, pType.ServisKontrol);
                if (!Rt.GenThkKesinlesmemisEcrimisil.KayitEdildimi)
                {
                    //Hata oluştu
                    Rt.IslemSonuc = true;
                    Rt.IslemSonucAciklama = Rt.GenThkKesinlesmemisEcrimisil.SonucAciklama;
                    lTransactionScope.Dispose();
                    return Rt;
                }

                //Beyanna bağlı tahakkuk oluşturuyor
                if (pType.TahakkukDetayKayitEdilsinmi == true)
                {
                    // Detail rows are saved only when the record has an id and the list is not
                    // empty.
                    if (Rt.GenThkKesinlesmemisEcrimisil.Id > 0 && pType.GenThkKesinlesmemisEcrimisilDetayList.Count > 0)
                    {
                        // The detail save receives the whole pType, so the new record's id is
                        // copied into it first. This lets the detail rows point at the record just
                        // saved.
                        pType.GenThkKesinlesmemisEcrimisilId = Rt.GenThkKesinlesmemisEcrimisil.Id;
                        foreach (GenThkKesinlesmemisEcrimisilDetayCL lCL in pType.GenThkKesinlesmemisEcrimisilDetayList)
                        {
                            lCL.SetDegisenler(lCL.LogIslemNo = lLogIslemNo);
                        }
                        Rt.GenThkKesinlesmemisEcrimisilDetay = new GenThkKesinlesmemisEcrimisilDetayCI().Kayit(pType, pType.ServisKontrol);
                        // A non-empty SonucAciklama from the detail save is treated as failure,
                        // and the record save is rolled back with it.
                        if (Rt.GenThkKesinlesmemisEcrimisilDetay.SonucAciklama.Length > 0)
                        {
                            Rt.IslemSonuc = true;
                            Rt.IslemSonucAciklama = Rt.GenThkKesinlesmemisEcrimisilDetay.SonucAciklama;
                            lTransactionScope.Dispose();
                            return Rt;
                        }
                    }
                }
                lTransactionScope.Complete();
            }
            return Rt;
        }
        #endregion

        #region PesinOdemeIndirim
        /// <summary>
        /// Returns the tax items defined for the requested declaration type.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType BeyanTipineGoreVergiKalemleri(GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType Rt = new GenThkKesinlesmemisEcrimisilType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            Rt.BeyanTipiVergiListe = new SbtBeyanTipiVergiKalemiCI().BeyanTipiOku(pType.BeyanTipi);
            return Rt;
        }
        #endregion

        #region Tahakkuk Detay Tahakkuk İptal
        /// <summary>
        /// Cancels one accrual detail row of a declaration. The beyan and the detail row must
        /// exist, the accrual header must be dated today, and no cancellation or collection may be
        /// recorded against the row. When all checks pass, the row is stamped and deleted in one
        /// transaction, and the declaration's remaining accrual rows are returned.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType GenThkTahakkukIptal(GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType Rt = new GenThkKesinlesmemisEcrimisilType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            String vLogIslemNo = DateTime.Now.Ticks.KentString();

            BvkBeyanCL lBvkBeyan = new BvkBeyanCI().OkuId(pType.GenThkKesinlesmemisEcrimisil.BeyanId);
            if (!lBvkBeyan.KayitVarmi)
            {
                //Hata oluştu
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Beyan tanımlı değil(GenelTahakkuk.Svc_GenThkTahakkukIptal)";
                return Rt;
            }

            BvkTahakkukDetayCL lBvkTahakkukDetay = new BvkTahakkukCI().TahakkukDetayOkuId(pType.GenThkKesinlesmemisEcrimisilDetay.BvkTahakkukDetayId);
            if (!lBvkTahakkukDetay.KayitVarmi)
            {
                //Hata oluştu
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Tahakkuk detay Id tanımlı değil(GenelTahakkuk.Svc_GenThkTahakkukIptal)";
                return Rt;
            }

            BvkTahakkukBaslikCL lBvkTahakkukBaslik = new BvkTahakkukCI().TahakkukBaslikOkuId(lBvkTahakkukDetay.TahakkukBaslikId);
            // The header's accrual date must equal today's date. An accrual made on any earlier
            // day is refused here.
            if (lBvkTahakkukBaslik.TahakkukTarihi.KentDate() != DateTime.Now.Date)
            {
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Bu Tahakkuk İptal Edemezsiz  Gün İçinde Değil";
                return Rt;
            }

            // Tahsilat İşlemi Oluşturulmuşmu Kontrol Ediliyor

            String lSql = "";
            // The aggregate query has no GROUP BY, so it always returns exactly one row. That is
            // why Rows[0] below can be read without a row-count check.
            lSql = "SELECT SUM(IPTALTOPLAM) AS IPTALTOPLAM, \r\n" +
                   "SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,\r\n" +
                   "SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,\r\n" +
                   "SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM\r\n" +
                   "From V_BVKTAHAKKUKTAHSILATDETAY \r\n" +
                   "Where BVKTAHAKKUKDETAYID = " + lBvkTahakkukDetay.Id.SqlKolonEkle();
            DataTable lDT = VtIslem.ExecuteReader(lSql);
            DataRow lDR = lDT.Rows[0];
            Decimal lIptalTutar = lDR["IPTALTOPLAM"].KentDecimal();
            Decimal lTahsilatTutar = lDR["TAHSILATTOPLAM"].KentDecimal();
            Decimal lOnayliveOnaysiz = lDR["IPTALONAYLIVEONAYSIZTOPLAM"].KentDecimal();
            Decimal lGercekVeIptal = lDR["TAHSILATGERCEKVEIPTALTOPLAM"].KentDecimal();

            // Cancellations are checked before collections, so a row with both reports the
            // cancellation message. Any positive sum blocks the delete.
            if (lIptalTutar > 0)
            {
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return Rt;
            }
            else if (lOnayliveOnaysiz > 0)
            {
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(Onaylı/Onaysız)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return Rt;
            }
            else if (lTahsilatTutar > 0)
            {
                //Ödeme yapılmış fakat iptal edilmemiş
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return Rt;
            }
            else if (lGercekVeIptal > 0)
            {
                //Ödeme yapılmış fakat iptal edilmemiş
                Rt.IslemSonuc = true;
                Rt.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(Gerçek/İptal)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return Rt;
            }

            using (TransactionScope lTransactionScope = new TransactionScope())
            {
                try
                {
                    // The row is first updated with this call's log number, user and system date,
                    // and only then deleted. Because both statements run in one scope, a failed
                    // delete rolls back the stamp as well.
                    lSql = String.Format("UPDATE BvkTahakkukDetay" +
                            "                                        SET " +
                            "                                        LOGISLEMNO = {0}," +
                            "                                        SONKAYITKULLANICIID = {1}," +
                            "                                        SONKAYITTARIHI = {2}" +
                            "                                        WHERE ID = " + pType.GenThkKesinlesmemisEcrimisilDetay.BvkTahakkukDetayId.SqlKolonEkle(),
                    vLogIslemNo.SqlKolonEkle(),
                    pType.ServisKontrol.KullaniciId.SqlKolonEkle(),
                    pType.ServisKontrol.SistemTarih.SqlKolonEkle()
                    );
                    VtIslem.ExecuteNonQuery(lSql);
                }
                catch (OracleException ex)
                {
                    // Each Oracle error disposes the scope, which rolls back, and is reported
                    // through the result's message instead of being thrown.
                    lTransactionScope.Dispose();
                    Rt.IslemSonuc = true;
                    Rt.IslemSonucAciklama = ex.Message;
                    return Rt;
                }
                try
                {
                    lSql = "Delete From BvkTahakkukDetay Where ID = " +
                            pType.GenThkKesinlesmemisEcrimisilDetay.BvkTahakkukDetayId.SqlKolonEkle();
                    VtIslem.ExecuteNonQuery(lSql);
                }
                catch (OracleException ex)
                {
                    lTransactionScope.Dispose();
                    Rt.IslemSonuc = true;
                    Rt.IslemSonucAciklama = ex.Message;
                    return Rt;
                }

                lTransactionScope.Complete();
            }


            // The table is reloaded after the commit, so the caller receives the declaration's
            // accrual rows without the deleted one.
            DataTable lDtTabloData = new GenThkBeyanTahakkukCI().TahakkukDetayBeyandanOku(pType.GenThkKesinlesmemisEcrimisil.BeyanId);
            Rt.Data.Tables.Add(lDtTabloData);


            return Rt;
        }
        #endregion

        #region Kesinleşmemiş Ecrimisil Tahakkuk Detay Tahakkuk İptal
        /// <summary>
        /// Deletes one row of GENTHKKESECRIMISILDETAY by its id, after stamping it with a log
        /// number, user and date in the same transaction. Unlike GenThkTahakkukIptal, it runs no
        /// existence, date or collection checks first.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType GenThkKesinlesmemisEcrimisilTahakkukIptal(GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType Rt = new GenThkKesinlesmemisEcrimisilType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            String vLogIslemNo = DateTime.Now.Ticks.KentString();

            using (TransactionScope lTransactionScope = new TransactionScope())
            {
                String lSql = ""; try
                {
                    // Stamping before the delete means the row's last written state carries this
                    // operation's log number. If the delete fails, the whole scope is rolled back.
                    lSql = String.Format("UPDATE GENTHKKESECRIMISILDETAY" +
                            "                                        SET " +
                            "                                        LOGISLEMNO = {0}," +
                            "                                        SONKAYITKULLANICIID = {1}," +
                            "                                        SONKAYITTARIHI = {2}" +
                            "                                        WHERE ID = " + pType.GenThkKesinlesmemisEcrimisilDetay.Id.SqlKolonEkle(),
                    vLogIslemNo.SqlKolonEkle(),
                    pType.ServisKontrol.KullaniciId.SqlKolonEkle(),
                    pType.ServisKontrol.SistemTarih.SqlKolonEkle()
                    );
                    VtIslem.ExecuteNonQuery(lSql);
                }
                catch (OracleException ex)
                {
                    lTransactionScope.Dispose();
                    Rt.IslemSonuc = true;
                    Rt.IslemSonucAciklama = ex.Message;
                    return Rt;
                }
                try
                {
                    lSql = "Delete From GENTHKKESECRIMISILDETAY Where ID = " +
                            pType.GenThkKesinlesmemisEcrimisilDetay.Id.SqlKolonEkle();
                    VtIslem.ExecuteNonQuery(lSql);
                }
                catch (OracleException ex)
                {
                    lTransactionScope.Dispose();
                    Rt.IslemSonuc = true;
                    Rt.IslemSonucAciklama = ex.Message;
                    return Rt;
                }

                lTransactionScope.Complete();
            }


            return Rt;
        }
        #endregion

        #region GenThkKesinlesmemisEcrimisilParametreOku
        /// <summary>
        /// Reads the module parameters through GenThkKesinlesmemisEcrimisilParametreCI.Oku. It uses
        /// its own request and result type rather than GenThkKesinlesmemisEcrimisilType.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilParametreType GenThkKesinlesmemisEcrimisilParametreOku(GenThkKesinlesmemisEcrimisilParametreType pType)
        {
            GenThkKesinlesmemisEcrimisilParametreType Rt = new GenThkKesinlesmemisEcrimisilParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            Rt.GenThkKesinlesmemisEcrimisilParametre = new GenThkKesinlesmemisEcrimisilParametreCI().Oku();
            return Rt;
        }
        #endregion

        #region AdresNoOku
        /// <summary>
        /// Finds an independent unit by its address number. When one is found, it also returns the
        /// last declaration sequence counted against that unit.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType AdresNoOku(GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType Rt = new GenThkKesinlesmemisEcrimisilType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            Rt.BagimsizBolum = new NumBagimsizBolumCI().AdresNoOku(pType.AdresNo);
            if (Rt.BagimsizBolum.KayitVarmi)
            {
                // The arguments follow the same pattern as in Kayit: region, form, target id (here
                // the unit), DetayKod 0 and declaration type. The number returned therefore
                // matches what a form-1 save would count from.
                Rt.SonBeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.BolgeId, pType.BeyanSekli, Rt.BagimsizBolum.Id, 0, pType.BeyanTipi);
            }
            return Rt;
        }
        #endregion

        #region KesinlesmisBeyanOku
        /// <summary>
        /// Loads the record linked to a given BvkBeyan id, then fills the result the same way
        /// BeyanOku's ID path does for a record that has a declaration.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType KesinlesmisBeyanOku(GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType Rt = new GenThkKesinlesmemisEcrimisilType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            String lSql = "";
            lSql =  "Select id " +
                    "FROM GENTHKKESECRIMISIL " +
                    "WHERE ID > 0 and bvkbeyanid = " + pType.BvkBeyan.Id.SqlKolonEkle();
            long lGenThkKesinlesmemisEcrimisilId = VtIslem.ExecuteScalar(lSql).KentLong();
            // When no record is linked to the declaration, the result is returned empty, with no
            // tables in Data.
            if (lGenThkKesinlesmemisEcrimisilId <= 0)
            {
                return Rt;
            }

            Rt.GenThkKesinlesmemisEcrimisil = new GenThkKesinlesmemisEcrimisilCI().OkuId(lGenThkKesinlesmemisEcrimisilId);
            lSql = "Select NVL(MAX(SICILBEYANSIRA),0) AS SONSIRA FROM GENTHKKESECRIMISIL " +
                        "WHERE ID > 0 " +
                        "and SBTBOLGEID = " + Rt.GenThkKesinlesmemisEcrimisil.BolgeId.SqlKolonEkle() + " " +
                        "AND BVKSICILID = " + Rt.GenThkKesinlesmemisEcrimisil.SicilId.SqlKolonEkle();
            Rt.SonSicilBeyanSira = VtIslem.ExecuteScalar(lSql).KentLong();
            Rt.SonBeyanSira = Rt.SonSicilBeyanSira;

            DataTable lDT = new DataTable();
            Rt.BvkBeyan = new BvkBeyanCI().OkuId(Rt.GenThkKesinlesmemisEcrimisil.BeyanId);
            // SonBeyanSira is first set from the sicil maximum and then replaced here by the
            // declaration's last ecrimisil sequence for that sicil.
            Rt.SonBeyanSira = new BvkBeyanCI().OkuSonSicilBeyanSira(Rt.BvkBeyan.BolgeId, Rt.BvkBeyan.SicilId, new GelirBeyanTipleri().BeyanTipi_Ecrimisil);


            //Beyanın tahakkuk detaylarını okuduk
            lDT = new GenThkBeyanTahakkukCI().TahakkukDetayBeyandanOku(Rt.BvkBeyan.Id);
            // Each row gets the record id and a today flag. The flag is 1 only when TAHAKKUKTARIHI
            // equals the request's system date.
            lDT.Columns.Add("TAHAKKUKBUGUNMU", typeof(Int32));
            lDT.Columns.Add("GENTHKKESECRIMISILID", typeof(long));
            foreach (DataRow lDR in lDT.Rows)
            {
                lDR["GENTHKKESECRIMISILID"] = Rt.GenThkKesinlesmemisEcrimisil.Id;
                lDR["TAHAKKUKBUGUNMU"] = 0;
                DateTime? lDate = lDR["TAHAKKUKTARIHI"].KentDate();
                if (pType.ServisKontrol.SistemTarih == lDate)
                    lDR["TAHAKKUKBUGUNMU"] = 1;
            }
            Rt.Data.Tables.Add(lDT);
            // When the declaration itself is not found, only the request region's price groups are
            // added before returning.
            if (!Rt.BvkBeyan.KayitVarmi)
            {
                lDT = new SbtFiyatGrubuCI().FiyatGrubuTableListe(pType.BolgeId, 1, 0, "");
                Rt.Data.Tables.Add(lDT);
                return Rt;
            }
            if (Rt.BvkBeyan.KayitVarmi)
            {
                Rt.Sicil = new BvkSicilCI().OkuId(Rt.BvkBeyan.SicilId);
                lSql = "select fn_bvksiciladres(" + Rt.Sicil.Id.SqlKolonEkle() + ") from bvksicil";
                Rt.Sicil.DuzAdres = VtIslem.ExecuteScalar(lSql).KentString();

                Rt.BagimsizBolum = new NumBagimsizBolumCI().OkuId(Rt.BvkBeyan.BagimsizBolumId);

                lDT = new SbtFiyatGrubuCI().FiyatGrubuTableListe(Rt.BvkBeyan.BolgeId, 1, 0, "");
                Rt.Data.Tables.Add(lDT);

                lSql = " SELECT ID FROM GENTHKKESECRIMISIL WHERE BVKBEYANID=" + Rt.BvkBeyan.Id.SqlKolonEkle();
                long lKesinlesmemisEcrimisilDetayId = VtIslem.ExecuteScalar(lSql).KentLong();
                Rt.GenThkKesinlesmemisEcrimisilDetay = new GenThkKesinlesmemisEcrimisilDetayCI().OkuParentId(lKesinlesmemisEcrimisilDetayId);
            }
            return Rt;
        }
        #endregion

        #region Kurum Raporu Okur
        /// <summary>
        /// Reads the report format registered for the requested button id, passing 0 as the second
        /// argument, and returns it inside RaporFormatType.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType KurumRaporOku(GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType vRt = new GenThkKesinlesmemisEcrimisilType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vRt.RaporFormatType.Rapor = new RaporFormatCI().RaporOkuKey(pType.RaporFormatType.Rapor.ButtonId, 0);
            return vRt;
        }
        #endregion

        #region Kurum Raporu Yeni Kayıt
        /// <summary>
        /// Saves the report format sent in the request and returns the saved result from
        /// RaporFormatCI.RaporKayit.
        /// </summary>
        public GenThkKesinlesmemisEcrimisilType KurumRaporYaz(GenThkKesinlesmemisEcrimisilType pType)
        {
            GenThkKesinlesmemisEcrimisilType Rt = new GenThkKesinlesmemisEcrimisilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            Rt.RaporFormatType.Rapor = new RaporFormatCI().RaporKayit(pType.RaporFormatType.Rapor, pType.ServisKontrol);
            return Rt;
        }
        #endregion
    }
}
