/*
 * Signs in mobile service users and loads their permissions from the SERVISKULLANICI tables.
 * MobilUserOku finds a user by code and accepts only when the stored SIFRE equals what the
 * database function FNSIFRELE returns for the supplied value. MobilUserKontrol makes the same
 * lookup but compares SIFRE with the supplied value as given. MobilUserYetki needs only a UserId,
 * such as the one MobilUserOku fills, and returns the permission rows and the program permission.
 * Every method answers with a fresh MobilUserCL whose defaults mean "not verified".
 */
using System;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;

namespace BelmeRo.WS.CIslem
{
    public class MobilUserCI
    {
        public MobilUserCL MobilUserOku(MobilUserCL pType)
        {
            // This is returned untouched on any failed check, so callers get UserKontrol false and
            // empty fields rather than null.
            MobilUserCL clt = new MobilUserCL();

            // A null or empty password ends the lookup before any database call.
            if (pType.UserSifre == null)
                return clt;

            if (pType.UserSifre.Length <= 0 || pType.UserSifre == "")
                return clt;

            // FNSIFRELE runs inside the same query, so the stored SIFRE and the derived XSIFRE
            // come back in one row. Both sides of the code match pass through nls_upper with
            // XTURKISH, which makes the match case-insensitive under Turkish rules: for example,
            // 'ist01' matches a stored 'İST01'. Only users with TIP = 1 are considered.
            string sql = "SELECT ID, KODU, ADI, PROGRAMYETKISI, SIFRE, FNSIFRELE(" + SqlVtIslem.SqlKolonEkle(pType.UserSifre) + ") AS XSIFRE\r\n" +
                           "                            FROM SERVISKULLANICI\r\n" +
                           "                            WHERE nls_upper(KODU, 'NLS_SORT = XTURKISH') = nls_upper(" + SqlVtIslem.SqlKolonEkle(pType.UserKodu) +
                            ", 'NLS_SORT = XTURKISH') AND TIP = 1";

            DataTable dt = VtIslem.ExecuteReader(sql);

            // Only the first matching row is used, and no match leaves the default result.
            if (dt.Rows.Count > 0)
            {
                string sSifre = ObjeDonustur.KentString(dt.Rows[0]["SIFRE"]);
                string sXSifre = ObjeDonustur.KentString(dt.Rows[0]["XSIFRE"]);
                // A mismatch between the stored value and the function result rejects the login
                // with every field left at its default.
                if (sSifre != sXSifre)
                    return clt;

                clt.UserKontrol = true;
                clt.UserId = ObjeDonustur.KentLong(dt.Rows[0]["ID"]);
                clt.UserKodu = ObjeDonustur.KentString(dt.Rows[0]["KODU"]);
                clt.UserAdi = ObjeDonustur.KentString(dt.Rows[0]["ADI"]);
                clt.UserSifre = ObjeDonustur.KentString(dt.Rows[0]["SIFRE"]);
                clt.ProgramYetkisi = ObjeDonustur.KentInt(dt.Rows[0]["PROGRAMYETKISI"]);
            }

            return clt;
        }

        public MobilUserCL MobilUserYetki(MobilUserCL pType)
        {
            MobilUserCL clt = new MobilUserCL();

            // A zero or negative UserId, such as the default from a failed MobilUserOku, gives an
            // empty permission table and ProgramYetkisi 0.
            if (pType.UserId <= 0)
                return clt;

            /// 701 ile 799 arasındaki client dab modülü
            string sql = "SELECT /* + PARALLEL */\r\n" +
                        "                                X.KULLANICIID, X.TURID, X.YETKIID,\r\n" +
                        "                                FN_SERVISKULLANICIYETKI(X.KULLANICIID, X.TURID, X.YETKIID) AS YETKI\r\n" +
                        "                         FROM\r\n" +
                        "                                (\r\n" +
                        "                                  SELECT /* + PARALLEL */ Y.KULLANICIID,Y.TURID,Y.YETKIID\r\n" +
                        "                                  FROM SERVISKULLANICIYETKILERI Y\r\n" +
                        "                                  LEFT JOIN SERVISKENTNESNE N ON Y.TURID IN (1,2,3,4,5) AND  Y.YETKIID = N.ID\r\n" +
                        "                                  WHERE Y.KULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.UserId) + "\r\n" +
                        "                                        AND TO_NUMBER(SUBSTR(YETKIID,0,3)) BETWEEN 701 AND 799\r\n" +
                        "                                  GROUP BY Y.KULLANICIID,Y.TURID,Y.YETKIID\r\n" +
                        "                                ) X ";

            // The query keeps grants whose YETKIID starts with three digits in range. Oracle
            // treats SUBSTR position 0 as 1, so YETKIID 70512 gives 705 and is kept, while 80012
            // gives 800 and is dropped. GROUP BY leaves one row per user, type and permission,
            // each with its FN_SERVISKULLANICIYETKI value.
            clt.UserYetki = VtIslem.ExecuteReader(sql);
            clt.UserYetki.TableName = "USERYETKI";

            sql = "SELECT PROGRAMYETKISI\r\n" +
                       "                            FROM SERVISKULLANICI\r\n" +
                       "                            WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.UserId);

            // ProgramYetkisi is read again by id, so this method relies on no field of pType other
            // than UserId.
            clt.ProgramYetkisi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(sql));

            return clt;
        }

        public MobilUserCL MobilUserKontrol(MobilUserCL pType)
        {
            MobilUserCL clt = new MobilUserCL();

            // This uses the same case-insensitive, TIP = 1 code match as MobilUserOku, but checks
            // SIFRE directly against the supplied value and fills nothing but UserKontrol.
            string sql = "SELECT ID, KODU, ADI, PROGRAMYETKISI, SIFRE\r\n" +
                           "                            FROM SERVISKULLANICI\r\n" +
                           "                            WHERE nls_upper(KODU, 'NLS_SORT = XTURKISH') = nls_upper(" + SqlVtIslem.SqlKolonEkle(pType.UserKodu) +
                           ", 'NLS_SORT = XTURKISH') AND TIP = 1";

            DataTable dt = VtIslem.ExecuteReader(sql);

            // An unknown code and a wrong password both give UserKontrol false, so callers cannot
            // tell the two apart.
            if (dt.Rows.Count > 0)
            {

                string sSifre = ObjeDonustur.KentString(dt.Rows[0]["SIFRE"]);
                if (sSifre != pType.UserSifre)
                    return clt;

                clt.UserKontrol = true;

            }

            return clt;
        }
    }

    [Serializable]
    public class MobilUserCL
    {
        public bool UserKontrol { get; set; }
        public long UserId { get; set; }
        public string UserKodu { get; set; }
        public string UserAdi { get; set; }
        public string UserSifre { get; set; }
        public int ProgramYetkisi { get; set; }
        public DataTable UserYetki { get; set; }

        /// <summary>
        /// These defaults mark an unverified user: callers test UserKontrol, and UserYetki is an
        /// empty table rather than null.
        /// </summary>
        public MobilUserCL()
        {
            UserKontrol = false;
            UserId = 0;
            UserKodu = "";
            UserAdi = "";
            UserSifre = "";
            ProgramYetkisi = 0;
            UserYetki = new DataTable();
        }
    }
}
