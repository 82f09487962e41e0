/*
 * Defines the V_EMOBBASVURU view as raw Oracle SQL held in a VtView. The view joins EMOBBASVURU
 * rows to their EMOBKULLANICI rows and on to BVKSICIL, and DECODE turns the status and type codes
 * into text labels.
 */
using BelmeRo.Lib.Vt;

namespace EMobil.WS.CVt
{
    public class VtV_EMobBasvuru : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var objeAd = new VtView { ObjeAd = "V_EMOBBASVURU" };
            // FORCE lets Oracle create the view even when a referenced table does not exist yet.
            // Both joins are LEFT, so every EMOBBASVURU row appears: with no matching
            // EMOBKULLANICI row the user and BVKSICIL columns are null, and two matching rows
            // repeat it. Codes not listed, e.g. ONAYDURUM 3 or null, get 'Belirsiz', while
            // ONAYDURUM 2 gives 'RED'.
            objeAd.Sql = @"CREATE OR REPLACE FORCE VIEW V_EMOBBASVURU
                       as  
                     select BS.BASVURUTARIHI,BS.KODU,BS.TIP,BS.ID AS BASVURUID ,BS.BASVURUYERI,  BS.KODU AS BASVURUTC, BS.ADI AS BASVURUADI , BS.SOYADI AS BASVURUSOYADI, 
                     BS.ONAYDURUM,DECODE(ONAYDURUM, 1, 'ONAYLI', 2, 'RED',0, 'ONAYSIZ','Belirsiz') ONAYDURUMBILGISI, 
                    DECODE(TIP, 1, 'GERÇEK',2, 'TÜZEL', 'Belirsiz') TIPBILGISI, BS.RETACIKLAMA , 
                    DECODE(BASVURUYERI, 0, 'NETBAŞVURUSU',1, 'BİLGİİŞLEMKAYDI', 'Belirsiz') YERBILGISI,
                      EK.ID AS KULLANICIID, BK.ADI AS SICIL , BK.SOYADI AS SICILSOYADI ,  BK.TCKIMLIKNO  AS SICILTC , BK.VERGINO AS SICILVERGINO,EK.ONAYTARIHI,
                      BS.EPOSTAADRESI AS BASVURUEPOSTA,BS.TELEFONU AS BASVURUTELEFON,
                      BS.BABAADI AS BSBABAADI, BS.ANAADI AS BSANAADI,BS.DOGUMTARIHI AS BSDOGUMTARIHI , BS.DOGUMYERI AS BSDOGUMYERI, 
                        BK.ID AS BVKSICILID , BK.Kodu AS SICILKODU 
                      FROM   EMOBBASVURU BS
                      LEFT JOIN EMOBKULLANICI EK ON BS.ID =  EK.BASVURUID  
                      LEFT JOIN  BVKSICIL BK ON EK.BVKSICILID = BK.ID   ";

            return objeAd;
        }
    }
}
