using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using POSMySQL.POSControl;
using MySql.Data.MySqlClient;
using System.Text;

using POSInventoryPOROModule;
using System.Data.OleDb;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

public partial class Inventory_DocumentTemplate_New : System.Web.UI.Page
{
    public bool SetListOFString(DataTable dtData, ref List<string[]> arrListString)
    {
        string[] strArr = { "", "", "", "", ""};
        bool ReadyOK = true;
        if (dtData.Rows.Count > 0)
        {
            try
            {
                for (int i = 0; i <= dtData.Rows.Count - 1; i++)
                {
                    if (!Information.IsDBNull(dtData.Rows[i]["SupplierMaterialCode"]) & !Information.IsDBNull(dtData.Rows[i]["Price(Include Delivery Cost)"]))
                    {
                        strArr = (string[])Utils.CopyArray(strArr, new string[] { "", "", "", "", "" });

                        strArr[0] = Conversions.ToString(dtData.Rows[i]["SupplierMaterialCode"]); //SupplierMaterialCode
                        decimal DeliveryCost = 0;
                        if (!Information.IsDBNull(dtData.Rows[i]["DeliveryCost"]))
                        {
                            strArr[2] = Conversions.ToString(dtData.Rows[i]["DeliveryCost"]); //DeliveryCOst
                            DeliveryCost = Conversions.ToDecimal(dtData.Rows[i]["DeliveryCost"]);
                        }
                        else {
                            strArr[2] = "0";
                            DeliveryCost = 0;
                        }


                        if (!Information.IsDBNull(dtData.Rows[i]["Price(Include Delivery Cost)"]))
                        {
                            strArr[1] = Conversions.ToString(Operators.AddObject(dtData.Rows[i]["Price(Include Delivery Cost)"], DeliveryCost)); //Price
                        }
                        else
                        {
                            strArr[1] = "0";
                        }

                        if (!Information.IsDBNull(dtData.Rows[i]["DeliveryCost2"]))
                        {
                            strArr[3] = Conversions.ToString(dtData.Rows[i]["DeliveryCost2"]); //DeliveryCOst2
                        }
                        else
                        {
                            strArr[3] = "0";
                        }

                        if(dtData.Columns.Contains("UnitName"))
                        {
                            if (!Information.IsDBNull(dtData.Rows[i]["UnitName"]))
                            {
                                strArr[4] = Conversions.ToString(dtData.Rows[i]["UnitName"]); //UnitText
                            }
                            else
                            {
                                strArr[4] = "";

                            }

                        }
                        else
                            strArr[4] = ""; //UnitText

                        arrListString.Add(strArr);
                    }
                    else
                    {
                        ReadyOK = false;
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                ProjectData.ClearProjectError();
                return false;
            }
        }
        
        if (ReadyOK)
            return true;
        else
            return false;

    }
    
    protected void btnUpload_ServerClick(object sender, EventArgs e)
    {
        if (Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(ddlDocumentType.SelectedValue) == 1 && Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(ddlVendorGroup.SelectedValue) == 0 | Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(ddlVendor.SelectedValue) == 0)
        {
            this.ClientScript.RegisterStartupScript(this.GetType(), "myalert", "alert('!! ตรวจสอบการเลือกผู้จัดจำหน่ายใหม่อีกครั้ง');", true);
            ddlVendorGroup.Focus();
        }
        else
        {
            try
            {
                if (FileUpload1.HasFile)
                {
                    String connectionString = "";
                    String FileFileName = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);
                    String FileExtension = System.IO.Path.GetExtension(FileUpload1.PostedFile.FileName);

                    String FileSavePath = Server.MapPath("~/App_Data/" + Guid.NewGuid().ToString("N") + "_" + FileFileName);
                    FileUpload1.SaveAs(FileSavePath);

                    if (FileExtension == ".xls")
                        connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FileSavePath + @";Extended Properties=""Excel 8.0;HDR=Yes;IMEX=2""";
                    else if (FileExtension == ".xlsx")
                        connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FileSavePath + @";Extended Properties=""Excel 12.0;HDR=Yes;IMEX=2""";

                    OleDbConnection myConnection = new OleDbConnection(connectionString);

                    OleDbCommand myCommand = new OleDbCommand();
                    myCommand.CommandType = System.Data.CommandType.Text;

                    myCommand.Connection = myConnection;

                    OleDbDataAdapter myAdapter = new OleDbDataAdapter(myCommand);

                    DataTable myDatatable = new DataTable();

                    myConnection.Open();
                    DataTable objDataTable = myConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                    string firstSheetName = objDataTable.Rows[0]["Table_Name"].ToString();

                    myCommand.CommandText = "SELECT * FROM [" + firstSheetName + "]";

                    myAdapter.SelectCommand = myCommand;
                    myAdapter.Fill(myDatatable);

                    myConnection.Close();

                    List<string[]> materialList = new List<string[]>();

                    List<POSInventoryPOROModule.ImportSupplierMaterialToTemplate_Data> DataList = new List<ImportSupplierMaterialToTemplate_Data>();

                    string ErrorText = "";

                    if (SetListOFString(myDatatable, ref materialList))
                    {
                        if (materialList.Count > 0)
                        {
                            if (objInv.ImportSupplierMaterial_LoadSupplierMaterialToTemplateListFromArray(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["DocumentID"]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["DocumentShopID"]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(ddlVAT.SelectedValue), materialList, ref DataList, ref ErrorText))
                            {
                                bool CanSave = true;
                                for (int i = 0; i <= DataList.Count -1;i++)
                                {
                                    if (!DataList[i].CanInsertData)
                                    {
                                        CanSave = false;
                                        break;
                                    }
                                }

                                if(!CanSave)
                                {
                                    String msg="";

                                    string tablerowStyle = "";
                                    int ResultRow = 0;

                                    for (int i = 0; i <= DataList.Count - 1; i++)
                                    {
                                        if (ResultRow == 0)
                                        {
                                            if (!DataList[i].CanInsertData)
                                                msg += "<tr>";
                                            else
                                                msg += "<tr class=\"row1\">";

                                            ResultRow = 1;
                                        }
                                        else {

                                            if (!DataList[i].CanInsertData)
                                                msg += "<tr>";
                                            else
                                                msg += "<tr class=\"row0\">";

                                            ResultRow = 0;
                                        }

                                        if (!DataList[i].CanInsertData)
                                          tablerowStyle = "background:#B60808;color:#fff;";
                                        else
                                          tablerowStyle = "";

                                        msg += "<td style=\"text-align:center;" + tablerowStyle + "\">" + (i + 1).ToString() + ".</td>";
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\"></td>";
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\">"+DataList[i].MaterialCode.ToString()+"</td>";

                                        if (!DataList[i].CanInsertData)
                                        {
                                            msg += "<td style=\"text-align:left;" + tablerowStyle + "\"><b>" + HttpUtility.HtmlEncode(DataList[i].SupplierMaterialCode.ToString()) + "</b></td>";
                                            msg += "<td style=\"text-align:left;" + tablerowStyle + "\"><b>Error : " + HttpUtility.HtmlEncode(DataList[i].ErrorText) + "</b></td>";
                                        }
                                        else // แบบถูกต้อง
                                        {
                                            msg += "<td style=\"text-align:left;" + tablerowStyle + "\">" + HttpUtility.HtmlEncode(DataList[i].SupplierMaterialCode.ToString()) + "</td>";
                                            msg += "<td style=\"text-align:left;" + tablerowStyle + "\">" + DataList[i].MaterialName + "</td>";
                                        }
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\"></td>";
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\"></td>";
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\"></td>";
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\"></td>";
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\"></td>";
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\"></td>";
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\"></td>";
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\"></td>";
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\"></td>";
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\"></td>";
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\"></td>";
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\"></td>";
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\"></td>";
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\"></td>";
                                        msg += "<td style=\"text-align:left;" + tablerowStyle + "\"></td>";
                                        msg += "</tr>";

                                    }
                                    tr1.Text = msg;

                                    this.ClientScript.RegisterStartupScript(this.GetType(), "myalert", "alert('!เกิดข้อผิลพลาดในการ Import File ตรวจสอบไฟล์ที่ใช้ในการ Import อีกครั้ง');", true);
                                }
                                else // บันทึก ข้อมูล
                                {
                                    StringBuilder sqlStatement = new StringBuilder();
                                    if (LoadNewDocument(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["DocumentShopID"]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["DocumentID"]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["OldDocumentShopID"]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["OldDocumentID"]), ref ErrorText))
                                    {
                                        if (objInv.ImportSupplierMaterial_ImportSupplierMaterialToTemplateListToDatabase(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["DocumentID"]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["DocumentShopID"]), this.staffID, ref DataList, ref ErrorText))
                                        {
                                            if (LoadNewDocument(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["DocumentShopID"]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["DocumentID"]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["OldDocumentShopID"]), Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["OldDocumentID"]), ref ErrorText))
                                            {
                                                for (int i = 0; i <= this.docData.TemplateDetailList.Count - 1; i++)
                                                {
                                                    sqlStatement.Append("UPDATE documenttemplatedetail SET extravalue1=" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this.docData.TemplateDetailList[i].PricePerUnit - this.docData.TemplateDetailList[i].DeliveryCost) + " WHERE templateid=" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["DocumentID"])) +
                                                        " AND templateshopid=" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["DocumentShopID"])) +
                                                        " AND productid=" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this.docData.TemplateDetailList[i].MaterialID) +
                                                        " AND TemplateDetailID=" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this.docData.TemplateDetailList[i].DocDetailID) +
                                                        ";");
                                                }
                                                objDB.sqlExecute(sqlStatement.ToString(), this.objCnn);

                                            }

                                            Response.Redirect("DocumentTemplate_New.aspx?Action=2&DocumentID=" + this.hdfDocumentID.Value + "&DocumentShopID=" + this.hdfDocumentShopID.Value + this.pms_url);

                                        }
                                        else
                                        {
                                            this.ClientScript.RegisterStartupScript(this.GetType(), "myalert", "alert('" + ErrorText + "');", true);
                                        }
                                    }
                                    else
                                    {
                                        this.ClientScript.RegisterStartupScript(this.GetType(), "myalert", "alert('" + ErrorText + "');", true);
                                    }

                                    
                                }

                            }
                            else
                            {
                                this.ClientScript.RegisterStartupScript(this.GetType(), "myalert", "alert('" + ErrorText + "');", true);
                            }
                        }
                    }
                    else
                    {
                        this.ClientScript.RegisterStartupScript(this.GetType(), "myalert", "alert('!เกิดข้อผิลพลาดในการ Import File ตรวจสอบไฟล์ที่ใช้ในการ Import อีกครั้ง');", true);
                    }
                }
                else
                {
                    this.ClientScript.RegisterStartupScript(this.GetType(), "myalert", "alert('ไม่พบไฟล์ที่ต้องการ Import Data');", true);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                msgResponse.Text = ex.ToString();
                ProjectData.ClearProjectError();
            }
        }
    }

    protected void btnSearchVendor_Click(object sender, EventArgs e)
    {
        int Action=0;
        string strScript = "";

        if (Request.QueryString["Action"] != null)
            Action = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["Action"]);
        else
          Action = 1;

        strScript = "window.open('SearchVendors.aspx?Action=" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Action) + "&RequestFormID=DocumentTemplate_New&DocumentID=" + HttpUtility.JavaScriptStringEncode(hdfDocumentID.Value) + "&DocumentShopID=" + HttpUtility.JavaScriptStringEncode(hdfDocumentShopID.Value) + this.pms_url + "', '', 'width=800,height=600,toolbar=0,location=0,directories=0,status=0,menuBar=0,scrollBars=1,resizable=1' ); newWindow.focus()";
        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "KEY", strScript, true);
    }

    protected void btnExportTemplateToBrand_ServerClick(object sender, EventArgs e)
    {
        bool IsSuccess;
        string ErrorText;

        int DocumentID = 0;
        int DocumentShopID = 0;

        DocumentID = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["documentid"]);
        DocumentShopID = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["documentshopid"]);

        ErrorText = "";

        IsSuccess = this.SyncTemplateToBrand(false, DocumentID, DocumentShopID, ref ErrorText);

        if (!IsSuccess)
        {
            this.msgResponse.Text = ErrorText;
            this.ClientScript.RegisterStartupScript(this.GetType(), "myalert", "alert('พบข้อผิดพลาดในการส่งเอกสารไปแต่หละแบรนด์');", true);
        }
        else
        {
            this.msgResponse.Text = "";
            this.ClientScript.RegisterStartupScript(this.GetType(), "myalert", "alert('ส่งเอกสารเทมเพลทตามแบรนด์เรียบร้อยแล้ว');", true);
        }
    }  
}
