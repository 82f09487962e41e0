using System;
using System.Data;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Container for the physical attachments of a digital archive document.
    /// </summary>
    public class EbysDjaEvrakFizikiEklerType
    {
        public EbysDjaEvrakFizikiEklerBean EbysEvrakFizikiEklerBilgisi = new EbysDjaEvrakFizikiEklerBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public EbysDjaEvrakFizikiEklerType()
        {
            EbysEvrakFizikiEklerBilgisi = new EbysDjaEvrakFizikiEklerBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
