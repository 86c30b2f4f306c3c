// ClsWebInventory.IPConnection_Data: where a shop's database is reached (server and database name).
namespace ClsWebInventory
{
    public class IPConnection_Data
    {
        public string IPConnection { get; set; } = "";
        public string DatabaseName { get; set; } = "";
    }
}
