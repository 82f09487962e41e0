/*
 * Builds the EBYS database objects and their seed data. GetVtHazirla assembles the object
 * descriptions in a fixed order. GetVtOlustur first runs DenemeOlustur, then creates each listed
 * object through VtIslem, then one further object after the loop. After that it runs the ModObje
 * insert script and the role-parameter insert statements. It joins the texts that VtIslem returns
 * into one result string. GuvenlikSeviyesiTanım and DenemeOlustur each open and close their own
 * VtBaglan.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using static Ebys.WS.CVt.ModulObje;
using Oracle.DataAccess.Client;
using System;
using System.Collections.Generic;

namespace Ebys.WS.CVt
{
    public class VtOlustur : IVtOlustur
    {
        /// <summary>
        /// Read-only property that builds a new list, and new description objects, on every read;
        /// GetVtOlustur reads it once per call. Objects are created in the order of these Add
        /// calls. Moving an entry therefore changes what already exists when each later object is
        /// created.
        /// </summary>
        public List<VtObje> GetVtHazirla
        {
            get
            {
                var vtObjeler = new List<VtObje>();

                #region Personel
                vtObjeler.Add(new VtEbysKullaniciGrup().DorlezaVtObje());
                vtObjeler.Add(new VtEbysKullaniciRol().DorlezaVtObje());
                vtObjeler.Add(new VtEbysKullaniciRolParametre().DorlezaVtObje());
                vtObjeler.Add(new VtEbysKullaniciRolYetkilendirme().DorlezaVtObje());
                vtObjeler.Add(new VtEbysPersonelSdpYetki().DorlezaVtObje());

                vtObjeler.Add(new VtEbysSdp().DorlezaVtObje());
                vtObjeler.Add(new VtEbysSdpSikKullanilanlar().DorlezaVtObje());

                vtObjeler.Add(new VtEbysKurum().DorlezaVtObje());
                vtObjeler.Add(new VtEbysKurumSikKullanilanlar().DorlezaVtObje());
                vtObjeler.Add(new VtEbysKurumDagitimSablon().DorlezaVtObje());
                vtObjeler.Add(new VtEbysKurumTip().DorlezaVtObje());

                vtObjeler.Add(new VtEbysBelgeTur().DorlezaVtObje());
                vtObjeler.Add(new VtEbysBelgeDil().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEvrakTur().DorlezaVtObje());

                vtObjeler.Add(new VtEbysBirim().DorlezaVtObje());
                vtObjeler.Add(new VtEbysBirimSdpYetki().DorlezaVtObje());
                vtObjeler.Add(new VtEbysSemaBirim().DorlezaVtObje());

                vtObjeler.Add(new VtEbysUnvan().DorlezaVtObje());

                vtObjeler.Add(new VtEbysPersonel().DorlezaVtObje());
                vtObjeler.Add(new VtEbysPersonelBirim().DorlezaVtObje());
                vtObjeler.Add(new VtEbysPersonelBelgeErisim().DorlezaVtObje());
                vtObjeler.Add(new VtEbysPersonelRol().DorlezaVtObje());
                vtObjeler.Add(new VtEbysPersonelParametrikRol().DorlezaVtObje());
                vtObjeler.Add(new VtEbysPersonelGrup().DorlezaVtObje());
                vtObjeler.Add(new VtEbysPersonelKlasor().DorlezaVtObje());
                #endregion

                #region Evrak
                vtObjeler.Add(new VtEbysEvrak().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEvrakSdp().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEvrakArsiv().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEvrakKisiselArsiv().DorlezaVtObje());
                vtObjeler.Add(new VtEbysBirimYetki().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEvrakHavalePersonel().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEvrakZimmetPersonel().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEncumenMeclisKatilimPersonel().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEncumenMeclisKatilimSablon().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEncumenMeclisKatilimSablonDetay().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEvrakIlgi().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEvrakHavaleBirim().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEvrakHavaleKurum().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEvrakPosta().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEvrakPostaDetay().DorlezaVtObje());

                vtObjeler.Add(new VtEbysEvrakKontrol().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEvrakImzaIptalBilgi().DorlezaVtObje());

                vtObjeler.Add(new VtEbysImzaRota().DorlezaVtObje());
                vtObjeler.Add(new VtEbysImzaRotaDetay().DorlezaVtObje());
                #endregion

                #region Kurum Kapsamı
                vtObjeler.Add(new VtEbysBirimIletisim().DorlezaVtObje());

                vtObjeler.Add(new VtEbysKurumTipiDetsis().DorlezaVtObje());
                vtObjeler.Add(new VtEbysKurumYer().DorlezaVtObje());
                vtObjeler.Add(new VtEbysKurumYerTipi().DorlezaVtObje());
                vtObjeler.Add(new VtEbysKurumIletisim().DorlezaVtObje());
                #endregion

                #region İş Akış Kapsamı
                vtObjeler.Add(new VtEbysVekalet().DorlezaVtObje());
                #endregion

                #region Sabitler
                vtObjeler.Add(new VtEbysParametre().DorlezaVtObje());
                #endregion

                #region Kep Kapsamı
                vtObjeler.Add(new VtEbysKepKayit().DorlezaVtObje());
                #endregion


                #region Arşiv Kapsamı
                vtObjeler.Add(new VtArsivDosyalar().DorlezaVtObje());
                vtObjeler.Add(new VtArsivOCR().DorlezaVtObje());
                #endregion

                #region Üst Veri ve Dijital Arşiv
                vtObjeler.Add(new VtEbysUstVeri().DorlezaVtObje());
                vtObjeler.Add(new VtEbysBelgeUstVeri().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEvrakUstVeri().DorlezaVtObje());
                vtObjeler.Add(new VtEbysDjaEvrak().DorlezaVtObje());
                vtObjeler.Add(new VtDjaArsivDosyalar().DorlezaVtObje());
                #endregion

                #region E-İmza
                vtObjeler.Add(new VtEbysEImzaParametre().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEimzaGecersizAlgoritma().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEimzaBlackListAlgoritma().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEimzaBlackListSertifika().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEimzaLog().DorlezaVtObje());
                #endregion

                #region Mesaj Kapsamı
                vtObjeler.Add(new VtEbysMesaj().DorlezaVtObje());
                vtObjeler.Add(new VtEbysIcerikSablon().DorlezaVtObje());
                #endregion

                vtObjeler.Add(new VtEbysGuvenlikSeviyesi().DorlezaVtObje());

                vtObjeler.Add(new VtEbysSdpSaklamaPlani().DorlezaVtObje());
                vtObjeler.Add(new VtEbysSaklamaKodu().DorlezaVtObje());
                vtObjeler.Add(new VtEbysDosyaTasnifPlan().DorlezaVtObje());
                vtObjeler.Add(new VtEbysArsivFormat().DorlezaVtObje());
                vtObjeler.Add(new VtEbysArsivKonum().DorlezaVtObje());
                vtObjeler.Add(new VtEbysBirimArsiv().DorlezaVtObje());
                vtObjeler.Add(new VtEbysEvrakFizikiEkler().DorlezaVtObje());
                vtObjeler.Add(new VtEbysDjaEvrakFizikiEkler().DorlezaVtObje());
                
                #region Arşiv Klasörleme
                vtObjeler.Add(new VtEbysKlasorTip().DorlezaVtObje());
                vtObjeler.Add(new VtEbysArsivKlasor().DorlezaVtObje());
                vtObjeler.Add(new VtEbysKisiselArsiv().DorlezaVtObje());
                #endregion

                #region Arama
                vtObjeler.Add(new VtEbysEvrakAramaKriterleri().DorlezaVtObje());
                #endregion
                vtObjeler.Add(new VtEbysEvrakSablon().DorlezaVtObje());

                // The Fn_ and View_ entries come after most table entries. Only the two log
                // entries follow them.
                vtObjeler.Add(new Fn_GelenHavaleEdilenBirim().DorlezaVtObje());
                vtObjeler.Add(new Fn_ArsivKonumHiyarasi().DorlezaVtObje());

                vtObjeler.Add(new Fn_SdpKapalimi().DorlezaVtObje());
                vtObjeler.Add(new Fn_SdpHiyarasi().DorlezaVtObje());
                vtObjeler.Add(new Fn_KisiselArsivHiyarasi().DorlezaVtObje());
                vtObjeler.Add(new Fn_EvrakLogAciklama().DorlezaVtObje());
                vtObjeler.Add(new Fn_LogAksiyon().DorlezaVtObje());
                vtObjeler.Add(new View_Evrak().DorlezaVtObje());
                #region Log
                vtObjeler.Add(new VtEbysLog().DorlezaVtObje());
                vtObjeler.Add(new VtEbysTasimaLog().DorlezaVtObje());
                #endregion

                return vtObjeler;
            }
        }
        /// <summary>
        /// Returns every VtObjeOlustur result joined together, plus the result of the ModObje
        /// insert script. The role-parameter inserts add nothing to the returned text.
        /// </summary>
        public string GetVtOlustur()
        {
            // DenemeOlustur runs before the connection below is opened, on its own connection, and
            // swallows its own errors. A failed ALTER therefore never stops the build.
            DenemeOlustur();
            // Starts as null. C# string concatenation treats null as empty, so after the first +=
            // sonuc holds exactly that first result.
            string sonuc = null;
            var cmd = new VtBaglan();

            cmd.Open();

            VtIslem vtislem = new VtIslem();
            // Each VtObjeOlustur result is appended as it comes, so the returned text follows the
            // list order.
            foreach (var vtObje in GetVtHazirla)
            {
                sonuc += vtislem.VtObjeOlustur(vtObje);
            }
            // Its columns are read from EBYSUSTVERI's rows, so it is built once that table exists.
            sonuc += vtislem.VtObjeOlustur(new VtEbysDjaEvrakUstVeri().DorlezaVtObje());

            // The insert script runs only after every listed object and the extra one above have
            // been created.
            var insertSql = new ModObje().SqlInsert;

            sonuc += VtIslem.ExecuteNonQueryWithException(insertSql);

            // Any exception ends this whole step, whether it comes from the constructor, Insertsql
            // or a statement. Statements after the failing one are not run. The exception is
            // discarded, so cmd.Close and the return still happen.
            try
            {
                var s = new VtScEbyskKullaniciRolParametreOlustur();
                List<string> sorgu = s.Insertsql();
                // Example: Insertsql returns three statements and the second throws. The first is
                // applied, the third never runs, and nothing is added to sonuc.
                for (int x = 0; x < sorgu.Count; x++)
                {
                    VtIslem.ExecuteNonQueryWithException(sorgu[x].ToString());
                }
            }
            catch (Exception)
            {
            }
            cmd.Close();
            return sonuc;
        }

        /// <summary>
        /// Deletes IDs 1 to 6 before inserting them again. Running it twice therefore leaves the
        /// same six rows instead of failing on duplicate IDs.
        /// </summary>
        public void GuvenlikSeviyesiTanım()
        {
            BelmeRo.WS.Vt.VtBaglan cmd = new BelmeRo.WS.Vt.VtBaglan();
            cmd.Open();
            string queryString = @"";
            // For example, ID 2 gets SEVIYE 2 and SIRA 3. Across the six rows SIRA runs from 2 to
            // 7, and IDs 4 to 6 all get SEVIYE 0.
            queryString += @"DELETE FROM EBYSGUVENLIKSEVIYESI WHERE ID IN (1,2,3,4,5,6);
                    INSERT INTO EBYSGUVENLIKSEVIYESI (ID, ADI, SEVIYE, SIRA) VALUES (1, 'Çok Gizli',3,2);
                    INSERT INTO EBYSGUVENLIKSEVIYESI (ID, ADI, SEVIYE, SIRA) VALUES (2, 'Gizli', 2,3);
                    INSERT INTO EBYSGUVENLIKSEVIYESI (ID, ADI, SEVIYE, SIRA) VALUES (3, 'Hizmete Özel', 1,4);
                    INSERT INTO EBYSGUVENLIKSEVIYESI (ID, ADI, SEVIYE, SIRA) VALUES (4, 'Normal',0,5);
                    INSERT INTO EBYSGUVENLIKSEVIYESI (ID, ADI, SEVIYE, SIRA) VALUES (5, 'Tasnif Dışı', 0,6);
                    INSERT INTO EBYSGUVENLIKSEVIYESI (ID, ADI, SEVIYE, SIRA) VALUES (6, 'Özel',0,7);";
            cmd.CmdIslem.CommandText = queryString;
            // The statements run through ExecuteReader; the reader is only released, never read.
            OracleDataReader reader = cmd.CmdIslem.ExecuteReader();
            reader.Dispose();
            reader.Close();
            cmd.Close();
        }
        /// <summary>
        /// Adds EBYSEVRAKTURID to DORLEZADOC.EBYSDOSYALAR; any error, including the column already
        /// being there, is ignored.
        /// </summary>
        public void DenemeOlustur()
        {
            try
            {
                BelmeRo.WS.Vt.VtBaglan cmd = new BelmeRo.WS.Vt.VtBaglan();
                cmd.Open();
                string queryString = @"";
                queryString += @"ALTER TABLE DORLEZADOC.EBYSDOSYALAR
                ADD EBYSEVRAKTURID NUMBER(18)";

                cmd.CmdIslem.CommandText = queryString;
                // The reader exists only to execute the ALTER and is released at once.
                OracleDataReader reader = cmd.CmdIslem.ExecuteReader();
                reader.Dispose();
                reader.Close();
                cmd.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
