/*
 * Request shape for a tax price list: region, year and tax group as public fields, plus a query
 * object created in the constructor so it is not null after construction.
 */
using BelmeRo.Lib.EMobil.Lib;
using GenThk.Lib.EMobil.Lib;
using System;

namespace GenThk.Lib.EMobil.Type
    {
    public class EMobilGenThkVergiFiyatListeGType
        {
        public long BolgeId = 0;
        public int Yili = 0;
        public long VergiGrubuId = 0;
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }

        public EMobilGenThkVergiFiyatListeGType()
            {
            KurumSorguCLib = new EMobilKurumSorguCL();
            BolgeId = 0;
            Yili = 0;
            VergiGrubuId = 0;
            }
        }
    }
