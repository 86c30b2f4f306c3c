// POSMySQL.POSControl.FormatClass: the number formats the page passes to decimal.ToString.
namespace POSMySQL.POSControl
{
    public class FormatClass
    {
        public string CurrencyFormat = "#,##0.00";
        public string MaterialQtyFormat = "#,##0.00";
        public string QtyFormat = "#,##0";
    }
}
