using System.Collections.Generic;
using POSInventoryPOROModule;
using ClsWebInventory;
using System.Data;
using POSMySQL;
using System;
using Microsoft.VisualBasic.CompilerServices;

public partial class Inventory_DocumentTemplate_New
{
	/// <summary>
	/// Display TemplateDetail CheckBoxForEachBrand.
	/// </summary>
	/// <param name="dtPropertyTemplate">DataTable DocumentTemplateSetting</param>
	/// <param name="dtBrand">DataTable Brand</param>
	/// <param name="templateData">DocumentTemplate_Data</param>
	/// <param name="indexInList">List index</param>
	/// <param name="dtTemplateLinkData">DataTable DocumentTemplate Link</param>
	/// <param name="strBuild">StringBuilder</param>
    private void DisplayTemplateDetailCheckBoxForEachBrand(DataTable dtPropertyTemplate, DataTable dtBrand, DocumentTemplate_Data templateData, int indexInList, DataTable dtTemplateLinkData, ref System.Text.StringBuilder strBuild)
    {
        string strChk = "";
        if (dtPropertyTemplate.Rows.Count > 0 && Convert.ToInt32(dtPropertyTemplate.Rows[0]["ShowColumnBrand"]) != 0 && headHQOrBranch == 0)
        {
            for (int i = 0; i <= (dtBrand.Rows.Count - 1); i++)
            {
                if (i >= maxBrandColumn)
                {
                    break;
                }
                string _sql = "brandid=" + dtBrand.Rows[i]["id"] + " and materialid=" + templateData.TemplateDetailList[indexInList].MaterialID + " and docdetailid=" + templateData.TemplateDetailList[indexInList].DocDetailID;
                DataRow[] drRow = dtTemplateLinkData.Select(_sql);
                if (drRow.Length > 0)
                {
                    strChk = "checked";
                }
                else
                {
                    strChk = "";
                }
                string strBrandName = Convert.ToString(dtBrand.Rows[i]["BrandCode"]);
                strBuild.Append("<td style=\"text-align:center;\"><input title=\"" + strBrandName + "\" type=\"checkbox\" id=\"chksc_brand" + (i + 1) + "\" type=\"checkbox\" class=\"chksc_brand" + (i + 1) + "\" name=\"chksc_brand" + (i + 1) + "\" value=\"" + templateData.TemplateDetailList[indexInList].DocDetailID + "|" + templateData.TemplateDetailList[indexInList].MaterialID + "|" + dtBrand.Rows[i]["id"] + "\" " + strChk + "></td>");
            }
            //--Create td more if show brand < maxBrandColumn
            if (dtBrand.Rows.Count < maxBrandColumn)
            {
                for (int i = dtBrand.Rows.Count; i <= (maxBrandColumn - 1); i++)
                {
                    strChk = "";
                    strBuild.Append("<td style=\"text-align:center;\"><input type=\"checkbox\" id=\"chksc_brand" + (i + 1) + "\" type=\"checkbox\" class=\"chksc_brand" + (i + 1) + "\" name=\"chksc_brand" + (i + 1) + "\" value=\"" + templateData.TemplateDetailList[indexInList].DocDetailID + "|" + templateData.TemplateDetailList[indexInList].MaterialID + "|-1\" " + strChk + "></td>");
                }
            }
        }
    }

	/// <summary>
	/// Disable button by status.
	/// </summary>
	/// <param name="docData">Document load with object</param>
    public void DisableButton(DocumentTemplate_Data docData)
    {
        btnSave.Attributes["onclick"] = "if (! confirm('" + msgSave + "')) return false;";
        btnAppove.Attributes["onclick"] = "if (! confirm('" + msgApprove + "')) return false;";
        btnCancelDocment.Attributes["onclick"] = "if (! confirm('" + msgCancel + "')) return false;";
        btnDelete.Attributes["onclick"] = "if (! confirm('" + msgDelete + "')) return false;";
        btnUpload.Attributes["onclick"] = "if (! confirm('คุณต้องการ Import File Supplier Material นี้ใช่หรือไม่.')) return false;";

        System.Data.DataTable dtSetting = new System.Data.DataTable();
        switch (docData.TemplateStatus)
        {
            case 0: //ร่าง
                btnCreateDocument.Disabled = false; //สร้างเอกสาร
                btnSeachDocument.Disabled = false; //ค้นหา
                btnSave.Disabled = true; //บันทึกเอกสาร
                btnExportTemplateToBrand.Disabled = true;
                btnExportToExcel.Disabled = true;
                btnAppove.Disabled = true; //อนุมัติ
                btnCancelDocment.Disabled = true; //ยกเลิกเอกสาร
                btnPrint.Disabled = true; //พิมพ์
                btnApplyToShop.Disabled = true;
                txtTemplateCode.ReadOnly = false;
                txtTemplateName.ReadOnly = false;
                txtNote.ReadOnly = false;
                btnBackToDocument.Style.Add("display", "none"); //Back to document with old data
                btnUpload.Disabled = true;
                btnSearchVendor.Style.Add("display", "none");
                FileUpload1.Style.Add("display", "none");
                ddlVendorGroup.Enabled = false;
                ddlVendor.Enabled = false;
                RdoFromDate_DdlDay.Enabled = false;
                RdoFromDate_DdlMonth.Enabled = false;
                RdoFromDate_DdlYear.Enabled = false;
                RdoToDate_DdlDay.Enabled = false;
                RdoToDate_DdlMonth.Enabled = false;
                RdoToDate_DdlYear.Enabled = false;
                ddlvendorvattype.Enabled = false;
                break;
            case -1:
                if (objInv.StaffCanPODocument)
                    btnCreateDocument.Disabled = false;
                else
                    btnCreateDocument.Disabled = true;
                btnSeachDocument.Disabled = false;
                btnSave.Disabled = true;
                btnExportTemplateToBrand.Disabled = true;
                btnExportToExcel.Disabled = true;
                btnAppove.Disabled = true;
                btnCancelDocment.Disabled = true;
                btnPrint.Disabled = true;
                btnApplyToShop.Disabled = true;
                txtTemplateCode.ReadOnly = false;
                txtTemplateName.ReadOnly = false;
                txtNote.ReadOnly = false;
                btnBackToDocument.Style.Add("display", "none"); //Back to document with old data
                btnUpload.Disabled = true;
                btnSearchVendor.Style.Add("display", "none");
                FileUpload1.Style.Add("display", "none");
                ddlVendorGroup.Enabled = false;
                ddlVendor.Enabled = false;
                RdoFromDate_DdlDay.Enabled = false;
                RdoFromDate_DdlMonth.Enabled = false;
                RdoFromDate_DdlYear.Enabled = false;
                RdoToDate_DdlDay.Enabled = false;
                RdoToDate_DdlMonth.Enabled = false;
                RdoToDate_DdlYear.Enabled = false;
                ddlvendorvattype.Enabled = false;
                break;
            case 1: //อนุมัติ
                btnCreateDocument.Style.Add("display", "none");
                btnSeachDocument.Disabled = false;
                btnBackToDocument.Style.Add("display", ""); //Back to document with old data
                btnSave.Disabled = false;
                btnExportTemplateToBrand.Disabled = false;
                btnExportToExcel.Disabled = false;
                if (objInv.StaffCanApproveDocument)
                    btnAppove.Disabled = false;
                else
                    btnAppove.Disabled = true;

                if (objInv.StaffCanCancelDocument)
                    btnCancelDocment.Disabled = false;
                else
                    btnCancelDocment.Disabled = true;
                btnPrint.Disabled = true;
                btnApplyToShop.Disabled = false;
                break;
            case 2:
            case 3:
            case 4:
            case 99:
                btnCreateDocument.Style.Add("display", "none");
                btnBackToDocument.Style.Add("display", ""); //Back to document with old data
                btnCreateDocument.Disabled = false; //สร้างเอกสาร
                btnSeachDocument.Disabled = false; //ค้นหา
                btnBackToDocument.Disabled = false; //คืน
                btnSave.Disabled = true; //บันทึกเอกสาร
                btnUpload.Disabled = true;
                btnExportToExcel.Disabled = true;
                btnAppove.Disabled = true; //อนุมัติ
                btnCancelDocment.Disabled = true; //ยกเลิกเอกสาร
                btnPrint.Disabled = false; //พิมพ์
                btnApplyToShop.Disabled = true;
                txtTemplateCode.ReadOnly = false;
                txtTemplateName.ReadOnly = false;
                txtNote.ReadOnly = false;
                btnSearchVendor.Style.Add("display", "none");
                break;
        }

        if (headHQOrBranch == 1)
        {
            btnCancelDocment.Disabled = true;
            btnApplyToShop.Disabled = true;
            btnUpload.Disabled = true;
            btnExportTemplateToBrand.Disabled = true;
            btnExportToExcel.Disabled = true;
        }
        else
        {
            dtSetting = objDB.List("SELECT * FROM documenttemplatesetting where documenttypeid=" + docData.DocumentType, objCnn);
            if (dtSetting.Rows.Count > 0)
            {
                if (Convert.ToInt32(dtSetting.Rows[0]["ShowColumnBrand"]) == 0)
                {
                    btnApplyToShop.Disabled = false;
                    btnUpload.Disabled = true;
                    btnExportTemplateToBrand.Disabled = true;
                    btnExportToExcel.Disabled = true;
                }
                else
                {
                    if (docData.TemplateStatus == 1)
                    {//Appove
                        btnCancelDocment.Disabled = false;
                        btnUpload.Disabled = false;
                    }
                    else
                    {
                        btnCancelDocment.Disabled = true;
                        btnUpload.Disabled = true;
                    }
                    btnApplyToShop.Disabled = true;
                    btnApplyToShop.Style.Add("display", "none");
                    btnExportTemplateToBrand.Disabled = false;
                    btnExportToExcel.Disabled = false;
                }
            }
        }
    }

	/// <summary>
	/// Get Unit Name list
	/// </summary>
	/// <param name="docData">Doccument Information.</param>
	/// <param name="actionBy">Search by type.</param>
	/// <param name="editDocDetailID">The edit doc detail ID.</param>
	/// <param name="materialID">MaterialID</param>
	/// <param name="selUnitID">UnitID</param>
	/// <param name="ShopID">Shop identifier.</param>
    public void UnitName(DocumentTemplate_Data docData, FocusControl actionBy, int editDocDetailID, int materialID, int selUnitID, int ShopID)
    {
        List<MaterialUnitForDocDetail_Data> UnitOption = new List<MaterialUnitForDocDetail_Data>();
        string resultText = "";
        string resultString = "";
        ddlUnit.Items.Clear();
        int largeUnitID = 0;
        decimal DefaultPrice = 0M;
        UnitOption = objInv.GetMaterialUnitNameForAddUpdateDocDetail(docData, editDocDetailID, materialID, false, ShopID);
        if (UnitOption.Count > 0)
        {
            for (int i = 0; i <= (UnitOption.Count - 1); i++)
            {
                System.Web.UI.WebControls.ListItem myComboSelect = new System.Web.UI.WebControls.ListItem();
                myComboSelect.Text = UnitOption[i].UnitLargeName;
                myComboSelect.Value = Convert.ToString(UnitOption[i].UnitLargeID);
                ddlUnit.Items.Add(myComboSelect);
                if (selUnitID > -1)
                {
                    if (UnitOption[i].UnitLargeID == selUnitID)
                    {
                        largeUnitID = UnitOption[i].UnitLargeID;
                        DefaultPrice = UnitOption[i].DefaultPrice;
                    }
                }
                else
                {
                    if (UnitOption[i].IsDefault)
                    {
                        largeUnitID = UnitOption[i].UnitLargeID;
                        DefaultPrice = UnitOption[i].DefaultPrice;
                    }
                }
            }
        }
        else
        {
            ddlUnit.Items.Insert(0, "--");
            ddlUnit.Items[0].Value = Convert.ToString(-1);
        }

        if (largeUnitID > 0)
        {
            ddlUnit.SelectedValue = Convert.ToString(largeUnitID);
            txtPricePerUnit.Text = DefaultPrice.ToString(formatObject.CurrencyFormat, InvC);
        }
        if (actionBy == FocusControl.Unit && DefaultPrice > 0M)
        {
            txtPricePerUnit.Text = DefaultPrice.ToString(formatObject.CurrencyFormat, InvC);
        }
        hdfMaterialID.Value = Convert.ToString(materialID);
        hdfMaterialUnitID.Value = Convert.ToString(largeUnitID);
        hdfDocDetailID.Value = Convert.ToString(editDocDetailID);
    }

	/// <summary>
	/// Initails the material in control.
	/// </summary>
	/// <param name="actionBy">Search by type</param>
    public void InitailMaterialInControl(FocusControl actionBy)
    {
        string resultText = "";
        decimal _Qty = 0M;
        if (LoadNewDocument(Convert.ToInt32(Request.QueryString["DocumentShopID"]), Convert.ToInt32(Request.QueryString["DocumentID"]), Convert.ToInt32(Request.QueryString["OldDocumentShopID"]), Convert.ToInt32(Request.QueryString["OldDocumentID"]), ref resultText))
        {
            this.DisableButton(docData);
            if (!(Request.QueryString["ModeEdit"] == null) & actionBy == FocusControl.Initail)
            {
                this.ShowReport(docData, FocusControl.Initail);
                txtAmount.Focus();
            }
            else
            {
                List<ListMaterialDetail_Data> stdDoc = this.SearchMaterialByCodeAndName(docData, txtCode.Text, ref resultText);
                if (stdDoc.Count > 0)
                {
                    btnSaveMaterial.Disabled = false;
                    lbMaterialName.Text = stdDoc[0].MaterialName;
                    lbMaterialName.ForeColor = System.Drawing.Color.Black;
                    txtAmount.Text = stdDoc[0].AddAmount.ToString(formatObject.MaterialQtyFormat, InvC);
                    txtAmount.Focus();
                    this.UnitName(docData, FocusControl.Code, -1, stdDoc[0].MaterialID, -1, Convert.ToInt32(Request.QueryString["DocumentShopID"]));
                    if (Versioned.IsNumeric(txtAmount.Text))
                    {
                        _Qty = Convert.ToDecimal(txtAmount.Text);
                    }
                }
                else
                {
                    btnSaveMaterial.Disabled = true;
                    lbMaterialName.Text = "No Data";
                    lbMaterialName.ForeColor = System.Drawing.Color.Red;
                    txtAmount.Text = Zero.ToString(formatObject.CurrencyFormat, InvC);
                    txtCode.Focus();
                    this.UnitName(docData, FocusControl.Code, -1, 0, -1, Convert.ToInt32(Request.QueryString["DocumentShopID"]));
                }
            }
        }
        else
        {
            msgResponse.Text = resultText;
            this.DisableButton(docData);
            this.ShowReport(docData, FocusControl.Initail);
        }
    }

	/// <summary>
	/// Sets the material in control.
	/// </summary>
	/// <param name="focusControls">on lost focus search material by type</param>
	/// <param name="materialCode">Material code</param>
	/// <param name="updateRows">Is update row ?!?</param>
    public void SetMaterialInControl(FocusControl focusControls, string materialCode, bool updateRows)
    {
        string resultText = "";
        string tempText = "";
        decimal _Qty = 0M;
        if (!updateRows)
        {
            tempText = txtCode.Text;
        }
        else
        {
            tempText = materialCode;
        }
        if (Versioned.IsNumeric(txtAmount.Text))
        {
            _Qty = Convert.ToDecimal(txtAmount.Text);
        }
        if (LoadNewDocument(Convert.ToInt32(Request.QueryString["DocumentShopID"]), Convert.ToInt32(Request.QueryString["DocumentID"]), Convert.ToInt32(Request.QueryString["OldDocumentShopID"]), Convert.ToInt32(Request.QueryString["OldDocumentID"]), ref resultText))
        {
            this.DisableButton(docData);
            if (Request.QueryString["ModeEdit"] != null)
            {
                this.ShowReport(docData, focusControls);
            }
            else
            {
                List<ListMaterialDetail_Data> stdDoc = this.SearchMaterialByCodeAndName(docData, tempText, ref resultText);
                if (stdDoc.Count > 0)
                {
                    btnSaveMaterial.Disabled = false;
                    lbMaterialName.Text = stdDoc[0].MaterialName;
                    lbMaterialName.ForeColor = System.Drawing.Color.Black;
                    txtAmount.Text = _Qty.ToString(formatObject.MaterialQtyFormat, InvC);
                    this.UnitName(docData, focusControls, -1, stdDoc[0].MaterialID, Convert.ToInt32(ddlUnit.SelectedValue), Convert.ToInt32(Request.QueryString["DocumentShopID"]));
                    if (Versioned.IsNumeric(txtAmount.Text))
                    {
                        _Qty = Convert.ToDecimal(txtAmount.Text);
                    }
                }
                else
                {
                    btnSaveMaterial.Disabled = true;
                    lbMaterialName.Text = "No Data";
                    lbMaterialName.ForeColor = System.Drawing.Color.Red;
                    txtAmount.Text = Zero.ToString(formatObject.MaterialQtyFormat, InvC);
                    txtAmount.Focus();
                    this.UnitName(docData, focusControls, -1, 0, Convert.ToInt32(ddlUnit.SelectedValue), Convert.ToInt32(Request.QueryString["DocumentShopID"]));
                }

                switch (focusControls)
                {
                    case FocusControl.Amount:
                        ddlUnit.Focus();
                        break;
                    case FocusControl.Unit:
                        btnSaveMaterial.Focus();
                        break;
                }
            }
        }
        else
        {
            msgResponse.Text = resultText;
            this.DisableButton(docData);
            this.ShowReport(docData, FocusControl.Initail);
        }
    }

	/// <summary>
	/// Adds the material in doc detial.
	/// </summary>
	/// <param name="materialId">Material identifier.</param>
	/// <param name="Qty">Qty.</param>
	/// <param name="UnitId">Unit identifier.</param>
	/// <param name="materialOrdering">Material ordering.</param>
	/// <param name="resultText">Result text.</param>
    public bool AddMaterialInDocDetial(int materialId, decimal Qty, int UnitId, int materialOrdering, ref string resultText)
    {
        bool _add;
        if (LoadNewDocument(Convert.ToInt32(Request.QueryString["DocumentShopID"]), Convert.ToInt32(Request.QueryString["DocumentID"]), Convert.ToInt32(Request.QueryString["OldDocumentShopID"]), Convert.ToInt32(Request.QueryString["OldDocumentID"]), ref resultText))
        {
            if (!(this.objInv.Template_AddDocDetailForTransferRequest(ref docData, materialId, Qty, UnitId, materialOrdering, ref resultText)))
            {
                _add = false;
            }
            else
            {
                _add = true;
            }
        }
        else
        {
            _add = false;
        }
        return _add;
    }

	/// <summary>
	/// Adds the material in doc detial.
	/// </summary>
	/// <param name="materialId">Material identifier.</param>
	/// <param name="Qty">Qty.</param>
	/// <param name="pricePerUnit">Price per unit.</param>
	/// <param name="discountAmount">Discount amount.</param>
	/// <param name="discountPercent">Discount percent.</param>
	/// <param name="vatType">Vat type.</param>
	/// <param name="UnitId">Unit identifier.</param>
	/// <param name="materialOrdering">Material ordering.</param>
	/// <param name="deliveryCost">Delivery cost.</param>
	/// <param name="deliveryCost2">Delivery cost2.</param>
	/// <param name="extValue1">Ext value1.</param>
	/// <param name="extValue2">Ext value2.</param>
	/// <param name="extValue3">Ext value3.</param>
	/// <param name="extValue4">Ext value4.</param>
	/// <param name="extValue5">Ext value5.</param>
	/// <param name="extText1">Ext text1.</param>
	/// <param name="extText2">Ext text2.</param>
	/// <param name="extText3">Ext text3.</param>
	/// <param name="extText4">Ext text4.</param>
	/// <param name="extText5">Ext text5.</param>
	/// <param name="resultText">Result text.</param>
    public bool AddMaterialInDocDetial(int materialId, decimal Qty, decimal pricePerUnit, decimal discountAmount, decimal discountPercent, int vatType, int UnitId, int materialOrdering, decimal deliveryCost, decimal deliveryCost2, decimal extValue1, decimal extValue2, decimal extValue3, decimal extValue4, decimal extValue5, string extText1, string extText2, string extText3, string extText4, string extText5, ref string resultText)
    {
        bool _add;
        if (LoadNewDocument(Convert.ToInt32(Request.QueryString["DocumentShopID"]), Convert.ToInt32(Request.QueryString["DocumentID"]), Convert.ToInt32(Request.QueryString["OldDocumentShopID"]), Convert.ToInt32(Request.QueryString["OldDocumentID"]), ref resultText))
        {
            if (!(this.objInv.Template_AddDocDetailForRODocument(ref docData, materialId, Qty, UnitId, pricePerUnit, discountAmount, discountPercent, vatType, materialOrdering, "", deliveryCost, deliveryCost2, extValue1, extValue2, extValue3, extValue4, extValue5, extText1, extText2, extText3, extText4, extText5, ref resultText)))
            {
                _add = false;
            }
            else
            {
                _add = true;
            }
        }
        else
        {
            _add = false;
        }
        return _add;
    }

	/// <summary>
	/// Updates the material in doc detial.
	/// </summary>
	/// <param name="indexList">Index list.</param>
	/// <param name="materialId">Material identifier.</param>
	/// <param name="Qty">Qty.</param>
	/// <param name="UnitId">Unit identifier.</param>
	/// <param name="materialOrdering">Material ordering.</param>
	/// <param name="resultText">Result text.</param>
    public bool UpdateMaterialInDocDetial(int indexList, int materialId, decimal Qty, int UnitId, int materialOrdering, ref string resultText)
    {
        bool _update;
        if (LoadNewDocument(Convert.ToInt32(Request.QueryString["DocumentShopID"]), Convert.ToInt32(Request.QueryString["DocumentID"]), Convert.ToInt32(Request.QueryString["OldDocumentShopID"]), Convert.ToInt32(Request.QueryString["OldDocumentID"]), ref resultText))
        {
            if (!(objInv.Template_UpdateDocDetailForTransferRequest(ref docData, indexList, materialId, Qty, UnitId, materialOrdering, ref resultText)))
            {
                _update = false;
            }
            else
            {
                _update = true;
            }
        }
        else
        {
            _update = false;
        }
        return _update;
    }

	/// <summary>
	/// Updates the material in doc detial.
	/// </summary>
	/// <param name="indexList">Index list.</param>
	/// <param name="materialId">Material identifier.</param>
	/// <param name="Qty">Qty.</param>
	/// <param name="pricePerUnit">Price per unit.</param>
	/// <param name="discountAmount">Discount amount.</param>
	/// <param name="discountPercent">Discount percent.</param>
	/// <param name="vatType">Vat type.</param>
	/// <param name="UnitId">Unit identifier.</param>
	/// <param name="materialOrdering">Material ordering.</param>
	/// <param name="deliveryCost">Delivery cost.</param>
	/// <param name="deliveryCost2">Delivery cost2.</param>
	/// <param name="extValue1">Ext value1.</param>
	/// <param name="extValue2">Ext value2.</param>
	/// <param name="extValue3">Ext value3.</param>
	/// <param name="extValue4">Ext value4.</param>
	/// <param name="extValue5">Ext value5.</param>
	/// <param name="extText1">Ext text1.</param>
	/// <param name="extText2">Ext text2.</param>
	/// <param name="extText3">Ext text3.</param>
	/// <param name="extText4">Ext text4.</param>
	/// <param name="extText5">Ext text5.</param>
	/// <param name="resultText">Result text.</param>
    public bool UpdateMaterialInDocDetial(int indexList, int materialId, decimal Qty, decimal pricePerUnit, decimal discountAmount, decimal discountPercent, int vatType, int UnitId, int materialOrdering, decimal deliveryCost, decimal deliveryCost2, decimal extValue1, decimal extValue2, decimal extValue3, decimal extValue4, decimal extValue5, string extText1, string extText2, string extText3, string extText4, string extText5, ref string resultText)
    {
        bool _update;
        if (LoadNewDocument(Convert.ToInt32(Request.QueryString["DocumentShopID"]), Convert.ToInt32(Request.QueryString["DocumentID"]), Convert.ToInt32(Request.QueryString["OldDocumentShopID"]), Convert.ToInt32(Request.QueryString["OldDocumentID"]), ref resultText))
        {
            if (!(objInv.Template_UpdateDocDetailForRODocument(ref docData, indexList, materialId, Qty, UnitId, pricePerUnit, discountAmount, discountPercent, vatType, materialOrdering, "", deliveryCost, deliveryCost2, extValue1, extValue2, extValue3, extValue4, extValue5, extText1, extText2, extText3, extText4, extText5, ref resultText)))
            {
                _update = false;
            }
            else
            {
                _update = true;
            }
        }
        else
        {
            _update = false;
        }
        return _update;
    }

	/// <summary>
	/// Deletes the material in doc detail.
	/// </summary>
    public bool DeleteMaterialInDocDetail(int[] docDetailId, ref string resultText)
    {
        bool _status;
        if (LoadNewDocument(Convert.ToInt32(Request.QueryString["DocumentShopID"]), Convert.ToInt32(Request.QueryString["DocumentID"]), Convert.ToInt32(Request.QueryString["OldDocumentShopID"]), Convert.ToInt32(Request.QueryString["OldDocumentID"]), ref resultText))
        {
            if (objInv.Template_DeleteTemplateDocDetail(docDetailId, ref docData, ref resultText))
            {
                _status = true;
            }
            else
            {
                _status = false;
            }
        }
        else
        {
            _status = false;
        }
        return _status;
    }

	/// <summary>
	/// Searchs the material by code and name.
	/// </summary>
	/// <returns>The material by code and name.</returns>
	/// <param name="searchCode">Search code.</param>
	/// <param name="resultText">Result text.</param>
	public List<ListMaterialDetail_Data> SearchMaterialByCodeAndName(DocumentTemplate_Data docData, string searchCode, ref string resultText)
	{
        List<ListMaterialDetail_Data> lstResults = new List<ListMaterialDetail_Data>();
        if (DocumentTypeID==12)
            objInv.Material_GetPrefinishMaterialByCode(searchCode, docData, ref lstResults, ref resultText);
        else
            objInv.Material_GetMaterialByCode(searchCode, docData, ref lstResults, ref resultText);
		return lstResults;
	}

	/// <summary>
	/// Staff info.
	/// </summary>
	/// <returns>Staff's Name</returns>
	/// <param name="staffId">Staff identifier.</param>
	public string StaffInfo(int staffId)
    {
        string resultText = "";
        Staff_Data objStaff = default(Staff_Data);
        string _name;
        if (Staffs.StaffInfo(objDB, objCnn, staffId, ref objStaff, ref resultText))
        {
            _name = objStaff.StaffFirstName + "  " + objStaff.StaffLastName;
        }
        else
        {
            _name = "";
        }
        return _name;
    }

	/// <summary>
	/// Shows the vendor group.
	/// </summary>
	public void ShowVendorGroup()
    {
        System.Web.UI.WebControls.ListItem myComboSelect;
        string resultText = "";
        List<ListVendorGroup_Data> vendorOption = new List<ListVendorGroup_Data>();
        if (objInv.Vendor_ListVendorGroup(ref vendorOption, ref resultText))
        {
            if (vendorOption.Count > 0)
            {
                for (int i = 0; i <= (vendorOption.Count - 1); i++)
                {
                    myComboSelect = new System.Web.UI.WebControls.ListItem();
                    myComboSelect.Text = vendorOption[i].VendorGroupName;
                    myComboSelect.Value = Convert.ToString(vendorOption[i].VendorGroupID);
                    ddlVendorGroup.Items.Add(myComboSelect);
                }
            }
        }
        ddlVendorGroup.Items.Insert(0, "-- Select --");
        ddlVendorGroup.Items[0].Value = "0";
    }

	/// <summary>
	/// Shows the vendor.
	/// </summary>
	/// <param name="vendorGroupID">Vendor group I.</param>
	/// <param name="vendorShop">Vendor shop.</param>
	public void ShowVendor(int vendorGroupID, int vendorShop)
    {
        System.Data.DataTable dtVendor = new System.Data.DataTable();
        System.Web.UI.WebControls.ListItem myComboSelect;
        string resultText = "";
        List<ListVendorDetail_Data> vendorOption = new List<ListVendorDetail_Data>();

        ddlVendor.Items.Clear();
        dtVendor = new System.Data.DataTable();
        dtVendor = objDB.List("select * from vendorgroup where vendorgroupid=" + vendorGroupID, objCnn);
        if (dtVendor.Rows.Count > 0)
        {
            vendorShop = Convert.ToInt32(dtVendor.Rows[0]["shopid"]);
        }
        else
        {
            vendorShop = 1;
        }

        if (this.objInv.Vendor_ListVendor(vendorGroupID, vendorShop, ref vendorOption, ref resultText))
        {
            if (vendorOption.Count > 0)
            {
                for (int i = 0; i <= (vendorOption.Count - 1); i++)
                {
                    myComboSelect = new System.Web.UI.WebControls.ListItem();
                    myComboSelect.Text = vendorOption[i].VendorName;
                    myComboSelect.Value = Convert.ToString(vendorOption[i].VendorID);
                    ddlVendor.Items.Add(myComboSelect);
                }
            }
        }
        ddlVendor.Items.Insert(0, "-- Select --");
        ddlVendor.Items[0].Value = "0";
    }

	/// <summary>
	/// Documents the type info.
	/// </summary>
	/// <param name="LangID">Lang identifier.</param>
	public void DocumentTypeInfo(int LangID)
    {
        List<DocumentTemplateSetting_Data> dtList = new List<DocumentTemplateSetting_Data>();
        dtList = Documents.GetDocumentTemplateSetting(objDB, objCnn, LangID);
        ddlDocumentType.Items.Clear();
        if (ddlDocumentType.Items.Count == 0)
        {
            for (int i = 0; i <= (dtList.Count - 1); i++)
            {
                ddlDocumentType.Items.Insert(i, dtList[i].DocumentTypeName);
                ddlDocumentType.Items[i].Value = Convert.ToString(dtList[i].DocumentTypeID);
            }
        }
        ddlDocumentType.Items.Insert(0, "Select:");
        ddlDocumentType.Items[0].Value = Convert.ToString(0);

        txtTemplateCode.MaxLength = 50;
        if (Convert.ToDouble(Request.QueryString["Action"]) == 2)
        {
            ddlDocumentType.SelectedValue = Request.QueryString["DocumentTypeID"];
        }
    }

	/// <summary>
	/// Creates the new document.
	/// </summary>
	/// <returns><c>true</c>, if new document was created, <c>false</c> otherwise.</returns>
	/// <param name="resultText">Result text.</param>
    public bool CreateNewDocument(ref string resultText)
    {
        bool _makeDocumnet;
        if (checkConHQ)
        {
            if (this.objInv.Template_NewTemplateDocument(DocumentTypeID, ref docData, ref resultText))
            {
                hdfDocumentID.Value = Convert.ToString(docData.TemplateID);
                hdfDocumentShopID.Value = Convert.ToString(docData.TemplateShopID);
                _makeDocumnet = true;
            }
            else
            {
                _makeDocumnet = false;
            }
        }
        else
        {
            resultText = msgCheckHQ;
            _makeDocumnet = false;
        }
        return _makeDocumnet;
    }

    public bool CreateNewDocument(ref string resultText, ref int templateID, ref int templateShopID)
    {
        bool _makeDocumnet;
        if (checkConHQ)
        {
            if (objInv.Template_NewTemplateDocument(DocumentTypeID, ref docData, ref resultText))
            {
                hdfDocumentID.Value = Convert.ToString(docData.TemplateID);
                hdfDocumentShopID.Value = Convert.ToString(docData.TemplateShopID);
                templateID = docData.TemplateID;
                templateShopID = docData.TemplateShopID;
                _makeDocumnet = true;
            }
            else
            {
                _makeDocumnet = false;
            }
        }
        else
        {
            resultText = msgCheckHQ;
            _makeDocumnet = false;
        }
        return _makeDocumnet;
    }
}
