// ClsWebInventory.Staffs: a staff's name for the inventory pages.
using System;
using System.Data;
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;

namespace ClsWebInventory
{
    public static class Staffs
    {
        /// <summary>
        /// Fills staff from table staffs and returns true; false with a message when there is no such staff or the read fails.
        /// </summary>
        public static bool StaffInfo(CDBUtil db, MySqlConnection cnn, int staffID, ref Staff_Data staff, ref string message)
        {
            try
            {
                DataTable dtStaff = db.List("SELECT StaffFirstName, StaffLastName FROM staffs WHERE StaffID=" + staffID, cnn);
                if (dtStaff.Rows.Count == 0)
                {
                    message = "Staff " + staffID + " not found.";
                    return false;
                }
                staff = new Staff_Data();
                staff.StaffFirstName = Convert.ToString(dtStaff.Rows[0]["StaffFirstName"]);
                staff.StaffLastName = Convert.ToString(dtStaff.Rows[0]["StaffLastName"]);
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }
    }
}
