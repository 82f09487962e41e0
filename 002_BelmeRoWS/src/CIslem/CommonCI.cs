/*
 * Exposes configuration values and a user's active duties as static members. Every configuration
 * property builds and reads a fresh DorlezaConfig, so nothing is cached between calls. AktifGorev
 * runs one query and returns a table named GOREV.
 */
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;

namespace BelmeRo.WS.CIslem
{
    public static class CommonCI
    {
        /// <summary>
        /// Each get constructs a new DorlezaConfig and calls DorlezaConfigOku on it, so reading
        /// this property twice reads the configuration twice, and LisansKodu and both URL lists pay
        /// that cost on every access.
        /// </summary>
        public static DorlezaConfig DorlezaConfig
        {
            get
            {
                DorlezaConfig cfg = new DorlezaConfig();
                cfg.DorlezaConfigOku();

                return cfg;
            }
        }

        public static string LisansKodu
        {
            get
            {
                return DorlezaConfig.LisansKodu;
            }
        }

        /// <summary>
        /// GetServiceUrl receives true here and false in ServisAdresleriRemote; both read from a
        /// freshly loaded DorlezaConfig.
        /// </summary>
        public static List<ServiceUrl> ServisAdresleri
        {
            get
            {
                List<ServiceUrl> serviceUrls = DorlezaConfig.GetServiceUrl(true);

                return serviceUrls;
            }
        }

        public static List<ServiceUrl> ServisAdresleriRemote
        {
            get
            {
                List<ServiceUrl> serviceUrls = DorlezaConfig.GetServiceUrl(false);

                return serviceUrls;
            }
        }

        #region Görev

        /// <summary>
        /// Returns one row per unit the service user is assigned to, with ADI built as the unit
        /// name followed by the title in parentheses, such as 'X ( Y )', plus the VEKILMI flag.
        /// Although the joins are LEFT JOINs, the WHERE on K.ID drops every row with no matching
        /// service user, so an unknown id yields an empty table.
        /// </summary>
        public static DataTable AktifGorev(long kullaniciId)
        {
            var sql = string.Format($@"SELECT B.ID, B.ADI || ' ( ' || U.ADI || ' )' ADI, P.VEKILMI
                                            FROM EBYSSEMAYONETIM Y
                                            LEFT JOIN SBTBIRIM B ON Y.SBTBIRIMID = B.ID
                                            LEFT JOIN EBYSSEMAYONETIMPERSONEL P ON Y.ID = P.EBYSSEMAYONETIMID
                                            LEFT JOIN SBTUNVAN U ON P.SBTUNVANID = U.ID
                                            LEFT JOIN BVKSICIL S ON P.BVKSICILID  = S.ID 
                                            LEFT JOIN SERVISKULLANICI K ON S.ID = K.SICILID
                                            WHERE K.ID = {Lib.Vt.SqlVtIslem.SqlKolonEkle(kullaniciId)}");

            DataTable dt = Vt.VtIslem.ExecuteReader(sql);
            dt.TableName = "GOREV";

            return dt;
        }

        #endregion
    }
}
