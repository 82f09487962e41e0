/*
 * Serves subscriber lookups after the ServisKontrol check. AboneOkuKey reads one sicil by its
 * search code. AboneBorcDurumuListe returns two tables: the debt table from AboneListeCI, followed
 * by a detail table named BVKABONE.
 */
using System;
using System.Data;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using System.Transactions;
using Kent.Common;


namespace BireyKurum.WS.BireyKurumServis
{
    public class SuAbonBorcSV  : ISuAbonBorcSV 
    {
        public BvkAboneType AboneOkuKey(BvkAboneType pType)
        {
            BvkAboneType oType = new BvkAboneType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            oType.Sicil  = new BvkSicilCI().OkuKey(pType.aramaKodu);
            return oType;
        }

        public BvkAboneType  AboneBorcDurumuListe(BvkAboneType pType)
        {
            BvkAboneType oType = new BvkAboneType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable dt = new AboneListeCI().AboneBorcOku(pType);
            // The first table is added before dt is reassigned, so both tables stay in Data. This
            // table keeps whatever name AboneBorcOku gave it.
            oType.Data.Tables.Add(dt);
            // ABONEID > 0 drops rows whose id is zero or negative.
            String _SQL = "SELECT ABONEID,ABONEKODU,FN_NUMADRES(A.BAGIMSIZBOLUMID) AS BEYANADRES,A.SAYACMARKASIADI,SAYACMODELADI,SAYACNOSU,SAYACDAMGATARIHI FROM V_SUABONEDETAY A WHERE ABONEID > 0 AND ABONEKODU= " + SqlVtIslem.SqlKolonEkle(pType.aramaAboneKodu);
            dt = VtIslem.ExecuteReader(_SQL);
            dt.TableName = "BVKABONE";
            oType.Data.Tables.Add(dt);

            return oType;
        }
             
    }
}
