/*
 * Dispatches on a case-sensitive command string: OKU reads the general parameters with their tax
 * item, VERGIOKU looks up a tax item by code, and KAYIT saves. Every call first stamps a log
 * number built from the current tick count, and any other command returns null.
 */
using System;
using Ctv.Lib.CInterface;
using Kent.Common;
using DbSabitTanitim = SabitTanitimlar.WS.CIslem;

namespace Ctv.WS.CtvServis {
    public class CtvGenelParametreSV : ICtvGenelParametreSV {
        public CtvGenelParametreType Islem(string komut, CtvGenelParametreType pType) {
            string logId = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The assignment yields logId, so SetDegisenler receives the same value just stored in
            // LogIslemNo.
            pType.GenelParametre.SetDegisenler(pType.GenelParametre.LogIslemNo = logId);
            var cType = new CtvGenelParametreType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKU") {
                cType.GenelParametre = new CIslem.CtvGenelParametreCI().Oku();
                // The tax item Id comes from the parameters read on the line above.
                cType.VergiKalemi = new DbSabitTanitim.SbtVergiKalemiCI().OkuId(cType.GenelParametre.VergiKalemiIdCtv);
                return cType;
            }
            if (komut == "VERGIOKU") {
                cType.VergiKalemi = new DbSabitTanitim.SbtVergiKalemiCI().OkuKey(pType.CtvKodu);
                return cType;
            }
            if (komut == "KAYIT") {
                cType.GenelParametre = new CIslem.CtvGenelParametreCI().Kayit(pType.GenelParametre, pType.ServisKontrol);
                // Any non-empty SonucAciklama sets IslemSonuc and copies the text; an empty one
                // leaves both at their defaults.
                if (cType.GenelParametre.SonucAciklama.Length > 0) {
                    cType.IslemSonuc = true;
                    cType.IslemSonucAciklama = cType.GenelParametre.SonucAciklama;
                }
                return cType;
            }
            return null;
        }
    }
}
