// ClsWebInventory.Staff_Data: a staff's first and last name.
namespace ClsWebInventory
{
    public class Staff_Data
    {
        public string StaffFirstName { get; set; } = "";
        public string StaffLastName { get; set; } = "";
    }
}
