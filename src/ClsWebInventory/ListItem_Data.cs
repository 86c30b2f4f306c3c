// ClsWebInventory.ListItem_Data: a value and its text (the template statuses).
namespace ClsWebInventory
{
    public class ListItem_Data
    {
        public int Value { get; set; }
        public string Text { get; set; } = "";
    }
}
