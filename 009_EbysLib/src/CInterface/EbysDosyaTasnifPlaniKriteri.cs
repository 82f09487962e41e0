/*
 * Serializable property bag that carries a ServisIstek with filter values and holds no logic, so
 * unset numbers read 0, unset dates read null, and Istek stays null until a caller assigns it.
 */
using System;
using System.ServiceModel;
using Ebys.Lib.CLib;
using BelmeRo.Lib.CIstek;

namespace Ebys.Lib.CInterface
{
    [Serializable]   
    public class EbysDosyaTasnifPlaniKriteri
    {         
        public ServisIstek Istek { get; set; }

        public long KlasorTur { get; set; }
        public DateTime? BslAcmaTarihi { get; set; }
        public DateTime? BtsAcmaTarihi { get; set; }
        public DateTime? BslKapamaTarihi { get; set; }
        public DateTime? BtsKapamaTarihi { get; set; }
        public int KullaniciIdler { get; set; }
        public int GuvenlikSeviyesi { get; set; }
    }
}
