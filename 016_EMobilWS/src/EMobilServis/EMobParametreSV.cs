/*
 * Service endpoints for general parameters and a user record. They read the parameters, save them,
 * list them, and read a user by id. Every method first passes the request's ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol, then delegates to EMobParametreCI or EMobKullaniciCI and wraps
 * the result in a new EMobParametreType.
 */
using EMobil.Lib.CInterface;
using BelmeRo.WS.CIslem;
using EMobil.WS.CIslem;
using System.Data;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using EMobil.Lib.CLib;
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CLib;
using System;
using System.Transactions;
using BelmeRo.Lib;
using BelmeRo.Lib.CIstek;
using Tahsilat.WS;
using Tahsilat.WS.CIslem;

namespace EMobil.WS.EMobilServis
{
    public class EMobParametreSV : IEMobParametreSV
    {
        public EMobParametreType OkuId(EMobParametreType pType)
        {

            EMobParametreType eo = new EMobParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // No id is taken from the request. EMobParametreCI.OkuId is called without arguments.
            eo.genelParametre = new EMobParametreCI().OkuId();

            return eo;
        }

        public EMobParametreType Kayit(EMobParametreType pType)
        {

            // The parameters get a tick-based log number before they are saved.
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.genelParametre.LogIslemNo = LogIslemNo;



            EMobParametreType eo = new EMobParametreType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            eo.genelParametre = new EMobParametreCI().Kayit(pType.genelParametre, pType.ServisKontrol);

            return eo;
        }

        public EMobParametreType ParametreList(EMobParametreType pType)
        {

            EMobParametreType eo = new EMobParametreType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dt = new EMobParametreCI().ListeTable(pType);
            eo.Data.Tables.Add(dt);

            return eo;

        }
        public EMobParametreType OkuIdKullanici(EMobParametreType pType)
        {

            EMobParametreType eo = new EMobParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Only the Id of the request's KullaniciCLib is used for the lookup.
            eo.KullaniciCLib = new EMobKullaniciCI().OkuId(pType.KullaniciCLib.Id);


            return eo;
        }
    }
}
