/*
 * Reads, writes and lists rows of the BVKTAKBISBILGILER table, which hold parcel, share and owner
 * fields keyed by TASINMAZID and HISSEID. OkuId loads one row into a BvkTakbisBilgileriCL, and
 * OkuKey finds a row by the TASINMAZID and HISSEID pair and then reloads it through OkuId. Kayit
 * uses OkuKey to decide between insert and update for each incoming row. It copies the incoming
 * fields over what was loaded and writes the object back with the SQL that the object's GetUpdate
 * builds. Liste returns a joined, filtered DataTable for display. All SQL is built by
 * concatenation, with values passed through SqlVtIslem.SqlKolonEkle.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Emlak.Lib.CInterface;
using Emlak.Lib.CLib;
using Kent.Common;
using System;
using System.Data;
namespace Emlak.WS.CIslem
{
    /// <summary>
    /// Holds no fields, so calls share no state beyond the database itself, reached through the
    /// static VtIslem methods.
    /// </summary>
    public class BvkTakbisBilgileriCI
    {
        /// <summary>
        /// Returns a new object in every case; it is only filled, and KayitVarmi only set to true,
        /// when a row with this ID also has ID &gt; 0 and BVKSICILID &gt; 0, so an id of 0 or below
        /// always yields an unfilled object.
        /// </summary>
        public BvkTakbisBilgileriCL OkuId(Int64 id)
        {
            BvkTakbisBilgileriCL _veri = new BvkTakbisBilgileriCL();
            // The BVKSICILID > 0 condition means a row whose sicil id is zero or below can't be
            // read through OkuId, nor through OkuKey, which uses the same condition.
            string strSql = "Select * FROM BVKTAKBISBILGILER WHERE ID > 0 AND BVKSICILID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dtKontrol = null;
            dtKontrol = VtIslem.ExecuteReader(strSql);
            if (dtKontrol.Rows.Count > 0)
            {
                // Each pass writes into the same object, so if more than one row came back, the
                // last row's values are the ones returned.
                for (int i = 0; i < dtKontrol.Rows.Count; i++)
                {
                    _veri.KayitVarmi = true;
                    // Every column goes through SetDegisenler with the value just assigned, the
                    // same pattern Kayit uses before calling GetUpdate.
                    _veri.SetDegisenler(_veri.Id = ObjeDonustur.KentLong(dtKontrol.Rows[i]["ID"]));
                    _veri.SetDegisenler(_veri.SicilId = ObjeDonustur.KentLong(dtKontrol.Rows[i]["BVKSICILID"]));
                    _veri.SetDegisenler(_veri.HisseId = ObjeDonustur.KentLong(dtKontrol.Rows[i]["HISSEID"]));
                    _veri.SetDegisenler(_veri.MalikTip = ObjeDonustur.KentDbInt(dtKontrol.Rows[i]["MALIKTIP"]));
                    _veri.SetDegisenler(_veri.MalikID = ObjeDonustur.KentDbLong(dtKontrol.Rows[i]["MALIKID"]));
                    _veri.SetDegisenler(_veri.SicilKodu = ObjeDonustur.KentDbLong(dtKontrol.Rows[i]["SICILKODU"]));
                    _veri.SetDegisenler(_veri.TcKimlikNo = ObjeDonustur.KentDbLong(dtKontrol.Rows[i]["TCKIMLIKNO"]));
                    _veri.SetDegisenler(_veri.VergiNo = ObjeDonustur.KentDbLong(dtKontrol.Rows[i]["VERGINO"]));
                    _veri.SetDegisenler(_veri.Adi = ObjeDonustur.KentDbString(dtKontrol.Rows[i]["ADI"]));
                    _veri.SetDegisenler(_veri.Soyadi = ObjeDonustur.KentDbString(dtKontrol.Rows[i]["SOYADI"]));
                    _veri.SetDegisenler(_veri.TasinmazId = ObjeDonustur.KentLong(dtKontrol.Rows[i]["TASINMAZID"]));
                    _veri.SetDegisenler(_veri.Il = ObjeDonustur.KentString(dtKontrol.Rows[i]["IL"]));
                    _veri.SetDegisenler(_veri.Ilce = ObjeDonustur.KentString(dtKontrol.Rows[i]["ILCE"]));
                    _veri.SetDegisenler(_veri.Mahalle = ObjeDonustur.KentString(dtKontrol.Rows[i]["MAHALLE"]));
                    _veri.SetDegisenler(_veri.MahalleId = ObjeDonustur.KentDbLong(dtKontrol.Rows[i]["MAHALLEID"]));
                    _veri.SetDegisenler(_veri.Nitelik = ObjeDonustur.KentString(dtKontrol.Rows[i]["NITELIK"]));
                    _veri.SetDegisenler(_veri.BBNitelik = ObjeDonustur.KentString(dtKontrol.Rows[i]["BBNITELIK"]));
                    _veri.SetDegisenler(_veri.Mevkii = ObjeDonustur.KentString(dtKontrol.Rows[i]["MEVKII"]));
                    _veri.SetDegisenler(_veri.Pafta = ObjeDonustur.KentString(dtKontrol.Rows[i]["PAFTA"]));
                    _veri.SetDegisenler(_veri.Ada = ObjeDonustur.KentLong(dtKontrol.Rows[i]["ADA"]));
                    _veri.SetDegisenler(_veri.Parsel = ObjeDonustur.KentLong(dtKontrol.Rows[i]["PARSEL"]));
                    _veri.SetDegisenler(_veri.CiltNo = ObjeDonustur.KentString(dtKontrol.Rows[i]["CILTNO"]));
                    _veri.SetDegisenler(_veri.SayfaNo = ObjeDonustur.KentString(dtKontrol.Rows[i]["SAYFANO"]));
                    _veri.SetDegisenler(_veri.Alani = ObjeDonustur.KentDecimal(dtKontrol.Rows[i]["ALAN"]));
                    _veri.SetDegisenler(_veri.Pay = ObjeDonustur.KentDecimal(dtKontrol.Rows[i]["PAY"]));
                    _veri.SetDegisenler(_veri.Payda = ObjeDonustur.KentDecimal(dtKontrol.Rows[i]["PAYDA"]));
                    _veri.SetDegisenler(_veri.ArsaPay = ObjeDonustur.KentDecimal(dtKontrol.Rows[i]["ARSAPAY"]));
                    _veri.SetDegisenler(_veri.ArsaPayda = ObjeDonustur.KentDecimal(dtKontrol.Rows[i]["ARSAPAYDA"]));
                    _veri.SetDegisenler(_veri.ArsaAlani = ObjeDonustur.KentDecimal(dtKontrol.Rows[i]["ARSAALANI"]));
                    _veri.SetDegisenler(_veri.Blok = ObjeDonustur.KentString(dtKontrol.Rows[i]["BLOK"]));
                    _veri.SetDegisenler(_veri.Giris = ObjeDonustur.KentString(dtKontrol.Rows[i]["GIRIS"]));
                    _veri.SetDegisenler(_veri.Kat = ObjeDonustur.KentString(dtKontrol.Rows[i]["KAT"]));
                    _veri.SetDegisenler(_veri.No = ObjeDonustur.KentString(dtKontrol.Rows[i]["NO"]));
                    _veri.SetDegisenler(_veri.BolumDurum = ObjeDonustur.KentString(dtKontrol.Rows[i]["BOLUMDURUMU"]));
                    //date nullable
                    _veri.SetDegisenler(_veri.EdinimTarihi = ObjeDonustur.KentDate(dtKontrol.Rows[i]["EDINIMTARIHI"]));
                    _veri.SetDegisenler(_veri.TerkinTarihi = ObjeDonustur.KentDate(dtKontrol.Rows[i]["TERKINTARIHI"]));
                    _veri.SetDegisenler(_veri.LogIslemNo = ObjeDonustur.KentDbString(dtKontrol.Rows[i]["LOGISLEMNO"]));
                    _veri.SetDegisenler(_veri.IlkKayitKullaniciId = ObjeDonustur.KentLong(dtKontrol.Rows[i]["ILKKAYITKULLANICIID"]));
                    _veri.SetDegisenler(_veri.SonKayitKullaniciId = ObjeDonustur.KentLong(dtKontrol.Rows[i]["SONKAYITKULLANICIID"]));
                    _veri.SetDegisenler(_veri.IlkKayitTarihi = ObjeDonustur.KentDate(dtKontrol.Rows[i]["ILKKAYITTARIHI"]));
                    _veri.SetDegisenler(_veri.SonKayitTarihi = ObjeDonustur.KentDate(dtKontrol.Rows[i]["SONKAYITTARIHI"]));
                    _veri.SetDegisenler(_veri.LinkId = ObjeDonustur.KentLong(dtKontrol.Rows[i]["LINKID"]));
                }
            }
            return _veri;
        }

        /// <summary>
        /// When no row matches, the fresh object is returned with its Id untouched, and Kayit
        /// treats an Id of 0 as "insert a new row".
        /// </summary>
        public BvkTakbisBilgileriCL OkuKey(Int64 TasinmazId, Int64 HisseId)
        { 
            BvkTakbisBilgileriCL _veri = new BvkTakbisBilgileriCL();
            // Applies the same ID > 0 and BVKSICILID > 0 conditions as OkuId, so only rows that
            // OkuId can load are matched here.
            string strSql = "Select * FROM BVKTAKBISBILGILER WHERE ID > 0 AND BVKSICILID > 0 " +
                "AND HISSEID = " + SqlVtIslem.SqlKolonEkle(HisseId);
            strSql += " AND TASINMAZID = " + SqlVtIslem.SqlKolonEkle(TasinmazId);
            DataTable dtKontrol = null;
            dtKontrol = VtIslem.ExecuteReader(strSql);
            if (dtKontrol.Rows.Count > 0)
            {
                // Each match is reloaded by its ID through OkuId, replacing _veri; with several
                // matches for one parcel and share, the last one read is returned.
                for (int i = 0; i < dtKontrol.Rows.Count; i++)
                {
                    //long value
                    _veri = OkuId(ObjeDonustur.KentLong(dtKontrol.Rows[i]["ID"]));
                }
            }
            return _veri;
        }

        /// <summary>
        /// Upserts each entry of pType.Liste in turn, and an empty list does nothing. Each entry is
        /// written by its own ExecuteNonQuery, so entries before a failing one have already been
        /// executed when the exception leaves.
        /// </summary>
        public void Kayit(EmlakTakbisType pType)
        {
            string strSql = "";
            foreach (var satir in pType.Liste)
            {
                BvkTakbisBilgileriCL _veri = new BvkTakbisBilgileriCL();
                // The result of OkuKey replaces the object made on the line above; it carries the
                // stored Id when a row exists and its other loaded values, such as the IlkKayit
                // audit columns.
                _veri = OkuKey(satir.TasinmazId, satir.HisseId);
                // Reassigns Id to itself only so that it passes through SetDegisenler like every
                // other field.
                _veri.SetDegisenler(_veri.Id = _veri.Id);
                _veri.SetDegisenler(_veri.SicilId = satir.SicilId);
                // Called when the incoming SicilId is zero or below; note that OkuId and OkuKey
                // only read rows with BVKSICILID > 0.
                if (_veri.SicilId <= 0) _veri.SetDegisenlerBosalt("BVKSICILID");
                _veri.SetDegisenler(_veri.TasinmazId = satir.TasinmazId);
                _veri.SetDegisenler(_veri.HisseId = satir.HisseId);
                _veri.SetDegisenler(_veri.MalikID = satir.MalikID);
                _veri.SetDegisenler(_veri.MalikTip = satir.MalikTip);
                _veri.SetDegisenler(_veri.TcKimlikNo = satir.TcKimlikNo);
                _veri.SetDegisenler(_veri.Adi = satir.Adi);
                _veri.SetDegisenler(_veri.Soyadi = satir.Soyadi);
                _veri.SetDegisenler(_veri.VergiNo = satir.VergiNo);
                _veri.SetDegisenler(_veri.Il = satir.Il);
                _veri.SetDegisenler(_veri.Ilce = satir.Ilce);
                _veri.SetDegisenler(_veri.Mahalle = satir.Mahalle);
                _veri.SetDegisenler(_veri.MahalleId = satir.MahalleId);
                _veri.SetDegisenler(_veri.Nitelik = satir.Nitelik);
                _veri.SetDegisenler(_veri.BBNitelik = satir.BBNitelik);
                _veri.SetDegisenler(_veri.Mevkii = satir.Mevkii);
                _veri.SetDegisenler(_veri.Pafta = satir.Pafta);
                _veri.SetDegisenler(_veri.Ada = satir.Ada);
                _veri.SetDegisenler(_veri.Parsel = satir.Parsel);
                _veri.SetDegisenler(_veri.CiltNo = satir.CiltNo);
                _veri.SetDegisenler(_veri.SayfaNo = satir.SayfaNo);
                _veri.SetDegisenler(_veri.Alani = satir.Alani);
                _veri.SetDegisenler(_veri.Pay = satir.Pay);
                _veri.SetDegisenler(_veri.Payda = satir.Payda);
                _veri.SetDegisenler(_veri.ArsaPay = satir.ArsaPay);
                _veri.SetDegisenler(_veri.ArsaPayda = satir.ArsaPayda);
                _veri.SetDegisenler(_veri.ArsaAlani = satir.ArsaAlani);
                _veri.SetDegisenler(_veri.Blok = satir.Blok);
                _veri.SetDegisenler(_veri.Giris = satir.Giris);
                _veri.SetDegisenler(_veri.Kat = satir.Kat);
                _veri.SetDegisenler(_veri.No = satir.No);
                _veri.SetDegisenler(_veri.BolumDurum = satir.BolumDurum);
                _veri.SetDegisenler(_veri.EdinimTarihi = satir.EdinimTarihi);
                _veri.SetDegisenler(_veri.TerkinTarihi = satir.TerkinTarihi);
                _veri.SetDegisenler(_veri.LogIslemNo = satir.LogIslemNo);
                // LinkId and the SonKayit audit values come from pType.ServisKontrol, not from the
                // row, so every entry in one call gets the same link number, user and timestamp.
                _veri.SetDegisenler(_veri.LinkId = pType.ServisKontrol.LinkNo);
                _veri.SetDegisenler(_veri.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                _veri.SetDegisenler(_veri.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                // A new row is created only when OkuKey found no existing record for the parcel
                // and share, which leaves its Id at 0.
                if (_veri.Id == 0)
                {
                    KentIdReturn idReturn = new KentIdReturn();
                    // VtDorlezaId inserts a bare row keyed by TASINMAZID and HISSEID with the
                    // first and last audit columns and LOGISLEMNO, and returns the sequence id.
                    // The full field set is then written by the same GetUpdate call used for
                    // existing rows, so inserts and updates share one path.
                    idReturn = VtIslem.VtDorlezaId("BVKTAKBISBILGILER", new KentColumn()
                    {
                        ColAd = "ID",
                        ColValue = 0
                    },
                      KentIdIslemTuru.IdArttirKeyYok,
                          new System.Collections.Generic.List<KentColumn>()
                    {
                        new KentColumn()
                        {
                            // These two key columns match the pair OkuKey searches by, so a later
                            // Kayit with the same TasinmazId and HisseId can find this row while
                            // its BVKSICILID is above zero.
                            ColAd = "TASINMAZID",
                            ColValue = _veri.TasinmazId
                        },
                         new KentColumn()
                        {
                            ColAd = "HISSEID",
                            ColValue = _veri.HisseId
                        }

                    }, new System.Collections.Generic.List<KentColumn>()
                    { new KentColumn()
                        {
                            // The IlkKayit columns are written only here, on insert; an update
                            // keeps whatever OkuId loaded for them.
                            ColAd = "ILKKAYITKULLANICIID",
                            ColValue = pType.ServisKontrol.KullaniciId
                         },
                        new KentColumn()
                        {
                            ColAd = "ILKKAYITTARIHI",
                            ColValue = pType.ServisKontrol.SistemTarih
                            },
                         new KentColumn()
                        {
                            ColAd = "SONKAYITKULLANICIID",
                            ColValue = pType.ServisKontrol.KullaniciId
                         },
                        new KentColumn()
                        {
                            ColAd = "SONKAYITTARIHI",
                            ColValue = pType.ServisKontrol.SistemTarih
                            },
                        new KentColumn()
                        {
                            ColAd = "LOGISLEMNO",
                            ColValue = satir.LogIslemNo
                         }
                        });
                    // Storing the new sequence id on the object lets GetUpdate below target the
                    // row that was just inserted.
                    _veri.SetDegisenler(_veri.Id = idReturn.PkValue);
                }
                // Built from the object's own state after all fields were set, for a new row and
                // an existing one alike.
                strSql = _veri.GetUpdate();
                VtIslem.ExecuteNonQuery(strSql);
            }
        }
        /// <summary>
        /// paramtur 1 filters by sicil id, by BOLUMDURUMU and by neighbourhood ids; paramtur 2
        /// filters by share id; any other value leaves only the ID &gt; 0 condition. Through the
        /// LEFT JOIN, a stored row appears once for each BVKBEYANDETAYEMLAK row with the same
        /// HISSEID, or once with null BEYANHISSEID and BVKBEYANID when there is none.
        /// </summary>
        public DataTable Liste(int paramtur, Int64 paramsicilId, string parammahalleId, Int64 paramhisseId, string TapuDurum)
        {
            // Unlike OkuId, this query has no BVKSICILID > 0 condition of its own; only paramtur 1
            // narrows by sicil id.
            string strSql = "SELECT E.HISSEID BEYANHISSEID,E.BVKBEYANID,  T.* FROM BVKTAKBISBILGILER T\r\n                           LEFT JOIN BVKBEYANDETAYEMLAK E ON T.HISSEID=E.HISSEID WHERE ID > 0  ";
            if (paramtur == 1)
            {
                strSql += "AND T.BVKSICILID =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(paramsicilId));
                // Only the exact, case-sensitive value "Hepsi" skips the status filter; any other
                // text is matched against BOLUMDURUMU.
                if(TapuDurum!= "Hepsi")
                {
                    strSql += " AND T.BOLUMDURUMU =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(TapuDurum));
                }
                // An empty string adds no neighbourhood filter at all, which is not the same as a
                // list in which no entry parses.
                if (parammahalleId.Length > 0)
                {
                    System.Collections.Generic.List<string> mahalleIdler = new System.Collections.Generic.List<string>();
                    // Example: "12, x, 7" splits into "12", " x" and " 7"; after trimming, 12 and
                    // 7 parse and "x" is dropped, giving MAHALLEID IN(12,7).
                    foreach (string mahalle in ObjeDonustur.KentString(parammahalleId).Split(','))
                    {
                        long mahalleId;
                        if (long.TryParse(mahalle.Trim(), out mahalleId))
                        {
                            // The parsed long is written back with ToString, so only the digits
                            // and sign of a valid number reach the concatenated SQL, never the raw
                            // input.
                            mahalleIdler.Add(mahalleId.ToString());
                        }
                    }
                    // If no entry parses, the clause becomes IN(NULL), which matches no row, so a
                    // non-empty but invalid list returns nothing instead of dropping the filter.
                    strSql += " AND T.MAHALLEID IN(" + (mahalleIdler.Count > 0 ? string.Join(",", mahalleIdler) : "NULL") + ") ";
                }
            }
            // This is a separate if, not an else; paramtur can't be both 1 and 2, so at most one
            // of the two blocks adds conditions.
            if (paramtur == 2)
            {
                strSql += " AND T.HISSEID =" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(paramhisseId));
            }
            // Sorts only by status, so rows that share a BOLUMDURUMU come back in whatever order
            // the database gives.
            strSql += @" ORDER BY T.BOLUMDURUMU ";
            DataTable dtKontrol = VtIslem.ExecuteReader(strSql);
            // Names the returned table TAKBISBILGILER, a name different from the BVKTAKBISBILGILER
            // table it reads.
            dtKontrol.TableName = "TAKBISBILGILER";
            return dtKontrol;
        }
    }
}
