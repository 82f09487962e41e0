using System;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// Request container for the log service.
    /// </summary>
    public class EbysLogType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public EbysLogType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
