// POSMySQL.POSControl.UtilityFunction: reads the program's number formats from the programsetting table.
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace POSMySQL.POSControl
{
    public class UtilityFunction
    {
        // Fills the formats from the programsetting row; without a row the defaults stay.
        public void FormatParam(ref FormatClass format, int langID, MySqlConnection cnn)
        {
            CDBUtil db = new CDBUtil();
            DataTable dt = db.List("SELECT CurrencyFormat, MaterialQtyFormat, QtyFormat FROM programsetting LIMIT 1", cnn);
            if (dt.Rows.Count == 0)
            {
                return;
            }
            format.CurrencyFormat = Convert.ToString(dt.Rows[0]["CurrencyFormat"]);
            format.MaterialQtyFormat = Convert.ToString(dt.Rows[0]["MaterialQtyFormat"]);
            format.QtyFormat = Convert.ToString(dt.Rows[0]["QtyFormat"]);
        }
    }
}
