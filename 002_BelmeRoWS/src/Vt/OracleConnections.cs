/*
 * Builds an Oracle connection string from DorlezaConfig and wraps one connection with one text
 * command bound to it. The configuration is read again on every VtBaglantiString call.
 */
using System;
using System.Data;
using Oracle.DataAccess.Client;

namespace BelmeRo.WS.Vt
{
    [Serializable]

    public class OracleConnections
    {
        #region Connectstring

        public static string VtBaglantiString()
        {
            DorlezaConfig confi = new DorlezaConfig();
            confi.DorlezaConfigOku();
            string connecS = "";
            // Uses the full TNS descriptor built from host, port and service name, so no tnsnames
            // entry is needed.
            connecS = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP) (HOST=" + confi.Host + ") (PORT=" + confi.Port + "))(CONNECT_DATA=(SERVICE_NAME=" + confi.ServiceName + ")));User Id=" + confi.User + ";Password=" + confi.Password + ";";
            return connecS;
        }
        #endregion
        public OracleConnections()
        {
            Conn = new OracleConnection();
            Conn.ConnectionString = VtBaglantiString();
            CmdIslem = new OracleCommand();
            CmdIslem.Connection = Conn;
            CmdIslem.CommandType = CommandType.Text;
        }
        OracleConnection _conn;
        OracleCommand _cmdIslem;
        public OracleConnection Conn
        {
            get
            {
                return _conn;
            }
            set
            {
                // Assigns only when the new reference differs from the current one.
                if (!(_conn == value))
                    _conn = value;
            }
        }

        public OracleCommand CmdIslem
        {
            get
            {
                return _cmdIslem;
            }
            set
            {
                if (!(_cmdIslem == value))
                    _cmdIslem = value;
            }
        }
        public void Close()
        {
            // Closes only an open connection, so calling it again does nothing.
            if (Conn.State == ConnectionState.Open)
                Conn.Close();
        }
        public void Open()
        {
            // Opens only a closed connection, so repeated Open calls do nothing.
            if (Conn.State == ConnectionState.Closed)
                Conn.Open();
        }
    }
}
