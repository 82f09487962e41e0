/*
 * Reads, saves, cancels and lists rows of the EMOBBASVURU table, and counts how a code is already
 * used there and in EMOBKULLANICI. Every query is a SQL string built by appending values through
 * SqlVtIslem.SqlKolonEkle and run through VtIslem. OkuKey turns a code into an ID and hands it to
 * OkuId. Iptal reads the row with OkuId before it touches the table. Kayit inserts a bare row only
 * for an object that was never loaded and has no Id, then writes the object with its own update
 * statement in every case.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using EMobil.Lib.CInterface;
using EMobil.Lib.CLib;
using System.Data;
using Kent.Common;
using Tahsilat.Lib.CLib;

namespace EMobil.WS.CIslem
{
    /// <summary>
    /// Holds no fields, so each call runs only its own queries and nothing carries over between
    /// calls.
    /// </summary>
    public class EMobBasvuruCI
    {
        /// <summary>
        /// Loads one row by ID into a new object. When nothing matches, the object comes back as
        /// constructed, with KayitVarmi not set to true. Because of the ID &gt; 0 filter, an id of
        /// zero or below never finds a row. Each field is assigned, and the assigned value is then
        /// passed to SetDegisenler.
        /// </summary>
        public EMobBasvuruCL OkuId(long id)
        {
            EMobBasvuruCL retCL = new EMobBasvuruCL();
            DataTable dr = new DataTable();
            dr = VtIslem.ExecuteReader("Select * FROM EMOBBASVURU WHERE ID > 0 AND  ID = " + SqlVtIslem.SqlKolonEkle(id));
            if (dr.Rows.Count > 0)
            {
                retCL.KayitVarmi = true;
                retCL.SetDegisenler(retCL.Id = ObjeDonustur.KentLong(dr.Rows[0]["ID"]));
                retCL.SetDegisenler(retCL.Kodu = ObjeDonustur.KentLong(dr.Rows[0]["KODU"]));
                retCL.SetDegisenler(retCL.Tip = ObjeDonustur.KentInt(dr.Rows[0]["TIP"]));
                retCL.SetDegisenler(retCL.BasvuruYer = ObjeDonustur.KentInt(dr.Rows[0]["BASVURUYERI"]));
                retCL.SetDegisenler(retCL.Adi = ObjeDonustur.KentString(dr.Rows[0]["ADI"]));
                retCL.SetDegisenler(retCL.Soyadi = ObjeDonustur.KentString(dr.Rows[0]["SOYADI"]));
                retCL.SetDegisenler(retCL.BabaAdi = ObjeDonustur.KentString(dr.Rows[0]["BABAADI"]));
                retCL.SetDegisenler(retCL.AnaAdi = ObjeDonustur.KentString(dr.Rows[0]["ANAADI"]));
                retCL.SetDegisenler(retCL.DogumYeri = ObjeDonustur.KentString(dr.Rows[0]["DOGUMYERI"]));
                retCL.SetDegisenler(retCL.DogumTarihi = ObjeDonustur.KentDate(dr.Rows[0]["DOGUMTARIHI"]));
                retCL.SetDegisenler(retCL.VergiDairesi = ObjeDonustur.KentString(dr.Rows[0]["VERGIDAIRESI"]));
                retCL.SetDegisenler(retCL.Telefonu = ObjeDonustur.KentString(dr.Rows[0]["TELEFONU"]));
                retCL.SetDegisenler(retCL.EpostaAdres = ObjeDonustur.KentString(dr.Rows[0]["EPOSTAADRESI"]));
                retCL.SetDegisenler(retCL.BasvuruTarihi = ObjeDonustur.KentDate(dr.Rows[0]["BASVURUTARIHI"]));
                retCL.SetDegisenler(retCL.BasvuruIp = ObjeDonustur.KentString(dr.Rows[0]["BASVURUIP"]));
                retCL.SetDegisenler(retCL.Notlar = ObjeDonustur.KentString(dr.Rows[0]["NOTLAR"]));
                retCL.SetDegisenler(retCL.OnayDurumu = ObjeDonustur.KentInt(dr.Rows[0]["ONAYDURUM"]));
                retCL.SetDegisenler(retCL.Sifre = ObjeDonustur.KentString(dr.Rows[0]["SIFRE"]));
                retCL.SetDegisenler(retCL.RetAciklama = ObjeDonustur.KentString(dr.Rows[0]["RETACIKLAMA"]));
                retCL.SetDegisenler(retCL.LogIslemNo = ObjeDonustur.KentString(dr.Rows[0]["LOGISLEMNO"]));
                retCL.SetDegisenler(retCL.IlkKayitKullaniciId = ObjeDonustur.KentLong(dr.Rows[0]["ILKKAYITKULLANICIID"]));
                retCL.SetDegisenler(retCL.SonKayitKullaniciId = ObjeDonustur.KentLong(dr.Rows[0]["SONKAYITKULLANICIID"]));
                retCL.SetDegisenler(retCL.IlkKayitTarihi = ObjeDonustur.KentDate(dr.Rows[0]["ILKKAYITTARIHI"]));
                retCL.SetDegisenler(retCL.SonKayitTarihi = ObjeDonustur.KentDate(dr.Rows[0]["SONKAYITTARIHI"]));
                retCL.SetDegisenler(retCL.LinkId = ObjeDonustur.KentLong(dr.Rows[0]["LINKID"]));
                // Log is taken only after every column has been set, so GetLog sees the loaded
                // values.
                retCL.Log = retCL.GetLog();
            }
            return retCL;
        }
        /// <summary>
        /// Looks up the ID by KODU and returns whatever OkuId gives for it. With a code of zero or
        /// below, the KODU &gt; 0 filter matches nothing.
        /// </summary>
        public EMobBasvuruCL OkuKey(long Kodu)
        {
            EMobBasvuruCL retCL = new EMobBasvuruCL();

            long retId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar("Select ID FROM EMOBBASVURU WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(Kodu)));

            return OkuId(retId);
        }
        /// <summary>
        /// Saves the given object. It stamps the link number, the user and the system date from the
        /// request, inserts a bare row first when the object is new, then runs the object's update
        /// statement and returns it with KayitEdildimi set to true.
        /// </summary>
        public EMobBasvuruCL Kayit(EMobBasvuruCL BasvuruCL, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            EMobBasvuruCL retCL = new EMobBasvuruCL();
            retCL = BasvuruCL;

            retCL.SetDegisenler(retCL.LinkId = paramIstek.LinkNo);
            retCL.SetDegisenler(retCL.SonKayitKullaniciId = paramIstek.KullaniciId);
            retCL.SetDegisenler(retCL.IlkKayitKullaniciId = paramIstek.KullaniciId);
            retCL.SetDegisenler(retCL.SonKayitTarihi = paramIstek.SistemTarih);
            retCL.SetDegisenler(retCL.IlkKayitTarihi = paramIstek.SistemTarih);

            //URL den gelen kayıtlar alanları değişen olarak geldiği için manül ayarlama yapıldı
            retCL.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            retCL.SetDegisenlerBosalt("SONKAYITKULLANICIID");
            retCL.SetDegisenlerBosalt("ILKKAYITTARIHI");
            retCL.SetDegisenlerBosalt("SONKAYITTARIHI");

            // Reset before any write, and set to true only after the update statement has
            // returned.
            retCL.KayitEdildimi = false;

            // Takes the insert path only when both conditions hold. A fresh object with Id 0 is
            // inserted. An object read through OkuId has KayitVarmi true and goes straight to the
            // update, and so does one with KayitVarmi false but Id 15.
            if (retCL.KayitVarmi == false && ObjeDonustur.KentLong(retCL.Id) == 0)
            {
                KentIdReturn retId = new KentIdReturn();

                // Creates the row with a generated ID (IdArttirKeyYok) and writes the four audit
                // columns and LOGISLEMNO as insert values; all other fields are left to the update
                // that follows.
                retId = VtIslem.VtDorlezaId("EMOBBASVURU", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new System.Collections.Generic.List<KentColumn>()
            {
                new KentColumn() { ColAd="ILKKAYITKULLANICIID", ColValue= paramIstek.KullaniciId },
                new KentColumn() { ColAd="ILKKAYITTARIHI", ColValue= paramIstek.SistemTarih },
                new KentColumn() { ColAd="SONKAYITKULLANICIID", ColValue= paramIstek.KullaniciId },
                new KentColumn() { ColAd="SONKAYITTARIHI", ColValue= paramIstek.SistemTarih },
                new KentColumn() { ColAd="LOGISLEMNO", ColValue= retCL.LogIslemNo }
            });
                // The generated key is put on the object so that the update issued next carries
                // the new row's Id.
                retCL.SetDegisenler(retCL.Id = retId.PkValue);
            }

            // Runs on both the insert path and the existing-record path, and its SQL comes
            // entirely from GetUpdate.
            VtIslem.ExecuteNonQuery(retCL.GetUpdate());
            retCL.KayitEdildimi = true;
            return retCL;
        }
        /// <summary>
        /// Returns an empty string when the row was deleted, or when OkuId finds no row with a
        /// positive ID, in which case nothing is written. Otherwise it first stamps LOGISLEMNO and
        /// the last user and date on the row, then deletes it. Each step catches only
        /// OracleException and returns the text KentHata.GetHata gives for the error number, or
        /// "İptal edilemiyor" when that is null. If the update fails, the delete is never tried.
        /// </summary>
        public string Iptal(long pId, string pLogIslem, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string iptalCL = "";
            EMobBasvuruCL BasvuruCL = new EMobBasvuruCL();

            BasvuruCL = OkuId(pId);

            if (BasvuruCL.KayitVarmi == true && BasvuruCL.Id > 0)
            {
                try
                {
                    // The stamp is written before the delete, so the row carries the cancelling
                    // log number, user and date at the moment it is removed.
                    VtIslem.ExecuteNonQuery(string.Format(@"UPDATE EMOBBASVURU SET
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pId),
                                        SqlVtIslem.SqlKolonEkle(pLogIslem),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)));
                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    iptalCL = Kent.Common.KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    return iptalCL;
                }
                try
                {
                    VtIslem.ExecuteNonQuery("Delete FROM EMOBBASVURU WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(pId));

                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    iptalCL = Kent.Common.KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    return iptalCL;
                }
            }
            return iptalCL;
        }

        /// <summary>
        /// Builds a query over V_EMOBBASVURU, adding each condition only when its field is set, and
        /// orders the rows by KODU. IslemTuru 2, 3 and 4 select ONAYDURUM 1, 0 and 2. Tip 3 and 2
        /// select TIP 1 and 2. BasvuruYer 3 and 2 select BASVURUYERI 0 and 1. Any other value adds
        /// no condition; for example, IslemTuru 3 with Tip 2 appends AND ONAYDURUM= 0 AND TIP= 2.
        /// </summary>
        public DataTable KullaniciListesi(EMobBasvuruType pType)
        {
            string mSQL = @" SELECT *  FROM V_EMOBBASVURU WHERE BASVURUID>0 ";

            if (ObjeDonustur.KentLong(pType.Kodu) > 0)
            {
                mSQL += " AND KODU=" + SqlVtIslem.SqlKolonEkle(pType.Kodu);
            }
            if (ObjeDonustur.KentInt(pType.IslemTuru) == 2)
            {
                mSQL += " AND ONAYDURUM= 1";
            }
            if (ObjeDonustur.KentInt(pType.IslemTuru) == 3)
            {
                mSQL += " AND ONAYDURUM= 0";
            }
            if (ObjeDonustur.KentInt(pType.IslemTuru) == 4)
            {
                mSQL += " AND ONAYDURUM= 2";
            }

            if (ObjeDonustur.KentInt(pType.Tip) == 3)
            {
                mSQL += " AND TIP= 1";
            }
            if (ObjeDonustur.KentInt(pType.Tip) == 2)
            {
                mSQL += " AND TIP= 2";
            }

            // Names are compared with equality, so only exact matches are returned, and an empty
            // name adds no filter.
            if (ObjeDonustur.KentString(pType.Adi).Length > 0)
            {
                mSQL += " AND BASVURUADI= " + SqlVtIslem.SqlKolonEkle(pType.Adi);
            }
            if (ObjeDonustur.KentString(pType.Soyadi).Length > 0)
            {
                mSQL += " AND BASVURUSOYADI= " + SqlVtIslem.SqlKolonEkle(pType.Soyadi);
            }
            if (ObjeDonustur.KentInt(pType.BasvuruYer) == 3)
            {
                mSQL += " AND BASVURUYERI=0 ";
            }
            if (ObjeDonustur.KentInt(pType.BasvuruYer) == 2)
            {
                mSQL += " AND BASVURUYERI=1 ";
            }

            // Both date bounds are inclusive, and either one may be given alone.
            if (ObjeDonustur.KentDate(pType.BaslangicBasvuruTarihi).HasValue)
            {
                mSQL += " AND BASVURUTARIHI >=" + SqlVtIslem.SqlKolonEkle(pType.BaslangicBasvuruTarihi);
            }
            if (ObjeDonustur.KentDate(pType.BitisBasvuruTarihi).HasValue)
            {
                mSQL += " AND BASVURUTARIHI <=" + SqlVtIslem.SqlKolonEkle(pType.BitisBasvuruTarihi);
            }

            mSQL += "ORDER BY KODU";
            DataTable listTable = VtIslem.ExecuteReader(mSQL);
            listTable.TableName = "KULLANICILISTE";


            return listTable; ;
        }

        /// <summary>
        /// Counts EMOBKULLANICI rows linked to the given BVKSICILID; 0 means there are none.
        /// </summary>
        public int SicilOnayKontrol(long paramSicilId)
        {
            return ObjeDonustur.KentInt(VtIslem.ExecuteScalar("Select count(0) FROM EMOBKULLANICI WHERE BVKSICILID= " + SqlVtIslem.SqlKolonEkle(paramSicilId)));
        }


        /// <summary>
        /// Counts EMOBKULLANICI rows with the given KODU; 0 means there are none.
        /// </summary>
        public int OnayKontrol(long paramKodu)
        {
            return ObjeDonustur.KentInt(VtIslem.ExecuteScalar("Select COUNT(0) FROM EMOBKULLANICI WHERE KODU= " + SqlVtIslem.SqlKolonEkle(paramKodu)));
        }

        /// <summary>
        /// Runs four counts, and each later check overwrites the result, so the EMOBKULLANICI count
        /// decides last: exactly one user row gives 4 and more than one gives 5. With no user row,
        /// ONAYDURUM 2 gives 3, otherwise ONAYDURUM 0 or null gives 1, otherwise ONAYDURUM 1 gives
        /// 2, and no match gives 0. Example: one row with null ONAYDURUM and one with 1, and no
        /// users, returns 1.
        /// </summary>
        public int KodVarmiKontrol(long pKodu)
        {
            int retDeger = 0;
            int onayliRedVarmi = 0;
            int kullanciVarmi = 0;
            // NVL makes a null ONAYDURUM count as 0 in this query.
            int reddedildimi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(" SELECT count(0)  FROM EMOBBASVURU WHERE  NVL( ONAYDURUM,0)  =0 AND KODU = " + SqlVtIslem.SqlKolonEkle(pKodu)));
            int onaylandimi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(" SELECT count(0)  FROM EMOBBASVURU WHERE  NVL( ONAYDURUM,0)  =1 AND KODU = " + SqlVtIslem.SqlKolonEkle(pKodu)));
            onayliRedVarmi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(" SELECT count(0)  FROM EMOBBASVURU WHERE  NVL( ONAYDURUM,0) = 2 AND KODU = " + SqlVtIslem.SqlKolonEkle(pKodu)));
            kullanciVarmi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(" SELECT count(0)  FROM EMOBKULLANICI WHERE KODU = " + SqlVtIslem.SqlKolonEkle(pKodu)));



            if (onaylandimi > 0)
            {
                retDeger = 2; //Bu kod Reddedilmiş bir kayıtta mevcut
            }

            if (reddedildimi > 0)
            {
                retDeger = 1;//Bu kod onay Bekleyen'de mevcut
            }
            if (onayliRedVarmi > 0)
            {
                retDeger = 3;//Bu kod Onaylanmış kayıt da mevcut
            }

            if (kullanciVarmi == 1)
            {
                retDeger = 4;//Eşleme daha Önce Yapılmıştır.
            }

            if (kullanciVarmi > 1)
            {
                retDeger = 5;//Birden fazla başvuru kaydı mevcut.
            }

            return retDeger;
        }
    }
}
