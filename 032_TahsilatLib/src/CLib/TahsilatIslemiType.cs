/*
 * Groups everything one desk collection passes between steps into a single mutable object with
 * public fields. These cover the payer lookup keys, the desk and receipt state, the computed
 * receipt numbers, and the receipt counts and totals per payment kind. Reference fields start with
 * new empty instances, so a fresh object can be filled without null checks. No logic runs here;
 * callers read and write the fields directly.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Tahsilat.Lib.CLib
{
    /// <summary>
    /// Carries a desk collection: the desk and receipt settings of the screen, the payer found
    /// by register code, subscriber, plate or express desk number, the debts chosen to pay, and
    /// the receipt summaries by payment kind. IslemSonuc true means IslemSonucAciklama holds an
    /// error.
    /// </summary>
    public class TahsilatIslemiType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        /// <summary>
        /// 1 and 2 read the payer by register code, 3 by plate, 5 through the express desk.
        /// </summary>
        public int IslemTuru = 0;
        /// <summary>
        /// Payer lookup inputs; which of them are read depends on IslemTuru.
        /// </summary>
        public long BolgeId = 0;
        public long SicilKodu = 0;
        public long AboneKodu = 0;
        public long IslemNosu = 0;
        /// <summary>
        /// The plate is split into three fields: two numeric and one text.
        /// </summary>
        public int Plaka1 = 0;
        public string Plaka2 = "";
        public int Plaka3 = 0;
        public bool PlakaVarmi = false;
        public int PlakaSicilSayisi = 0;
        public long PlakaSicilKodu = 0;
        public long PlakaSicilId = 0;
        /// <summary>
        /// Nullable, so an unset payment date stays distinct from a real one; the Vezne dates below
        /// work the same way.
        /// </summary>
        public DateTime? OdemeTarihi = null;
        public int EmlakBorcSekli = 0;

        /// <summary>
        /// Vezne fields hold the desk's receipt and payment settings for this collection.
        /// </summary>
        public string VezneBorcTuru = "";
        public DateTime? VezneMakbuzTarihi = null;
        public string VezneMakbuzSeri = "";
        public long VezneMakbuzNosu = 0;
        /// <summary>
        /// 1 cuts numbered receipts; any other value numbers them after the last receipt header.
        /// </summary>
        public int VezneMakbuzKesilirmi = 0;
        public int VezneOdemeSekli = 0;
        public int VezneOdemeTipi = 0;
        public string VezneOdemeNosu = "";
        public long VezneBankaOdemeId = 0;
        public long VezneSonKestigiMakbuzNo = 0;
        public DateTime? VezneSonKestigiTarih = null;
        public bool VezneKesecegiMakbuzSistemdeKayitlimi = false;
        public string MakbuzMesaji = "";

        /// <summary>
        /// Receipt series, numbers and sum as computed for this collection, kept apart from the
        /// desk's own Vezne values.
        /// </summary>
        public string HesaplananMakbuzSeri = "";
        public long HesaplananIlkMakbuzNosu = 0;
        public long HesaplananSonMakbuzNosu = 0;
        public long HesaplananMakbuzNosu = 0;
        public decimal HesaplananMakbuzToplami = 0;

        /// <summary>
        /// Each payment kind has an int count and a decimal total, plus a Kredi count and total.
        /// For example, MakbuzBankaAdet pairs with MakbuzBankaToplam. MakbuzIptal has no Kredi
        /// pair, and MakbuzToplamAdet with MakbuzToplam close the list.
        /// </summary>
        public int MakbuzNormalAdet = 0;
        public decimal MakbuzNormalToplam = 0;
        public int MakbuzNormalAdetKredi = 0;
        public decimal MakbuzNormalToplamKredi = 0;
        public int MakbuzBankaAdet = 0;
        public decimal MakbuzBankaToplam = 0;
        public int MakbuzBankaAdetKredi = 0;
        public decimal MakbuzBankaToplamKredi = 0;
        public int MakbuzKrediKartiAdet = 0;
        public decimal MakbuzKrediKartiToplam = 0;
        public int MakbuzKrediKartiAdetKredi = 0;
        public decimal MakbuzKrediKartiToplamKredi = 0;
        public int MakbuzPostaCekiAdet = 0;
        public decimal MakbuzPostaCekiToplam = 0;
        public int MakbuzPostaCekiAdetKredi = 0;
        public decimal MakbuzPostaCekiToplamKredi = 0;
        public int MakbuzMahsupAdet = 0;
        public decimal MakbuzMahsupToplam = 0;
        public int MakbuzMahsupAdetKredi = 0;
        public decimal MakbuzMahsupToplamKredi = 0;
        public int MakbuzIcraMahsupAdet = 0;
        public decimal MakbuzIcraMahsupToplam = 0;
        public int MakbuzIcraMahsupAdetKredi = 0;
        public decimal MakbuzIcraMahsupToplamKredi = 0;
        public int MakbuzYevmiyeAdet = 0;
        public decimal MakbuzYevmiyeToplam = 0;
        public int MakbuzYevmiyeAdetKredi = 0;
        public decimal MakbuzYevmiyeToplamKredi = 0;
        public int MakbuzElMakbuzuAdet = 0;
        public decimal MakbuzElMakbuzuToplam = 0;
        public int MakbuzElMakbuzuAdetKredi = 0;
        public decimal MakbuzElMakbuzuToplamKredi = 0;
        public int MakbuzIptalAdet = 0;
        public decimal MakbuzIptalToplam = 0;
        public int MakbuzToplamAdet = 0;
        public decimal MakbuzToplam = 0;

        /// <summary>
        /// These are created here, so each instance owns its own objects and lists. Assigning
        /// another instance's object or list shares it rather than copying it.
        /// </summary>
        public TahsilatVezneCL Vezne = new TahsilatVezneCL();
        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
        public BireyKurum.Lib.CLib.BvkBeyanCL Beyan = new BireyKurum.Lib.CLib.BvkBeyanCL();
        public BireyKurum.Lib.CLib.BvkBeyanDetayEkspresVezneCL EkspresVezne = new BireyKurum.Lib.CLib.BvkBeyanDetayEkspresVezneCL();
        public List<CLib.TahsilatBorcSecilenler> TahsilatBorcSecilenler = new List<CLib.TahsilatBorcSecilenler>();
        /// <summary>
        /// Holds TahsilatGenelParametreCL rows and is empty until a caller fills it.
        /// </summary>
        public List<CLib.TahsilatGenelParametreCL> TahsilatParametreList = new List<CLib.TahsilatGenelParametreCL>();
        /// <summary>
        /// Starts as an empty DataSet with no tables.
        /// </summary>
        public DataSet Data = new DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
    }
}
