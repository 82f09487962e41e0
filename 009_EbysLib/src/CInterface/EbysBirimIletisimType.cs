/*
 * Wraps a unit's contact bean with a ServisIstek for a service call; unlike its sibling types it
 * has no result flag, no search fields and no DataSet.
 */
using System;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// Container for the contact record of a unit (EBYSBIRIMILETISIM).
    /// </summary>
    public class EbysBirimIletisimType
    {
        public EbysBirimIletisimBean EbysBirimIletisimBilgisi = new EbysBirimIletisimBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public EbysBirimIletisimType()
        {
            EbysBirimIletisimBilgisi = new EbysBirimIletisimBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
