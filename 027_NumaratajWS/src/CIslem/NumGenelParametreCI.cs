/*
 * Reads and saves the single general-parameter row in NUMGENELPARAMETRE. OkuId fills a
 * NumGenelParametreCL from that row and sets KayitVarmi when it exists. Kayit stamps the last
 * user, date and link from the ServisIstek onto the caller's object. If there is no record yet, it
 * inserts one through VtDorlezaId with a fixed ID of 1. It then always writes the object back with
 * the update built by GetUpdate.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Kent.Common;
using Numarataj.Lib.CLib;
using System.Collections.Generic;
using System.Data;

namespace Numarataj.WS.CIslem
{
    public class NumGenelParametreCI
    {
        public NumGenelParametreCL OkuId(long id)
        {
            NumGenelParametreCL obje = new NumGenelParametreCL();

            // The query is fixed to the row with ID 1, the same key Kayit uses when it inserts, so
            // the id argument does not change which row is read.
            string sqlKomut = "Select * FROM NUMGENELPARAMETRE WHERE ID > 0 AND ID =1 ";
            DataTable dataTable = null;

            dataTable = VtIslem.ExecuteReader(sqlKomut);

            if (dataTable.Rows.Count > 0)
            {
                // At most one row can match ID 1, so the loop runs once or not at all; with no row
                // the object comes back with KayitVarmi unset.
                for (int i = 0; i <= dataTable.Rows.Count - 1; i++)
                {
                    obje.KayitVarmi = true;

                    obje.SetDegisenler(obje.Id = ObjeDonustur.KentLong(dataTable.Rows[i]["ID"]));
                    obje.SetDegisenler(obje.NumIlId = ObjeDonustur.KentLong(dataTable.Rows[i]["NUMILID"]));
                    obje.SetDegisenler(obje.NumIlceId = ObjeDonustur.KentLong(dataTable.Rows[i]["NUMILCEID"]));
                    obje.SetDegisenler(obje.NumBucakId = ObjeDonustur.KentLong(dataTable.Rows[i]["NUMBUCAKID"]));
                    obje.SetDegisenler(obje.NumKoyId = ObjeDonustur.KentLong(dataTable.Rows[i]["NUMKOYID"]));
                    obje.SetDegisenler(obje.LogIslemNo = ObjeDonustur.KentString(dataTable.Rows[i]["LOGISLEMNO"]));
                    obje.SetDegisenler(obje.IlkKayitKullaniciId = ObjeDonustur.KentLong(dataTable.Rows[i]["ILKKAYITKULLANICIID"]));
                    obje.SetDegisenler(obje.SonKayitKullaniciId = ObjeDonustur.KentLong(dataTable.Rows[i]["SONKAYITKULLANICIID"]));
                    obje.SetDegisenler(obje.IlkKayitTarihi = ObjeDonustur.KentDate(dataTable.Rows[i]["ILKKAYITTARIHI"]));
                    obje.SetDegisenler(obje.SonKayitTarihi = ObjeDonustur.KentDate(dataTable.Rows[i]["SONKAYITTARIHI"]));
                    obje.SetDegisenler(obje.LinkId = ObjeDonustur.KentLong(dataTable.Rows[i]["LINKID"]));
                }
            }

            return obje;
        }

        public NumGenelParametreCL Kayit(NumGenelParametreCL paramParametre, ServisIstek paramIstek)
        {
            string sqlKomut = "";
            NumGenelParametreCL obje = new NumGenelParametreCL();

            obje = new NumGenelParametreCL();
            // obje is the caller's own instance, not a copy, so every field set below also shows
            // up on paramParametre after the call.
            obje = paramParametre;            
            obje.SetDegisenler(obje.LogIslemNo = paramParametre.LogIslemNo);
            obje.SetDegisenler(obje.LinkId = paramIstek.LinkNo);
            obje.SetDegisenler(obje.SonKayitKullaniciId = paramIstek.KullaniciId);
            obje.SetDegisenler(obje.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record user and date are handed to SetDegisenlerBosalt here and are only
            // given values in the insert branch, so the later update is not handed new values for
            // them.
            obje.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            obje.SetDegisenlerBosalt("ILKKAYITTARIHI");
            obje.KayitEdildimi = false;

            // An insert happens only when the object was not loaded from the table and has no Id.
            // An object read through OkuId, or one given an Id by the caller, skips straight to
            // the update.
            if (!obje.KayitVarmi && ObjeDonustur.KentLong(obje.Id) == 0)
            {
                KentIdReturn kentIdReturn = new KentIdReturn();

                kentIdReturn = VtIslem.VtDorlezaId("NUMGENELPARAMETRE",
                             new KentColumn { ColAd = "ID", ColValue = 1 },
                             KentIdIslemTuru.IdSabitKeyYok,
                             null,
                             new List<KentColumn>
                           {
                               new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                               new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                               new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                               new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                               new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramParametre.LogIslemNo }
                           });

                obje.SetDegisenler(obje.Id = kentIdReturn.PkValue);
            }

            // The update runs on both paths, so a freshly inserted row also receives every tracked
            // field of the object, not just the audit columns passed to VtDorlezaId.
            sqlKomut = obje.GetUpdate();
            VtIslem.ExecuteNonQuery(sqlKomut);
            obje.KayitEdildimi = true;

            return obje;
        }
    }
}
