/*
 * Serializable carrier pairing a ServisIstek with a RaporFormatType and an UpdateSonuc flag. The
 * constructor recreates both objects and clears the flag, which is the same state the field
 * initializers already produce.
 */
using System;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class DestekHacizRaporType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public BelmeRo.Lib.CInterface.RaporFormatType RaporFormatType = new BelmeRo.Lib.CInterface.RaporFormatType();
        public bool UpdateSonuc = false;
        public DestekHacizRaporType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            RaporFormatType = new BelmeRo.Lib.CInterface.RaporFormatType();
            UpdateSonuc = false;
        }
    }
}
