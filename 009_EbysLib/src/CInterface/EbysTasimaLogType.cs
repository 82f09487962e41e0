/*
 * Carries one move log record with its ServisIstek, the aramaTuru, aramaKodu and aramaAdi search
 * fields, and a DataSet for list results; unlike most of its sibling types it has no result flag
 * or message.
 */
using System;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// Request and response container for move log records (EBYSTASIMALOG).
    /// </summary>
    public class EbysTasimaLogType
    {
        public EbysTasimaLogBean EbysTasimaLogBilgisi = new EbysTasimaLogBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";

        public DataSet gridListe = new DataSet();

        public EbysTasimaLogType()
        {
            EbysTasimaLogBilgisi = new EbysTasimaLogBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
