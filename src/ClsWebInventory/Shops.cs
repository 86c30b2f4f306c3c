// ClsWebInventory.Shops: the inventories a role may work in, a shop's database connection, host ping and the date drop-down lists.
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.NetworkInformation;
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;

namespace ClsWebInventory
{
    public static class Shops
    {
        /// <summary>
        /// The shops (inventories) that staff role may work in, ordered by ShopID; message tells what went wrong.
        /// </summary>
        public static void InventoryDefault(CDBUtil db, MySqlConnection cnn, int staffRoleID, ref List<Shop_Data> shopList, ref string message)
        {
            shopList = new List<Shop_Data>();
            message = "";
            try
            {
                DataTable dtShop = db.List("SELECT s.ShopID, s.ShopName FROM staffroleinventory sri INNER JOIN shops s ON sri.ShopID=s.ShopID" +
                    " WHERE sri.StaffRoleID=" + staffRoleID + " AND s.Deleted=0 ORDER BY s.ShopID", cnn);
                for (int i = 0; i <= dtShop.Rows.Count - 1; i++)
                {
                    Shop_Data shop = new Shop_Data();
                    shop.ShopID = Convert.ToInt32(dtShop.Rows[i]["ShopID"]);
                    shop.ShopName = Convert.ToString(dtShop.Rows[i]["ShopName"]);
                    shopList.Add(shop);
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
        }

        /// <summary>
        /// Where that shop's database is reached (table shops: IPConnection, DatabaseName); empty with a message when there is none.
        /// </summary>
        public static List<IPConnection_Data> GetIPConnection(CDBUtil db, MySqlConnection cnn, int shopID, ref string message)
        {
            List<IPConnection_Data> connectionList = new List<IPConnection_Data>();
            message = "";
            try
            {
                DataTable dtShop = db.List("SELECT IPConnection, DatabaseName FROM shops WHERE ShopID=" + shopID, cnn);
                for (int i = 0; i <= dtShop.Rows.Count - 1; i++)
                {
                    IPConnection_Data connection = new IPConnection_Data();
                    connection.IPConnection = Convert.ToString(dtShop.Rows[i]["IPConnection"]);
                    connection.DatabaseName = Convert.ToString(dtShop.Rows[i]["DatabaseName"]);
                    connectionList.Add(connection);
                }
                if (connectionList.Count == 0)
                {
                    message = "Shop " + shopID + " not found.";
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            return connectionList;
        }

        /// <summary>
        /// True when the host answers a ping; false when it does not or the ping fails.
        /// </summary>
        public static bool PingHost(string host)
        {
            try
            {
                using (Ping pinger = new Ping())
                {
                    PingReply reply = pinger.Send(host);
                    return reply.Status == IPStatus.Success;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The day, month and year lists of the date drop-downs; each starts with an empty entry of value -1 (no date).
        /// </summary>
        public static class DropDownListDate
        {
            private static readonly string[] MonthNamesTH = { "มกราคม", "กุมภาพันธ์", "มีนาคม", "เมษายน", "พฤษภาคม", "มิถุนายน",
                "กรกฎาคม", "สิงหาคม", "กันยายน", "ตุลาคม", "พฤศจิกายน", "ธันวาคม" };
            private static readonly string[] MonthNamesEN = { "January", "February", "March", "April", "May", "June",
                "July", "August", "September", "October", "November", "December" };

            public static List<DropDownListDate_Data> Year(int langID, int yearsBack, int yearsAhead)
            {
                List<DropDownListDate_Data> yearList = NewListWithEmptyEntry();
                int thisYear = DateTime.Now.Year;
                for (int year = thisYear - yearsBack; year <= thisYear + yearsAhead; year++)
                {
                    yearList.Add(NewItem(year, Convert.ToString(year)));
                }
                return yearList;
            }

            public static List<DropDownListDate_Data> Month(int langID)
            {
                List<DropDownListDate_Data> monthList = NewListWithEmptyEntry();
                string[] monthNames = MonthNamesEN;
                if (langID == 1)
                {
                    monthNames = MonthNamesTH;
                }
                for (int month = 1; month <= 12; month++)
                {
                    monthList.Add(NewItem(month, monthNames[month - 1]));
                }
                return monthList;
            }

            public static List<DropDownListDate_Data> Day(int langID)
            {
                List<DropDownListDate_Data> dayList = NewListWithEmptyEntry();
                for (int day = 1; day <= 31; day++)
                {
                    dayList.Add(NewItem(day, Convert.ToString(day)));
                }
                return dayList;
            }

            private static List<DropDownListDate_Data> NewListWithEmptyEntry()
            {
                List<DropDownListDate_Data> list = new List<DropDownListDate_Data>();
                list.Add(NewItem(-1, ""));
                return list;
            }

            private static DropDownListDate_Data NewItem(int value, string text)
            {
                DropDownListDate_Data item = new DropDownListDate_Data();
                item.Value = value;
                item.Text = text;
                return item;
            }
        }
    }
}
