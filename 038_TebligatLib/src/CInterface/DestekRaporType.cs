/*
 * Serializable carrier of a ServisIstek, a RaporFormatType and an UpdateSonuc flag. The
 * constructor builds new instances of both objects and sets the flag to false, repeating what the
 * field initializers did.
 */
using System;
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CIstek;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class DestekRaporType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public BelmeRo.Lib.CInterface.RaporFormatType RaporFormatType = new BelmeRo.Lib.CInterface.RaporFormatType();
        public bool UpdateSonuc = false;
        public DestekRaporType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            RaporFormatType = new BelmeRo.Lib.CInterface.RaporFormatType();
            UpdateSonuc = false;
        }
    }
}
