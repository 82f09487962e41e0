/*
 * Records each external registry query as one log row: who asked, from which link, IP and MAC,
 * which service was called, and the two query texts. Callers fill a TakbisVeri with the request
 * and query details and pass it to TakbisLogCI.Log. Log reads the link record, trims the CType
 * text and inserts the row through VtIslem.VtDorlezaId. Logging never stops the caller, because
 * any failure is swallowed and Log returns true.
 */
using System;
using System.Collections.Generic;


using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.Lib.CIstek;
using Kent.Common;


namespace TakbisV1.WS.CIslem
{
    /// <summary>
    /// Writes one row per external registry query to DORLEZALOG.SERVISTAKBISLOG.
    /// </summary>
    public class TakbisLogCI
    {

        /// <summary>
        /// Returns true whether or not the row was written, so the result cannot tell a caller that
        /// logging failed.
        /// </summary>
        public bool Log(TakbisVeri pIslem)
        {
            try
            {
                // If LinkNo is not positive, the link lookup is skipped. The user name, IP and MAC
                // then come from this new, unfilled Link.
                Link _link = new Link();

                if (pIslem.IstekCL.LinkNo > 0)
                    _link = new DorlezaLinkIslemCI().LinkOku(pIslem.IstekCL.LinkNo);


                // CType is cut to its first 4000 characters before it is stored; for example, a
                // 5200-character text keeps characters 0 to 3999. A null IstekCL or CType throws
                // here or just above and lands in the catch, so no row is written.
                if (pIslem.CType.Length > 4000)
                    pIslem.CType = pIslem.CType.Substring(0, 4000);

                long _kullaniciId = ObjeDonustur.KentLong(pIslem.IstekCL.KullaniciId);
                string _kullaniciKodu = ObjeDonustur.KentString(pIslem.IstekCL.KullaniciKod);
                string _kullaniciAdi = ObjeDonustur.KentString(_link.KullaniciAdi);
                long _kimlikNo = ObjeDonustur.KentLong(pIslem.KimlikNo);
                long _linkNo = ObjeDonustur.KentLong(pIslem.IstekCL.LinkNo);
                long _kentNesne = ObjeDonustur.KentLong(pIslem.IstekCL.KentNesneId);
                string _ipAdres = ObjeDonustur.KentString(_link.IpNo);
                string _macId = ObjeDonustur.KentString(_link.MacId);
                string _sorgulananServis = ObjeDonustur.KentString(pIslem.SorgulananServisAdi);
                string _gType = ObjeDonustur.KentString(pIslem.GType);
                string _cType = ObjeDonustur.KentString(pIslem.CType);
                // The date is stored with its time dropped, and hour, minute and second go into
                // separate columns. The same date and user also fill both the first-save and the
                // last-save columns.
                DateTime _sistemTarihi = System.DateTime.Now.Date;
                int _saat = System.DateTime.Now.Hour;
                int _dakika = System.DateTime.Now.Minute;
                int _saniye = System.DateTime.Now.Second;




                KentIdReturn _b = new KentIdReturn();
                // ColValue 0 with IdArttirKeyYok asks for a new key each call, so every query gets its own
                // log row.
                _b = VtIslem.VtDorlezaId("DORLEZALOG.SERVISTAKBISLOG",
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_ID_COLUMN,ColValue=0},
                    KentIdIslemTuru.IdArttirKeyYok, null,
                    new List<KentColumn>()
                {                   
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_KULLANICIID_COLUMN,ColValue=_kullaniciId},                   
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_KULLANICIKODU_COLUMN,ColValue=_kullaniciKodu},
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_KULLANICIADI_COLUMN,ColValue=_kullaniciAdi},
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_KIMLIKNO_COLUMN,ColValue=_kimlikNo},
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_LINKNO_COLUMN,ColValue=_linkNo},
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_KENTNESNEID_COLUMN,ColValue=_kentNesne},
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_IPADRES_COLUMN,ColValue=_ipAdres},
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_MACID_COLUMN,ColValue=_macId},
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_SORGULANANSERVISADI_COLUMN,ColValue=_sorgulananServis},
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_SORGUGTYPE_COLUMN,ColValue=_gType},
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_SORGUCTYPE_COLUMN,ColValue=_cType},
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_SISTEMTARIHI_COLUMN,ColValue=_sistemTarihi},    
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_SAAT_COLUMN,ColValue=_saat},
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_DAKIKA_COLUMN,ColValue=_dakika},
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_SANIYE_COLUMN,ColValue=_saniye},

                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_ILKKAYITKULLANICIID_COLUMN,ColValue=_kullaniciId},                   
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_ILKKAYITTARIHI_COLUMN,ColValue=_sistemTarihi}, 
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_SONKAYITKULLANICIID_COLUMN,ColValue=_kullaniciId},  
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_SONKAYITTARIHI_COLUMN,ColValue=_sistemTarihi},  
                    new KentColumn(){ColAd = DBBilgileri.SERVISTAKBISLOG_LINKID_COLUMN,ColValue=_linkNo} 
                });
            }
            catch 
            { 
            
            
            
            }


            return true;
        }

    }

    /// <summary>
    /// Carries one query's details into TakbisLogCI.Log. The constructor sets KimlikNo to 0 and the
    /// strings to empty, but IstekCL stays null until the caller sets it, and Log needs it.
    /// </summary>
    public class TakbisVeri
    {

        public long KimlikNo { get; set; }
        public string SorgulananServisAdi { get; set; }
        public string GType { get; set; }
        public string CType { get; set; }

     
        public ServisIstek IstekCL { get; set; }

        public TakbisVeri()
        {
            KimlikNo = 0;
            SorgulananServisAdi = "";
            GType = "";
            CType = "";
        }
    }
}
