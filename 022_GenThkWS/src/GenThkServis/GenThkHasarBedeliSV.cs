/*
 * Reads and saves damage-fee (hasar bedeli) records in GENTHKHASARBEDELI, their detail rows, and
 * the declarations (BvkBeyan) and accrual details they are linked to, and cancels single detail
 * rows. Each method builds a new result object, fills it from CI helper classes and from scalar
 * SQL, and returns it. Apart from MesaiTarihi, each method first passes the request's
 * ServisKontrol to ServisIstekIslemCI.IstekKontrol. Rejected input comes back as IslemSonuc = true
 * with a text in IslemSonucAciklama rather than as an exception. Kayit, KayitDetay and the two
 * cancellation methods write inside a TransactionScope that is completed only after every step
 * succeeds, so an early return discards that call's writes.
 */
namespace GenThk.WS.GenThkServis
{
    using BelmeRo.WS.CIslem;

    using GenThk.WS.CIslem;
    using GenThk.Lib.CLib;
    using GenThk.Lib.CInterface;
    using BireyKurum.Lib.CLib;
    using BireyKurum.WS.CIslem;
    using BelmeRo.WS.Vt;
    using BelmeRo.Lib.Vt;
    using SabitTanitimlar.Lib.CLib;
    using SabitTanitimlar.WS.CIslem;
    using Numarataj.WS.CIslem;

    using System;
    using System.Data;
    using Kent.Common;
    using Oracle.DataAccess.Client;
    using System.Transactions;

    /// <summary>
    /// Holds no fields, so calls share no instance state; each call uses only its argument, newly
    /// created CI helpers and the database.
    /// </summary>
    public class GenThkHasarBedeliSV : IGenThkHasarBedeliSV
    {
        /// <summary>
        /// Returns, for the requesting user, the table filled by KullaniciBolgeDoldur. Nothing in
        /// pType is used except ServisKontrol.
        /// </summary>
        public GenThkHasarBedeliType SabitYukleme(GenThkHasarBedeliType pType)
        {
            GenThkHasarBedeliType sonuc = new GenThkHasarBedeliType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            KullaniciIslemleriCI bolge = new KullaniciIslemleriCI();
            DataTable dt = bolge.KullaniciBolgeDoldur(pType.ServisKontrol.KullaniciId);
            // The fixed table name lets the caller find this table in sonuc.Data by name.
            dt.TableName = "SBTBOLGEYETKI";
            sonuc.Data.Tables.Add(dt);
            return sonuc;
        }

        /// <summary>
        /// Loads a sicil by its code and fills its flat address. When the sicil exists, it also
        /// returns two "last sequence" values for the client to build on: SonBeyanSira, the highest
        /// SICILBEYANSIRA in the region for the given BeyanSekli, and SonSicilBeyanSira, the
        /// highest for this sicil in the region. NVL turns "no rows" into 0. For example, if this
        /// sicil has rows with sequence 3 and 7 in the region, SonSicilBeyanSira is 7.
        /// </summary>
        public GenThkHasarBedeliType SicilOkuKey(GenThkHasarBedeliType pType)
        {
            GenThkHasarBedeliType sonuc = new GenThkHasarBedeliType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            sonuc.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);

            // fn_bvksiciladres is given the sicil id, and ExecuteScalar keeps the first column of
            // the first row returned. This runs before KayitVarmi is checked.
            string komutStr = "select fn_bvksiciladres(" + SqlVtIslem.SqlKolonEkle(sonuc.Sicil.Id) + ") from bvksicil";
            sonuc.Sicil.DuzAdres = ObjeDonustur.KentString(VtIslem.ExecuteScalar(komutStr));

            if (sonuc.Sicil.KayitVarmi)
            {
                // This counter is scoped by region and BeyanSekli, not by sicil. It uses the same
                // filter KayitDetay uses when it assigns max + 1 to a new record.
                komutStr = "Select NVL(MAX(SICILBEYANSIRA),0) AS SONSIRA FROM GENTHKHASARBEDELI WHERE ID > 0  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + " AND BEYANSEKLI = " + SqlVtIslem.SqlKolonEkle(pType.BeyanSekli);
                sonuc.SonBeyanSira = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komutStr));
                // Same maximum, scoped to this region and this sicil.
                komutStr = "Select NVL(MAX(SICILBEYANSIRA),0) AS SONSIRA FROM GENTHKHASARBEDELI WHERE ID > 0 and SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + " AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(sonuc.Sicil.Id);
                sonuc.SonSicilBeyanSira = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komutStr));
            }
            return sonuc;
        }

        /// <summary>
        /// Resolves the sicil code to an id, then finds the record matching the region, that sicil
        /// and the requested SICILBEYANSIRA, and loads it by id through GenThkHasarBedeliCI.OkuId.
        /// If several rows match, ExecuteScalar uses the first one returned.
        /// </summary>
        public GenThkHasarBedeliType SicilBeyanSira(GenThkHasarBedeliType pType)
        {
            GenThkHasarBedeliType sonuc = new GenThkHasarBedeliType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);

            string komutStr = "Select ID FROM GENTHKHASARBEDELI WHERE ID > 0  AND SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + " AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(sonuc.Sicil.Id) + " AND SICILBEYANSIRA = " + SqlVtIslem.SqlKolonEkle(pType.BeyanSira);
            long sonID = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komutStr));

            GenThkHasarBedeliCI hasarBedeli = new GenThkHasarBedeliCI();
            sonuc.GenThkHasarBedeli = hasarBedeli.OkuId(sonID);
            return sonuc;
        }

        /// <summary>
        /// komut selects how the record is found. "KEY" uses region, pType.Sicil.Id and BeyanSira.
        /// "ID" uses GenThkHasarBedeliId and also reports the sicil's last sequence. After that,
        /// BeyanId decides the source of the rows. When BeyanId &gt; 0, the linked declaration, its
        /// accrual details and its hasar bedeli details are loaded. Otherwise the record's own
        /// GENTHKHASARBEDELIDETAY rows are read directly. In both branches sonuc.Data receives the
        /// row table first and the price-group list second.
        /// </summary>
        public GenThkHasarBedeliType BeyanOku(string komut, GenThkHasarBedeliType pType)
        {
            GenThkHasarBedeliType sonuc = new GenThkHasarBedeliType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "KEY")
            {
                // BeyanSekli must be 1 or 2 in KEY mode. Any other value returns at once, with
                // only the message set.
                if (pType.BeyanSekli != 1 && pType.BeyanSekli != 2)
                {
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = "Beyan şekli tanımlı değil(1-2)(GenThkBeyanTahakkuk.Svc_BeyanOku)";
                    return sonuc;
                }
                else
                {
                    // Uses pType.Sicil.Id, so in KEY mode the caller must already hold a loaded
                    // sicil, for example one returned by SicilOkuKey.
                    string komutstr = "Select ID FROM GENTHKHASARBEDELI WHERE ID > 0  AND SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + " AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pType.Sicil.Id) + " AND SICILBEYANSIRA = " + SqlVtIslem.SqlKolonEkle(pType.BeyanSira);
                    long sonID = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komutstr));
                    GenThkHasarBedeliCI genThkHasarBedeli = new GenThkHasarBedeliCI();
                    sonuc.GenThkHasarBedeli = genThkHasarBedeli.OkuId(sonID);
                }
            }
            if (komut == "ID")
            {
                sonuc.GenThkHasarBedeli = new GenThkHasarBedeliCI().OkuId(pType.GenThkHasarBedeliId);
                string komutstr = "Select NVL(MAX(SICILBEYANSIRA),0) AS SONSIRA FROM GENTHKHASARBEDELI WHERE ID > 0 and SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + " AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(sonuc.GenThkHasarBedeli.SicilId);
                sonuc.SonSicilBeyanSira = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komutstr));
                sonuc.SonBeyanSira = sonuc.SonSicilBeyanSira;
            }
            DataTable tahtable = new DataTable();
            // Kayit sets BeyanId to the id of the BvkBeyan it has just saved. KayitDetay does not
            // set it, so records saved there keep the BeyanId the caller supplied.
            if (sonuc.GenThkHasarBedeli.BeyanId > 0)
            {
                if (komut == "KEY")
                {
                    if (pType.BeyanSekli != 1 && pType.BeyanSekli != 2)
                    {
                        sonuc.IslemSonuc = true;
                        sonuc.IslemSonucAciklama = "Beyan şekli tanımlı değil(1-2)(GenThkBeyanTahakkuk.Svc_BeyanOku)";
                        return sonuc;
                    }
                    // Looks up the declaration by region, the caller's SicilId, the constant 67
                    // and the requested sequence.
                    sonuc.BvkBeyan = new BvkBeyanCI().SicilBeyanTipiOkuKey(pType.BolgeId, pType.SicilId, 67, pType.BeyanSira);

                }
                if (komut == "ID")
                {
                    sonuc.BvkBeyan = new BvkBeyanCI().OkuId(sonuc.GenThkHasarBedeli.BeyanId);
                    // SonBeyanSira becomes the last sequence known to BvkBeyanCI for this
                    // declaration's region and sicil, with the same constant 67.
                    sonuc.SonBeyanSira = new BvkBeyanCI().OkuSonSicilBeyanSira(sonuc.BvkBeyan.BolgeId, sonuc.BvkBeyan.SicilId, 67);
                }
                // The accrual detail rows of the declaration are read by its id, then extended
                // with two computed columns.
                tahtable = new GenThkBeyanTahakkukCI().TahakkukDetayBeyandanOku(sonuc.BvkBeyan.Id);

                // The added columns start empty in every row, so the loop below fills each one.
                // GENTHKHASARBEDELIID carries the record's id on every row. TAHAKKUKBUGUNMU is 1
                // only where TAHAKKUKTARIHI equals ServisKontrol.SistemTarih. The comparison is on
                // the full DateTime value, time of day included, so a differing or unconvertible
                // date leaves 0.
                tahtable.Columns.Add("TAHAKKUKBUGUNMU", typeof(int));
                tahtable.Columns.Add("GENTHKHASARBEDELIID", typeof(long));
                foreach (DataRow row in tahtable.Rows)
                {
                    row["GENTHKHASARBEDELIID"] = sonuc.GenThkHasarBedeli.Id;
                    row["TAHAKKUKBUGUNMU"] = 0;
                    DateTime? tt = ObjeDonustur.KentDate(row["TAHAKKUKTARIHI"]);
                    if (pType.ServisKontrol.SistemTarih == tt)
                    {
                        row["TAHAKKUKBUGUNMU"] = 1;
                    }
                }
                sonuc.Data.Tables.Add(tahtable);
                // An unknown declaration still yields the row table plus the price list for the
                // request's region. Sicil, BagimsizBolum and the detail list stay unset.
                if (!sonuc.BvkBeyan.KayitVarmi)
                {
                    tahtable = new SbtFiyatGrubuCI().FiyatGrubuTableListe(pType.BolgeId, 1, 0, "");
                    sonuc.Data.Tables.Add(tahtable);
                    return sonuc;
                }

                // Reached only when the declaration exists, because the branch above returns
                // otherwise.
                if (sonuc.BvkBeyan.KayitVarmi)
                {
                    sonuc.Sicil = new BvkSicilCI().OkuId(sonuc.BvkBeyan.SicilId);
                    string komutstr = "select fn_bvksiciladres(" + SqlVtIslem.SqlKolonEkle(sonuc.Sicil.Id) + ") from bvksicil";
                    sonuc.Sicil.DuzAdres = ObjeDonustur.KentString(VtIslem.ExecuteScalar(komutstr));

                    sonuc.BagimsizBolum = new NumBagimsizBolumCI().OkuId(sonuc.BvkBeyan.BagimsizBolumId);

                    // The price list here uses the declaration's region, not the region in the
                    // request.
                    tahtable = new SbtFiyatGrubuCI().FiyatGrubuTableListe(sonuc.BvkBeyan.BolgeId, 1, 0, "");
                    sonuc.Data.Tables.Add(tahtable);

                    // Finds the GENTHKHASARBEDELI row whose BVKBEYANID points at this declaration
                    // and loads the detail rows under that parent id.
                    komutstr = " SELECT ID FROM GENTHKHASARBEDELI WHERE BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(sonuc.BvkBeyan.Id);
                    long pk = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komutstr));

                    GenThkHasarBedeliDetayCI detay = new GenThkHasarBedeliDetayCI();
                    sonuc.GenThkHasarBedeliDetay = detay.OkuParentId(pk);
                }
            }
            else
            {
                // Reads the detail rows without adding columns, so GENTHKHASARBEDELIDETAY must
                // already have TAHAKKUKBUGUNMU and TAHAKKUKTARIHI. DataRow throws
                // ArgumentException for an unknown column name. The same today-flag rule as above
                // is applied.
                string komutstr = " Select * FROM GENTHKHASARBEDELIDETAY WHERE GENTHKHASARBEDELIID = " + SqlVtIslem.SqlKolonEkle(sonuc.GenThkHasarBedeli.Id);
                tahtable = VtIslem.ExecuteReader(komutstr);
                foreach (DataRow row in tahtable.Rows)
                {
                    row["TAHAKKUKBUGUNMU"] = 0;
                    DateTime? tt = ObjeDonustur.KentDate(row["TAHAKKUKTARIHI"]);
                    if (pType.ServisKontrol.SistemTarih == tt)
                    {
                        row["TAHAKKUKBUGUNMU"] = 1;
                    }
                }
                sonuc.Data.Tables.Add(tahtable);
                // With no record found, only the row table and the price list for the request's
                // region are returned.
                if (!sonuc.GenThkHasarBedeli.KayitVarmi)
                {
                    tahtable = new SbtFiyatGrubuCI().FiyatGrubuTableListe(pType.BolgeId, 1, 0, "");

                    sonuc.Data.Tables.Add(tahtable);
                    return sonuc;
                }

                if (sonuc.GenThkHasarBedeli.KayitVarmi)
                {
                    // For a record without a declaration, the sicil, address, independent unit and
                    // price list come from the record itself, and the details are loaded under the
                    // record's own id.
                    sonuc.Sicil = new BvkSicilCI().OkuId(sonuc.GenThkHasarBedeli.SicilId);

                    komutstr = "select fn_bvksiciladres(" + SqlVtIslem.SqlKolonEkle(sonuc.Sicil.Id) + ") from bvksicil";
                    sonuc.Sicil.DuzAdres = ObjeDonustur.KentString(VtIslem.ExecuteScalar(komutstr));

                    sonuc.BagimsizBolum = new NumBagimsizBolumCI().OkuId(sonuc.GenThkHasarBedeli.BagimsizBolumId);

                    tahtable = new SbtFiyatGrubuCI().FiyatGrubuTableListe(sonuc.GenThkHasarBedeli.BolgeId, 1, 0, "");

                    sonuc.Data.Tables.Add(tahtable);

                    long pk = sonuc.GenThkHasarBedeli.Id;

                    GenThkHasarBedeliDetayCI detay = new GenThkHasarBedeliDetayCI();
                    sonuc.GenThkHasarBedeliDetay = detay.OkuParentId(pk);
                }
            }
            return sonuc;
        }
        /// <summary>
        /// Looks up one tax item by its code and returns it in VergiKalemi.
        /// </summary>
        public GenThkHasarBedeliType VergiOkuKey(GenThkHasarBedeliType pType)
        {
            GenThkHasarBedeliType sonuc = new GenThkHasarBedeliType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            sonuc.VergiKalemi = new SbtVergiKalemiCI().OkuKey(pType.VergiKalemiKodu);

            return sonuc;
        }

        /// <summary>
        /// Same lookup by id.
        /// </summary>
        public GenThkHasarBedeliType VergiOkuId(GenThkHasarBedeliType pType)
        {
            GenThkHasarBedeliType sonuc = new GenThkHasarBedeliType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            sonuc.VergiKalemi = new SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);

            return sonuc;
        }
        /// <summary>
        /// Only method here that does not call IstekKontrol. It returns whatever
        /// VtIslem.KentDateMesai yields for the given date.
        /// </summary>
        public DateTime MesaiTarihi(DateTime pType)
        {
            DateTime sonuc;
            sonuc = new DateTime();
            sonuc = VtIslem.KentDateMesai(pType);
            return sonuc;
        }

        /// <summary>
        /// Passes param, region, sicil code, year and sequence to GenThkHasarBedeliCI.KayitKonumlan
        /// to get a record id. It then reads that record's BVKSICILID and loads the sicil with its
        /// flat address. Only the id and the sicil are returned.
        /// </summary>
        public GenThkHasarBedeliType KayitKonumlan(string param, GenThkHasarBedeliType pType)
        {
            GenThkHasarBedeliType sonuc = new GenThkHasarBedeliType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.GenThkHasarBedeliId = new GenThkHasarBedeliCI().KayitKonumlan(param, pType.BolgeId, pType.SicilKodu, pType.BeyanYili, pType.BeyanSira);

            string komut = "SELECT H.BVKSICILID FROM GENTHKHASARBEDELI H where Id=" + SqlVtIslem.SqlKolonEkle(sonuc.GenThkHasarBedeliId);
            sonuc.Sicil = new BvkSicilCI().OkuId(ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komut)));

            komut = "select fn_bvksiciladres(" + SqlVtIslem.SqlKolonEkle(sonuc.Sicil.Id) + ") from bvksicil";
            sonuc.Sicil.DuzAdres = ObjeDonustur.KentString(VtIslem.ExecuteScalar(komut));

            return sonuc;
        }
        /// <summary>
        /// Looks up one penalty article by its code.
        /// </summary>
        public GenThkHasarBedeliType CezaOkuKey(GenThkHasarBedeliType pType)
        {
            GenThkHasarBedeliType sonuc = new GenThkHasarBedeliType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.SbtCezaMaddesi = new SbtCezaMaddesiCI().OkuKey(pType.CezaMaddesiKodu);

            return sonuc;
        }

        /// <summary>
        /// Same lookup by id.
        /// </summary>
        public GenThkHasarBedeliType CezaOkuId(GenThkHasarBedeliType pType)
        {
            GenThkHasarBedeliType sonuc = new GenThkHasarBedeliType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.SbtCezaMaddesi = new SbtCezaMaddesiCI().OkuId(pType.CezaMaddesiId);

            return sonuc;
        }

        /// <summary>
        /// Saves a declaration together with its hasar bedeli record, its hasar bedeli declaration
        /// detail and, optionally, its accrual details. Validation runs first, in a fixed order,
        /// and the first failure returns its message before anything is written. The writes then
        /// happen in one transaction, in dependency order: the BvkBeyan first, because the two rows
        /// after it need its new Id as BeyanId.
        /// </summary>
        public GenThkHasarBedeliType Kayit(GenThkHasarBedeliType pType)
        {
            GenThkHasarBedeliType sonuc = new GenThkHasarBedeliType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The current time in ticks, as text, is the log number stamped on every row written
            // by this call, so one save can be traced across tables.
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            long gsonuc = 0;

            SbtBolgeCL ilcecl = new SbtBolgeCI().OkuId(pType.BvkBeyan.BolgeId);

            if (!ilcecl.KayitVarmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Bölge tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return sonuc;
            }

            if (!new BvkSicilCI().OkuIdVarmi(pType.BvkBeyan.SicilId))
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Sicil tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return sonuc;
            }
            // BeyanSekli selects the target of the declaration. 1 additionally needs an existing
            // BagimsizBolum (checked next); 2 uses the sicil.
            if (ObjeDonustur.KentInt(pType.BvkBeyan.BeyanSekli) != 1 && ObjeDonustur.KentInt(pType.BvkBeyan.BeyanSekli) != 2)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Beyan alma şekli hatalı (GayriMenkülden veya Sicilden) (1 veya 2)-(GenThkBeyanTahakkuk.Svc_Kayit)";
                return sonuc;
            }
            if (ObjeDonustur.KentInt(pType.BvkBeyan.BeyanSekli) == 1 && !new NumBagimsizBolumCI().OkuIdVarMi(pType.BvkBeyan.BagimsizBolumId))
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return sonuc;
            }
            if (!ObjeDonustur.KentIsDate(pType.BvkBeyan.BeyanTarihi))
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Beyan tarihi boş geçilemez(GenThkBeyanTahakkuk.Svc_Kayit)";
                return sonuc;
            }
            if (!ObjeDonustur.KentIsDate(pType.BvkBeyan.KabulTarihi))
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(GenThkBeyanTahakkuk.Svc_Kayit)";
                return sonuc;
            }
            // A tahakkuk date is required only when accrual details are to be saved.
            if (!ObjeDonustur.KentIsDate(pType.TahakkukTarihi) && pType.TahakkukDetayKayitEdilsinmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Tahakkuk tarihi oluşturulmamış(GenThkBeyanTahakkuk.Svc_Kayit)";
                return sonuc;
            }
            // The penalty article is taken from BvkBeyanDetayHasarBedeli and must exist.
            SbtCezaMaddesiCL ceza = new SbtCezaMaddesiCI().OkuId(pType.BvkBeyanDetayHasarBedeli.CezaMaddesiId);
            if (!ceza.KayitVarmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Para cezalarında ceza maddesi tanımlı değil(ParaCezalari.CezaMaddesiId)";
                return sonuc;
            }

            // HedefId is BagimsizBolumId for BeyanSekli 1 and SicilId for 2. The earlier check
            // guarantees that one of the two applies.
            if (ObjeDonustur.KentInt(pType.BvkBeyan.BeyanSekli) == 1)
            {
                pType.BvkBeyan.HedefId = pType.BvkBeyan.BagimsizBolumId;
            }
            if (ObjeDonustur.KentInt(pType.BvkBeyan.BeyanSekli) == 2)
            {
                pType.BvkBeyan.HedefId = pType.BvkBeyan.SicilId;
            }
            pType.BvkBeyan.DetayKod = 0;
            // A sequence is assigned only when both Id and BeyanSira are 0, that is, a new
            // declaration with no number. It is the last sequence from OkuSonBeyanSira plus 1: if
            // the last is 4, the new one is 5. Existing declarations keep their number.
            if (pType.BvkBeyan.Id == 0 && pType.BvkBeyan.BeyanSira == 0)
            {
                pType.BvkBeyan.BeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.BvkBeyan.BolgeId, pType.BvkBeyan.BeyanSekli, pType.BvkBeyan.HedefId, sonuc.BvkBeyan.DetayKod, pType.BvkBeyan.BeyanTipi) + 1;
            }

            using (TransactionScope scope = new TransactionScope())
            {
                // The assignment inside the call sets LogIslemNo and hands the same value to
                // SetDegisenler. The same pattern is used for each object saved below.
                pType.BvkBeyan.SetDegisenler(pType.BvkBeyan.LogIslemNo = logIslemNo);
                sonuc.BvkBeyan = new BvkBeyanCI().Kayit(pType.BvkBeyan, pType.ServisKontrol);
                if (!sonuc.BvkBeyan.KayitEdildimi)
                {
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = sonuc.BvkBeyan.SonucAciklama;
                    scope.Dispose();
                    return sonuc;
                }

                // BeyanId can be set only at this point, because the declaration's Id exists only
                // after the save above.
                pType.GenThkHasarBedeli.SetDegisenler(pType.GenThkHasarBedeli.BeyanId = sonuc.BvkBeyan.Id);
                pType.GenThkHasarBedeli.SetDegisenler(pType.GenThkHasarBedeli.LogIslemNo = logIslemNo);
                // On failure, this separate object is returned in place of sonuc. On success it is
                // discarded, and sonuc carries the declaration and the detail result.
                GenThkHasarBedeliType genThkHBedeliIslem = new GenThkHasarBedeliType();
                genThkHBedeliIslem.GenThkHasarBedeli = new GenThkHasarBedeliCI().Kayit(pType.GenThkHasarBedeli, pType.ServisKontrol);
                if (!genThkHBedeliIslem.GenThkHasarBedeli.KayitEdildimi)
                {
                    genThkHBedeliIslem.IslemSonuc = true;
                    genThkHBedeliIslem.IslemSonucAciklama = genThkHBedeliIslem.GenThkHasarBedeli.SonucAciklama;
                    scope.Dispose();
                    return genThkHBedeliIslem;
                }

                pType.BvkBeyanDetayHasarBedeli.SetDegisenler(pType.BvkBeyanDetayHasarBedeli.BeyanId = sonuc.BvkBeyan.Id);
                pType.BvkBeyanDetayHasarBedeli.SetDegisenler(pType.BvkBeyanDetayHasarBedeli.LogIslemNo = logIslemNo);
                sonuc.BvkBeyanDetayHasarBedeli = new BvkBeyanDetayHasarBedeliCI().Kayit(pType.BvkBeyanDetayHasarBedeli, pType.ServisKontrol);
                if (!sonuc.BvkBeyanDetayHasarBedeli.KayitEdildimi)
                {
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = sonuc.BvkBeyanDetayHasarBedeli.SonucAciklama;
                    scope.Dispose();
                    return sonuc;
                }

                // Accrual details are written only when requested, when the declaration got a
                // positive Id, and when the list is non-empty. An empty list skips this step
                // without an error.
                if (pType.TahakkukDetayKayitEdilsinmi && sonuc.BvkBeyan.Id > 0
                       && pType.TahakkukDetayList.Count > 0)
                {
                    string islemsonuc = "";
                    foreach (var det in pType.TahakkukDetayList)
                    {
                        det.SetDegisenler(det.LogIslemNo = logIslemNo);
                    }
                    // TahakkukKayit reports failure as text. Any non-empty string aborts the
                    // transaction and is returned as the message.
                    islemsonuc = new BvkTahakkukCI().TahakkukKayit(pType.ModulKodu, sonuc.BvkBeyan.Id, pType.TahakkukTarihi, pType.TahakkukDetayList, pType.ServisKontrol);
                    if (islemsonuc.Length > 0)
                    {
                        sonuc.IslemSonuc = true;
                        sonuc.IslemSonucAciklama = islemsonuc;
                        scope.Dispose();
                        return sonuc;
                    }
                }

                scope.Complete();
            }
            return sonuc;
        }
        /// <summary>
        /// Saves a hasar bedeli record on its own, without a BvkBeyan. It checks the same
        /// conditions as Kayit, but against the GenThkHasarBedeli object itself. It then saves the
        /// record and, optionally, its detail list in one transaction.
        /// </summary>
        public GenThkHasarBedeliType KayitDetay(GenThkHasarBedeliType pType)
        {
            GenThkHasarBedeliType sonuc = new GenThkHasarBedeliType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            SbtBolgeCL ilcecl = new SbtBolgeCI().OkuId(pType.GenThkHasarBedeli.BolgeId);
            if (!ilcecl.KayitVarmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Bölge tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return sonuc;
            }
            if (!new BvkSicilCI().OkuIdVarmi(pType.GenThkHasarBedeli.SicilId))
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Sicil tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return sonuc;
            }
            if (ObjeDonustur.KentInt(pType.GenThkHasarBedeli.BeyanSekli) != 1 && ObjeDonustur.KentInt(pType.GenThkHasarBedeli.BeyanSekli) != 2)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Beyan alma şekli hatalı (GayriMenkülden veya Sicilden) (1 veya 2)-(GenThkBeyanTahakkuk.Svc_Kayit)";
                return sonuc;
            }
            if (ObjeDonustur.KentInt(pType.GenThkHasarBedeli.BeyanSekli) == 1 && !new NumBagimsizBolumCI().OkuIdVarMi(pType.GenThkHasarBedeli.BagimsizBolumId))
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return sonuc;
            }
            if (!ObjeDonustur.KentIsDate(pType.GenThkHasarBedeli.BeyanTarihi))
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Beyan tarihi boş geçilemez(GenThkBeyanTahakkuk.Svc_Kayit)";
                return sonuc;
            }
            if (!ObjeDonustur.KentIsDate(pType.GenThkHasarBedeli.KabulTarihi))
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(GenThkBeyanTahakkuk.Svc_Kayit)";
                return sonuc;
            }
            if (!ObjeDonustur.KentIsDate(pType.TahakkukTarihi) && pType.TahakkukDetayKayitEdilsinmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Tahakkuk tarihi oluşturulmamış(GenThkBeyanTahakkuk.Svc_Kayit)";
                return sonuc;
            }
            // Reads the penalty article through the nested CezaMaddesi object, so that object must
            // be set.
            SbtCezaMaddesiCL ceza = new SbtCezaMaddesiCI().OkuId(pType.GenThkHasarBedeli.CezaMaddesi.Id);
            if (!ceza.KayitVarmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Para cezalarında ceza maddesi tanımlı değil(ParaCezalari.CezaMaddesiId)";
                return sonuc;
            }
            // For a new record with no sequence number, SicilBeyanSira is filled from the maximum
            // SICILBEYANSIRA for the region and BeyanSekli plus one, as in Kayit. NVL makes an empty
            // table yield 0, so the first record gets 1.
            if (pType.GenThkHasarBedeli.Id == 0 && pType.GenThkHasarBedeli.SicilBeyanSira == 0)
            {
                string komutStr = "Select NVL(MAX(SICILBEYANSIRA),0) AS SONSIRA FROM GENTHKHASARBEDELI WHERE ID > 0  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.GenThkHasarBedeli.BolgeId) + " AND BEYANSEKLI = " + SqlVtIslem.SqlKolonEkle(pType.GenThkHasarBedeli.BeyanSekli);
                pType.GenThkHasarBedeli.SicilBeyanSira = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(komutStr)) + 1;
            }

            using (TransactionScope scope = new TransactionScope()) {
                pType.GenThkHasarBedeli.SetDegisenler(pType.GenThkHasarBedeli.LogIslemNo = logIslemNo);
                sonuc.GenThkHasarBedeli = new GenThkHasarBedeliCI().Kayit(pType.GenThkHasarBedeli, pType.ServisKontrol);
                if (!sonuc.GenThkHasarBedeli.KayitEdildimi) {
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = sonuc.GenThkHasarBedeli.SonucAciklama;
                    scope.Dispose();
                    return sonuc;
                }

                // The detail list is saved only when TahakkukDetayKayitEdilsinmi is set, the
                // record got a positive Id, and GenThkHasarBedeliDetayList is non-empty.
                if (pType.TahakkukDetayKayitEdilsinmi && sonuc.GenThkHasarBedeli.Id > 0 && pType.GenThkHasarBedeliDetayList.Count > 0) {
                    // The whole request is passed to the detail save below, so the new parent id
                    // is written onto it first to make it available there.
                    pType.GenThkHasarBedeliId = sonuc.GenThkHasarBedeli.Id;
                    foreach (var det in pType.GenThkHasarBedeliDetayList) {
                        det.SetDegisenler(det.LogIslemNo = logIslemNo);
                    }
                    sonuc.GenThkHasarBedeliDetay = new GenThkHasarBedeliDetayCI().Kayit(pType, pType.ServisKontrol);
                    // SonucAciklama must be non-null. An empty string means success, and any text
                    // rolls back the record saved above.
                    if (sonuc.GenThkHasarBedeliDetay.SonucAciklama.Length > 0) {
                        sonuc.IslemSonuc = true;
                        sonuc.IslemSonucAciklama = sonuc.GenThkHasarBedeliDetay.SonucAciklama;
                        scope.Dispose();
                        return sonuc;
                    }
                }

                scope.Complete();
            }
            return sonuc;
        }
        /// <summary>
        /// Returns the tax-item list that SbtBeyanTipiVergiKalemiCI gives for the requested
        /// BeyanTipi.
        /// </summary>
        public GenThkHasarBedeliType BeyanTipineGoreVergiKalemleri(GenThkHasarBedeliType pType)
        {
            GenThkHasarBedeliType sonuc = new GenThkHasarBedeliType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            sonuc.BeyanTipiVergiListe = new SbtBeyanTipiVergiKalemiCI().BeyanTipiOku(pType.BeyanTipi);

            return sonuc;

        }
        /// <summary>
        /// Cancels one accrual detail of a declaration. The declaration and the detail must exist,
        /// the detail's header must be dated today, and no cancellation or collection may be
        /// recorded against it. If all of that holds, the detail row is stamped and deleted in a
        /// transaction. The declaration's remaining accrual details are then returned.
        /// </summary>
        public GenThkHasarBedeliType GenThkTahakkukIptal(GenThkHasarBedeliType pType)
        {
            GenThkHasarBedeliType sonuc = new GenThkHasarBedeliType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            BvkBeyanCL beyan = new BvkBeyanCI().OkuId(pType.GenThkHasarBedeli.BeyanId);

            if (!beyan.KayitVarmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Beyan tanımlı değil(GenelTahakkuk.Svc_GenThkTahakkukIptal)";
                return sonuc;
            }

            BvkTahakkukDetayCL tahakkukdetay = new BvkTahakkukCI().TahakkukDetayOkuId(pType.GenThkHasarBedeliDetay.BvkTahakkukDetayId);

            if (!tahakkukdetay.KayitVarmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Tahakkuk detay Id tanımlı değil(GenelTahakkuk.Svc_GenThkTahakkukIptal)";
                return sonuc;
            }

            BvkTahakkukBaslikCL tahbaslik = new BvkTahakkukCI().TahakkukBaslikOkuId(tahakkukdetay.TahakkukBaslikId);

            DateTime? t = Kent.Common.ObjeDonustur.KentDate(tahbaslik.TahakkukTarihi);
            // Compared with DateTime.Now.Date, the server's local midnight, not with
            // ServisKontrol.SistemTarih. A null header date, or one carrying a time of day, fails
            // the check.
            if (t != DateTime.Now.Date)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Bu Tahakkuk İptal Edemezsiz  Gün İçinde Değil";
                return sonuc;
            }
            string query = "";
            // An aggregate without GROUP BY always returns exactly one row, so Rows[0] exists even
            // when the view holds no rows for this detail.
            query = "SELECT SUM(IPTALTOPLAM) AS IPTALTOPLAM, \r\n                            SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,\r\n                            SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,\r\n                            SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM\r\n                     From V_BVKTAHAKKUKTAHSILATDETAY \r\n                     Where BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(tahakkukdetay.Id);
            DataTable dt = VtIslem.ExecuteReader(query);

            DataRow dr = dt.Rows[0];
            decimal iptaltoplam = ObjeDonustur.KentDecimal(dr["IPTALTOPLAM"]);
            decimal tahsilattoplam = ObjeDonustur.KentDecimal(dr["TAHSILATTOPLAM"]);
            decimal iptalonaylionaysiztoplam = ObjeDonustur.KentDecimal(dr["IPTALONAYLIVEONAYSIZTOPLAM"]);
            decimal tahsiatgerekiptaltoplam = ObjeDonustur.KentDecimal(dr["TAHSILATGERCEKVEIPTALTOPLAM"]);
            // Any positive sum blocks the cancellation. The order of the checks only decides which
            // message is returned when several sums are positive.
            if (iptaltoplam > 0)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return sonuc;
            }
            if (iptalonaylionaysiztoplam > 0)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(Onaylı/Onaysız)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return sonuc;
            }
            if (tahsilattoplam > 0)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return sonuc;
            }
            if (tahsiatgerekiptaltoplam > 0)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(Gerçek/İptal)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return sonuc;
            }

            // Once a detail passes the checks above, it is stamped with the log number, user and
            // system date, then deleted. The stamp comes first so the last writer is recorded on
            // the row before it goes. If either statement throws an OracleException, the scope is
            // disposed and its message is returned.
            using (TransactionScope scope = new TransactionScope()) {
                try {
                    query = string.Format(@"UPDATE BvkTahakkukDetay
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.GenThkHasarBedeliDetay.BvkTahakkukDetayId), SqlVtIslem.SqlKolonEkle(logIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                    VtIslem.ExecuteNonQuery(query);
                } catch (OracleException ex) {
                    scope.Dispose();
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = ex.Message;
                    return sonuc;
                }

                try {
                    // Deletes by the same BvkTahakkukDetayId that was validated above.
                    query = "Delete From BvkTahakkukDetay Where ID = " + SqlVtIslem.SqlKolonEkle(pType.GenThkHasarBedeliDetay.BvkTahakkukDetayId);
                    VtIslem.ExecuteNonQuery(query);
                } catch (OracleException ex) {
                    scope.Dispose();
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = ex.Message;
                    return sonuc;
                }

                scope.Complete();
            }
            // Runs only after a committed delete, because every failure path above returns
            // earlier.
            DataTable tahakkukdt = new GenThkBeyanTahakkukCI().TahakkukDetayBeyandanOku(pType.GenThkHasarBedeli.BeyanId);

            sonuc.Data.Tables.Add(tahakkukdt);
            return sonuc;
        }
        /// <summary>
        /// Stamps and then deletes one GENTHKHASARBEDELIDETAY row by its Id in a single
        /// transaction. No lookups or checks run before it. An OracleException from either
        /// statement rolls back and returns its message; otherwise the result is empty.
        /// </summary>
        public GenThkHasarBedeliType GenThkHasarBedeliTahakkukIptal(GenThkHasarBedeliType pType)
        {
            GenThkHasarBedeliType sonuc = new GenThkHasarBedeliType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string logIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            string query = "";
            using (TransactionScope scope = new TransactionScope()) {
                try {
                    // The WHERE id is concatenated into the format string, and string.Format then
                    // fills {0} to {2} with the log number, the user id and SistemTarih, each
                    // formatted by SqlKolonEkle.
                    query = string.Format(@"UPDATE GENTHKHASARBEDELIDETAY
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.GenThkHasarBedeliDetay.Id), SqlVtIslem.SqlKolonEkle(logIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                    VtIslem.ExecuteNonQuery(query);
                } catch (OracleException ex) {
                    scope.Dispose();
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = ex.Message;
                    return sonuc;
                }

                try {
                    query = "Delete From GENTHKHASARBEDELIDETAY Where ID = " + SqlVtIslem.SqlKolonEkle(pType.GenThkHasarBedeliDetay.Id);
                    VtIslem.ExecuteNonQuery(query);
                } catch (OracleException ex) {
                    scope.Dispose();
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = ex.Message;
                    return sonuc;
                }
                scope.Complete();
            }
            return sonuc;
        }

        /// <summary>
        /// Returns the parameter object read by GenThkHasarBedeliParametreCI.Oku, which takes no
        /// arguments. It uses its own request and result type, unlike the other methods.
        /// </summary>
        public GenThkHasarBedeliParametreType GenThkHasarBedeliParametreOku(GenThkHasarBedeliParametreType pType)
        {
            GenThkHasarBedeliParametreType sonuc = new GenThkHasarBedeliParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            sonuc.HasarBedeliParametre = new GenThkHasarBedeliParametreCI().Oku();

            return sonuc;

        }
    }
}
