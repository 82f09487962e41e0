/*
 * WCF service, one instance for all calls, that reads and saves Sabit entries and report records,
 * looks reports up by Id or by button and user, and cancels them. Each method passes gType.Istek
 * to ServisIstekIslemCI.IstekKontrol first, then calls a new RaporFormatCI. The answer is wrapped
 * in a fresh RaporFormatType, so no field of the request other than what Rapor returns is echoed
 * back.
 */
using BelmeRo.Lib.CInterface;
using BelmeRo.WS.CIslem;
using System.ServiceModel;
using System.Data;

namespace BelmeRo.WS.BelmeRoServis
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class SrvRaporFormatSV : ISrvRaporFormatSV
    {
        #region Sabit

        public RaporFormatType SabitOku(RaporFormatType gType)
        {
            RaporFormatType retval = new RaporFormatType();
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            retval.Rapor = new RaporFormatCI().SabitOku(gType.Rapor);
            return retval;
        }
        public RaporFormatType SabitKayit(RaporFormatType gType)
        {
            RaporFormatType retval = new RaporFormatType();
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            retval.Rapor = new RaporFormatCI().SabitKayit(gType.Rapor);
            return retval;
        }
        public DataTable SabitDetayTable(RaporFormatType gType)
        {
            DataTable retval = new DataTable();
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            retval = new RaporFormatCI().SabitDetayTable(gType.Rapor);
            return retval;
        }
        /// <summary>
        /// Returns RaporFormatCI's bool directly rather than a wrapper.
        /// </summary>
        public bool SabitUpdate(RaporFormatType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            return new RaporFormatCI().SabitUpdate(gType.Rapor);
        }

        #endregion

        #region RaporOku

        public RaporFormatType RaporOkuId(RaporFormatType gType)
        {
            RaporFormatType retval = new RaporFormatType();
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            retval.Rapor = new RaporFormatCI().RaporOkuId(gType.Rapor.Id);
            return retval;
        }
        public RaporFormatType RaporOkuKey(RaporFormatType gType)
        {
            RaporFormatType retval = new RaporFormatType();
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            // The report is looked up by the pair ButtonId and KullaniciId rather than by Id.
            retval.Rapor = new RaporFormatCI().RaporOkuKey(gType.Rapor.ButtonId, gType.Rapor.KullaniciId);
            return retval;
        }
        public RaporFormatType RaporKayit(RaporFormatType gType)
        {
            RaporFormatType retval = new RaporFormatType();
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            // Unlike the other calls, saving also receives the request itself alongside the
            // report.
            retval.Rapor = new RaporFormatCI().RaporKayit(gType.Rapor, gType.Istek);
            return retval;
        }
        public RaporFormatType RaporIptal(RaporFormatType gType)
        {
            RaporFormatType retval = new RaporFormatType();
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            // Nothing from the cancel is returned; the caller receives an empty RaporFormatType
            // with no Rapor assigned.
            new RaporFormatCI().RaporIptal(gType.Rapor.Id);
            return retval;
        }
        #endregion

    }
}
