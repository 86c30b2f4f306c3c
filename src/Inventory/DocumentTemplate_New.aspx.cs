using System;
using System.Data;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using POSMySQL;
using POSInventoryPOROModule;
using pRoMiSeLanguage;
using ClsWebInventory;


public partial class Inventory_DocumentTemplate_New : System.Web.UI.Page
{


    protected void Page_Load(object sender, EventArgs e)
    {
        if (this.User.Identity.IsAuthenticated == true)
        {
            Page xPage = this.Page;
            HtmlButton xbtn = btnSaveMaterial;
            Documents.ClickOnceButton(ref xPage, ref xbtn);
            btnSaveMaterial = xbtn;
            this.Page = xPage;

            objCnn = objDB.EstablishConnection();
            xHeader.Style.Add("display", "none");

            #region GetQueryString

            #region QueryLangID
            if (!String.IsNullOrEmpty(Request.QueryString["LangID"]) && Information.IsNumeric(Request.QueryString["LangID"]))
            {
                langID = Conversions.ToInteger(Request.QueryString["LangID"]);
            }
            else
            {
                Response.Redirect("../logout.aspx");
            }
            #endregion

            #region QueryStaffID
            if (!String.IsNullOrEmpty(Request.QueryString["StaffID"]) && Information.IsNumeric(Request.QueryString["StaffID"]))
            {
                staffID = Conversions.ToInteger(Request.QueryString["StaffID"]);
            }
            else
            {
                Response.Redirect("../logout.aspx");
            }
            #endregion

            #region QueryStaffRoleID
            if (!String.IsNullOrEmpty(Request.QueryString["StaffRoleID"]) && Information.IsNumeric(Request.QueryString["StaffRoleID"]))
            {
                staffRoleID = Conversions.ToInteger(Request.QueryString["StaffRoleID"]);
            }
            else
            {
                Response.Redirect("../logout.aspx");
            }
            #endregion

            #region QueryDocumentTypeID
            if (!String.IsNullOrEmpty(Request.QueryString["DocumentTypeID"]) && Information.IsNumeric(Request.QueryString["DocumentTypeID"]))
            {
                DocumentTypeID = Conversions.ToInteger(Request.QueryString["DocumentTypeID"]);
            }
            else
            {
                DocumentTypeID = 0;
            }
            #endregion

            #endregion

            pms_url = "&LangID=" + langID + "&StaffID=" + staffID + "&StaffRoleID=" + staffRoleID + "&InvenID=" + Request.QueryString["InvenID"];

            string xMessage = "";
            List<Shop_Data> xShopList = new List<Shop_Data>();
            Shops.InventoryDefault(objDB, objCnn, staffRoleID, ref xShopList, ref xMessage);
            DataTable xCountInvenID = new DataTable();
            if (Conversions.ToDouble(Request.QueryString["InvenID"]) == 1)
            {
                headHQOrBranch = 0;
            }
            else
            {
                headHQOrBranch = 1;
            }
            InvId = Conversions.ToInteger(Request.QueryString["InvenID"]);
            pms_url = pms_url + "&headHQOrBranch=" + headHQOrBranch;

            docData = new DocumentTemplate_Data();
            SetLanguage();

            xUtilsFunc.FormatParam(ref formatObject, langID, objCnn);

            InvC = new System.Globalization.CultureInfo("en-US");

            if (!this.Page.IsPostBack)
            {
                DocumentTypeInfo(langID);
            }

            if (Conversions.ToDouble(ddlDocumentType.SelectedValue) == 17 || Conversions.ToDouble(ddlDocumentType.SelectedValue) == 1002)
            {
                onlineMode = Documents.CheckRequestOnlineMode(objDB, objCnn, Conversions.ToInteger(ddlDocumentType.SelectedValue));
            }
            else
            {
                onlineMode = 0;
            }

            List<DocumentTemplateSetting_Data> xListLoadDocumentTemplateSetting = new List<DocumentTemplateSetting_Data>();
            xListLoadDocumentTemplateSetting = Documents.GetDocumentTemplateSetting(objDB, objCnn, langID);


            switch (headHQOrBranch)
            {
                case 0:
                    objInv = new POSInventoryPOROModule.POSInventoryPOROModule(objDB, objCnn, staffID, InvId, langID);
                    checkConHQ = true;
                    break;
                case 1:

                    if (Conversions.ToDouble(ddlDocumentType.SelectedValue) == 17 || Conversions.ToDouble(ddlDocumentType.SelectedValue) == 1002)
                    {
                        List<IPConnection_Data> xListIPConnection = new List<IPConnection_Data>();
                        xListIPConnection = ClsWebInventory.Shops.GetIPConnection(objDB, objCnn, 1, ref xMessage);
                        if (onlineMode == 1)
                        {
                            DBName = xListIPConnection[0].DatabaseName;
                            IPServer = xListIPConnection[0].IPConnection;
                        }
                        else
                        {
                            DBName = ConfigurationSettings.AppSettings["DBName"];
                            IPServer = ConfigurationSettings.AppSettings["DBServer"];
                        }

                        if (!String.IsNullOrEmpty(DBName) && !String.IsNullOrEmpty(IPServer))
                        {
                            try
                            {
                                if (ClsWebInventory.Shops.PingHost(IPServer) == true)
                                {
                                    objCnnHQ = objDBHQ.EstablishConnection(IPServer, DBName);

                                    objInv = new POSInventoryPOROModule.POSInventoryPOROModule(objDBHQ, objCnnHQ, staffID, InvId, langID);
                                    checkConHQ = true;
                                }
                                else
                                {
                                    btnCreateDocument.Disabled = true;
                                    btnSeachDocument.Disabled = true;
                                    btnSave.Disabled = true;
                                    btnAppove.Disabled = true;
                                    btnCancelDocment.Disabled = true;
                                    btnPrint.Disabled = true;
                                    trEdit.Style.Add("display", "none");
                                    checkConHQ = false;
                                    msgResponse.Text = msgCheckHQ;
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                if (!this.Page.IsPostBack)
                                {
                                    msgResponse.Text = msgCheckHQ;
                                    checkConHQ = false;
                                    btnCreateDocument.Disabled = true;
                                    btnSeachDocument.Disabled = true;
                                    btnSave.Disabled = true;
                                    btnAppove.Disabled = true;
                                    btnCancelDocment.Disabled = true;
                                    btnPrint.Disabled = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        objInv = new POSInventoryPOROModule.POSInventoryPOROModule(objDB, objCnn, staffID, InvId, langID);
                    }
                    break;
                default:
                    objInv = new POSInventoryPOROModule.POSInventoryPOROModule(objDB, objCnn, staffID, InvId, langID);
                    break;
            }
            if (checkConHQ == true)
            {
                if (!this.Page.IsPostBack)
                {
                    ShowVendorGroup();
                    ShowVendor(Conversions.ToInteger(ddlVendorGroup.SelectedValue), InvId);

                    //add select year
                    ShowYear(0);
                    RdoFromDate_DdlYear.SelectedValue = Convert.ToString(DateAndTime.Now.Year);

                    ShowDueYear();
                    RdoToDate_DdlYear.SelectedValue = Convert.ToString(-1);
                    //add select month
                    ShowMonth(0);
                    RdoFromDate_DdlMonth.SelectedValue = Convert.ToString(DateAndTime.Now.Month);
                    ShowDueMonth();
                    RdoToDate_DdlMonth.SelectedValue = Convert.ToString(-1);
                    //add select day
                    ShowDay(0);
                    RdoFromDate_DdlDay.SelectedValue = Convert.ToString(DateAndTime.Now.Day);
                    ShowDueDay();
                    RdoToDate_DdlDay.SelectedValue = Convert.ToString(-1);

                    #region Query String

                    if (Request.QueryString["Action"] != null)
                    {
                        if (Information.IsNumeric(Request.QueryString["Action"]))
                        {
                            if (Conversions.ToDouble(Request.QueryString["Action"]) == 1) //Search
                            {
                                if (Conversions.ToDouble(Request.QueryString["DocumentID"]) > 0)
                                {
                                    if (LoadNewDocument(Conversions.ToInteger(Request.QueryString["DocumentShopID"]), Conversions.ToInteger(Request.QueryString["DocumentID"]), Conversions.ToInteger(Request.QueryString["OldDocumentShopID"]), Conversions.ToInteger(Request.QueryString["OldDocumentID"]), ref xMessage))
                                    {
                                        DisableButton(docData);
                                        ShowReport(docData, FocusControl.Initail);
                                    }
                                    else
                                    {
                                        DisableButton(docData);
                                        ShowReport(docData, FocusControl.Initail);
                                    }
                                }
                                else
                                {
                                    DisableButton(docData);
                                    ShowReport(docData, FocusControl.Initail);
                                }
                            }
                            else if (Conversions.ToDouble(Request.QueryString["Action"]) == 2) //Add
                            {
                                if (LoadNewDocument(Conversions.ToInteger(Request.QueryString["DocumentShopID"]), Conversions.ToInteger(Request.QueryString["DocumentID"]), Conversions.ToInteger(Request.QueryString["OldDocumentShopID"]), Conversions.ToInteger(Request.QueryString["OldDocumentID"]), ref xMessage))
                                {
                                    DisableButton(docData);
                                    ShowReport(docData, FocusControl.Initail);
                                    if (Request.QueryString["ModeEdit"] != null)
                                    {
                                        txtAmount.Focus();
                                    }
                                    else
                                    {
                                        txtCode.Focus();
                                    }
                                }
                                else
                                {
                                    msgResponse.Text = xMessage;
                                    DisableButton(docData);
                                    ShowReport(docData, FocusControl.Initail);
                                }
                            }
                            else if (Conversions.ToDouble(Request.QueryString["Action"]) == 3) //Update
                            {
                                if (Request.QueryString["ModeEdit"] != null)
                                {
                                    if (LoadNewDocument(Conversions.ToInteger(Request.QueryString["DocumentShopID"]), Conversions.ToInteger(Request.QueryString["DocumentID"]), 0, 0, ref xMessage))
                                    {
                                        DisableButton(docData);
                                        ShowReport(docData, FocusControl.Initail);
                                        txtAmount.Focus();
                                    }
                                    else
                                    {
                                        msgResponse.Text = xMessage;
                                        DisableButton(docData);
                                        ShowReport(docData, FocusControl.Initail);
                                    }
                                }
                            }
                            else if (Conversions.ToDouble(Request.QueryString["Action"]) == 4)
                            {
                                if (LoadNewDocument(Conversions.ToInteger(Request.QueryString["DocumentShopID"]), Conversions.ToInteger(Request.QueryString["DocumentID"]), Conversions.ToInteger(Request.QueryString["OldDocumentShopID"]), Conversions.ToInteger(Request.QueryString["OldDocumentID"]), ref xMessage))
                                {
                                    DisableButton(docData);
                                    ShowReport(docData, FocusControl.Initail);
                                    xHeader.Style.Add("display", "none");
                                    xButton.Style.Add("display", "none");
                                }
                                else
                                {
                                    msgResponse.Text = xMessage;
                                    DisableButton(docData);
                                    ShowReport(docData, FocusControl.Initail);
                                }
                            }
                            else if (Conversions.ToDouble(Request.QueryString["Action"]) == 6) //Copy PO
                            {
                                if (CopyPODocument(Conversions.ToInteger(Request.QueryString["DocumentID"]), Conversions.ToInteger(Request.QueryString["DocumentShopID"]), Conversions.ToInteger(Request.QueryString["DocumentStatus"]), ref xMessage))
                                {
                                    Response.Redirect("DocumentTemplate_New.aspx?Action=1&DocumentID=" + hdfDocumentID.Value + "&DocumentShopID=" + hdfDocumentShopID.Value + pms_url);
                                }
                                else
                                {
                                    msgResponse.Text = xMessage;
                                    DisableButton(docData);
                                    ShowReport(docData, FocusControl.Initail);
                                }
                            }
                        }
                    }
                    else
                    {
                        DisableButton(docData);
                        ShowReport(docData, FocusControl.Initail);
                    }
                    #endregion
                }
            }

        }
        else
        {
            Response.Redirect("../logout.aspx");
        }


    }


    #region Copy PO Document
    public bool CopyPODocument(int refDocumentID, int refDocumentShopID, int refDocumentStatus, ref string resultText)
    {
        bool functionReturnValue = false;
        DataTable xDt = new DataTable();

        string xSQL = "";
        try
        {
            objDB.sqlExecute("START TRANSACTION;", objCnn);
            xSQL = "SELECT (IF(MAX(TemplateID) IS NULL,1,MAX(TemplateID)+1))AS maxTemplateID FROM documenttemplate WHERE TemplateShopID=" + refDocumentShopID + ";";
            xDt = objDB.List(xSQL, objCnn);

            xSQL = "UPDATE maxdocumentid SET maxdocumentid=" + xDt.Rows[0]["maxTemplateID"] + " WHERE shopid=" + refDocumentShopID + ";";
            objDB.sqlExecute(xSQL, objCnn);

            xSQL = "INSERT INTO documenttemplate(TemplateID,TemplateShopID,TemplateCode,TemplateName,TemplateNote,DocumentTypeID,DocumentFormID,TemplateStatus,FromDate," +
            " ToDate,VendorID,DefaultTaxType,InsertStaffID,InsertDate,UpdateStaffID,UpdateDate,DeleteStaffID,DeleteDate,LockEditAmount," +
            " LockEditPrice,LockEditVATType,LockAddNewDocDetail) " +
            " SELECT " + xDt.Rows[0]["maxTemplateID"] + "," + refDocumentShopID + ",CONCAT(TemplateCode,'_Copy'),CONCAT(TemplateName,'_Copy'),TemplateNote,DocumentTypeID,DocumentFormID,TemplateStatus,FromDate," +
            " ToDate,VendorID,DefaultTaxType,InsertStaffID,InsertDate,UpdateStaffID,UpdateDate,DeleteStaffID,DeleteDate,LockEditAmount," +
            " LockEditPrice,LockEditVATType,LockAddNewDocDetail" +
            " FROM documenttemplate WHERE  TemplateID=" + refDocumentID + " AND TemplateShopID=" + refDocumentShopID + "";
            objDB.sqlExecute(xSQL, objCnn);

            xSQL = "INSERT INTO documenttemplatedetail(TemplateID,TemplateShopID,TemplateDetailID,TemplateDetailOrdering,ProductID,SupplierMaterialCode,ProductAmount,ProductDiscount,ProductTax,ProductPricePerUnit,MarkUp," +
            "PricePerUnitBeforeMark,ProductTaxType,ProductDiscountAmount,UnitID,UnitName,UnitSmallID,UnitSmallAmount,ProductNetPrice,DeliveryCost,DeliveryCost2,ExtraValue1,ExtraValue2,ExtraValue3,ExtraValue4,ExtraValue5,ExtraText1,ExtraText2,ExtraText3,ExtraText4,ExtraText5) " +
            " SELECT " + xDt.Rows[0]["maxTemplateID"] + "," + refDocumentShopID + ",TemplateDetailID,TemplateDetailOrdering,ProductID,SupplierMaterialCode,ProductAmount," +
            " ProductDiscount,ProductTax,ProductPricePerUnit,MarkUp,PricePerUnitBeforeMark,ProductTaxType,ProductDiscountAmount," +
            " UnitID,UnitName,UnitSmallID,UnitSmallAmount,ProductNetPrice,DeliveryCost,DeliveryCost2,ExtraValue1,ExtraValue2,ExtraValue3," +
            " ExtraValue4,ExtraValue5,ExtraText1,ExtraText2,ExtraText3,ExtraText4,ExtraText5 " +
            " FROM documenttemplatedetail WHERE TemplateID=" + refDocumentID + " AND TemplateShopID=" + refDocumentShopID + "";
            objDB.sqlExecute(xSQL, objCnn); //execute save to table documenttemplatedetail


            xSQL = "INSERT INTO documenttemplatebrandlink(templateid,templateshopid,brandid,docdetailid,materialid) SELECT " + xDt.Rows[0]["maxTemplateID"] + "," + refDocumentShopID + ",brandid,docdetailid,materialid FROM documenttemplatebrandlink WHERE TemplateID=" + refDocumentID + " AND TemplateShopID=" + refDocumentShopID;
            objDB.sqlExecute(xSQL, objCnn); //execute save to table documenttemplatebrandlink

            hdfDocumentID.Value = Convert.ToString(xDt.Rows[0]["maxTemplateID"]);
            hdfDocumentShopID.Value = Convert.ToString(refDocumentShopID);

            objDB.sqlExecute("COMMIT;", objCnn);
            functionReturnValue = true;
        }
        catch (Exception ex)
        {
            objDB.sqlExecute("ROLLBACK;", objCnn);
            resultText = ex.Message;
            functionReturnValue = false;
        }

        return functionReturnValue;
    }

    #endregion

    #region Get Item Info

    public void ShowYear(int selYear)
    {

        RdoFromDate_DdlYear.Items.Clear();
        List<DropDownListDate_Data> xList = Shops.DropDownListDate.Year(langID, startYearInCombo, endYearInCombo);

        if (xList.Count > 0)
        {
            if (selYear == 0)
            {
                for (var i = 0; i <= xList.Count - 1; i++)
                {
                    ListItem xItem = new ListItem();
                    xItem.Text = xList[i].Text;
                    xItem.Value = Convert.ToString(xList[i].Value);
                    RdoFromDate_DdlYear.Items.Add(xItem);
                }

            }
            else
            {
                for (var i = 0; i <= xList.Count - 1; i++)
                {
                    if (selYear == xList[i].Value)
                    {
                        ListItem xItem = new ListItem();
                        xItem.Text = xList[i].Text;
                        xItem.Value = Convert.ToString(xList[i].Value);
                        RdoFromDate_DdlYear.Items.Add(xItem);
                        break;
                    }
                }
            }
        }
    }

    public void ShowDueYear()
    {
        RdoToDate_DdlYear.Items.Clear();
        List<DropDownListDate_Data> xList = Shops.DropDownListDate.Year(langID, startYearInCombo, endYearInCombo);

        if (xList.Count > 0)
        {
            for (var i = 0; i <= xList.Count - 1; i++)
            {
                ListItem xItem = new ListItem();
                xItem.Text = xList[i].Text;
                xItem.Value = Convert.ToString(xList[i].Value);
                RdoToDate_DdlYear.Items.Add(xItem);
            }

        }
    }

    public void ShowMonth(int selMonth)
    {
        RdoFromDate_DdlMonth.Items.Clear();
        List<DropDownListDate_Data> xList = Shops.DropDownListDate.Month(langID);

        if (xList.Count > 0)
        {
            if (selMonth == 0)
            {
                for (var i = 0; i <= xList.Count - 1; i++)
                {
                    ListItem xItem = new ListItem();
                    xItem.Text = xList[i].Text;
                    xItem.Value = Convert.ToString(xList[i].Value);
                    RdoFromDate_DdlMonth.Items.Add(xItem);
                }

            }
            else
            {
                for (var i = 0; i <= xList.Count - 1; i++)
                {
                    if (selMonth == xList[i].Value)
                    {
                        ListItem xItem = new ListItem();
                        xItem.Text = xList[i].Text;
                        xItem.Value = Convert.ToString(xList[i].Value);
                        RdoFromDate_DdlMonth.Items.Add(xItem);
                        break;
                    }
                }
            }
        }
    }

    public void ShowDueMonth()
    {
        RdoToDate_DdlMonth.Items.Clear();
        List<DropDownListDate_Data> xList = Shops.DropDownListDate.Month(langID);

        if (xList.Count > 0)
        {
            for (var i = 0; i <= xList.Count - 1; i++)
            {
                ListItem xItem = new ListItem();
                xItem.Text = xList[i].Text;
                xItem.Value = Convert.ToString(xList[i].Value);
                RdoToDate_DdlMonth.Items.Add(xItem);
            }

        }
    }

    public void ShowDay(int selDay)
    {
        RdoFromDate_DdlDay.Items.Clear();
        List<DropDownListDate_Data> xList = Shops.DropDownListDate.Day(langID);

        if (xList.Count > 0)
        {
            if (selDay == 0)
            {
                for (var i = 0; i <= xList.Count - 1; i++)
                {
                    ListItem xItem = new ListItem();
                    xItem.Text = xList[i].Text;
                    xItem.Value = Convert.ToString(xList[i].Value);
                    RdoFromDate_DdlDay.Items.Add(xItem);
                }

            }
            else
            {
                for (var i = 0; i <= xList.Count - 1; i++)
                {
                    if (selDay == xList[i].Value)
                    {
                        ListItem xItem = new ListItem();
                        xItem.Text = xList[i].Text;
                        xItem.Value = Convert.ToString(xList[i].Value);
                        RdoFromDate_DdlDay.Items.Add(xItem);
                        break;
                    }
                }
            }
        }
    }

    public void ShowDueDay()
    {
        RdoToDate_DdlDay.Items.Clear();
        List<DropDownListDate_Data> xList = Shops.DropDownListDate.Day(langID);

        if (xList.Count > 0)
        {
            for (var i = 0; i <= xList.Count - 1; i++)
            {
                ListItem xItem = new ListItem();
                xItem.Text = xList[i].Text;
                xItem.Value = Convert.ToString(xList[i].Value);
                RdoToDate_DdlDay.Items.Add(xItem);
            }

        }
    }
    #endregion


    #region Set Language
    public void SetLanguage()
    {
        try
        {
            string xp_file, xPath; int xComboIndex = 0;
            xp_file = "Language02.xml";
            xPath = Request.PhysicalApplicationPath;
            xPath = xPath + "\\Resources\\";
            xPath = xPath + xp_file;
            ListLangData = pRoMiSeLanguage.pRoMiSeLanguage.ListLangInfo(10014, 1, -1, langID, xPath);
            //-- Top button --
            btnCreateDocument.InnerText = ListLangData[0].Lang; //Create POs
            btnSeachDocument.InnerText = ListLangData[1].Lang; //Search POs
            btnSave.InnerText = ListLangData[2].Lang; //Save POs
            btnCancelDocment.InnerText = ListLangData[4].Lang; //Delete
            btnSaveMaterial.InnerText = ListLangData[6].Lang; //Save Material
            btnCancelMaterial.InnerText = ListLangData[7].Lang; //Cancle Material
            btnDelete.InnerText = ListLangData[8].Lang; //Delete
            btnBackToDocument.InnerHtml = ListLangData[10].Lang;
            btnUpload.InnerText = ListLangData[11].Lang; //Upload Image
            //-- ขอบเขตข้อมูล --

            ListLangData = pRoMiSeLanguage.pRoMiSeLanguage.ListLangInfo(10014, 2, -1, langID, xPath);
            lb1.Text = ListLangData[0].Lang; //ผู้จัดจำหน่าย
            lb2.Text = ListLangData[1].Lang; //วันที่เริ่มต้น
            lb3.Text = ListLangData[2].Lang;  //ถึง
            lb4.Text = ListLangData[3].Lang;  //ถึงวันที่
            lb5.Text = ListLangData[4].Lang;  //ระหว่างวันที่
            lt.Text = ListLangData[5].Lang;  //สถานะเอกสาร
            lb7.Text = ListLangData[7].Lang; //ถึง
            lb8.Text = ListLangData[8].Lang; //เลขที่เอกสาร
            Lb9.Text = ListLangData[9].Lang; //ถึงเอกสารเลขที่
            Lb10.Text = ListLangData[10].Lang; //ระหว่างเอกสารเลขที่
            btnApplyToShop.InnerHtml = ListLangData[11].Lang; // Apply Document to Other Shop
            txtRow1 = ListLangData[13].Lang;
            txtRow2 = ListLangData[14].Lang;
            txtRow3 = ListLangData[15].Lang;
            LbDocumentType.Text = ListLangData[6].Lang; //ประเภทใบเบิก
            //-- for Header text ---

            ListLangData = pRoMiSeLanguage.pRoMiSeLanguage.ListLangInfo(10014, 3, -1, langID, xPath);

            lh1.Text = ListLangData[0].Lang;  //เลขที่
            lh2.Text = ListLangData[1].Lang;  //ผู้จัดจำหน่าย
            lh3.Text = ListLangData[2].Lang;  //ชื่อ
            lh4.Text = ListLangData[3].Lang;  //มูลค่าสินค้า
            lh5.Text = ListLangData[4].Lang;  //ส่วนลด
            lh6.Text = ListLangData[5].Lang;  //ภาษี
            lh7.Text = ListLangData[6].Lang;  //ยอดสุทธิ
            lh8.Text = ListLangData[7].Lang;  //ม.พ.น
            lh9.Text = ListLangData[8].Lang;  //ค่าขนส่ง
            lh10.Text = ListLangData[9].Lang; //สถานะ
            lh11.Text = ListLangData[10].Lang; //ขนาด
            lh12.Text = ListLangData[11].Lang; //จำนวน   

            //-- Message Error --
            ListLangData = pRoMiSeLanguage.pRoMiSeLanguage.ListLangInfo(10014, 5, -1, langID, xPath);
            msgSave = ListLangData[0].Lang; //บันทึก
            msgApprove = ListLangData[1].Lang; //อนุมัติ
            msgCancel = ListLangData[2].Lang; //ยกเลิก
            msgDelete = ListLangData[3].Lang; //ลบ

            ListLangData = pRoMiSeLanguage.pRoMiSeLanguage.ListLangInfo(10005, 5, -1, langID, xPath);
            msgCheckHQ = ListLangData[4].Lang; //HQ or Online Mode in POSDBMaster


        }
        catch (Exception ex)
        {

        }

    }





    #endregion


}
