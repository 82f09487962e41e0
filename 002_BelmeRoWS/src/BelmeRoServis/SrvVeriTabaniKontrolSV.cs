/*
 * Serves database-structure checks as one shared instance. GetUserObjects checks the request, then
 * returns the objects of the requested type. VtKarsilastir builds the expected object model and
 * passes it to VtIslem.VtObjeOlustur. It then compares tables and all triggers through
 * VeriTabaniKontrolCI.
 */
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CLib;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CVt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BelmeRo.WS.BelmeRoServis
{
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.Single)]
    public class SrvVeriTabaniKontrolSV : ISrvVeriTabaniKontrolSV
    {
        public DataTable GetUserObjects(BelmeRo.Lib.CIstek.ServisIstek Istek, BelmeRo.Lib.CLib.VtObjeTur ty)
        {
            ServisIstekIslemCI.IstekKontrol(Istek);

            return VeriTabaniKontrolCI.GetUserObjects(ty);
        }

        /// <summary>
        /// Takes no request and returns nothing, so its outcome shows only through what
        /// VeriTabaniKontrolCI does.
        /// </summary>
        public void VtKarsilastir()
        {
            var belmeRoVeriTaban = new VtServisKentNesne().DorlezaVtObje();
            new VtIslem().VtObjeOlustur(belmeRoVeriTaban);
            var oKarsilastir = new VeriTabaniKontrolCI();
            oKarsilastir.VtKarsilastir(new List<VtObjeTur>()
            {
                VtObjeTur.TABLE,
                VtObjeTur.TriggerTum
            });
        }
    }
}
