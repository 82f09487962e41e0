/*
 * Defines the Banka Tahsilat Mesaj exchange. The GType carries the sorgu, a DorlezaReferansNo,
 * BankaMesaj, DorlezaMesaj and a BankaDurum int. The CType returns only an EMobilHataCL.
 */
using System;
using System.Data.SqlClient;
using Tahsilat.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace Tahsilat.Lib.EMobil.Type
{
    public class EMobilBankaTahsilatMesajGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public string DorlezaReferansNo { get; set; }
        public string BankaMesaj { get; set; }
        public string DorlezaMesaj { get; set; }
        /// <summary>
        /// BankaDurum starts at zero, and the three strings start empty, not null.
        /// </summary>
        public int BankaDurum { get; set; }


        public EMobilBankaTahsilatMesajGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            DorlezaReferansNo = "";
            BankaMesaj = "";
            DorlezaMesaj = "";
            BankaDurum = 0;
        }
    }
    public class EMobilBankaTahsilatMesajCType
    {
        public EMobilHataCL HataCLib { get; set; }
        public EMobilBankaTahsilatMesajCType()
        {
            HataCLib = new EMobilHataCL();
        }
    }
}
