/*
 * Writes one audit row per KPS query into DORLEZALOG.SERVISKPSLOG. Log takes a KpsVeri and, when
 * the request carries a positive LinkNo, fills the user name, IP and MAC columns from the link
 * record. It trims CType, converts every value through ObjeDonustur and passes the column list to
 * VtIslem.VtDorlezaId. Any exception is caught, so the caller always gets true whether or not the
 * row was written.
 */
using Kent.Common;
using System;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;

namespace ElbeDor.WS.CIslem
{
    public class KpsLogCI
    {
        public bool Log(KpsVeri pIslem)
        {
            try
            {
                // Without a positive LinkNo this freshly constructed Link is kept, so
                // KULLANICIADI, IPADRES and MACID take whatever values a new Link holds.
                var link = new BelmeRo.Lib.CIstek.Link();

                if (pIslem.IstekCL.LinkNo > 0)
                {
                    link = new DorlezaLinkIslemCI().LinkOku(pIslem.IstekCL.LinkNo);
                }

                // SORGUCTYPE receives at most 4000 characters, so a 4500-character CType keeps
                // characters 0 to 3999. The trim is written back to pIslem, so the caller's object
                // changes too.
                if (pIslem.CType.Length > 4000)
                {
                    pIslem.CType = pIslem.CType.Substring(0, 4000);
                }

                var kid = ObjeDonustur.KentLong(pIslem.IstekCL.KullaniciId);
                var kkod = ObjeDonustur.KentString(pIslem.IstekCL.KullaniciKod);
                var kAdi = ObjeDonustur.KentString(link.KullaniciAdi);
                var kimlikNo = ObjeDonustur.KentLong(pIslem.KimlikNo);
                var linkNo = ObjeDonustur.KentLong(pIslem.IstekCL.LinkNo);
                var kParent = ObjeDonustur.KentLong(pIslem.IstekCL.KentNesneId);
                var ipNo = ObjeDonustur.KentString(link.IpNo);
                var macId = ObjeDonustur.KentString(link.MacId);
                var sorgulananServisAdi = ObjeDonustur.KentString(pIslem.SorgulananServisAdi);
                var gtype = ObjeDonustur.KentString(pIslem.GType);
                var ctype = ObjeDonustur.KentString(pIslem.CType);
                // st is today's date with the time at midnight, and it is reused for SISTEMTARIHI
                // and both audit date columns. The time of day goes in separate columns, so a call
                // at 14:05:09 stores 14, 5 and 9.
                var st = DateTime.Now.Date;
                var sa = DateTime.Now.Hour;
                var dk = DateTime.Now.Minute;
                var sn = DateTime.Now.Second;

                new BelmeRo.WS.Vt.KentIdReturn();
                // The request's user id fills KULLANICIID, ILKKAYITKULLANICIID and
                // SONKAYITKULLANICIID, and the link number is written to both LINKNO and LINKID.
                VtIslem.VtDorlezaId("DORLEZALOG.SERVISKPSLOG", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null,
                    new System.Collections.Generic.List<KentColumn>()
                    {
                        new KentColumn(){ColAd = "KULLANICIID", ColValue = kid},
                        new KentColumn(){ColAd = "KULLANICIKODU", ColValue = kkod},
                        new KentColumn(){ColAd = "KULLANICIADI", ColValue = kAdi},
                        new KentColumn(){ColAd = "KIMLIKNO", ColValue = kimlikNo},
                        new KentColumn(){ColAd = "LINKNO", ColValue = linkNo},
                        new KentColumn(){ColAd = "KENTNESNEID", ColValue = kParent},
                        new KentColumn(){ColAd = "IPADRES", ColValue = ipNo},
                        new KentColumn(){ColAd = "MACID", ColValue = macId},
                        new KentColumn(){ColAd = "SORGULANANSERVISADI", ColValue = sorgulananServisAdi},
                        new KentColumn(){ColAd = "SORGUGTYPE", ColValue = gtype},
                        new KentColumn(){ColAd = "SORGUCTYPE", ColValue = ctype},
                        new KentColumn(){ColAd = "SISTEMTARIHI", ColValue = st},
                        new KentColumn(){ColAd = "SAAT", ColValue = sa},
                        new KentColumn(){ColAd = "DAKIKA", ColValue = dk},
                        new KentColumn(){ColAd = "SANIYE", ColValue = sn},
                        new KentColumn(){ColAd = "ILKKAYITKULLANICIID", ColValue = kid},
                        new KentColumn(){ColAd = "ILKKAYITTARIHI", ColValue = st},
                        new KentColumn(){ColAd = "SONKAYITKULLANICIID", ColValue = kid},
                        new KentColumn(){ColAd = "SONKAYITTARIHI", ColValue = st},
                        new KentColumn(){ColAd = "LINKID", ColValue = linkNo},
                     });
            }
            catch
            {
            }

            return true;
        }
    }

    public class KpsVeri
    {
        public long KimlikNo { get; set; }
        public string SorgulananServisAdi { get; set; }
        public string GType { get; set; }
        public string CType { get; set; }
        public BelmeRo.Lib.CIstek.ServisIstek IstekCL { get; set; }

        /// <summary>
        /// Strings start empty rather than null, so Log can read CType.Length on a default
        /// instance. IstekCL is left unset and must be assigned before Log; otherwise the null
        /// access throws inside the try and no row is written.
        /// </summary>
        public KpsVeri()
        {
            this.KimlikNo = 0;
            this.SorgulananServisAdi = "";
            this.GType = "";
            this.CType = "";
        }
    }
}
