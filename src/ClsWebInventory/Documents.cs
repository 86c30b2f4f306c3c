// ClsWebInventory.Documents: template statuses, template settings per document type, and the click-once button for the inventory pages.
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;

namespace ClsWebInventory
{
    public static class Documents
    {
        /// <summary>
        /// The template statuses with their names in that language (1 Thai, else English):
        /// 0 draft, 1 active (its rows can be edited), 99 cancelled.
        /// </summary>
        public static List<ListItem_Data> Status(int langID)
        {
            List<ListItem_Data> statusList = new List<ListItem_Data>();
            if (langID == 1)
            {
                statusList.Add(NewListItem(0, "ร่าง"));
                statusList.Add(NewListItem(1, "ใช้งาน"));
                statusList.Add(NewListItem(99, "ยกเลิก"));
            }
            else
            {
                statusList.Add(NewListItem(0, "Draft"));
                statusList.Add(NewListItem(1, "Active"));
                statusList.Add(NewListItem(99, "Cancelled"));
            }
            return statusList;
        }

        /// <summary>
        /// The document types that have templates, ordered by DocumentTypeID, with their names in that language.
        /// </summary>
        public static List<DocumentTemplateSetting_Data> GetDocumentTemplateSetting(CDBUtil db, MySqlConnection cnn, int langID)
        {
            List<DocumentTemplateSetting_Data> settingList = new List<DocumentTemplateSetting_Data>();
            DataTable dtSetting = db.List("SELECT * FROM documenttemplatesetting ORDER BY DocumentTypeID", cnn);
            for (int i = 0; i <= dtSetting.Rows.Count - 1; i++)
            {
                settingList.Add(ToSettingData(dtSetting.Rows[i], langID));
            }
            return settingList;
        }

        /// <summary>
        /// The setting of one document type; a type without a setting gives a new (zero) setting, never null.
        /// </summary>
        public static DocumentTemplateSetting_Data GetDocumentTemplateSettingForDocumentType(CDBUtil db, MySqlConnection cnn, int documentTypeID, int langID)
        {
            DataTable dtSetting = db.List("SELECT * FROM documenttemplatesetting WHERE DocumentTypeID=" + documentTypeID, cnn);
            if (dtSetting.Rows.Count > 0)
            {
                return ToSettingData(dtSetting.Rows[0], langID);
            }
            return new DocumentTemplateSetting_Data();
        }

        /// <summary>
        /// 1 when templates of that document type carry prices, else 0.
        /// </summary>
        public static int IsDocumentTemplateUsePriceColumn(CDBUtil db, MySqlConnection cnn, int langID, int documentTypeID)
        {
            DocumentTemplateSetting_Data setting = GetDocumentTemplateSettingForDocumentType(db, cnn, documentTypeID, langID);
            if (setting.UsePrice == 1)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// RequestOnlineMode of that document type (1: a branch works on it online, on the HQ database); 0 when there is no setting.
        /// </summary>
        public static int CheckRequestOnlineMode(CDBUtil db, MySqlConnection cnn, int documentTypeID)
        {
            DataTable dtSetting = db.List("SELECT RequestOnlineMode FROM documenttemplatesetting WHERE DocumentTypeID=" + documentTypeID, cnn);
            if (dtSetting.Rows.Count > 0)
            {
                return Convert.ToInt32(dtSetting.Rows[0]["RequestOnlineMode"]);
            }
            return 0;
        }

        /// <summary>
        /// The button posts back once, then disables itself until the page comes back.
        /// HtmlButton appends its own postback script after this onclick when ServerClick is wired;
        /// "return false;" keeps that one (and the button's own submit) from posting a second time.
        /// </summary>
        public static void ClickOnceButton(ref Page page, ref HtmlButton button)
        {
            button.Attributes["onclick"] = "this.disabled=true;" + page.ClientScript.GetPostBackEventReference(button, "") + ";return false;";
        }

        private static ListItem_Data NewListItem(int value, string text)
        {
            ListItem_Data item = new ListItem_Data();
            item.Value = value;
            item.Text = text;
            return item;
        }

        private static DocumentTemplateSetting_Data ToSettingData(DataRow row, int langID)
        {
            DocumentTemplateSetting_Data setting = new DocumentTemplateSetting_Data();
            setting.DocumentTypeID = Convert.ToInt32(row["DocumentTypeID"]);
            if (langID == 1)
            {
                setting.DocumentTypeName = Convert.ToString(row["DocumentTypeName"]);
            }
            else
            {
                setting.DocumentTypeName = Convert.ToString(row["DocumentTypeNameEN"]);
            }
            setting.UsePrice = Convert.ToInt32(row["UsePrice"]);
            setting.MaxLenTemplatecode = Convert.ToInt32(row["MaxLenTemplateCode"]);
            return setting;
        }
    }
}
