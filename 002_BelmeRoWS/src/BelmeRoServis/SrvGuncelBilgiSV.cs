/*
 * Serves module-update queries as one shared WCF instance. Every call builds a fresh
 * ServisUpdateCI and forwards to it, so the service object itself holds no state. Calls that take
 * a ServisIstek first pass it to ServisIstekIslemCI.IstekKontrol before any work; the two
 * module-check calls go straight to ServisUpdateCI.
 */
using BelmeRo.WS.CIslem;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using System.Data;

namespace BelmeRo.WS.BelmeRoServis
{
    /// <summary>
    /// Single means one object serves every client, so any field added to this class would be
    /// shared by concurrent calls.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class SrvGuncelBilgiSV : ISrvGuncelBilgiSV
    {
        public string CheckModul(CheckModulGType gType)
        {
            return new ServisUpdateCI().CheckModul(gType.ModulAd);

        }
        /// <summary>
        /// Returns the same list as GuncelModulList, built from the same fixed flags (true, true,
        /// false) whatever gType holds.
        /// </summary>
        public List<GuncelDosyaBilgisiCL> CheckModulList(CheckModulListGType gType)
        {
            return new ServisUpdateCI().CheckModulList(true, true, false);
        }
        public List<GuncelDosyaBilgisiCL> GuncelModulList()
        {
            return new ServisUpdateCI().CheckModulList(true, true, false);
        }

        public DataTable VtGuncelModulList(ServisIstek istek)
        {
            ServisIstekIslemCI.IstekKontrol(istek);
            return new ServisUpdateCI().VtGuncelModulList();
        }

        public DataTable VtGuncelModulYaz(ServisIstek istek)
        {
            ServisIstekIslemCI.IstekKontrol(istek);
            return new ServisUpdateCI().VtGuncelModulYaz();
        }

        public void ClientUpdateTimeSet(ServisIstek istek, int zaman)
        {
            ServisIstekIslemCI.IstekKontrol(istek);
            new ServisUpdateCI().ClientUpdateTimeSet(zaman);
        }

        public int ClientUpdateTimeGet(ServisIstek istek)
        {
            ServisIstekIslemCI.IstekKontrol(istek);
            return new ServisUpdateCI().ClientUpdateTimeGet();
        }
    }
}
