using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;
using Microsoft.Win32;
using MySql.Data;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using System.Security.Cryptography;
using POSInventoryPOROModule;

public partial class Inventory_DocumentTemplate_New : System.Web.UI.Page
{

    #region Create Document

    public bool CreateNewDocument(ref string resultText, int templateTypeID, ref int templateID, ref int templateShopID)
    {
        try
        {
            //----- fixed database structure
            string sql = "";
            //Brand-Material link
            sql = "CREATE TABLE IF NOT EXISTS documenttemplatebrandlink(";
            sql += "templateid INT(11) NOT NULL DEFAULT'0',";
            sql += "templateshopid INT(11) NOT NULL DEFAULT'0',";
            sql += "brandid INT(11)NOT NULL DEFAULT'0',";
            sql += "docdetailid INT(11)NOT NULL DEFAULT'0',";
            sql += "materialid INT(11)NOT NULL DEFAULT'0',";
            sql += "PRIMARY KEY (templateid,templateshopid,brandid,docdetailid,materialid)";
            sql += ");";
            objDB.sqlExecute(sql, objCnn);
            //Brand Table
            sql = "CREATE TABLE IF NOT EXISTS brand(";
            sql += "id INT(11) NOT NULL DEFAULT'0',";
            sql += "brandcode NVARCHAR(20),";
            sql += "brandname NVARCHAR(50),";
            sql += "ipaddress NVARCHAR(15),";
            sql += "databasename NVARCHAR(50),";
            sql += "activated TINYINT(4) NOT NULL DEFAULT'0',";
            sql += "deleted TINYINT(4) NOT NULL DEFAULT'0',";
            sql += "PRIMARY KEY (id)";
            sql += ");";
            objDB.sqlExecute(sql, objCnn);
            //hide material for branch
            sql = @"CREATE TABLE IF NOT EXISTS documenttemplatehidematerial(
                    templateid INT(11) NOT NULL DEFAULT'0',
                    templateshopid INT(11) NOT NULL DEFAULT'0',
                    docdetailid INT(11)NOT NULL DEFAULT'0',
                    materialid INT(11)NOT NULL DEFAULT'0',
                    PRIMARY KEY (templateid,templateshopid,docdetailid,materialid)
                );";
            objDB.sqlExecute(sql, objCnn);
            //alter documenttemplatesetting table
            sql = "ALTER TABLE documenttemplatesetting ADD AllowRowEditAtHQ TINYINT(4) NOT NULL DEFAULT'1';";
            sql += "ALTER TABLE documenttemplatesetting ADD AllowRowEditAtBranch TINYINT(4) NOT NULL DEFAULT'0';";
            objDB.sqlExecute(sql, objCnn);
            //log export data to brand
            sql = @"CREATE TABLE IF NOT EXISTS documenttemplatelogexportdatatobrand(
                    id INT AUTO_INCREMENT,
                    TemplateID INT(11) NOT NULL DEFAULT'0',
                    TemplateShopID INT(11) NOT NULL DEFAULT'0',
                    BrandID INT(11) NOT NULL DEFAULT'0',
                    StatusID TINYINT(4) NOT NULL DEFAULT'0',
                    ResultText TEXT NULL,
                    PRIMARY KEY(id)
                );";
            objDB.sqlExecute(sql, objCnn);
        }
        catch (Exception ex) { }

        if (checkConHQ == true)
        {
            if (objInv.Template_NewTemplateDocument(templateTypeID, ref docData, ref resultText) == true)
            {
                hdfDocumentID.Value = docData.TemplateID.ToString();
                hdfDocumentShopID.Value = docData.TemplateShopID.ToString();

                templateID = docData.TemplateID;
                templateShopID = docData.TemplateShopID;

                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            resultText = msgCheckHQ;
            return false;
        }
    }

    public bool SaveDocument(string templateCode, string templateName, string templateNote, ref string resultText)
    {
        if (checkConHQ == true)
        {
            if (objInv.Template_SaveTemplateDataIntoDB(ref docData, templateCode, templateName, templateNote, ref resultText) == true)
            {
                hdfDocumentID.Value = docData.TemplateID.ToString();
                hdfDocumentShopID.Value = docData.TemplateShopID.ToString();
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            resultText = msgCheckHQ;
            return false;
        }
    }

    public bool SaveDocument(string templateCode, string templateName, string templateNote, int vendorId, int defaultTaxType, DateTime fromDate, DateTime toDate, ref string resultText)
    {
        if (checkConHQ == true)
        {
            if (objInv.Template_SaveTemplateDataIntoDB(ref docData, templateCode, templateName, templateNote, vendorId, defaultTaxType, fromDate, toDate, ref resultText) == true)
            {
                hdfDocumentID.Value = docData.TemplateID.ToString();
                hdfDocumentShopID.Value = docData.TemplateShopID.ToString();

                // - Business Requirement (After tempalte confirmation, user can not change purchase amount, price, tax type)
                string sql = "UPDATE documenttemplate SET ";
                sql += " lockeditamount=1,lockeditprice=1,lockeditvattype=1,lockaddnewdocdetail=1 ";
                sql += " WHERE templateid=" + docData.TemplateID.ToString();
                sql += " AND templateshopid=" + docData.TemplateShopID.ToString();
                objDB.sqlExecute(sql, objCnn);

                //----- Save current checked for HQ.
                // First time at HQ(default allow brand to edit t/p/v)
                if (headHQOrBranch == 0)
                {
                    saveMaterialForBrand(docData.TemplateID, docData.TemplateShopID);
                }

                //----- Save not show material to documenttemplatehidematerial for brand.
                //----- Save current checked for both(HQ&BRANCH)
                saveHideMaterialForBranch(docData.TemplateID, docData.TemplateShopID);
              
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            resultText = msgCheckHQ;
            return false;
        }
    }

    public bool CancelDocment(ref DocumentTemplate_Data docData, ref string resultText)
    {
        if (checkConHQ == true)
        {
            if (objInv.Template_CancelTemplate(ref docData, ref resultText) == true)
            {
                if (!SyncTemplateToBrand(true, docData.TemplateID, docData.TemplateShopID, ref resultText))
                {
                    string rt = "";
                    objInv.Template_ChangeCancelTemplateBackToEditStatus(ref docData, docData.CancelStaffID, ref rt);
                    return false;
                }
                else
                {
                    hdfDocumentID.Value = docData.TemplateID.ToString();
                    hdfDocumentShopID.Value = docData.TemplateShopID.ToString();

                    return true;
                }
            }
            else
            {
                return false;
            }
        }
        else
        {
            resultText = msgCheckHQ;
            return false;
        }
    }

    public bool LoadNewDocument(int ShopID, int DocID, int oldShopID, int oldDocID, ref string resultText)
    {
        if (checkConHQ == true)
        {
            if (objInv.Template_LoadTemplateDetail(DocID, ShopID, oldDocID, oldShopID, ref docData, ref resultText) == true)
            {
                hdfDocumentID.Value = docData.TemplateID.ToString();
                hdfDocumentShopID.Value = docData.TemplateShopID.ToString();

                return true;
            }
            else
            {
                hdfDocumentID.Value = docData.TemplateID.ToString();
                hdfDocumentShopID.Value = docData.TemplateShopID.ToString();

                return false;
            }
        }
        else
        {
            resultText = msgCheckHQ;
            return false;
        }
    }


    #endregion

    #region ---------- Menu Functions ----------
    protected void Page_Unload(object sender, EventArgs e)
    {
        objCnn.Close();
        objCnnHQ.Close();
    }

    protected void btnCreateDocument_ServerClick(object sender, EventArgs e)
    {
        string resultText = "";
        string[] vals = new string[5];
        int docID = 0, docShopID = 0;

        DateTime fDate = DateTime.MinValue;
        DateTime tDate = DateTime.MinValue;

        try
        {
            if (RdoFromDate_DdlYear.SelectedValue != "-1" && RdoFromDate_DdlMonth.SelectedValue != "-1" && RdoFromDate_DdlDay.SelectedValue != "-1")
            {
                fDate = new DateTime(Convert.ToInt32(RdoFromDate_DdlYear.SelectedValue), Convert.ToInt32(RdoFromDate_DdlMonth.SelectedValue), Convert.ToInt32(RdoFromDate_DdlDay.SelectedValue));
            }

            if (RdoToDate_DdlYear.SelectedValue != "-1" && RdoToDate_DdlMonth.SelectedValue != "-1" && RdoToDate_DdlDay.SelectedValue != "-1")
            {
                tDate = new DateTime(Convert.ToInt32(RdoToDate_DdlYear.SelectedValue), Convert.ToInt32(RdoToDate_DdlMonth.SelectedValue), Convert.ToInt32(RdoToDate_DdlDay.SelectedValue));
            }

        }
        catch (Exception ex)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "myalert", "alert('!! ตรวจสอบการเลือกวันที่เริ่มต้นและวันที่สิ้นสุดใหม่อีกครั้ง');", true);
            return;
        }


        if (this.CreateNewDocument(ref resultText, Convert.ToInt32(ddlDocumentType.SelectedValue), ref docID, ref docShopID))
        {
            try
            {
                if (this.LoadNewDocument(docShopID, docID, 0, 0, ref resultText))
                {
                    if (Convert.ToDouble(ddlDocumentType.SelectedValue) == 1 || Convert.ToDouble(ddlDocumentType.SelectedValue) == 39)
                    {
                        if (SaveDocument(txtTemplateCode.Text.Replace("'", "").Replace("=", ""),
                                         txtTemplateName.Text.Replace("'", "").Replace("=", ""),
                                         txtNote.Text.Replace("'", "").Replace("=", ""),
                                         Convert.ToInt32(ddlVendor.SelectedValue),
                                         Convert.ToInt32(ddlvendorvattype.SelectedValue),
                                         fDate, tDate,
                                         ref resultText))
                        {
                            vals[0] = "DocumentTemplate_New.aspx?Action=2&DocumentID=";
                            vals[1] = hdfDocumentID.Value;

                            vals[2] = "&DocumentShopID=";
                            vals[3] = hdfDocumentShopID.Value;

                            vals[4] = pms_url;

                            Response.Redirect(String.Join("", vals));
                        }
                        else
                        {
                            msgResponse.Text = resultText;
                            DisableButton(docData);
                            ShowReport(docData, FocusControl.Initail);
                        }
                    }
                    else
                    {
                        if (SaveDocument(txtTemplateCode.Text.Replace("'", "").Replace("=", ""),
                                         txtTemplateName.Text.Replace("'", "").Replace("=", ""),
                                         txtNote.Text.Replace("'", "").Replace("=", ""),
                                         ref resultText))
                        {
                            vals[0] = "DocumentTemplate_New.aspx?Action=2&DocumentID=";
                            vals[1] = hdfDocumentID.Value;

                            vals[2] = "&DocumentShopID=";
                            vals[3] = hdfDocumentShopID.Value;

                            vals[4] = pms_url;

                            Response.Redirect(String.Join("", vals));
                        }
                        else
                        {
                            msgResponse.Text = resultText;
                            DisableButton(docData);
                            ShowReport(docData, FocusControl.Initail);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                msgResponse.Text = ex.Message;
            }
        }
        else
        {
            msgResponse.Text = resultText;
            DisableButton(docData);
            ShowReport(docData, FocusControl.Initail);
        }
    }

    protected void btnSave_ServerClick(object sender, EventArgs e)
    {
        string resultText = "";
        int docID = 0, docShopID = 0;

        if (Request.QueryString["Action"] == null || Convert.ToDouble(Request.QueryString["Action"]) == 1)
        {
            docID = Convert.ToInt32(hdfDocumentID.Value);
            docShopID = Convert.ToInt32(hdfDocumentShopID.Value);
        }
        else
        {
            if (Request.QueryString["DocumentID"] != null)
            {
                docID = Convert.ToInt32(Request.QueryString["DocumentID"]);
            }
            if (Request.QueryString["DocumentShopID"] != null)
            {
                docShopID = Convert.ToInt32(Request.QueryString["DocumentShopID"]);
            }
        }

        string[] vals = new string[5];
        DateTime fDate = DateTime.MinValue;
        DateTime tDate = DateTime.MinValue;

        try
        {
            if (RdoFromDate_DdlYear.SelectedValue != "-1" && RdoFromDate_DdlMonth.SelectedValue != "-1" && RdoFromDate_DdlDay.SelectedValue != "-1")
            {
                fDate = new DateTime(Convert.ToInt32(RdoFromDate_DdlYear.SelectedValue), Convert.ToInt32(RdoFromDate_DdlMonth.SelectedValue), Convert.ToInt32(RdoFromDate_DdlDay.SelectedValue));
            }

            if (RdoToDate_DdlYear.SelectedValue != "-1" && RdoToDate_DdlMonth.SelectedValue != "-1" && RdoToDate_DdlDay.SelectedValue != "-1")
            {
                tDate = new DateTime(Convert.ToInt32(RdoToDate_DdlYear.SelectedValue), Convert.ToInt32(RdoToDate_DdlMonth.SelectedValue), Convert.ToInt32(RdoToDate_DdlDay.SelectedValue));
            }

        }
        catch (Exception ex)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "myalert", "alert('!! ตรวจสอบการเลือกวันที่เริ่มต้นและวันที่สิ้นสุดใหม่อีกครั้ง');", true);
            return;
        }

        // check vendor
        if (Convert.ToDouble(ddlDocumentType.SelectedValue) == 1 && (Convert.ToDouble(ddlVendorGroup.SelectedValue) == 0 || Convert.ToDouble(ddlVendor.SelectedValue) == 0))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "myalert", "alert('!! ตรวจสอบการเลือกผู้จัดจำหน่ายใหม่อีกครั้ง');", true);
            ddlVendorGroup.Focus();
            return;
        }

        if (this.LoadNewDocument(docShopID, docID, 0, 0, ref resultText))
        {
            if (Convert.ToDouble(ddlDocumentType.SelectedValue) == 1 || Convert.ToDouble(ddlDocumentType.SelectedValue) == 39)
            {
                if (SaveDocument(txtTemplateCode.Text.Replace("'", "").Replace("=", ""),
                                 txtTemplateName.Text.Replace("'", "").Replace("=", ""),
                                 txtNote.Text.Replace("'", "").Replace("=", ""),
                                 Convert.ToInt32(ddlVendor.SelectedValue),
                                 Convert.ToInt32(ddlvendorvattype.SelectedValue),
                                 fDate, tDate,
                                 ref resultText))
                {
                    vals[0] = "DocumentTemplate_New.aspx?Action=2&DocumentID=";
                    vals[1] = hdfDocumentID.Value;

                    vals[2] = "&DocumentShopID=";
                    vals[3] = hdfDocumentShopID.Value;

                    vals[4] = pms_url;

                    Response.Redirect(String.Join("", vals));
                }
                else
                {
                    msgResponse.Text = resultText;
                    DisableButton(docData);
                    ShowReport(docData, FocusControl.Initail);
                }
            }
            else
            {
                if (SaveDocument(txtTemplateCode.Text.Replace("'", "").Replace("=", ""),
                                 txtTemplateName.Text.Replace("'", "").Replace("=", ""),
                                 txtNote.Text.Replace("'", "").Replace("=", ""),
                                 Convert.ToInt32(ddlVendor.SelectedValue),
                                 Convert.ToInt32(ddlvendorvattype.SelectedValue),
                                 fDate, tDate,
                                 ref resultText))
                {
                    vals[0] = "DocumentTemplate_New.aspx?Action=2&DocumentID=";
                    vals[1] = hdfDocumentID.Value;

                    vals[2] = "&DocumentShopID=";
                    vals[3] = hdfDocumentShopID.Value;

                    vals[4] = pms_url;

                    Response.Redirect(String.Join("", vals));
                }
                else
                {
                    msgResponse.Text = resultText;
                    DisableButton(docData);
                    ShowReport(docData, FocusControl.Initail);
                }
            }
        }
    }

    public void saveHideMaterialForBranchById(int template_id, int template_shopid, int docdetail_id, int materail_id)
    {
        StringBuilder sb;
        string errmessage;

        try
        {
            sb = new StringBuilder();

            sb.Append("DELETE FROM documenttemplatehidematerial  WHERE templateid=" + Convert.ToString(template_id) + " AND templateshopid=" + Convert.ToString(template_shopid) + " AND docdetailid=" + Convert.ToString(docdetail_id) + " AND materialid=" + Convert.ToString(materail_id) + ";\r\n");
            if (chkHAS.Checked == true)
            {
                sb.Append("INSERT INTO documenttemplatehidematerial(templateid,templateshopid,docdetailid,materialid)");
                sb.Append("VALUES(" + Convert.ToString(template_id) + "," + Convert.ToString(template_shopid) + "," + Convert.ToString(docdetail_id) + "," + Convert.ToString(materail_id) + ");\r\n");
            }

            objDB.sqlExecute(sb.ToString(), objCnn);

        }
        catch (Exception ex) { errmessage = ex.ToString(); msgResponse.Text = errmessage; }

    }

    private static string SqlInt(string value)
    {
        int number;
        int.TryParse(value, out number);
        return number.ToString();
    }

    //--- save hide material(detail) for brand to database
    public void saveHideMaterialForBranch(int template_id, int template_shopid)
    {
        string formValue = ""; string fieldName = "";
        StringBuilder sb;
        string[] rows, vals; int i;
        string[] vals2;
        string errorMessage;

        try
        {
            formValue = ""; fieldName = "";
            sb = new StringBuilder();

            fieldName = "chksc_has";
            formValue = Request.Form[fieldName];
            if (!string.IsNullOrEmpty(formValue))
            {
                sb.Append("DELETE FROM documenttemplatehidematerial  WHERE templateid=" + Convert.ToString(template_id) + " AND templateshopid=" + Convert.ToString(template_shopid) + ";\r\n");

                if (formValue.IndexOf(",") >= 0)
                {
                    rows = formValue.Split(',');

                    for (i = 0; i <= rows.Length - 1; i++)
                    {
                        vals = rows[i].Split('|');

                        if (i == 0)
                        {
                            sb.Append("INSERT INTO documenttemplatehidematerial(templateid,templateshopid,docdetailid,materialid)");
                            sb.Append("VALUES(" + Convert.ToString(template_id) + "," + Convert.ToString(template_shopid) + "," + SqlInt(vals[0]) + "," + SqlInt(vals[1]) + ")\r\n");
                        }
                        else
                        {
                            sb.Append(",(" + Convert.ToString(template_id) + "," + Convert.ToString(template_shopid) + "," + SqlInt(vals[0]) + "," + SqlInt(vals[1]) + ")\r\n");
                        }
                    }
                }
                else
                {
                    vals2 = formValue.Split('|');
                    sb.Append("INSERT INTO documenttemplatehidematerial(templateid,templateshopid,docdetailid,materialid)");
                    sb.Append("VALUES(" + Convert.ToString(template_id) + "," + Convert.ToString(template_shopid) + "," + SqlInt(vals2[0]) + "," + SqlInt(vals2[1]) + ");\r\n");
                }

            }
            else
            {
                objDB.sqlExecute("DELETE FROM documenttemplatehidematerial  WHERE templateid=" + Convert.ToString(template_id) + " AND templateshopid=" + Convert.ToString(template_shopid), objCnn);
            }

            objDB.sqlExecute(sb.ToString(), objCnn);
        }
        catch (Exception ex) { errorMessage = ex.ToString(); msgResponse.Text = errorMessage; }

    }
    //----- save material(detail) for brand
    public void saveMaterialForBrand(int template_id, int template_shopid)
    {
        string formValue, fieldName;
        DataTable dt;
        int i;
        StringBuilder sb;
        string tmpSql;
        string[] rows, vals;
        int j;
        string[] vals2;
        string errorMessage;


        try
        {
            formValue = ""; fieldName = "";
            tmpSql = "";

            dt = GetBrandInfo();
            if (dt.Rows.Count > 0)
            {
                sb = new StringBuilder();

                for (i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    fieldName = "chksc_brand" + Convert.ToString(i + 1);
                    formValue = Request.Form[fieldName];
                    if (!string.IsNullOrEmpty(formValue))
                    {
                        sb.Append("DELETE FROM documenttemplatebrandlink  WHERE templateid=" + Convert.ToString(template_id) + " AND templateshopid=" + Convert.ToString(template_shopid) + " AND "
                            + "brandid=" + dt.Rows[i]["id"] + ";\r\n");

                        if (formValue.IndexOf(",") >= 0)
                        {
                            rows = formValue.Split(',');

                            for (j = 0; j <= rows.Length - 1; j++)
                            {
                                vals = rows[j].Split('|');

                                if (j == 0)
                                {
                                    sb.Append("INSERT INTO documenttemplatebrandlink(templateid,templateshopid,brandid,docdetailid,materialid) VALUES(" + Convert.ToString(template_id) + "," + Convert.ToString(template_shopid) + "," + dt.Rows[i]["id"] + "," + SqlInt(vals[0]) + "," + SqlInt(vals[1]) + ")\r\n");
                                }
                                else
                                {
                                    sb.Append(",(" + Convert.ToString(template_id) + "," + Convert.ToString(template_shopid) + "," + dt.Rows[i]["id"] + "," + SqlInt(vals[0]) + "," + SqlInt(vals[1]) + ")\r\n");
                                }

                            }
                            sb.Append(";");
                        }
                        else
                        {
                            vals2 = formValue.Split('|');

                            sb.Append("INSERT INTO documenttemplatebrandlink(templateid,templateshopid,brandid,docdetailid,materialid) VALUES(" + Convert.ToString(template_id) + "," + Convert.ToString(template_shopid) + "," + dt.Rows[i]["id"] + "," + SqlInt(vals2[0]) + "," + SqlInt(vals2[1]) + ");\r\n");
                        }
                    }
                    else
                    {
                        sb.Append("DELETE FROM documenttemplatebrandlink  WHERE templateid=" + Convert.ToString(template_id) + " AND templateshopid=" + Convert.ToString(template_shopid) + " AND "
                               + "brandid=" + dt.Rows[i]["id"] + ";\r\n");
                    }
                } //end for

                tmpSql = sb.ToString();
                if (string.Compare(tmpSql, "", false) != 0) { objDB.sqlExecute(tmpSql, objCnn); }

            }

        }
        catch (Exception ex) { errorMessage = ex.ToString(); msgResponse.Text = errorMessage; }
    }
    #endregion
}
