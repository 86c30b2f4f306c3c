// ClsWebInventory.Shop_Data: a shop (inventory) a staff role may work in.
namespace ClsWebInventory
{
    public class Shop_Data
    {
        public int ShopID { get; set; }
        public string ShopName { get; set; } = "";
    }
}
