// ClsWebInventory.DropDownListDate_Data: one entry of a day, month or year drop-down list.
namespace ClsWebInventory
{
    public class DropDownListDate_Data
    {
        public int Value { get; set; }
        public string Text { get; set; } = "";
    }
}
