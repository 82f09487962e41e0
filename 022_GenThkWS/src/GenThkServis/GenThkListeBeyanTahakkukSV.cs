/*
 * Looks up single declaration-related records and builds filtered declaration lists, one list per
 * declaration type, returning every result inside a fresh ListeBeyanTahakkukType. The lookup
 * methods read one record or one name through the library CI classes and copy fields onto the
 * response. Each list method starts from a fixed SELECT for its own detail table and appends an
 * AND clause for every criterion the caller filled in. It then closes the query with GROUP BY and
 * ORDER BY, runs it through VtIslem.ExecuteReader and adds the named DataTable to the response's
 * Data tables. No state is shared between calls, since each method creates its own helper objects,
 * and most methods first pass the request's ServisKontrol to ServisIstekIslemCI.IstekKontrol
 * before reading anything.
 */
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using System;
using System.Data;
using Kent.Common;
using GenThk.Lib.CInterface;
using BireyKurum.WS.CIslem;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;

namespace GenThk.WS.GenThkServis
{

    /// <summary>
    /// GENEL TAHAKKUK</br>
    /// BEYAN LİSTELEME SINIFI
    /// </summary>
    public class GenThkListeBeyanTahakkukSV : IGenThkListeBeyanTahakkukSV
    {

        #region *** SABIT YÜKLEME ***
        /// <summary>
        /// SABITLERI YÜKLEME</br>
        /// </summary>
        public ListeBeyanTahakkukType SabitYukleme(ListeBeyanTahakkukType pType)
        {
            // A new response object is built rather than reusing pType, so none of the request's
            // fields are echoed back; only the region table is filled in.
            ListeBeyanTahakkukType TType = new ListeBeyanTahakkukType();
            // IstekKontrol runs before any database read, so if it throws for this ServisKontrol,
            // the region list is never fetched.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            SbtBolgeCI Bolge = new SbtBolgeCI();
            // The arguments are passed to BolgeListe exactly as written. The returned table is
            // added without setting TableName, so the client sees whatever name BolgeListe gives
            // it.
            DataTable BolgeSart = Bolge.BolgeListe(1, 0L, "");
            // This is the only table placed in Data by this method.
            TType.Data.Tables.Add(BolgeSart);

            return TType;
        }
        #endregion

        #region VERGİ OKU
        /// <summary>
        /// Reads one tax item by pType.VergikalemiKodu through SbtVergiKalemiCI.OkuKey and returns
        /// it in VergiKalemi of a new response object, along with a message when no record exists.
        /// </summary>
        public ListeBeyanTahakkukType VergiOku(ListeBeyanTahakkukType pType)
        {
            ListeBeyanTahakkukType TType = new ListeBeyanTahakkukType();
            // The control check comes first, so an exception from it leaves the tax item unread.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            SbtVergiKalemiCI Ci = new SbtVergiKalemiCI();

            // KayitVarmi is read straight off the OkuKey result, so this code relies on OkuKey
            // returning an object even for an unknown code.
            TType.VergiKalemi = Ci.OkuKey(pType.VergikalemiKodu);
            // Both branches return the same TType. The caller can tell the missing case only by
            // VergiKalemi.KayitVarmi or by the message text set below.
            if (TType.VergiKalemi.KayitVarmi == false)
            {
                // IslemSonuc is set to true together with the explanation "Vergi kalemi tanımsız";
                // in the found case neither field is touched here.
                TType.IslemSonuc = true;
                TType.IslemSonucAciklama = "Vergi kalemi tanımsız";
                return TType;
            }
            return TType;
        }
        #endregion

        #region BEYAN OKU
        /// <summary>
        /// Reads one declaration by pType.BeyanId through BvkBeyanCI.OkuId and returns it in Beyan
        /// of a new response object, with a message when no record exists.
        /// </summary>
        public ListeBeyanTahakkukType BeyanOku(ListeBeyanTahakkukType pType)
        {
            ListeBeyanTahakkukType TType = new ListeBeyanTahakkukType();
            // As in the other lookups, the control check precedes the read.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkBeyanCI Ci = new BvkBeyanCI();

            // The result is dereferenced for KayitVarmi without a null test, so OkuId is relied on
            // to return an object for an unknown ID.
            TType.Beyan = Ci.OkuId(pType.BeyanId);
            // The not-found branch sets IslemSonuc to true and fills IslemSonucAciklama; the found
            // branch returns the same object without setting either field.
            if (TType.Beyan.KayitVarmi == false)
            {
                TType.IslemSonuc = true;
                TType.IslemSonucAciklama = "Beyan tanımsız";
                return TType;
            }
            return TType;
        }
        #endregion

        #region SİCİL DOLDUR
        /// <summary>
        /// Fills SicilAd and SicilSoyad from the registry record for kriter.SicilKodu and hands
        /// back the very object the caller passed in, so every other criterion in kriter returns
        /// unchanged.
        /// </summary>
        public ListeBeyanTahakkukType SicilDoldur(ListeBeyanTahakkukType kriter)
        {
            // BvkSicilCI.OkuKey looks the record up by registry code. The returned record's Adi
            // and Soyadi go straight into the criteria fields.
            BireyKurum.Lib.CLib.BvkSicilCL SicilCL = new BvkSicilCI().OkuKey(kriter.SicilKodu);
            // These are the same SicilAd and SicilSoyad fields that the list methods below use as
            // name-prefix filters.
            kriter.SicilAd = SicilCL.Adi;
            kriter.SicilSoyad = SicilCL.Soyadi;
            return kriter;
        }
        #endregion

        #region CEZA MADDESİ ADİ DOLDUR
        /// <summary>
        /// Returns only the penalty article name for pType.CezaMaddesi in a new response object, so
        /// the caller receives CezaMaddesiAdi and nothing else from its request.
        /// </summary>
        public ListeBeyanTahakkukType CezaMaddesiDoldur(ListeBeyanTahakkukType pType)
        {
            ListeBeyanTahakkukType Type = new ListeBeyanTahakkukType();
            // The control check runs before the lookup.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // CezaMaddesi is passed to OkuKey as it is held. The list methods match this same
            // field against SBTCEZAMADDESI.KODU, not against an ID.
            SabitTanitimlar.Lib.CLib.SbtCezaMaddesiCL Cl = new SbtCezaMaddesiCI().OkuKey(pType.CezaMaddesi);
            // Only Adi is copied from the record.
            Type.CezaMaddesiAdi = Cl.Adi;
            return Type;
        }
        #endregion

        #region KABAHAT MADDİ ADİ DOLDUR
        /// <summary>
        /// Returns only the misdemeanour article name for pType.KabahatMaddesi in a new response
        /// object.
        /// </summary>
        public ListeBeyanTahakkukType KabahatMaddesiDoldur(ListeBeyanTahakkukType pType)
        {
            ListeBeyanTahakkukType Type = new ListeBeyanTahakkukType();
            // The control check runs before the lookup.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // KabahatMaddesi is converted with ObjeDonustur.KentLong before the key lookup.
            // KabahatlerListe compares the same field with SBTKABAHATLERMADDESI.KODU.
            SabitTanitimlar.Lib.CLib.SbtKabahatMaddesiCL Cl = new SbtKabahatMaddesiCI().OkuKey(ObjeDonustur.KentLong(pType.KabahatMaddesi));
            // Only Adi is copied from the record.
            Type.KabahatMaddesiAdi = Cl.Adi;
            return Type;
        }
        #endregion

        #region ÇEŞİTLİ GELİRLER LİSTE
        /// <summary>
        /// Çeşitli GELİRLER beyan tipi listesi getirir
        /// </summary>
        public ListeBeyanTahakkukType CesitliGelirListe(ListeBeyanTahakkukType pType)
        {
            // pType only supplies filter values and is not modified; the result table goes into
            // this new object.
            ListeBeyanTahakkukType Type = new ListeBeyanTahakkukType();

            // The control check happens before any SQL is built or run.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            GelirBeyanTipleri Tipler = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            // The declaration type value taken from GelirBeyanTipleri anchors the WHERE clause.
            // Because of this, every optional filter below can start with AND.
            int BeyanTipi = Tipler.BeyanTipi_CesitliGelir;

            // One length variable serves both the first-name and the surname prefix filters, and
            // each branch sets it just before using it.
            int SicilAdiUzunluk = 0;

            // Declarations are left-joined to the type's detail table and to the accrual detail
            // view, so a declaration with no accrual rows still appears, with a null TOPLAM.
            // TOPLAM sums TH.TOPLAM over the accrual rows that survive the WHERE clause. For
            // example, accrual rows of 100 and 50 give 150, but only 100 if a date filter drops
            // the second row.
            string Sql = @"SELECT B.BVKBEYANID,B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI) ADI, 
                            B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID,B.BEYANTIPI,B.BEYANSEKLI, 
                            SUM(TH.TOPLAM) TOPLAM ,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES                    
                     
                            FROM V_BVKBEYAN B
                            LEFT JOIN BVKBEYANDETAYGENTHKCESITLI C ON B.BVKBEYANID=C.BVKBEYANID
                            LEFT JOIN V_BVKTAHAKKUKDETAY TH ON B.BVKBEYANID=TH.BVKBEYANID
                            WHERE B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(BeyanTipi);


            // Numeric criteria count as set only when they are greater than 0. A value of 0 or
            // less therefore means "no filter", and a zero code cannot be searched for.
            if (pType.SicilKodu > 0)
            {
                Sql = Sql + " AND B.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            }

            // An empty string means no filter. The field must not be null, because .Length is read
            // on it directly.
            if (pType.SicilAd.Length > 0)
            {
                SicilAdiUzunluk = pType.SicilAd.Length;
                // This compares a leading slice of the stored first name, as long as the typed
                // text, with that text. For example, typing "Ah" gives a length of 2 and keeps the
                // names whose first two characters equal "Ah".
                Sql = Sql + @" AND SubStr ( B.SICILADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilAd);
            }

            // The surname filter works the same way on B.SICILSOYADI, with its own length taken
            // from SicilSoyad.
            if (pType.SicilSoyad.Length > 0)
            {

                SicilAdiUzunluk = pType.SicilSoyad.Length;
                Sql = Sql + @" AND SubStr ( B.SICILSOYADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilSoyad);
            }

            //TAHAKKUK TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.TahakkukBslTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.TahakkukBslTarihi);

            // Each date bound is added only when KentIsDate accepts the value, and both
            // comparisons are inclusive. Supplying only a start date gives an open-ended range.
            // Because TH columns are filtered in WHERE, a declaration whose accrual rows all fall
            // outside the range, or that has none, drops out entirely rather than just showing a
            // smaller total.
            if (ObjeDonustur.KentIsDate(pType.TahakkukBtsTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.TahakkukBtsTarihi);

            //VADE TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.VadeBslTarihi))
                Sql = Sql + " AND TH.VADETARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.VadeBslTarihi);

            // The due-date bounds apply to the same accrual rows as the accrual-date bounds, so
            // when both are set, a row must satisfy all four conditions to be counted in TOPLAM.
            if (ObjeDonustur.KentIsDate(pType.VadeBtsTarihi))
                Sql = Sql + " AND TH.VADETARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.VadeBtsTarihi);
            //encümen karar tarihleri seçildiyse
            if (ObjeDonustur.KentIsDate(pType.EncumenBslTarihi))
                Sql = Sql + " AND C.ENCUMENTARIH >= " +
                            SqlVtIslem.SqlKolonEkle(pType.EncumenBslTarihi);

            // The council decision date lives on this type's detail table as C.ENCUMENTARIH. Like
            // any C filter, it removes declarations that have no detail row, since their C columns
            // are null.
            if (ObjeDonustur.KentIsDate(pType.EncumenBtsTarihi))
                Sql = Sql + " AND C.ENCUMENTARIH <= " +
                                SqlVtIslem.SqlKolonEkle(pType.EncumenBtsTarihi);

            //BEYAN TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.BeyanBslTarihi))
                Sql = Sql + " AND B.BEYANTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.BeyanBslTarihi);

            // Declaration-date bounds test the declaration itself (B), so they keep or drop whole
            // declarations without changing which accrual rows are summed.
            if (ObjeDonustur.KentIsDate(pType.BeyanBtsTarihi))
                Sql = Sql + " AND B.BEYANTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.BeyanBtsTarihi);

            // Lower and upper base-amount bounds are inclusive and compare C.MATRAH. Because only
            // values above 0 count as set, a bound of 0 cannot be expressed.
            if (pType.MatrahBsl > 0)
            {
                Sql = Sql + " AND C.MATRAH >= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBsl);
            }

            // The upper bound is independent of the lower one; if a caller sets it below the lower
            // bound, the result is simply empty.
            if (pType.MatrahBts > 0)
            {
                Sql = Sql + " AND C.MATRAH <= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBts);
            }

            //SİCİL VERGİ DAİRE SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (pType.SicilVergiKodu > 0)
                Sql = Sql + " AND TH.VERGIKODU = " +
                                SqlVtIslem.SqlKolonEkle(pType.SicilVergiKodu);

            // The description filter is an exact equality on B.BEYANACIKLAMA, unlike the name
            // filters, which match prefixes.
            if (pType.Aciklama.Length > 0)
            {
                Sql = Sql + " AND B.BEYANACIKLAMA=" +
                                 SqlVtIslem.SqlKolonEkle(pType.Aciklama);
            }
            // GROUP BY has to list every selected column that is not aggregated, including the
            // concatenated name expression. A column added to SELECT must also be added here, or
            // the query fails. Rows come back ordered by declaration ID, ascending.
            Sql = Sql + @" GROUP BY B.BVKBEYANID, B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI), 
                                B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID, B.BEYANTIPI, 
                                B.BEYANSEKLI,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES
                                ORDER BY B.BVKBEYANID";

            DataTable dttBeyan = new DataTable();
            // The complete SQL string, with all appended filters, is executed in one call.
            dttBeyan = VtIslem.ExecuteReader(Sql);
            // The table is named so the client can find it by name inside Data.
            dttBeyan.TableName = "CESITLIGELIRLISTE";
            // The response carries this one table; no IslemSonuc or message is set by the list
            // methods.
            Type.Data.Tables.Add(dttBeyan);

            return Type;
        }
        #endregion

        #region ECRİMİSİL LİSTE
        /// <summary>
        /// ECRİMİSİL TİPİ BEYAN LİSTESİ GETİRİR
        /// </summary>
        public ListeBeyanTahakkukType EcrimisilListe(ListeBeyanTahakkukType pType)
        {
            // pType supplies the criteria; results go into this new response.
            ListeBeyanTahakkukType Type = new ListeBeyanTahakkukType();

            // The control check precedes query construction.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            GelirBeyanTipleri Tipler = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            // The misdemeanour-free Ecrimisil type value anchors the WHERE clause that is appended
            // after the optional join.
            int BeyanTipi = Tipler.BeyanTipi_Ecrimisil;

            // Shared by the first-name and surname prefix filters, and set just before each use.
            int SicilAdiUzunluk = 0;

            // BEYANSIRA here is SICILBEYANSIRA under an alias, so the column name matches the
            // other lists. The string deliberately stops after the joins, because an extra join
            // may still have to come before WHERE.
            string Sql = @"SELECT B.BVKBEYANID,B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI) ADI, 
                                B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID,B.BEYANTIPI,B.BEYANSEKLI, 
                                SUM(TH.TOPLAM) TOPLAM ,B.SICILBEYANSIRA as BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES                    
                     
                                FROM V_BVKBEYAN B
                                LEFT JOIN BVKBEYANDETAYECRIMISIL C ON B.BVKBEYANID=C.BVKBEYANID
                                LEFT JOIN V_BVKTAHAKKUKDETAY TH ON B.BVKBEYANID=TH.BVKBEYANID";
            //KESİNLEŞMEMİŞ ECRİMİSİL OLDUĞUNDA
            if (pType.KesinlesmemisMi)
            {
                // When KesinlesmemisMi is set, this INNER JOIN keeps only declarations that have a
                // row in GENTHKKESECRIMISIL. It has to be appended before the WHERE text, which is
                // why WHERE is added separately below.
                Sql = Sql + @" 
                                INNER JOIN GENTHKKESECRIMISIL GTKE ON B.BVKBEYANID=GTKE.BVKBEYANID ";
            }
            // The leading newline keeps WHERE apart from whatever the join text ended with.
            Sql = Sql + @"
                                WHERE B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(BeyanTipi);

            // A registry code of 0 or less leaves the list unfiltered by registry.
            if (pType.SicilKodu > 0)
            {
                Sql = Sql + " AND B.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            }

            // This is a prefix match on the stored first name, as in the other lists, and SicilAd
            // must not be null.
            if (pType.SicilAd.Length > 0)
            {
                SicilAdiUzunluk = pType.SicilAd.Length;
                Sql = Sql + @" AND SubStr ( B.SICILADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilAd);
            }

            // This is a prefix match on the stored surname, using the surname's own length.
            if (pType.SicilSoyad.Length > 0)
            {

                SicilAdiUzunluk = pType.SicilSoyad.Length;
                Sql = Sql + @" AND SubStr ( B.SICILSOYADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilSoyad);
            }

            //TAHAKKUK TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.TahakkukBslTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.TahakkukBslTarihi);

            // Accrual-date bounds are inclusive, and each is optional. Filtering TH in WHERE also
            // removes declarations that have no accrual rows.
            if (ObjeDonustur.KentIsDate(pType.TahakkukBtsTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.TahakkukBtsTarihi);

            //VADE TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.VadeBslTarihi))
                Sql = Sql + " AND TH.VADETARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.VadeBslTarihi);

            // Due-date bounds narrow the same accrual rows that feed SUM(TH.TOPLAM).
            if (ObjeDonustur.KentIsDate(pType.VadeBtsTarihi))
                Sql = Sql + " AND TH.VADETARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.VadeBtsTarihi);
            //encümen karar tarihleri seçildiyse
            if (ObjeDonustur.KentIsDate(pType.EncumenBslTarihi))
                Sql = Sql + " AND C.ENCUMENTARIH >= " +
                            SqlVtIslem.SqlKolonEkle(pType.EncumenBslTarihi);

            // The council decision date column on BVKBEYANDETAYECRIMISIL is named ENCUMENTARIH.
            if (ObjeDonustur.KentIsDate(pType.EncumenBtsTarihi))
                Sql = Sql + " AND C.ENCUMENTARIH <= " +
                                SqlVtIslem.SqlKolonEkle(pType.EncumenBtsTarihi);

            //BEYAN TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.BeyanBslTarihi))
                Sql = Sql + " AND B.BEYANTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.BeyanBslTarihi);

            // Declaration-date bounds act on B, so whole declarations are kept or dropped.
            if (ObjeDonustur.KentIsDate(pType.BeyanBtsTarihi))
                Sql = Sql + " AND B.BEYANTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.BeyanBtsTarihi);

            // Base-amount bounds compare C.MATRAH on the Ecrimisil detail table, inclusively, and
            // are active only when above 0.
            if (pType.MatrahBsl > 0)
            {
                Sql = Sql + " AND C.MATRAH >= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBsl);
            }

            if (pType.MatrahBts > 0)
            {
                Sql = Sql + " AND C.MATRAH <= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBts);
            }

            //SİCİL VERGİ DAİRE SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (pType.SicilVergiKodu > 0)
                Sql = Sql + " AND TH.VERGIKODU = " +
                                SqlVtIslem.SqlKolonEkle(pType.SicilVergiKodu);

            // The description filter is an exact match on B.BEYANACIKLAMA.
            if (pType.Aciklama.Length > 0)
            {
                Sql = Sql + " AND B.BEYANACIKLAMA=" +
                                 SqlVtIslem.SqlKolonEkle(pType.Aciklama);
            }
            // GROUP BY names the underlying SICILBEYANSIRA column, not the BEYANSIRA alias from
            // SELECT. If the SELECT column changes, this list must follow it.
            Sql = Sql + @" GROUP BY B.BVKBEYANID, B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI),
                                B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID, B.BEYANTIPI, B.BEYANSEKLI,B.SICILBEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES
                                ORDER BY B.BVKBEYANID";

            DataTable dttBeyan = new DataTable();
            dttBeyan = VtIslem.ExecuteReader(Sql);
            // The table name ECRIMISILLISTE is the key the client uses to find these rows in Data.
            dttBeyan.TableName = "ECRIMISILLISTE";
            Type.Data.Tables.Add(dttBeyan);

            return Type;
        }
        #endregion

        #region PARA CEZALARI LİSTE
        /// <summary>
        /// PARA CEZALARI TİPİ BEYAN LİSTESİ GETİRİR
        /// </summary>
        public ListeBeyanTahakkukType ParaCezalariListe(ListeBeyanTahakkukType pType)
        {
            // A new response object receives the result; pType is only read.
            ListeBeyanTahakkukType Type = new ListeBeyanTahakkukType();

            // The control check runs first.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            GelirBeyanTipleri Tipler = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            // The ParaCezalari type value fixes which declarations are listed.
            int BeyanTipi = Tipler.BeyanTipi_ParaCezalari;

            // Shared length holder for the two name-prefix filters.
            int SicilAdiUzunluk = 0;

            // The structure matches the other B-based lists, with BVKBEYANDETAYPARACEZALARI as the
            // detail table C. The text ends before WHERE so that the optional join can be
            // inserted.
            string Sql = @"SELECT B.BVKBEYANID,B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI) ADI, 
                                    B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID,B.BEYANTIPI,B.BEYANSEKLI, 
                                    SUM(TH.TOPLAM) TOPLAM ,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES                    
                                    
                                    FROM V_BVKBEYAN B
                                    LEFT JOIN BVKBEYANDETAYPARACEZALARI C ON B.BVKBEYANID=C.BVKBEYANID
                                    LEFT JOIN V_BVKTAHAKKUKDETAY TH ON B.BVKBEYANID=TH.BVKBEYANID";
            // This join restricts the list to declarations present in GENTHKKESPARACEZALARI and
            // must stay ahead of the WHERE text that follows.
            if (pType.KesinlesmemisMi)
            {
                Sql = Sql + @"
                                INNER JOIN GENTHKKESPARACEZALARI GTKPC ON B.BVKBEYANID = GTKPC.BVKBEYANID ";
            }
            // The type condition is always present, so every later filter can be appended with
            // AND.
            Sql = Sql + @"
                                WHERE B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(BeyanTipi);

            // The registry code filter applies only when the value is above 0.
            if (pType.SicilKodu > 0)
            {
                Sql = Sql + " AND B.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            }

            // First-name prefix filter, active only for a non-empty SicilAd.
            if (pType.SicilAd.Length > 0)
            {
                SicilAdiUzunluk = pType.SicilAd.Length;
                Sql = Sql + @" AND SubStr ( B.SICILADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilAd);
            }

            // Surname prefix filter, active only for a non-empty SicilSoyad.
            if (pType.SicilSoyad.Length > 0)
            {

                SicilAdiUzunluk = pType.SicilSoyad.Length;
                Sql = Sql + @" AND SubStr ( B.SICILSOYADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilSoyad);
            }

            //TAHAKKUK TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.TahakkukBslTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.TahakkukBslTarihi);

            // Accrual-date bounds are inclusive and each one is optional.
            if (ObjeDonustur.KentIsDate(pType.TahakkukBtsTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.TahakkukBtsTarihi);

            //VADE TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.VadeBslTarihi))
                Sql = Sql + " AND TH.VADETARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.VadeBslTarihi);

            // Due-date bounds narrow the accrual rows that are summed, and they drop declarations
            // left with none.
            if (ObjeDonustur.KentIsDate(pType.VadeBtsTarihi))
                Sql = Sql + " AND TH.VADETARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.VadeBtsTarihi);
            //encümen karar tarihleri seçildiyse
            if (ObjeDonustur.KentIsDate(pType.EncumenBslTarihi))
                Sql = Sql + " AND C.ENCUMENTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.EncumenBslTarihi);

            // In this detail table the council decision date column is ENCUMENTARIHI.
            if (ObjeDonustur.KentIsDate(pType.EncumenBtsTarihi))
                Sql = Sql + " AND C.ENCUMENTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.EncumenBtsTarihi);

            //BEYAN TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.BeyanBslTarihi))
                Sql = Sql + " AND B.BEYANTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.BeyanBslTarihi);

            // Declaration-date bounds act on the declaration row B.
            if (ObjeDonustur.KentIsDate(pType.BeyanBtsTarihi))
                Sql = Sql + " AND B.BEYANTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.BeyanBtsTarihi);

            // Base-amount bounds compare C.MATRAH inclusively and are active only when above 0.
            if (pType.MatrahBsl > 0)
            {
                Sql = Sql + " AND C.MATRAH >= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBsl);
            }

            if (pType.MatrahBts > 0)
            {
                Sql = Sql + " AND C.MATRAH <= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBts);
            }

            //SİCİL VERGİ DAİRE SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (pType.SicilVergiKodu > 0)
                Sql = Sql + " AND TH.VERGIKODU = " +
                                SqlVtIslem.SqlKolonEkle(pType.SicilVergiKodu);

            // Exact match on the declaration description.
            if (pType.Aciklama.Length > 0)
            {
                Sql = Sql + " AND B.BEYANACIKLAMA=" +
                                 SqlVtIslem.SqlKolonEkle(pType.Aciklama);
            }
            // The penalty article is given by its code. The subquery turns that code into the
            // SBTCEZAMADDESI ID stored on the detail row. If no article has this code, the
            // subquery yields null and no row matches. The subquery also expects at most one row
            // per KODU, because a scalar subquery returning several rows raises an error.
            if (pType.CezaMaddesi > 0)
            {
                Sql = Sql + @" AND C.SBTCEZAMADDESIID =(SELECT ID 
                            FROM SBTCEZAMADDESI 
                            WHERE KODU =" + SqlVtIslem.SqlKolonEkle(pType.CezaMaddesi) + ")";
            }

            // Every selected non-aggregate column is repeated here, and rows are ordered by
            // declaration ID.
            Sql = Sql + @" GROUP BY B.BVKBEYANID, B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI), 
                                B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID, B.BEYANTIPI, 
                                B.BEYANSEKLI,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES
                                ORDER BY B.BVKBEYANID";

            DataTable dttBeyan = new DataTable();
            dttBeyan = VtIslem.ExecuteReader(Sql);
            // The table is named PARACEZALARI for lookup in Data.
            dttBeyan.TableName = "PARACEZALARI";
            Type.Data.Tables.Add(dttBeyan);

            return Type;
        }
        #endregion

        #region HASAR BEDELİ LİSTE
        /// <summary>
        /// HASAR BEDELİ TİPİ BEYAN LİSTESİ GETİRİR
        /// </summary>
        public ListeBeyanTahakkukType HasarBedeliListe(ListeBeyanTahakkukType pType)
        {
            // A new response receives the result; pType is only read.
            ListeBeyanTahakkukType Type = new ListeBeyanTahakkukType();

            // The control check runs first.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Shared length holder for the name-prefix filters on S.ADI and S.SOYADI.
            int SicilAdiUzunluk = 0;

            // This list reads GENTHKHASARBEDELI directly instead of V_BVKBEYAN and uses no
            // declaration-type value. The registry code and name come from BVKSICIL, and TOPLAM
            // sums HD.TOPLAM from its own detail table. BEYANADRES is an empty string when
            // NUMBAGIMSIZBOLUMID is 0; otherwise it is looked up in V_NUMBAGIMSIZ. The condition
            // H.ID>0 gives the WHERE clause a fixed start, so every filter below can begin with
            // AND.
            string Sql = @"SELECT H.ID,S.KODU SICILKODU, S.ADI || ' ' || S.SOYADI ADI , 
                                    H.BEYANTARIHI,H.ACIKLAMA, H.SBTBOLGEID, 
                                    SUM(HD.TOPLAM) TOPLAM ,H.SICILBEYANSIRA,
                                    CASE H.NUMBAGIMSIZBOLUMID
                                    WHEN 0 THEN ''
                                    ELSE (SELECT N.DUZADRES FROM V_NUMBAGIMSIZ N WHERE N.BAGIMSIZBOLUMID=H.NUMBAGIMSIZBOLUMID )
                                    END BEYANADRES

                                FROM GENTHKHASARBEDELI H
                                LEFT JOIN BVKSICIL S ON S.ID=H.BVKSICILID
                                LEFT JOIN GENTHKHASARBEDELIDETAY HD ON HD.GENTHKHASARBEDELIID=H.ID
                                    WHERE H.ID>0 ";


            // The registry code is matched on S.KODU, so it relies on the BVKSICIL join having
            // found a record.
            if (pType.SicilKodu > 0)
            {
                Sql = Sql + " AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            }

            // The prefix match runs on S.ADI, the registry's own first name, rather than on a copy
            // stored with the record.
            if (pType.SicilAd.Length > 0)
            {
                SicilAdiUzunluk = pType.SicilAd.Length;
                Sql = Sql + @" AND SubStr ( S.ADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilAd);
            }

            // The prefix match runs on S.SOYADI, with the surname's own length.
            if (pType.SicilSoyad.Length > 0)
            {

                SicilAdiUzunluk = pType.SicilSoyad.Length;
                Sql = Sql + @" AND SubStr ( S.SOYADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilSoyad);
            }

            //TAHAKKUK TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.TahakkukBslTarihi))
                Sql = Sql + " AND HD.TAHAKKUKTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.TahakkukBslTarihi);

            // Accrual-date bounds here test HD, the damage detail rows, and are inclusive.
            if (ObjeDonustur.KentIsDate(pType.TahakkukBtsTarihi))
                Sql = Sql + " AND HD.TAHAKKUKTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.TahakkukBtsTarihi);

            //VADE TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.VadeBslTarihi))
                Sql = Sql + " AND HD.VADETARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.VadeBslTarihi);

            // Due-date bounds also test HD, so they narrow the rows summed into TOPLAM.
            if (ObjeDonustur.KentIsDate(pType.VadeBtsTarihi))
                Sql = Sql + " AND HD.VADETARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.VadeBtsTarihi);
            //encümen karar tarihleri seçildiyse
            if (ObjeDonustur.KentIsDate(pType.EncumenBslTarihi))
                Sql = Sql + " AND H.ENCUMENTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.EncumenBslTarihi);

            // The council decision date is read from the main record H, so it keeps or drops whole
            // records.
            if (ObjeDonustur.KentIsDate(pType.EncumenBtsTarihi))
                Sql = Sql + " AND H.ENCUMENTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.EncumenBtsTarihi);

            //BEYAN TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.BeyanBslTarihi))
                Sql = Sql + " AND H.BEYANTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.BeyanBslTarihi);

            // The declaration date is on H and is compared inclusively.
            if (ObjeDonustur.KentIsDate(pType.BeyanBtsTarihi))
                Sql = Sql + " AND H.BEYANTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.BeyanBtsTarihi);

            //TEBLIG TARIHI EKLENDI
            if (ObjeDonustur.KentIsDate(pType.BslTebligTarihi))
                Sql = Sql + " AND H.TEBLIGTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.BslTebligTarihi);

            // Notification-date bounds (TEBLIGTARIHI) are specific to this list and compare H
            // inclusively.
            if (ObjeDonustur.KentIsDate(pType.BtsTebligTarihi))
                Sql = Sql + " AND H.TEBLIGTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.BtsTebligTarihi);

            //TEBLG EDİLDİMİ
            if (pType.TebligEdildiMi > 0)
            {
                // The notified flag is filtered only when TebligEdildiMi is above 0, so a value of
                // 0 cannot be used to select records that have not been notified.
                Sql = Sql + " AND H.TEBLIGEDILDIMI = " +
                             SqlVtIslem.SqlKolonEkle(pType.TebligEdildiMi);
            }

            // Base-amount bounds compare HD.MATRAH, so they filter detail rows and therefore also
            // change the summed TOPLAM.
            if (pType.MatrahBsl > 0)
            {
                Sql = Sql + " AND HD.MATRAH >= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBsl);
            }

            if (pType.MatrahBts > 0)
            {
                Sql = Sql + " AND HD.MATRAH <= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBts);
            }

            //SİCİL VERGİ DAİRE SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (pType.SicilVergiKodu > 0)
                Sql = Sql + " AND HD.VERGIKODU = " +
                                SqlVtIslem.SqlKolonEkle(pType.SicilVergiKodu);

            // The description is matched exactly against H.ACIKLAMA.
            if (pType.Aciklama.Length > 0)
            {
                Sql = Sql + " AND H.ACIKLAMA=" +
                                 SqlVtIslem.SqlKolonEkle(pType.Aciklama);
            }
            // The penalty article code is mapped to an ID through SBTCEZAMADDESI and compared with
            // H.SBTCEZAMADDESIID. An unknown code matches nothing.
            if (pType.CezaMaddesi > 0)
            {
                Sql = Sql + @" AND H.SBTCEZAMADDESIID =(SELECT ID 
                            FROM SBTCEZAMADDESI 
                            WHERE KODU =" + SqlVtIslem.SqlKolonEkle(pType.CezaMaddesi) + ")";
            }

            // NUMBAGIMSIZBOLUMID must appear in GROUP BY because the CASE in SELECT reads it.
            // ENCUMENTARIHI is also grouped on, but it is not selected. Rows are ordered by H.ID.
            Sql = Sql + @" GROUP BY H.ID,S.KODU, S.ADI || ' ' || S.SOYADI , H.BEYANTARIHI,H.ACIKLAMA,
                                H.SBTBOLGEID,H.SICILBEYANSIRA,H.NUMBAGIMSIZBOLUMID,H.ENCUMENTARIHI
                                ORDER BY H.ID";

            DataTable dttBeyan = new DataTable();
            dttBeyan = VtIslem.ExecuteReader(Sql);
            // The table is named HASARBEDELI for lookup in Data.
            dttBeyan.TableName = "HASARBEDELI";
            Type.Data.Tables.Add(dttBeyan);

            return Type;
        }
        #endregion

        #region KABAHATLER LİSTE
        /// <summary>
        /// KABAHATLER TİPİ BEYAN LİSTESİ GETİRİR
        /// </summary>
        public ListeBeyanTahakkukType KabahatlerListe(ListeBeyanTahakkukType pType)
        {
            // A new response receives the result; pType is only read.
            ListeBeyanTahakkukType Type = new ListeBeyanTahakkukType();

            // The control check runs first.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            GelirBeyanTipleri Tipler = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            // The Kabahatler type value anchors the WHERE clause.
            int BeyanTipi = Tipler.BeyanTipi_Kabahatler;

            // Shared length holder for the two name-prefix filters.
            int SicilAdiUzunluk = 0;

            // B-based query with BVKBEYANDETAYKABAHATLER as C. There is no optional join, so WHERE
            // is part of the base text.
            string Sql = @"SELECT B.BVKBEYANID,B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI) ADI, 
                                    B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID,B.BEYANTIPI,B.BEYANSEKLI, 
                                    SUM(TH.TOPLAM) TOPLAM  ,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES                   
                                    
                                    FROM V_BVKBEYAN B
                                    LEFT JOIN BVKBEYANDETAYKABAHATLER C ON B.BVKBEYANID=C.BVKBEYANID
                                    LEFT JOIN V_BVKTAHAKKUKDETAY TH ON B.BVKBEYANID=TH.BVKBEYANID
                                    WHERE B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(BeyanTipi);


            // Registry code filter, active only when the value is above 0.
            if (pType.SicilKodu > 0)
            {
                Sql = Sql + " AND B.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            }

            // First-name prefix filter on B.SICILADI.
            if (pType.SicilAd.Length > 0)
            {
                SicilAdiUzunluk = pType.SicilAd.Length;
                Sql = Sql + @" AND SubStr ( B.SICILADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilAd);
            }

            // Surname prefix filter on B.SICILSOYADI.
            if (pType.SicilSoyad.Length > 0)
            {

                SicilAdiUzunluk = pType.SicilSoyad.Length;
                Sql = Sql + @" AND SubStr ( B.SICILSOYADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilSoyad);
            }

            //TAHAKKUK TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.TahakkukBslTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.TahakkukBslTarihi);

            // Accrual-date bounds are inclusive and narrow the summed accrual rows.
            if (ObjeDonustur.KentIsDate(pType.TahakkukBtsTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.TahakkukBtsTarihi);

            //VADE TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.VadeBslTarihi))
                Sql = Sql + " AND TH.VADETARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.VadeBslTarihi);

            // Due-date bounds are inclusive and narrow the summed accrual rows.
            if (ObjeDonustur.KentIsDate(pType.VadeBtsTarihi))
                Sql = Sql + " AND TH.VADETARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.VadeBtsTarihi);

            //encümen karar tarihleri seçildiyse
            if (ObjeDonustur.KentIsDate(pType.EncumenBslTarihi))
                Sql = Sql + " AND C.ENCUMENTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.EncumenBslTarihi);

            // As in the Para Cezalari list, the council date column here is ENCUMENTARIHI.
            if (ObjeDonustur.KentIsDate(pType.EncumenBtsTarihi))
                Sql = Sql + " AND C.ENCUMENTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.EncumenBtsTarihi);
            //BEYAN TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.BeyanBslTarihi))
                Sql = Sql + " AND B.BEYANTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.BeyanBslTarihi);

            // Declaration-date bounds act on B.
            if (ObjeDonustur.KentIsDate(pType.BeyanBtsTarihi))
                Sql = Sql + " AND B.BEYANTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.BeyanBtsTarihi);

            // Base-amount bounds compare C.MATRAH and are active only when above 0.
            if (pType.MatrahBsl > 0)
            {
                Sql = Sql + " AND C.MATRAH >= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBsl);
            }

            if (pType.MatrahBts > 0)
            {
                Sql = Sql + " AND C.MATRAH <= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBts);
            }

            //SİCİL VERGİ DAİRE SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (pType.SicilVergiKodu > 0)
                Sql = Sql + " AND TH.VERGIKODU = " +
                                SqlVtIslem.SqlKolonEkle(pType.SicilVergiKodu);

            // Exact match on the declaration description.
            if (pType.Aciklama.Length > 0)
            {
                Sql = Sql + " AND B.BEYANACIKLAMA=" +
                                 SqlVtIslem.SqlKolonEkle(pType.Aciklama);
            }
            // Tutanak number bounds are inclusive and numeric. For example, 10 to 20 keeps numbers
            // 10 through 20. A bound of 0 is treated as unset.
            if (pType.BslTutanakNo > 0)
            {
                Sql = Sql + " AND C.TUTANAKNO >= " +
                                SqlVtIslem.SqlKolonEkle(pType.BslTutanakNo);
            }
            // The upper tutanak number bound is independent of the lower one.
            if (pType.BtsTutanakNo > 0)
            {
                Sql = Sql + " AND C.TUTANAKNO <=" +
                                SqlVtIslem.SqlKolonEkle(pType.BtsTutanakNo);
            }
            // The misdemeanour article code is turned into its SBTKABAHATLERMADDESI ID by a scalar
            // subquery. An unknown code yields null and matches no rows.
            if (pType.KabahatMaddesi > 0)
            {
                Sql = Sql + @" AND C.SBTKABAHATLERMADDESIID = (SELECT ID
                                                            FROM SBTKABAHATLERMADDESI
                                                            WHERE KODU=" + SqlVtIslem.SqlKolonEkle(pType.KabahatMaddesi) + ") ";
            }
            //TUTANAK TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.TutanakBslTarihi))
                Sql = Sql + " AND C.TUTANAKTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.TutanakBslTarihi);

            // Tutanak-date bounds compare C.TUTANAKTARIHI inclusively, each only when KentIsDate
            // accepts it.
            if (ObjeDonustur.KentIsDate(pType.TutanakBtsTarihi))
                Sql = Sql + " AND C.TUTANAKTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.TutanakBtsTarihi);
            //KABAHAT TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.KabahatBslTarihi))
                Sql = Sql + " AND C.KABAHATTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.KabahatBslTarihi);

            // Misdemeanour-date bounds compare C.KABAHATTARIHI inclusively.
            if (ObjeDonustur.KentIsDate(pType.KabahatBtsTarihi))
                Sql = Sql + " AND C.KABAHATTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.KabahatBtsTarihi);

            // Every selected non-aggregate column is repeated here, and rows are ordered by
            // declaration ID.
            Sql = Sql + @" GROUP BY B.BVKBEYANID, B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI), 
                                B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID, B.BEYANTIPI, 
                                B.BEYANSEKLI,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES
                                ORDER BY B.BVKBEYANID";

            DataTable dttBeyan = new DataTable();
            dttBeyan = VtIslem.ExecuteReader(Sql);
            // The table is named KABAHATLER for lookup in Data.
            dttBeyan.TableName = "KABAHATLER";
            Type.Data.Tables.Add(dttBeyan);

            return Type;
        }
        #endregion

        #region İŞGALİYE LİSTE
        /// <summary>
        /// İŞGALİYE TİPİ BEYAN LİSTESİ GETİRİR
        /// </summary>
        public ListeBeyanTahakkukType IsgaliyeListe(ListeBeyanTahakkukType pType)
        {
            // A new response receives the result; pType is only read.
            ListeBeyanTahakkukType Type = new ListeBeyanTahakkukType();

            // The control check runs first.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            GelirBeyanTipleri Tipler = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            // The Isgaliye type value anchors the WHERE clause.
            int BeyanTipi = Tipler.BeyanTipi_Isgaliye;

            // Shared length holder for the name-prefix filters.
            int SicilAdiUzunluk = 0;

            // B-based query with BVKBEYANDETAYISGALIYE as C. The council date fields of pType are
            // not read in this list.
            string Sql = @"SELECT B.BVKBEYANID,B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI) ADI, 
                                    B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID,B.BEYANTIPI,
                                    B.BEYANSEKLI, SUM(TH.TOPLAM) TOPLAM  ,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES                   
                                
                                    FROM V_BVKBEYAN B
                                    LEFT JOIN BVKBEYANDETAYISGALIYE C ON B.BVKBEYANID=C.BVKBEYANID
                                    LEFT JOIN V_BVKTAHAKKUKDETAY TH ON B.BVKBEYANID=TH.BVKBEYANID
                                    WHERE B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(BeyanTipi);


            // Registry code filter, active only when the value is above 0.
            if (pType.SicilKodu > 0)
            {
                Sql = Sql + " AND B.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            }

            // First-name prefix filter on B.SICILADI.
            if (pType.SicilAd.Length > 0)
            {
                SicilAdiUzunluk = pType.SicilAd.Length;
                Sql = Sql + @" AND SubStr ( B.SICILADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilAd);
            }

            // Surname prefix filter on B.SICILSOYADI.
            if (pType.SicilSoyad.Length > 0)
            {

                SicilAdiUzunluk = pType.SicilSoyad.Length;
                Sql = Sql + @" AND SubStr ( B.SICILSOYADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilSoyad);
            }

            //TAHAKKUK TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.TahakkukBslTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.TahakkukBslTarihi);

            // Accrual-date bounds are inclusive and narrow the accrual rows that are summed.
            if (ObjeDonustur.KentIsDate(pType.TahakkukBtsTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.TahakkukBtsTarihi);

            //VADE TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.VadeBslTarihi))
                Sql = Sql + " AND TH.VADETARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.VadeBslTarihi);

            // Due-date bounds are inclusive and narrow the accrual rows that are summed.
            if (ObjeDonustur.KentIsDate(pType.VadeBtsTarihi))
                Sql = Sql + " AND TH.VADETARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.VadeBtsTarihi);

            //BEYAN TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.BeyanBslTarihi))
                Sql = Sql + " AND B.BEYANTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.BeyanBslTarihi);

            // Declaration-date bounds act on B.
            if (ObjeDonustur.KentIsDate(pType.BeyanBtsTarihi))
                Sql = Sql + " AND B.BEYANTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.BeyanBtsTarihi);

            // Base-amount bounds compare C.MATRAH on the Isgaliye detail table.
            if (pType.MatrahBsl > 0)
            {
                Sql = Sql + " AND C.MATRAH >= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBsl);
            }

            if (pType.MatrahBts > 0)
            {
                Sql = Sql + " AND C.MATRAH <= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBts);
            }

            //SİCİL VERGİ DAİRE SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (pType.SicilVergiKodu > 0)
                Sql = Sql + " AND TH.VERGIKODU = " +
                                SqlVtIslem.SqlKolonEkle(pType.SicilVergiKodu);

            // Exact match on the declaration description.
            if (pType.Aciklama.Length > 0)
            {
                Sql = Sql + " AND B.BEYANACIKLAMA=" +
                                 SqlVtIslem.SqlKolonEkle(pType.Aciklama);
            }

            // Every selected non-aggregate column is repeated here, and rows are ordered by
            // declaration ID.
            Sql = Sql + @" GROUP BY B.BVKBEYANID, B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI), 
                                B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID, B.BEYANTIPI, 
                                B.BEYANSEKLI,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES
                                ORDER BY B.BVKBEYANID";

            DataTable dttBeyan = new DataTable();
            dttBeyan = VtIslem.ExecuteReader(Sql);
            // The table is named ISGALIYE for lookup in Data.
            dttBeyan.TableName = "ISGALIYE";
            Type.Data.Tables.Add(dttBeyan);

            return Type;
        }
        #endregion

        #region EĞLENCE VERGİSİ LİSTE
        /// <summary>
        /// EĞLENCE VERGİSİ TİPİ BEYAN LİSTESİ GETİRİR
        /// </summary>
        public ListeBeyanTahakkukType EglenceListe(ListeBeyanTahakkukType pType)
        {
            // A new response receives the result; pType is only read.
            ListeBeyanTahakkukType Type = new ListeBeyanTahakkukType();

            // The control check runs first.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            GelirBeyanTipleri Tipler = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            // The EglenceVergisi type value anchors the WHERE clause.
            int BeyanTipi = Tipler.BeyanTipi_EglenceVergisi;

            // Shared length holder for the name-prefix filters.
            int SicilAdiUzunluk = 0;

            // B-based query with BVKBEYANDETAYEGLENCE as C. As in the Isgaliye list, no council
            // date filter is applied.
            string Sql = @"SELECT B.BVKBEYANID,B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI) ADI, 
                                    B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID,B.BEYANTIPI,
                                    B.BEYANSEKLI, SUM(TH.TOPLAM) TOPLAM ,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES                    
                     
                                    FROM V_BVKBEYAN B
                                    LEFT JOIN BVKBEYANDETAYEGLENCE C ON B.BVKBEYANID=C.BVKBEYANID
                                    LEFT JOIN V_BVKTAHAKKUKDETAY TH ON B.BVKBEYANID=TH.BVKBEYANID
                                    WHERE B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(BeyanTipi);


            // Registry code filter, active only when the value is above 0.
            if (pType.SicilKodu > 0)
            {
                Sql = Sql + " AND B.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            }

            // First-name prefix filter.
            if (pType.SicilAd.Length > 0)
            {
                SicilAdiUzunluk = pType.SicilAd.Length;
                Sql = Sql + @" AND SubStr ( B.SICILADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilAd);
            }

            // Surname prefix filter.
            if (pType.SicilSoyad.Length > 0)
            {

                SicilAdiUzunluk = pType.SicilSoyad.Length;
                Sql = Sql + @" AND SubStr ( B.SICILSOYADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilSoyad);
            }

            //TAHAKKUK TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.TahakkukBslTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.TahakkukBslTarihi);

            // Accrual-date bounds are inclusive; filtering TH in WHERE removes declarations that
            // have no matching accrual row.
            if (ObjeDonustur.KentIsDate(pType.TahakkukBtsTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.TahakkukBtsTarihi);

            //VADE TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.VadeBslTarihi))
                Sql = Sql + " AND TH.VADETARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.VadeBslTarihi);

            // Due-date bounds are inclusive and narrow the summed rows.
            if (ObjeDonustur.KentIsDate(pType.VadeBtsTarihi))
                Sql = Sql + " AND TH.VADETARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.VadeBtsTarihi);

            //BEYAN TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.BeyanBslTarihi))
                Sql = Sql + " AND B.BEYANTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.BeyanBslTarihi);

            // Declaration-date bounds act on B.
            if (ObjeDonustur.KentIsDate(pType.BeyanBtsTarihi))
                Sql = Sql + " AND B.BEYANTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.BeyanBtsTarihi);

            // Base-amount bounds compare C.MATRAH on the entertainment detail table.
            if (pType.MatrahBsl > 0)
            {
                Sql = Sql + " AND C.MATRAH >= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBsl);
            }

            if (pType.MatrahBts > 0)
            {
                Sql = Sql + " AND C.MATRAH <= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBts);
            }

            //SİCİL VERGİ DAİRE SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (pType.SicilVergiKodu > 0)
                Sql = Sql + " AND TH.VERGIKODU = " +
                                SqlVtIslem.SqlKolonEkle(pType.SicilVergiKodu);

            // Exact match on the declaration description.
            if (pType.Aciklama.Length > 0)
            {
                Sql = Sql + " AND B.BEYANACIKLAMA=" +
                                 SqlVtIslem.SqlKolonEkle(pType.Aciklama);
            }

            // Every selected non-aggregate column is repeated here, and rows are ordered by
            // declaration ID.
            Sql = Sql + @" GROUP BY B.BVKBEYANID, B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI), 
                                B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID, B.BEYANTIPI, 
                                B.BEYANSEKLI,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES
                                ORDER BY B.BVKBEYANID";

            DataTable dttBeyan = new DataTable();
            dttBeyan = VtIslem.ExecuteReader(Sql);
            // The table is named EGLENCE for lookup in Data.
            dttBeyan.TableName = "EGLENCE";
            Type.Data.Tables.Add(dttBeyan);

            return Type;
        }
        #endregion

        #region OTOBÜS BİLET LİSTE
        /// <summary>
        /// OTOBÜS BİLET TİPİ BEYAN LİSTESİ GETİRİR
        /// </summary>
        public ListeBeyanTahakkukType OtobusBiletListe(ListeBeyanTahakkukType pType)
        {
            // A new response receives the result; pType is only read.
            ListeBeyanTahakkukType Type = new ListeBeyanTahakkukType();

            // The control check runs first.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            GelirBeyanTipleri Tipler = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            // The OtobusBilet type value anchors the WHERE clause.
            int BeyanTipi = Tipler.BeyanTipi_OtobusBilet;

            // Shared length holder for the name-prefix filters.
            int SicilAdiUzunluk = 0;

            // B-based query with BVKBEYANDETAYOTOBUSBILET as C. This list reads neither the
            // declaration-date nor the council-date criteria.
            string Sql = @"SELECT B.BVKBEYANID,B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI) ADI, 
                                    B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID,B.BEYANTIPI,B.BEYANSEKLI, 
                                    SUM(TH.TOPLAM) TOPLAM  ,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES                   
                     
                                    FROM V_BVKBEYAN B
                                    LEFT JOIN BVKBEYANDETAYOTOBUSBILET C ON B.BVKBEYANID=C.BVKBEYANID
                                    LEFT JOIN V_BVKTAHAKKUKDETAY TH ON B.BVKBEYANID=TH.BVKBEYANID
                                    WHERE B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(BeyanTipi);


            // Registry code filter, active only when the value is above 0.
            if (pType.SicilKodu > 0)
            {
                Sql = Sql + " AND B.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            }

            // First-name prefix filter.
            if (pType.SicilAd.Length > 0)
            {
                SicilAdiUzunluk = pType.SicilAd.Length;
                Sql = Sql + @" AND SubStr ( B.SICILADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilAd);
            }

            // Surname prefix filter.
            if (pType.SicilSoyad.Length > 0)
            {

                SicilAdiUzunluk = pType.SicilSoyad.Length;
                Sql = Sql + @" AND SubStr ( B.SICILSOYADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilSoyad);
            }

            //TAHAKKUK TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.TahakkukBslTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.TahakkukBslTarihi);

            // Accrual-date bounds are inclusive and narrow the summed rows.
            if (ObjeDonustur.KentIsDate(pType.TahakkukBtsTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.TahakkukBtsTarihi);

            //VADE TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.VadeBslTarihi))
                Sql = Sql + " AND TH.VADETARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.VadeBslTarihi);

            // Due-date bounds are inclusive and narrow the summed rows. The next filters move
            // straight to the amount bounds.
            if (ObjeDonustur.KentIsDate(pType.VadeBtsTarihi))
                Sql = Sql + " AND TH.VADETARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.VadeBtsTarihi);


            // Base-amount bounds compare C.MATRAH on the bus ticket detail table.
            if (pType.MatrahBsl > 0)
            {
                Sql = Sql + " AND C.MATRAH >= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBsl);
            }

            if (pType.MatrahBts > 0)
            {
                Sql = Sql + " AND C.MATRAH <= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBts);
            }

            //SİCİL VERGİ DAİRE SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (pType.SicilVergiKodu > 0)
                Sql = Sql + " AND TH.VERGIKODU = " +
                                SqlVtIslem.SqlKolonEkle(pType.SicilVergiKodu);

            // Exact match on the declaration description.
            if (pType.Aciklama.Length > 0)
            {
                Sql = Sql + " AND B.BEYANACIKLAMA=" +
                                 SqlVtIslem.SqlKolonEkle(pType.Aciklama);
            }

            // Every selected non-aggregate column is repeated here, and rows are ordered by
            // declaration ID.
            Sql = Sql + @" GROUP BY B.BVKBEYANID, B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI), 
                                B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID, B.BEYANTIPI, 
                                B.BEYANSEKLI,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES
                                ORDER BY B.BVKBEYANID";

            DataTable dttBeyan = new DataTable();
            dttBeyan = VtIslem.ExecuteReader(Sql);
            // The table is named OTOBUSBILET for lookup in Data.
            dttBeyan.TableName = "OTOBUSBILET";
            Type.Data.Tables.Add(dttBeyan);

            return Type;
        }
        #endregion

        #region YANGIN SİGORTA LİSTE
        /// <summary>
        /// YANGIN SİGORTA TİPİ BEYAN LİSTESİ GETİRİR
        /// </summary>
        public ListeBeyanTahakkukType YanginSigortaListe(ListeBeyanTahakkukType pType)
        {
            // A new response receives the result; pType is only read.
            ListeBeyanTahakkukType Type = new ListeBeyanTahakkukType();

            // The control check runs first.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            GelirBeyanTipleri Tipler = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            // The YanginSigorta type value anchors the WHERE clause.
            int BeyanTipi = Tipler.BeyanTipi_YanginSigorta;

            // Shared length holder for the name-prefix filters.
            int SicilAdiUzunluk = 0;

            // B-based query with BVKBEYANDETAYYANGINSIGORTA as C. No council date filter is
            // applied.
            string Sql = @"SELECT B.BVKBEYANID,B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI) ADI, 
                                    B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID,B.BEYANTIPI,B.BEYANSEKLI, 
                                    SUM(TH.TOPLAM) TOPLAM ,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES                    
                     
                                    FROM V_BVKBEYAN B
                                    LEFT JOIN BVKBEYANDETAYYANGINSIGORTA C ON B.BVKBEYANID=C.BVKBEYANID
                                    LEFT JOIN V_BVKTAHAKKUKDETAY TH ON B.BVKBEYANID=TH.BVKBEYANID
                                    WHERE B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(BeyanTipi);


            // Registry code filter, active only when the value is above 0.
            if (pType.SicilKodu > 0)
            {
                Sql = Sql + " AND B.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            }

            // First-name prefix filter.
            if (pType.SicilAd.Length > 0)
            {
                SicilAdiUzunluk = pType.SicilAd.Length;
                Sql = Sql + @" AND SubStr ( B.SICILADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilAd);
            }

            // Surname prefix filter.
            if (pType.SicilSoyad.Length > 0)
            {

                SicilAdiUzunluk = pType.SicilSoyad.Length;
                Sql = Sql + @" AND SubStr ( B.SICILSOYADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilSoyad);
            }

            //TAHAKKUK TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.TahakkukBslTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.TahakkukBslTarihi);

            // Accrual-date bounds are inclusive and narrow the summed rows.
            if (ObjeDonustur.KentIsDate(pType.TahakkukBtsTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.TahakkukBtsTarihi);

            //VADE TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.VadeBslTarihi))
                Sql = Sql + " AND TH.VADETARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.VadeBslTarihi);

            // Due-date bounds are inclusive and narrow the summed rows.
            if (ObjeDonustur.KentIsDate(pType.VadeBtsTarihi))
                Sql = Sql + " AND TH.VADETARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.VadeBtsTarihi);

            //BEYAN TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.BeyanBslTarihi))
                Sql = Sql + " AND B.BEYANTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.BeyanBslTarihi);

            // Declaration-date bounds act on B.
            if (ObjeDonustur.KentIsDate(pType.BeyanBtsTarihi))
                Sql = Sql + " AND B.BEYANTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.BeyanBtsTarihi);

            // Base-amount bounds compare C.MATRAH on the fire insurance detail table.
            if (pType.MatrahBsl > 0)
            {
                Sql = Sql + " AND C.MATRAH >= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBsl);
            }

            if (pType.MatrahBts > 0)
            {
                Sql = Sql + " AND C.MATRAH <= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBts);
            }

            //SİCİL VERGİ DAİRE SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (pType.SicilVergiKodu > 0)
                Sql = Sql + " AND TH.VERGIKODU = " +
                                SqlVtIslem.SqlKolonEkle(pType.SicilVergiKodu);

            // Exact match on the declaration description.
            if (pType.Aciklama.Length > 0)
            {
                Sql = Sql + " AND B.BEYANACIKLAMA=" +
                                 SqlVtIslem.SqlKolonEkle(pType.Aciklama);
            }

            // Every selected non-aggregate column is repeated here, and rows are ordered by
            // declaration ID.
            Sql = Sql + @" GROUP BY B.BVKBEYANID, B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI), 
                                B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID, B.BEYANTIPI, 
                                B.BEYANSEKLI,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES
                                ORDER BY B.BVKBEYANID";

            DataTable dttBeyan = new DataTable();
            dttBeyan = VtIslem.ExecuteReader(Sql);
            // The table is named YANGINSIGORTA for lookup in Data.
            dttBeyan.TableName = "YANGINSIGORTA";
            Type.Data.Tables.Add(dttBeyan);

            return Type;
        }
        #endregion

        #region YAT LİMANI KİRA LİSTE
        /// <summary>
        /// YAT LİMANI KİRA TİPİ BEYAN LİSTESİ GETİRİR
        /// </summary>
        public ListeBeyanTahakkukType YatLimaniKiraListe(ListeBeyanTahakkukType pType)
        {
            // A new response receives the result; pType is only read.
            ListeBeyanTahakkukType Type = new ListeBeyanTahakkukType();

            // The control check runs first.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            GelirBeyanTipleri Tipler = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            // The YatLimaniKira type value anchors the WHERE clause.
            int BeyanTipi = Tipler.BeyanTipi_YatLimaniKira;

            // Shared length holder for the name-prefix filters.
            int SicilAdiUzunluk = 0;

            // B-based query with BVKBEYANDETAYYATLIMANKIRA as C. This list reads neither the
            // declaration-date nor the council-date criteria.
            string Sql = @"SELECT B.BVKBEYANID,B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI) ADI, 
                                    B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID,B.BEYANTIPI,B.BEYANSEKLI, 
                                    SUM(TH.TOPLAM) TOPLAM,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES                     
                     
                                    FROM V_BVKBEYAN B
                                    LEFT JOIN BVKBEYANDETAYYATLIMANKIRA C ON B.BVKBEYANID=C.BVKBEYANID
                                    LEFT JOIN V_BVKTAHAKKUKDETAY TH ON B.BVKBEYANID=TH.BVKBEYANID
                                    WHERE B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(BeyanTipi);


            // Registry code filter, active only when the value is above 0.
            if (pType.SicilKodu > 0)
            {
                Sql = Sql + " AND B.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            }

            // First-name prefix filter.
            if (pType.SicilAd.Length > 0)
            {
                SicilAdiUzunluk = pType.SicilAd.Length;
                Sql = Sql + @" AND SubStr ( B.SICILADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilAd);
            }

            // Surname prefix filter.
            if (pType.SicilSoyad.Length > 0)
            {

                SicilAdiUzunluk = pType.SicilSoyad.Length;
                Sql = Sql + @" AND SubStr ( B.SICILSOYADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilSoyad);
            }

            //TAHAKKUK TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.TahakkukBslTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.TahakkukBslTarihi);

            // Accrual-date bounds are inclusive and narrow the summed rows.
            if (ObjeDonustur.KentIsDate(pType.TahakkukBtsTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.TahakkukBtsTarihi);

            //VADE TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.VadeBslTarihi))
                Sql = Sql + " AND TH.VADETARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.VadeBslTarihi);

            // Due-date bounds are inclusive; after them the filters go straight to the amount
            // bounds.
            if (ObjeDonustur.KentIsDate(pType.VadeBtsTarihi))
                Sql = Sql + " AND TH.VADETARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.VadeBtsTarihi);

            // Base-amount bounds compare C.MATRAH on the marina rent detail table.
            if (pType.MatrahBsl > 0)
            {
                Sql = Sql + " AND C.MATRAH >= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBsl);
            }

            if (pType.MatrahBts > 0)
            {
                Sql = Sql + " AND C.MATRAH <= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBts);
            }

            //SİCİL VERGİ DAİRE SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (pType.SicilVergiKodu > 0)
                Sql = Sql + " AND TH.VERGIKODU = " +
                                SqlVtIslem.SqlKolonEkle(pType.SicilVergiKodu);

            // Exact match on the declaration description.
            if (pType.Aciklama.Length > 0)
            {
                Sql = Sql + " AND B.BEYANACIKLAMA=" +
                                 SqlVtIslem.SqlKolonEkle(pType.Aciklama);
            }

            // Every selected non-aggregate column is repeated here, and rows are ordered by
            // declaration ID.
            Sql = Sql + @" GROUP BY B.BVKBEYANID, B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI), 
                                B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID, B.BEYANTIPI, 
                                B.BEYANSEKLI,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES
                                ORDER BY B.BVKBEYANID";

            DataTable dttBeyan = new DataTable();
            dttBeyan = VtIslem.ExecuteReader(Sql);
            // The table is named YATLIMANKIRA for lookup in Data.
            dttBeyan.TableName = "YATLIMANKIRA";
            Type.Data.Tables.Add(dttBeyan);

            return Type;
        }
        #endregion

        #region YAT LİMANI ELEKTRİK LİSTE
        /// <summary>
        /// YAT LİMANI ELEKTRİK TİPİ BEYAN LİSTESİ GETİRİR
        /// </summary>
        public ListeBeyanTahakkukType YatLimaniElektrikListe(ListeBeyanTahakkukType pType)
        {
            // A new response receives the result; pType is only read.
            ListeBeyanTahakkukType Type = new ListeBeyanTahakkukType();

            // The control check runs before the query is built.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            GelirBeyanTipleri Tipler = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            // The YatLimaniElektrik type value anchors the WHERE clause.
            int BeyanTipi = Tipler.BeyanTipi_YatLimaniElektrik;

            // Shared length holder for the name-prefix filters.
            int SicilAdiUzunluk = 0;

            // B-based query with BVKBEYANDETAYYATLIMANELEKTRIK as C. Its extra criterion is the
            // original document date; declaration-date and council-date criteria are not read.
            string Sql = @"SELECT B.BVKBEYANID,B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI) ADI, 
                                    B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID,B.BEYANTIPI,B.BEYANSEKLI, 
                                    SUM(TH.TOPLAM) TOPLAM ,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES                    
                                
                                    FROM V_BVKBEYAN B
                                    LEFT JOIN BVKBEYANDETAYYATLIMANELEKTRIK C ON B.BVKBEYANID=C.BVKBEYANID
                                    LEFT JOIN V_BVKTAHAKKUKDETAY TH ON B.BVKBEYANID=TH.BVKBEYANID
                                    WHERE B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(BeyanTipi);


            // Registry code filter, active only when the value is above 0.
            if (pType.SicilKodu > 0)
            {
                Sql = Sql + " AND B.SICILKODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            }

            // First-name prefix filter.
            if (pType.SicilAd.Length > 0)
            {
                SicilAdiUzunluk = pType.SicilAd.Length;
                Sql = Sql + @" AND SubStr ( B.SICILADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilAd);
            }

            // Surname prefix filter.
            if (pType.SicilSoyad.Length > 0)
            {

                SicilAdiUzunluk = pType.SicilSoyad.Length;
                Sql = Sql + @" AND SubStr ( B.SICILSOYADI, 0, " + SqlVtIslem.SqlKolonEkle(SicilAdiUzunluk) + ") = " +
                                    SqlVtIslem.SqlKolonEkle(pType.SicilSoyad);
            }

            //TAHAKKUK TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.TahakkukBslTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.TahakkukBslTarihi);

            // Accrual-date bounds are inclusive and narrow the summed rows.
            if (ObjeDonustur.KentIsDate(pType.TahakkukBtsTarihi))
                Sql = Sql + " AND TH.TAHAKKUKTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.TahakkukBtsTarihi);

            //VADE TARIHI SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (ObjeDonustur.KentIsDate(pType.VadeBslTarihi))
                Sql = Sql + " AND TH.VADETARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.VadeBslTarihi);

            // Due-date bounds are inclusive and narrow the summed rows.
            if (ObjeDonustur.KentIsDate(pType.VadeBtsTarihi))
                Sql = Sql + " AND TH.VADETARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.VadeBtsTarihi);

            //ASIL EVRAK TARİH ARALIĞI
            if (ObjeDonustur.KentIsDate(pType.AsilEvrakBslTarihi))
                Sql = Sql + " AND C.ASILEVRAKTARIHI >= " +
                            SqlVtIslem.SqlKolonEkle(pType.AsilEvrakBslTarihi);

            // Original-document-date bounds compare C.ASILEVRAKTARIHI inclusively, each only when
            // KentIsDate accepts it. Like any C filter, they drop declarations without a detail
            // row.
            if (ObjeDonustur.KentIsDate(pType.AsilEvrakBtsTarihi))
                Sql = Sql + " AND C.ASILEVRAKTARIHI <= " +
                                SqlVtIslem.SqlKolonEkle(pType.AsilEvrakBtsTarihi);

            // In this list, MatrahBsl and MatrahBts are compared with C.TUTAR rather than a MATRAH
            // column. The bounds stay inclusive and are active only when above 0.
            if (pType.MatrahBsl > 0)
            {
                Sql = Sql + " AND C.TUTAR >= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBsl);
            }

            // The upper amount bound also tests C.TUTAR.
            if (pType.MatrahBts > 0)
            {
                Sql = Sql + " AND C.TUTAR <= " +
                             SqlVtIslem.SqlKolonEkle(pType.MatrahBts);
            }

            //SİCİL VERGİ DAİRE SEÇİLDİYSE SORGU PARAMETRESINE EKLE
            if (pType.SicilVergiKodu > 0)
                Sql = Sql + " AND TH.VERGIKODU = " +
                                SqlVtIslem.SqlKolonEkle(pType.SicilVergiKodu);

            // Exact match on the declaration description.
            if (pType.Aciklama.Length > 0)
            {
                Sql = Sql + " AND B.BEYANACIKLAMA=" +
                                 SqlVtIslem.SqlKolonEkle(pType.Aciklama);
            }

            // Every selected non-aggregate column is repeated here, and rows are ordered by
            // declaration ID.
            Sql = Sql + @" GROUP BY B.BVKBEYANID, B.SICILKODU, (B.SICILADI || ' ' || B.SICILSOYADI), 
                                B.BEYANTARIHI,B.BEYANACIKLAMA, B.SBTBOLGEID, B.BEYANTIPI, 
                                B.BEYANSEKLI,B.BEYANSIRA,B.BEYANKAPANISTARIHI,B.BEYANADRES
                                ORDER BY B.BVKBEYANID";

            DataTable dttBeyan = new DataTable();
            dttBeyan = VtIslem.ExecuteReader(Sql);
            // The table is named YATLIMANELEKTRIK for lookup in Data.
            dttBeyan.TableName = "YATLIMANELEKTRIK";
            Type.Data.Tables.Add(dttBeyan);

            return Type;
        }
        #endregion
    }
}
