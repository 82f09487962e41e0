/*
 * Reads and saves BVKMOBILBEYAN records, which are identified by ID and also by the combination of
 * VERGIGRUBU, ISLEMYILI and ISLEMNO. OkuId maps one row into a BvkMobilBeyanCL. OkuKey finds the
 * ID for a key triple and hands it to OkuId, and OkuSonSicilBeyanSira returns the highest ISLEMNO
 * used in a group and year. Kayit numbers a new record with that maximum plus one, inserts it
 * through VtDorlezaId to get its ID, and then writes the changed values produced by GetUpdate.
 * Before any of that it stamps the audit fields from the ServisIstek.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using Oracle.DataAccess.Client;
using System.Transactions;
using BelmeRo.Lib.CIstek;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CIslem
{
    public class BvkMobilBeyanCI
    {
        /// <summary>
        /// Id si verilen kayıt bilgisine aiş Bilgileri getirir
        /// </summary>
        /// <param name="pId">Okunacak kayıt Id değeri</param>
        /// <returns></returns>
        public BireyKurum.Lib.CLib.BvkMobilBeyanCL OkuId(Int64 pId)
        {
            BireyKurum.Lib.CLib.BvkMobilBeyanCL tanimlar = new BireyKurum.Lib.CLib.BvkMobilBeyanCL();
            // pId is embedded in the statement through SqlKolonEkle. The BVKMOBILKULLANICIID
            // column is read into MobilKullaniciId, which links the record to a BVKMOBILKULLANICI
            // row.
            String textSQL = "Select * FROM BVKMOBILBEYAN WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pId);

            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(textSQL);
            // With no row, the empty object comes back with KayitVarmi at its default, and OkuKey
            // passes it on unchanged. Several rows would overwrite each other, and the last one
            // would win.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tanimlar.KayitVarmi = true;
                    tanimlar.SetDegisenler(tanimlar.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    tanimlar.SetDegisenler(tanimlar.MobilKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKMOBILKULLANICIID"]));
                    tanimlar.SetDegisenler(tanimlar.VergiGrubu = ObjeDonustur.KentDbLong(dt.Rows[i]["VERGIGRUBU"]));
                    tanimlar.SetDegisenler(tanimlar.IslemYili = ObjeDonustur.KentDbInt(dt.Rows[i]["ISLEMYILI"]));
                    tanimlar.SetDegisenler(tanimlar.IslemNo = ObjeDonustur.KentDbInt(dt.Rows[i]["ISLEMNO"]));

                    tanimlar.SetDegisenler(tanimlar.BvkBeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));   
                    tanimlar.SetDegisenler(tanimlar.IslemTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ISLEMTARIHI"]));
                   

                    tanimlar.SetDegisenler(tanimlar.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    tanimlar.SetDegisenler(tanimlar.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    tanimlar.SetDegisenler(tanimlar.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    tanimlar.SetDegisenler(tanimlar.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    tanimlar.SetDegisenler(tanimlar.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    tanimlar.SetDegisenler(tanimlar.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return tanimlar;
        }

        public BireyKurum.Lib.CLib.BvkMobilBeyanCL OkuKey(long pVergiGrubud, int IslemYili, long pIslemNo)
        {
            BireyKurum.Lib.CLib.BvkMobilBeyanCL tanimlar = new BireyKurum.Lib.CLib.BvkMobilBeyanCL();
            // Only ID is selected here and the full record is then read by OkuId, so a match costs
            // two queries. With no match, a fresh BvkMobilBeyanCL with KayitVarmi unset is
            // returned; if the triple matched several rows, the last ID read decides the result.
            String textSQL = @"Select ID FROM BVKMOBILBEYAN WHERE ID > 0 ";
            
            textSQL = textSQL + "  AND VERGIGRUBU=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pVergiGrubud);
            textSQL = textSQL + "  AND ISLEMYILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(IslemYili);
            textSQL = textSQL + "  AND ISLEMNO=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslemNo);

            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(textSQL);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tanimlar = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return tanimlar;
        }

        public Int64 OkuSonSicilBeyanSira(Int64 pVergiGrubud, Int64 IslemYili)
        {
            Int64 sonsira = 0;

            // NVL turns the empty MAX of a group and year with no records into 0, so the first
            // record there gets ISLEMNO 1. Gaps are not reused: if the group holds ISLEMNO values
            // 1, 2 and 5, the method returns 5 and Kayit numbers the next record 6.
            String textSQL = @"Select NVL(MAX(ISLEMNO),0) AS SONSIRA FROM BVKMOBILBEYAN WHERE ID > 0 ";


            textSQL = textSQL + "  AND VERGIGRUBU=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pVergiGrubud);
            textSQL = textSQL + "  AND ISLEMYILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(IslemYili);




            DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(textSQL);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sonsira = ObjeDonustur.KentLong(dt.Rows[i]["SONSIRA"]);
                }
            }
            // An aggregate without GROUP BY returns one row even when nothing matches, so Rows[0]
            // exists here and holds the same SONSIRA value the loop read.
            sonsira = ObjeDonustur.KentLong(dt.Rows[0][0]);

            return sonsira;
        }

        public BireyKurum.Lib.CLib.BvkMobilBeyanCL Kayit(BireyKurum.Lib.CLib.BvkMobilBeyanCL pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            BireyKurum.Lib.CLib.BvkMobilBeyanCL _Islem = new BireyKurum.Lib.CLib.BvkMobilBeyanCL();
            String textSQL = "";

            // A positive Id marks an existing record that only needs the update, and Id 0 takes
            // the insert path. A negative Id is neither counted as existing nor matched by the Id
            // == 0 test, so it goes straight to the update.
            bool kayitVarmi = pIslem.Id > 0;

            Int64 Id = pIslem.Id;


            _Islem = pIslem;
            _Islem.SetDegisenler(_Islem.LogIslemNo = pIslem.LogIslemNo);
            _Islem.SetDegisenler(_Islem.LinkId = pIstek.LinkNo);
            _Islem.SetDegisenler(_Islem.SonKayitKullaniciId = pIstek.KullaniciId);
            _Islem.SetDegisenler(_Islem.SonKayitTarihi = pIstek.SistemTarih);
            _Islem.KayitEdildimi = false;
            // The first-record user and date are passed to SetDegisenlerBosalt. On a new record,
            // the insert below is what supplies their values.
            _Islem.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            _Islem.SetDegisenlerBosalt("ILKKAYITTARIHI");


            // A value of 0 in MobilKullaniciId or BvkBeyanId means there is no linked row. In that
            // case the column is passed to SetDegisenlerBosalt before GetUpdate builds the
            // statement.
            if (_Islem.MobilKullaniciId == 0) _Islem.SetDegisenlerBosalt("BVKMOBILKULLANICIID");
            if (_Islem.BvkBeyanId == 0) _Islem.SetDegisenlerBosalt("BVKBEYANID");


            // This is computed before the branch, for existing records too, but it is used only
            // when a new record is inserted. Stored in IslemNo, it is cast to int.
            Int64 newislemno = OkuSonSicilBeyanSira(pIslem.VergiGrubu, pIslem.IslemYili) + 1;
            if (!kayitVarmi)
            {
                if(Id==0)
                {
                    try
                    {

                 
                BelmeRo.WS.Vt.KentIdReturn returnEx = new BelmeRo.WS.Vt.KentIdReturn();
                // IdArttirKeySabit with an ID value of 0 is used together with VERGIGRUBU,
                // ISLEMYILI and the new ISLEMNO as the key list, and the new ID is read back from
                // PkValue. The second list carries the user link, ISLEMTARIHI and the audit data
                // written by the insert.
                returnEx = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("BVKMOBILBEYAN",
                         new BelmeRo.WS.Vt.KentColumn { ColAd = "ID", ColValue = 0 },
                         BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeySabit,

                            new List<BelmeRo.WS.Vt.KentColumn>()
                                {                                 
                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "VERGIGRUBU",ColValue = _Islem.VergiGrubu},
                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "ISLEMYILI",ColValue = _Islem.IslemYili},
                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "ISLEMNO",ColValue = newislemno},                                   
                                },
                         new List<BelmeRo.WS.Vt.KentColumn>(){
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "BVKMOBILKULLANICIID",ColValue = _Islem.MobilKullaniciId},
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "ISLEMTARIHI",ColValue = _Islem.IslemTarihi},                                                               
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "ILKKAYITKULLANICIID",ColValue = pIstek.KullaniciId},
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "ILKKAYITTARIHI",ColValue = pIstek.SistemTarih},
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "SONKAYITKULLANICIID",ColValue = pIstek.KullaniciId},
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "SONKAYITTARIHI",ColValue = pIstek.SistemTarih},
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "LOGISLEMNO",ColValue = pIslem.LogIslemNo},
                                                                }
                                       );
                // Id and IslemNo are copied back so that the following GetUpdate targets the
                // inserted row and the caller receives the number that was assigned.
                _Islem.SetDegisenler(_Islem.Id = returnEx.PkValue);
                _Islem.SetDegisenler(_Islem.IslemNo = (int)newislemno);
                    }
                catch (Exception)
                    {
                        throw;
                    }
                }
            }

            // The update runs on every path, including right after an insert. KayitEdildimi is set
            // only once ExecuteNonQuery has returned without an exception.
            textSQL = _Islem.GetUpdate();

            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(textSQL);
            _Islem.KayitEdildimi = true;
            return _Islem;
        }
    }
}
