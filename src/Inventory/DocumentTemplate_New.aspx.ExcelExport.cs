using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;

public partial class Inventory_DocumentTemplate_New : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    public enum FocusControl
    {
        Initail = -1,
        Code = 0,
        Amount = 1,
        Price = 2,
        Unit = 3,
        Discount = 4,
        isDiscount = 5,
        VAT = 6
    };

    protected void btnExportToExcel_ServerClick(object sender, EventArgs e)
    {
        Int32 _DocumentID = 0;
        Int32 _DocumentShopID = 0;
        string _strErr = "";

        if (Request.QueryString["Action"] == null || Convert.ToDouble (Request.QueryString["Action"]) == 1)
        {
            _DocumentID = Convert.ToInt32(hdfDocumentID.Value);
            _DocumentShopID = Convert.ToInt32 (hdfDocumentShopID.Value);
        }
        else
        {
            if (Request.QueryString["DocumentID"] != null)
            {
                _DocumentID = Convert.ToInt32(Request.QueryString["DocumentID"]);
            }
            if (Request.QueryString["DocumentShopID"] != null)
            {
                _DocumentShopID = Convert.ToInt32(Request.QueryString["DocumentShopID"]);
            }
        }

        string docFileName = "";
        string strStream = "";
        string strReportFolderPath = "";

        if (LoadNewDocument(_DocumentShopID, _DocumentID, 0, 0, ref _strErr))
        {
            docFileName = docData.TemplateName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");

            strStream = getWorksheets(docData, docFileName);
            strReportFolderPath = Server.MapPath("~/App_Data/ExcelFile/" + DateTime.Now.Year);
            if (!Directory.Exists(strReportFolderPath))
            {
                Directory.CreateDirectory(strReportFolderPath);
            }

            if (strStream != "")
            {


                // write into file
                StreamWriter sw = new StreamWriter(strReportFolderPath + "\\" + docFileName + ".xls");
                sw.Write(strStream);
                sw.Close();


                this.Page.Response.Clear();
                CLRUtility.Utilitys.ResponseDownloadFile(
                this.Page.Request,
                this.Page.Response,
                docFileName + ".xls",
                strReportFolderPath + "\\" + docFileName + ".xls",
                1024 * 1000);

                this.Page.Response.End();
            }


        }

    }


    private System.Data.DataTable GetBrandInfo()
    {
        System.Data.DataTable objDT;

        string strSql = "Select * From Brand Where Activated = 1 AND Deleted = 0 Order By ID ";
        objDT = objDB.List(strSql, objCnn);
        return objDT;
    }

    private void SetMaxLenTemplateCode(int maxLen)
    {
        if (maxLen > 0)
        {
            txtTemplateCode.MaxLength = maxLen;
        }
        else
        {
            txtTemplateCode.MaxLength = 50;
        }
    }

    protected void ddlDocumentType_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (Convert.ToDouble(ddlDocumentType.SelectedValue) > 0)
        {
            var docTempSet = ClsWebInventory.Documents.GetDocumentTemplateSettingForDocumentType(objDB, objCnn, Convert.ToInt32(ddlDocumentType.SelectedValue), langID);
            SetMaxLenTemplateCode(docTempSet.MaxLenTemplatecode);
        }
        else
        {
            SetMaxLenTemplateCode(0);
        }
    }
}
