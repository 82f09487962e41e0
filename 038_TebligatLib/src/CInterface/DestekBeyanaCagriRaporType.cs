/*
 * Serializable carrier for a report call: an aramaKodu, a RaporFormatType, an UpdateSonuc flag
 * that starts false, and a ServisIstek; the constructor replaces both object fields with new
 * instances.
 */
using System;
using System.Data.SqlClient;
using Kent.Common;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;
using Tebligat.Lib.CInterface;
using Tebligat.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class DestekBeyanaCagriRaporType
    {
        public long aramaKodu { get; set; }

        public ServisIstek ServisKontrol = new ServisIstek();
        public RaporFormatType RaporFormatType = new RaporFormatType();
        public bool UpdateSonuc=false;

        public DestekBeyanaCagriRaporType()
        {
            ServisKontrol = new ServisIstek();
            RaporFormatType = new RaporFormatType();
            UpdateSonuc = false;
        }
    }
}
