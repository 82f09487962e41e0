/*
 * Blocks replays of a service request. IstekKontrol records the request's HashCode in SERVISISTEK,
 * under the schema named by the UserLog setting, and throws if that hash was stored before. A
 * first-seen hash is then checked by recomputing it with this server's license code and comparing.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Kent.Common;
using System;

namespace BelmeRo.WS.CIslem
{
    public class ServisIstekIslemCI
    {
        public static void IstekKontrol(ServisIstek servis)
        {
            string UserLog = System.Configuration.ConfigurationSettings.AppSettings["UserLog"];
            // Falls back to the DORLEZALOG schema when the UserLog setting is empty or missing.
            if (!(ObjeDonustur.KentString(UserLog).Length > 0))
                UserLog = "DORLEZALOG";
            // The exclusive lock, which waits up to 3 seconds, makes concurrent requests take
            // turns, so the count, the MAX(ID)+1 id and the insert act as one step. COMMIT
            // releases the lock. HVAR returns the count seen before the insert: 0 means new.
            string sql = @"BEGIN
                            LOCK TABLE " + UserLog + @".SERVISISTEK IN EXCLUSIVE MODE WAIT 3;
                            SELECT COUNT(*) INTO :HVAR FROM " + UserLog + @".SERVISISTEK WHERE HASHCODE = :MYHASHCODE;
                            IF(:HVAR = 0) THEN
                             INSERT INTO " + UserLog + @".SERVISISTEK (ID,HASHCODE)
                             VALUES 
                             (
                             (SELECT NVL(MAX(ID),0) +1 FROM " + UserLog + @".SERVISISTEK),
                             :MYHASHCODE
                             );
                            END IF;
                            COMMIT;
                            END;";

            VtBaglan vtIslem = new VtBaglan();

            vtIslem.Open();
            vtIslem.CmdIslem.CommandType = System.Data.CommandType.Text;
            vtIslem.CmdIslem.CommandText = sql;
            // :MYHASHCODE appears twice and the parameters are added in a different order from
            // their first use. ODP.NET binds by position unless BindByName is true.
            vtIslem.CmdIslem.BindByName = true;

            Oracle.DataAccess.Client.OracleParameter opMyHash = new Oracle.DataAccess.Client.OracleParameter("MYHASHCODE",
           Oracle.DataAccess.Client.OracleDbType.Varchar2, 256, servis.HashCode, System.Data.ParameterDirection.Input);
            vtIslem.CmdIslem.Parameters.Add(opMyHash);

            Oracle.DataAccess.Client.OracleParameter opVar = new Oracle.DataAccess.Client.OracleParameter("HVAR",
           Oracle.DataAccess.Client.OracleDbType.Int32, 3, 0, System.Data.ParameterDirection.InputOutput);
            vtIslem.CmdIslem.Parameters.Add(opVar);

            try
            {
                vtIslem.CmdIslem.ExecuteNonQuery();
            }
            finally
            {
                vtIslem.Close();
            }

            // The hash is stored before it is validated, so a request that fails the HashCode
            // check is still recorded, and a retry gets the "already processed" exception.
            if (ObjeDonustur.KentInt((opVar.Value)) == 0)
            {
                // The received hash is kept, KurumLisans is set to this server's LisansKodu, and
                // the hash is recomputed on servis. Any difference throws.
                string liskay = servis.HashCode;
                servis.KurumLisans = BelmeRo.WS.CIslem.CommonCI.LisansKodu;
                servis.GetKentHashCode();
                if (liskay != servis.HashCode)
                    throw new Exception("HashCode hatası!");

            }
            else
            {
                throw new Exception("Bu istek daha önce işlem görmüş!");
            }
        }

    }
}
