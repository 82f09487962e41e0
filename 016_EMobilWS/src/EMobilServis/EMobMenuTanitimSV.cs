/*
 * Service endpoints for menu definitions: reading a menu by id or code, saving menus in bulk from
 * a table or singly, cancelling, listing, and loading the fixed menu set. Each method passes the
 * request's ServisKontrol to ServisIstekIslemCI.IstekKontrol and does the data work through
 * EMobMenuCI. A non-empty SonucAciklama on the returned menu marks a failure, which is reported
 * through IslemSonuc and IslemSonucAciklama. Log operation numbers come from the current DateTime
 * ticks.
 */
using EMobil.Lib.CInterface;
using BelmeRo.WS.CIslem;
using EMobil.WS.CIslem;
using System.Data;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using System;
using EMobil.Lib.CLib;


namespace EMobil.WS.EMobilServis
{
    public class EMobMenuTanitimSV : IEMobMenuTanitimSV
    {
        public EMobMenuTanitimType OkuId(EMobMenuTanitimType pType)
        {
            EMobMenuTanitimType eo = new EMobMenuTanitimType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            eo.Menu = new EMobMenuCI().OkuId(pType.Menu.Id);


            return eo;
        }

        public EMobMenuTanitimType OkuKey(EMobMenuTanitimType pType)
        {
            EMobMenuTanitimType eo = new EMobMenuTanitimType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
         
            eo.Menu = new EMobMenuCI().OkuKey(pType.Menu.Kodu);

            return eo;
        }
        /// <summary>
        /// Bulk save. The request must carry a table named SONUCDATA with ID, KODU, PARENTID,
        /// NESNEID, AKTIF and LOGIN columns. Each row is saved in turn.
        /// </summary>
        public EMobMenuTanitimType Kayit(EMobMenuTanitimType pType)
        {
            string LogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.Menu.LogIslemNo = LogIslemNo;



            EMobMenuTanitimType eo = new EMobMenuTanitimType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            // One EMobMenuCL instance is reused for every row, and each row's values overwrite the
            // previous row's values before saving.
            EMobMenuCL kEver = new EMobMenuCL();
            DataTable sTable = new DataTable();
            foreach (DataRow dr in pType.Data.Tables["SONUCDATA"].Rows)
            {
                // Each assignment expression yields the assigned value, which is also passed to
                // SetDegisenler.
                kEver.SetDegisenler(kEver.Id = ObjeDonustur.KentLong(dr["ID"]));
                kEver.SetDegisenler(kEver.Kodu = ObjeDonustur.KentLong(dr["KODU"]));
                kEver.SetDegisenler(kEver.ParentId = ObjeDonustur.KentLong(dr["PARENTID"]));
                kEver.SetDegisenler(kEver.NesneId = ObjeDonustur.KentLong(dr["NESNEID"]));
                kEver.SetDegisenler(kEver.Aktif = ObjeDonustur.KentInt(dr["AKTIF"]));
                kEver.SetDegisenler(kEver.Login = ObjeDonustur.KentInt(dr["LOGIN"]));
                eo.Menu = new EMobMenuCI().Kayit(kEver, pType.ServisKontrol);

                // Saving stops at the first failing row and returns a fixed failure message. Rows
                // saved before it are not undone in this method.
                if (eo.Menu.SonucAciklama.Length > 0)
                {
                    eo.IslemSonuc = true;
                    eo.IslemSonucAciklama = "KAYIT BAŞARISIZ OLDU";
                    return eo;
                }
            }

            return eo;
        }
        /// <summary>
        /// Saves the single menu in the request directly, without the SONUCDATA table.
        /// </summary>
        public EMobMenuTanitimType KayitEski(EMobMenuTanitimType pType)
        {

            string LogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.Menu.LogIslemNo = LogIslemNo;



            EMobMenuTanitimType eo = new EMobMenuTanitimType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            eo.Menu = new EMobMenuCI().Kayit(pType.Menu,pType.ServisKontrol);
            return eo;
        }

        public EMobMenuTanitimType Iptal(EMobMenuTanitimType pType)
        {
            string LogIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.Menu.LogIslemNo = LogIslemNo;

           


            EMobMenuTanitimType eo = new EMobMenuTanitimType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            eo.Menu = new EMobMenuCI().Iptal(pType.Menu, pType.ServisKontrol);
            // The cancel result's own SonucAciklama is passed back as the error text.
            if (eo.Menu.SonucAciklama.Length > 0)
            {
                eo.IslemSonuc = true;
                eo.IslemSonucAciklama = eo.Menu.SonucAciklama;
            }

            return eo;
        }

        public EMobMenuTanitimType MenuListe(EMobMenuTanitimType pType)
        {
            EMobMenuTanitimType mBOut = new EMobMenuTanitimType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dt = new DataTable();
            // When MenuKontrol returns 0, the fixed menu set is loaded first. The table returned
            // is always the one from MenuListe.
            int Kotrol = new EMobMenuCI().MenuKontrol();
            if (Kotrol == 0)
            {
                dt = new EMobMenuCI().SabitMenuYukle(pType.ServisKontrol);
            }
            
            dt = new EMobMenuCI().MenuListe(pType);
            mBOut.Data.Tables.Add(dt);





            return mBOut;
        }

        public EMobMenuTanitimType SabitMenuYukle(EMobMenuTanitimType pType)
        {
            EMobMenuTanitimType mBOut = new EMobMenuTanitimType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dt = new DataTable();

            dt = new EMobMenuCI().SabitMenuYukle(pType.ServisKontrol);
            

            mBOut.Data.Tables.Add(dt);

            return mBOut;
        }
    }
}
