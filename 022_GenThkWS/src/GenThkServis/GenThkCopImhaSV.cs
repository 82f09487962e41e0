/*
 * Serves the CopImha records: lookup tables for the entry screen, registry and last-sequence
 * lookups, reading a record by composite key or by id, positioning, saving and cancelling. Every
 * method builds a fresh GenThkCopImhaType as its reply and calls IstekKontrol with the request's
 * ServisKontrol before touching any data. Validation failures do not throw. They set IslemSonuc to
 * true, put a message in IslemSonucAciklama and return early, so callers must check that flag.
 * Lookup tables travel back in the reply's Data DataSet in the order they are added.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Data;

namespace GenThk.WS.GenThkServis
{
    public class GenThkCopImhaSV : GenThk.Lib.CInterface.IGenThkCopImhaSV
    {
        /// <summary>
        /// Fills Data with two tables, always in this order: the region list first, then the tax
        /// items linked to the CopImha declaration type taken from GelirBeyanTipleri.
        /// </summary>
        public global::GenThk.Lib.CInterface.GenThkCopImhaType SabitYukleme(global::GenThk.Lib.CInterface.GenThkCopImhaType pType)
        {
            GenThk.Lib.CInterface.GenThkCopImhaType _rType = new GenThk.Lib.CInterface.GenThkCopImhaType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable _table = new DataTable();


            _table = (new SabitTanitimlar.WS.CIslem.SbtBolgeCI().BolgeListe(1, 0, ""));
            _rType.Data.Tables.Add(_table);


            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri _Beyan = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();

            _table = (new SabitTanitimlar.WS.CIslem.SbtBeyanTipiVergiKalemiCI().BeyanTipineGoreVergiKalemleri(_Beyan.BeyanTipi_CopImha));
            _rType.Data.Tables.Add(_table);

            return _rType;
        }

        /// <summary>
        /// Reads the registry by its code. The last sequence number is fetched only when the
        /// registry exists, and it is keyed by the registry's internal Id rather than the code, so
        /// for an unknown code SonSira keeps its default.
        /// </summary>
        public global::GenThk.Lib.CInterface.GenThkCopImhaType SicilOkuKey(global::GenThk.Lib.CInterface.GenThkCopImhaType pType)
        {
            GenThk.Lib.CInterface.GenThkCopImhaType _rType = new GenThk.Lib.CInterface.GenThkCopImhaType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            _rType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);

            if (_rType.Sicil.KayitVarmi == true)
            {
                _rType.SonSira = new GenThk.WS.CIslem.GenThkCopImhaCI().OkuSonSira(pType.BolgeId, _rType.Sicil.Id, pType.VergiKalemiId, pType.Yili);
            }
            return _rType;
        }

        public global::GenThk.Lib.CInterface.GenThkCopImhaType CopImhaOku(string komut, global::GenThk.Lib.CInterface.GenThkCopImhaType pType)
        {
            GenThk.Lib.CInterface.GenThkCopImhaType _rType = new GenThk.Lib.CInterface.GenThkCopImhaType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The checks run in a fixed order: region, year, tax item, code, registry existence,
            // sequence. The first failure returns with its own message, so only one problem is
            // reported. Example: with Yili 0 and Sira 0, only the year message comes back.
            if (komut == "KEY")
            {
                SabitTanitimlar.Lib.CLib.SbtBolgeCL _Bolge = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pType.BolgeId);
                if (_Bolge.KayitVarmi == false)
                {
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = "Bölge tanımlı değil(GenThkCopImhaSV.Svc_CopImhaOku)";
                    return _rType;
                }

                if (pType.Yili <= 0)
                {
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = "İşlem yılı tanımlı değil(GenThkCopImhaSV.Svc_CopImhaOku)";
                    return _rType;
                }

                if (pType.VergiKalemiId <= 0)
                {
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = "Vergi kalemi tanımlı değil(GenThkCopImhaSV.Svc_CopImhaOku)";
                    return _rType;
                }

                if (pType.SicilKodu <= 0)
                {
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = "Sicil kodu tanımlı değil(GenThkCopImhaSV.Svc_CopImhaOku)";
                    return _rType;
                }



                // The registry must be read before the record, because the record lookup below
                // needs Sicil.Id and not the code the client sent.
                _rType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
                if (_rType.Sicil.KayitVarmi == false)
                {
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = "Sicil kodu tanımlı değil(GenThkCopImhaSV.Svc_CopImhaOku)";
                    return _rType;
                }


                if (pType.Sira <= 0)
                {
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = "İşlem sırası tanımlı değil(GenThkCopImhaSV.Svc_CopImhaOku)";
                    return _rType;
                }

                // The record is found by the composite key of region, registry Id, tax item, year
                // and sequence, and the price groups of the same region are attached to Data.
                _rType.CopImha = (new GenThk.WS.CIslem.GenThkCopImhaCI().OkuKey(pType.BolgeId, _rType.Sicil.Id, pType.VergiKalemiId, pType.Yili, pType.Sira));

                DataTable _Table2 = new DataTable();
                _Table2 = (new SabitTanitimlar.WS.CIslem.SbtFiyatGrubuCI().FiyatGrubuTableListe(pType.BolgeId, 1, 0, ""));
                _rType.Data.Tables.Add(_Table2);


            }
            // The "ID" branch skips all validation and takes the region and the registry from the
            // stored record, not from the request. A komut other than "KEY" or "ID" returns an
            // empty reply without setting the error flag.
            if (komut == "ID")
            {
                _rType.CopImha = (new GenThk.WS.CIslem.GenThkCopImhaCI().OkuId(pType.CopImhaId));

                _rType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(_rType.CopImha.SicilId);

                DataTable _Table3 = new DataTable();
                _Table3 = (new SabitTanitimlar.WS.CIslem.SbtFiyatGrubuCI().FiyatGrubuTableListe(_rType.CopImha.BolgeId, 1, 0, ""));
                _rType.Data.Tables.Add(_Table3);
            }

            return _rType;
        }

        public global::GenThk.Lib.CInterface.GenThkCopImhaType KayitKonumlan(string komut, global::GenThk.Lib.CInterface.GenThkCopImhaType pType)
        {
            GenThk.Lib.CInterface.GenThkCopImhaType _rType = new GenThk.Lib.CInterface.GenThkCopImhaType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Resolves a record id from the command and the key fields, passing the registry code
            // rather than its Id, then reloads the full record and its registry by that id so the
            // reply holds stored values.
            _rType.CopImhaId = new GenThk.WS.CIslem.GenThkCopImhaCI().KayitKonumlan( komut,  pType.BolgeId, pType.SicilKodu, pType.VergiKalemiId, pType.Yili, pType.Sira);
           
                 _rType.CopImha = new GenThk.WS.CIslem.GenThkCopImhaCI().OkuId(_rType.CopImhaId);

            _rType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(_rType.CopImha.SicilId);

                return _rType;

            
        }

        public global::GenThk.Lib.CInterface.GenThkCopImhaType Kayit(global::GenThk.Lib.CInterface.GenThkCopImhaType pType)
        {
            GenThk.Lib.CInterface.GenThkCopImhaType _rType = new GenThk.Lib.CInterface.GenThkCopImhaType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string _LogIslemNo = (Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks));

            // Uses the same checks as the KEY branch of CopImhaOku. The region is taken from
            // pType.CopImha.BolgeId, while year, tax item, code and sequence come from the
            // top-level pType fields.
            SabitTanitimlar.Lib.CLib.SbtBolgeCL _Bolge = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pType.CopImha.BolgeId);
            if (_Bolge.KayitVarmi == false)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Bölge tanımlı değil(GenThkCopImhaSV.Svc_Kayit)";
                return _rType;
            }

            if (pType.Yili <= 0)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "İşlem yılı tanımlı değil(GenThkCopImhaSV.Svc_Kayit)";
                return _rType;
            }

            if (pType.VergiKalemiId <= 0)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Vergi kalemi tanımlı değil(GenThkCopImhaSV.Svc_Kayit)";
                return _rType;
            }

            if (pType.SicilKodu <= 0)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Sicil kodu tanımlı değil(GenThkCopImhaSV.Svc_Kayit)";
                return _rType;
            }

            _rType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
            if (_rType.Sicil.KayitVarmi == false)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Sicil kodu tanımlı değil(GenThkCopImhaSV.Svc_Kayit)";
                return _rType;
            }

            if (pType.Sira <= 0)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "İşlem sırası tanımlı değil(GenThkCopImhaSV.Svc_Kayit)";
                return _rType;
            }


            // The entry date must convert to a valid date. Otherwise the save is refused before
            // anything is written.
            if (Kent.Common.ObjeDonustur.KentIsDate(pType.CopImha.Tarih) == false)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Tahakkuk tarihi boş geçilemez(GenThkCopImhaSV.Svc_Kayit)";
                return _rType;
            }

            // Each assignment inside the call sets the field and also passes the assigned value to
            // SetDegisenler. The registry Id found by code overwrites any SicilId the client sent,
            // and the log number built from the current tick count is stamped on the record.
            pType.CopImha.SetDegisenler(pType.CopImha.SicilId = _rType.Sicil.Id);
            pType.CopImha.SetDegisenler(pType.CopImha.LogIslemNo = _LogIslemNo);
           
            // When KayitEdildimi is false, the message from the save is copied into
            // IslemSonucAciklama. The returned record is placed in the reply either way.
            _rType.CopImha = new GenThk.WS.CIslem.GenThkCopImhaCI().Kayit(pType.CopImha, pType.ServisKontrol);
            if (_rType.CopImha.KayitEdildimi == false)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = _rType.CopImha.SonucAciklama;
                return _rType;
            }

            return _rType;
        }

        public global::GenThk.Lib.CInterface.GenThkCopImhaType Iptal(global::GenThk.Lib.CInterface.GenThkCopImhaType pType)
        {
            GenThk.Lib.CInterface.GenThkCopImhaType _rType = new GenThk.Lib.CInterface.GenThkCopImhaType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            _rType.CopImha = new GenThk.WS.CIslem.GenThkCopImhaCI().Iptal(pType.CopImhaId, pType.ServisKontrol);
            // Any non-empty SonucAciklama from the cancel call counts as a failure and is passed
            // on as the reply's message.
            if (_rType.CopImha.SonucAciklama.Length > 0)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = _rType.CopImha.SonucAciklama;
                return _rType;
            }

            return _rType;
        }
    }
}
