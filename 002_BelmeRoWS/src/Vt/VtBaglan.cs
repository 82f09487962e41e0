/*
 * Opens an Oracle connection and binds a plain-text command to it, so callers set CmdIslem's text
 * and run it; Open must come before Close, which releases both only while the connection is open.
 */
using Oracle.DataAccess.Client;
using System;
using System.Data;

namespace BelmeRo.WS.Vt
{
    public class VtBaglan
    {
        public string ConnetionString = "";
        public OracleConnection Conn;
        public OracleCommand CmdIslem;

        public void Open()
        {
            // Each Open call reads the string again and replaces Conn and CmdIslem with new
            // objects.
            ConnetionString = OracleConnections.VtBaglantiString();
            Conn = new OracleConnection(ConnetionString);
            CmdIslem = new OracleCommand();
            if (!Conn.State.Equals(System.Data.ConnectionState.Open))
            {
                Conn.Open();
            }
            Conn.CreateCommand();
            CmdIslem.Connection = Conn;
            CmdIslem.CommandType = CommandType.Text;

        }

        public void Close()
        {
            if (Conn.State.Equals(System.Data.ConnectionState.Open))
            {
                CmdIslem.Dispose();
                Conn.Dispose();
                Conn.Close();
            }
        }


    }

}
