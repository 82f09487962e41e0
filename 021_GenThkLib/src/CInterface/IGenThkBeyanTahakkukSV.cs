/*
 * Declares the WCF contract for a service in which every operation except MesaiTarihi passes a
 * GenThkBeyanTahakkukType both ways. Each call sends one object with its fields filled and reads
 * the answer from the object returned. The operations cover lookups by id or key (sicil, tax item,
 * ceza, kabahat), loaders for tax-item lists, a parameter read, and record changes. The changes go
 * through Kayit, KayitKonumlan, BeyanIptal and GenThkTahakkukIptal.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using System;
using System.ServiceModel;

namespace GenThk.Lib.CInterface
{
    [ServiceContract]
    public interface IGenThkBeyanTahakkukSV
    {
        /// <summary>
        /// This is the only operation that skips the carrier type: it takes a DateTime and returns
        /// a DateTime directly.
        /// </summary>
        [OperationContract]
        DateTime MesaiTarihi(DateTime pTarih);

        [OperationContract]
        GenThkBeyanTahakkukType SabitYukleme(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType GenThkTahakkukIptal(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType AdresNoOku(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType SicilOkuId(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType SicilOkuKey(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType SicilBeyanSira(GenThkBeyanTahakkukType pType);
        /// <summary>
        /// Takes komut as its own parameter beside the carrier, the same shape as KayitKonumlan
        /// below.
        /// </summary>
        [OperationContract]
        GenThkBeyanTahakkukType BeyanOku(string komut, GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType VergiOkuId(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType VergiOkuKey(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType BeyanTipineGoreVergiKalemleri(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType OtobusBiletGoreVergiKalemleri(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType OtobusBiletGoreVergiKalemleriOkuId(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType SulamaSuyuVergiKalemleri(GenThkBeyanTahakkukType pType);

        [OperationContract]
        GenThkBeyanTahakkukType GenThkParametreOku(GenThkBeyanTahakkukType pType);
        /// <summary>
        /// Ceza lookups come as separate Id and Key operations, like the sicil, tax item and
        /// kabahat lookups. CezaTutanakOkuKey adds a third, key-only form.
        /// </summary>
        [OperationContract]
        GenThkBeyanTahakkukType CezaOkuId(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType CezaOkuKey(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType CezaTutanakOkuKey(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType KabahatOkuId(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType KabahatOkuKey(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType KayitKonumlan(string komut, GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType Kayit(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType BeyanIptal(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType BinaKpsNoOku(GenThkBeyanTahakkukType pType);
        [OperationContract]
        GenThkBeyanTahakkukType MahalleSokakFiyat(GenThkBeyanTahakkukType pType);

  
    }
}
