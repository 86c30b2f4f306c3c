using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

public partial class Inventory_DocumentTemplate_New : System.Web.UI.Page {
    public void ShowReport(POSInventoryPOROModule.DocumentTemplate_Data objDocData, Inventory_DocumentTemplate_New.FocusControl actionBy) {
        string showFocusControl = "";
        string focusControl = "";
        string materialName = "";
        string sqlText = "";
        string filter = "";
        string checkedAttr = "";
        decimal Amount = 0;
        bool isDiscount = false;
        decimal Discount = 0;
        int rowInEditMode = 0;
        int itemcount = 0;
        int rowStyle = 0;
        bool isEdit = false;
        string MaterialCode = "";
        int UnitID = 0;
        int MaterialVATType = 0;
        decimal PricePerUnit = 0;
        decimal MaterialNetPrice = 0;
        int DocDetailOrdering = 0;
        string SupplierMaterialCode = "";
        decimal DeliveryCost = 0;
        decimal DeliveryCost2 = 0;
        decimal PricePerUnitIncludeDelivery = 0;
        decimal TotalPriceAfterCalculateVAT = 0;
        string BrandCode = "";
        if (Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(ddlDiscount.SelectedValue) == 2) {
            isDiscount = true;
        }
        if (objDocData.TemplateStatus == -1) {
            lbDocumentStatus.Text = "-";
        } else {
            List<ClsWebInventory.ListItem_Data> doc_status_list = ClsWebInventory.Documents.Status(langID);
            if (doc_status_list.Count > 0) {
                int loopj = 0;
                for (loopj = 0; loopj <= doc_status_list.Count - 1; loopj++) {
                    if (doc_status_list[loopj].Value == objDocData.TemplateStatus) {
                        lbDocumentStatus.Text = doc_status_list[loopj].Text;
                        break;
                    }
                }
            }
        }
        if (Request.QueryString["vendorGroupID"] != null) {
            ddlVendorGroup.SelectedValue = Request.QueryString["vendorGroupID"];
            ShowVendor(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["vendorGroupID"]), InvId);
            ddlVendor.SelectedValue = Request.QueryString["vendorID"];
            GetDefaultVAT();
        } else if (objDocData.VendorGroupID > 0) {
            ddlVendorGroup.SelectedValue = Convert.ToString(objDocData.VendorGroupID);
            ShowVendor(objDocData.VendorGroupID, InvId);
            ddlVendor.SelectedValue = Convert.ToString(objDocData.VendorID);
            GetDefaultVAT();
        }
        ClsWebInventory.DocumentTemplateSetting_Data docSetting = new ClsWebInventory.DocumentTemplateSetting_Data();
        docSetting = ClsWebInventory.Documents.GetDocumentTemplateSettingForDocumentType(objDB, objCnn, objDocData.DocumentType, langID);
        UsePriceSetting.Value = Convert.ToString(docSetting.UsePrice);
        SetMaxLenTemplateCode(docSetting.MaxLenTemplatecode);
        txtTemplateName.Text = objDocData.TemplateName;
        txtTemplateCode.Text = objDocData.TemplateCode;
        txtNote.Text = objDocData.TemplateNote;
        if (ddlDocumentType.Items.Count > 0) {
            ddlDocumentType.SelectedValue = Convert.ToString(objDocData.DocumentType);
        }
        if ((DateTime.Compare(objDocData.FromDate, DateTime.MinValue) < 0) | (DateTime.Compare(objDocData.FromDate, DateTime.MinValue) == 0)) {
            RdoFromDate_DdlDay.SelectedValue = Convert.ToString(-1);
            RdoFromDate_DdlMonth.SelectedValue = Convert.ToString(-1);
            RdoFromDate_DdlYear.SelectedValue = Convert.ToString(-1);
        } else {
            RdoFromDate_DdlDay.SelectedValue = Convert.ToString(objDocData.FromDate.Day);
            RdoFromDate_DdlMonth.SelectedValue = Convert.ToString(objDocData.FromDate.Month);
            if (objDocData.FromDate.Year == 2000) {
                RdoFromDate_DdlYear.SelectedValue = Convert.ToString(DateAndTime.Now.Year);
            } else {
                RdoFromDate_DdlYear.SelectedValue = Convert.ToString(objDocData.FromDate.Year);
            }
        }
        if ((objDocData.ToDate.Year >= 9999) | (DateTime.Compare(objDocData.ToDate, DateTime.MinValue) == 0)) {
            RdoToDate_DdlDay.SelectedValue = Convert.ToString(-1);
            RdoToDate_DdlMonth.SelectedValue = Convert.ToString(-1);
            RdoToDate_DdlYear.SelectedValue = Convert.ToString(-1);
        } else {
            RdoToDate_DdlDay.SelectedValue = Convert.ToString(objDocData.ToDate.Day);
            RdoToDate_DdlMonth.SelectedValue = Convert.ToString(objDocData.ToDate.Month);
            RdoToDate_DdlYear.SelectedValue = Convert.ToString(objDocData.ToDate.Year);
        }
        if (Request.QueryString["Action"] != null) {
            if (Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(Request.QueryString["Action"]) == 2) {
                btnSaveMaterial.Visible = true;
                btnDelete.Visible = true;
                btnCancelMaterial.Visible = false;
            } else if (Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(Request.QueryString["Action"]) == 3) {
                btnSaveMaterial.Visible = true;
                btnDelete.Visible = false;
                btnCancelMaterial.Visible = true;
            } else {
                btnSaveMaterial.Visible = true;
                btnDelete.Visible = true;
                btnCancelMaterial.Visible = false;
            }
        }
        chk.InnerHtml = " <input type=\"checkbox\" id=\"chks_11\" type=\"checkbox\" class=\"chks_11\">";
        if (checkConHQ) {
            bts.InnerHtml = "<button id=\"btnSearchMaterial\" type=\"button\" runat=\"server\" style=\"width: 100%;\" onclick=\"JavaScript: newWindow = window.open( '../Inventory/SearchMaterials.aspx?Action=" + Request.QueryString["Action"] + "&RequestFormID=DocumentTemplate_New&DocumentID=" + this.hdfDocumentID.Value + "&DocumentShopID=" + this.hdfDocumentShopID.Value + pms_url + "&from=docTemplate', '', 'width=900,height=600,toolbar=0,location=0,directories=0,status=0,menuBar=0,scrollBars=1,resizable=1' ); newWindow.focus()\">...</button>";
        } else {
            bts.InnerHtml = "<button id=\"btnSearchMaterial\" type=\"button\" runat=\"server\" style=\"width: 100%;\" disabled=\"disabled\">...</button>";
        }
        if (Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(Request.QueryString["action"]) == 3) {
            bts.InnerHtml = "<button id=\"btnSearchMaterial\" type=\"button\" runat=\"server\" style=\"width: 100%;\" disabled=\"disabled\">...</button>";
        }
        bool cbshowdata = true;
        sqlText = "";
        BrandCode = "";
        filter = "";
        DataTable brandLinks = new DataTable();
        DataTable hiddenMaterials = new DataTable();
        DataTable brands = new DataTable();
        try {
            brands = GetBrandInfo();
            sqlText = "SELECT * FROM documenttemplatebrandlink WHERE templateid=" + Convert.ToString(objDocData.TemplateID) + " and templateshopid=" + Convert.ToString(objDocData.TemplateShopID);
            brandLinks = objDB.List(sqlText, objCnn);
            sqlText = "SELECT * FROM documenttemplatehidematerial WHERE templateid=" + Convert.ToString(objDocData.TemplateID) + " and templateshopid=" + Convert.ToString(objDocData.TemplateShopID);
            hiddenMaterials = objDB.List(sqlText, objCnn);
        } catch (Exception ex) {
            msgResponse.Text = ex.Message;
        }
        DataTable dtSetting = new DataTable();
        dtSetting = objDB.List("SELECT * FROM documenttemplatesetting where documenttypeid=" + Convert.ToString(objDocData.DocumentType), objCnn);
        lblBrand1.Text = "";
        lblBrand2.Text = "";
        lblBrand3.Text = "";
        lblBrand4.Text = "";
        lblBrand5.Text = "";
        lblBrand6.Text = "";
        lblBrand7.Text = "";
        lblBrand8.Text = "";
        int loopindex = 0;
        for (loopindex = 0; loopindex <= brands.Rows.Count - 1; loopindex++) {
            switch (loopindex) {
                case 0:
                    lblBrand1.Text = Convert.ToString(brands.Rows[loopindex]["BrandCode"]);
                    break;
                case 1:
                    lblBrand2.Text = Convert.ToString(brands.Rows[loopindex]["BrandCode"]);
                    break;
                case 2:
                    lblBrand3.Text = Convert.ToString(brands.Rows[loopindex]["BrandCode"]);
                    break;
                case 3:
                    lblBrand4.Text = Convert.ToString(brands.Rows[loopindex]["BrandCode"]);
                    break;
                case 4:
                    lblBrand5.Text = Convert.ToString(brands.Rows[loopindex]["BrandCode"]);
                    break;
                case 5:
                    lblBrand6.Text = Convert.ToString(brands.Rows[loopindex]["BrandCode"]);
                    break;
                case 6:
                    lblBrand7.Text = Convert.ToString(brands.Rows[loopindex]["BrandCode"]);
                    break;
                case 7:
                    lblBrand8.Text = Convert.ToString(brands.Rows[loopindex]["BrandCode"]);
                    break;
            }
        }
        if (headHQOrBranch == 1) {
            this.thBrand1.Style.Add("display", "none");
            this.thBrand2.Style.Add("display", "none");
            this.thBrand3.Style.Add("display", "none");
            this.thBrand4.Style.Add("display", "none");
            this.thBrand5.Style.Add("display", "none");
            this.thBrand6.Style.Add("display", "none");
            this.thBrand7.Style.Add("display", "none");
            this.thBrand8.Style.Add("display", "none");
            this.tdBrand1.Style.Add("display", "none");
            this.tdBrand2.Style.Add("display", "none");
            this.tdBrand3.Style.Add("display", "none");
            this.tdBrand4.Style.Add("display", "none");
            this.tdBrand5.Style.Add("display", "none");
            this.tdBrand6.Style.Add("display", "none");
            this.tdBrand7.Style.Add("display", "none");
            this.tdBrand8.Style.Add("display", "none");
        } else if ((dtSetting.Rows.Count > 0)) {
            if ((Operators.ConditionalCompareObjectEqual(dtSetting.Rows[0]["ShowColumnBrand"], 0, false))) {
                this.thBrand1.Style.Add("display", "none");
                this.thBrand2.Style.Add("display", "none");
                this.thBrand3.Style.Add("display", "none");
                this.thBrand4.Style.Add("display", "none");
                this.thBrand5.Style.Add("display", "none");
                this.thBrand6.Style.Add("display", "none");
                this.thBrand7.Style.Add("display", "none");
                this.thBrand8.Style.Add("display", "none");
                this.tdBrand1.Style.Add("display", "none");
                this.tdBrand2.Style.Add("display", "none");
                this.tdBrand3.Style.Add("display", "none");
                this.tdBrand4.Style.Add("display", "none");
                this.tdBrand5.Style.Add("display", "none");
                this.tdBrand6.Style.Add("display", "none");
                this.tdBrand7.Style.Add("display", "none");
                this.tdBrand8.Style.Add("display", "none");
            }
        }
        if (objDocData.TemplateDetailList.Count > 0) {
            this.btnDelete.Disabled = false;
        } else {
            this.btnDelete.Disabled = true;
        }
        System.Text.StringBuilder builder1 = new System.Text.StringBuilder();
        System.Text.StringBuilder builder2 = new System.Text.StringBuilder();
        ddlorder.Items.Clear();
        ddlorder.Items.Insert(0, txtRow1);
        ddlorder.Items[0].Value = Convert.ToString(10) + "-" + Convert.ToString(1);
        if (objDocData.TemplateDetailList.Count > 0) {
            var detailList = objDocData.TemplateDetailList;
            int loop = 0;
            for (loop = 0; loop <= detailList.Count - 1; loop++) {
                ddlorder.Items.Insert(loop + 1, txtRow3 + Convert.ToString(loop + 1) + "-" + Convert.ToString(loop + 2));
                ddlorder.Items[loop + 1].Value = Convert.ToString(((loop + 2) * 10)) + "-" + Convert.ToString(2) + "-" + Convert.ToString(detailList[loop].DocDetailOrdering);
            }
            ddlorder.Items.Insert(detailList.Count + 1, txtRow2);
            ddlorder.Items[detailList.Count + 1].Value = Convert.ToString(((detailList.Count + 2) * 10)) + "-" + Convert.ToString(3);
            ddlorder.SelectedValue = Convert.ToString(((detailList.Count + 2) * 10)) + "-" + Convert.ToString(3);
            if (Request.QueryString["selMaterial"] != null) {
                switch (actionBy) {
                    case FocusControl.Initail:
                        rowInEditMode = -1;
                        break;
                    default:
                        if (Request.QueryString["ModeEdit"] != null) {
                            rowInEditMode = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["DocDetailID"]);
                        }
                        break;
                }
            } else {
                if (Request.QueryString["ModeEdit"] != null) {
                    rowInEditMode = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Request.QueryString["DocDetailID"]);
                }
            }
            int loopj = 0;
            for (loopj = 0; loopj <= detailList.Count - 1; loopj++) {
                if (rowInEditMode == detailList[loopj].DocDetailID) {
                    isEdit = true;
                    MaterialCode = detailList[loopj].MaterialCode;
                    UnitID = detailList[loopj].UnitID;
                    MaterialVATType = detailList[loopj].MaterialVATType;
                    Amount = detailList[loopj].Amount;
                    PricePerUnit = Convert.ToDecimal(detailList[loopj].ExtraValue1.ToString(formatObject.CurrencyFormat, InvC));
                    PricePerUnitIncludeDelivery = Convert.ToDecimal(detailList[loopj].PricePerUnit.ToString(formatObject.CurrencyFormat, InvC));
                    Discount = Convert.ToDecimal(detailList[loopj].MaterialDiscount.ToString(formatObject.CurrencyFormat, InvC));
                    MaterialNetPrice = Convert.ToDecimal(detailList[loopj].MaterialNetPrice.ToString(formatObject.CurrencyFormat, InvC));
                    DocDetailOrdering = detailList[loopj].DocDetailOrdering;
                    SupplierMaterialCode = detailList[loopj].SupplierMaterialCode.ToString();
                    DeliveryCost = Convert.ToDecimal(detailList[loopj].DeliveryCost.ToString(formatObject.CurrencyFormat, InvC));
                    DeliveryCost2 = Convert.ToDecimal(detailList[loopj].DeliveryCost2.ToString(formatObject.CurrencyFormat, InvC));
                    if (actionBy != FocusControl.Initail) {
                        // a change posted back from the row editor: what was typed there stays
                        UnitID = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.ddlUnit.SelectedValue);
                        MaterialVATType = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.ddlVAT.SelectedValue);
                        if (Microsoft.VisualBasic.CompilerServices.Versioned.IsNumeric(this.txtAmount.Text)) {
                            Amount = Convert.ToDecimal(this.txtAmount.Text);
                        }
                        if (Microsoft.VisualBasic.CompilerServices.Versioned.IsNumeric(this.txtPricePerUnit.Text)) {
                            PricePerUnit = Convert.ToDecimal(this.txtPricePerUnit.Text);
                        }
                        if (Microsoft.VisualBasic.CompilerServices.Versioned.IsNumeric(this.txtDiscount.Text)) {
                            Discount = Convert.ToDecimal(this.txtDiscount.Text);
                        }
                        if (Microsoft.VisualBasic.CompilerServices.Versioned.IsNumeric(this.txtDeliveryCost.Text)) {
                            DeliveryCost = Convert.ToDecimal(this.txtDeliveryCost.Text);
                        }
                        if (Microsoft.VisualBasic.CompilerServices.Versioned.IsNumeric(this.txtDeliveryCost2.Text)) {
                            DeliveryCost2 = Convert.ToDecimal(this.txtDeliveryCost2.Text);
                        }
                    }
                    itemcount = -1;
                    this.hdfIndexList.Value = Convert.ToString(loopj);
                    switch (docSetting.UsePrice) {
                        case 1:
                            this.thDiscount.Style.Add("display", "none");
                            this.thTotal.Style.Add("display", "none");
                            this.tdtxtDiscount.Style.Add("display", "none");
                            this.tdTotal.Style.Add("display", "none");
                            this.trNetPrice.Style.Add("display", "none");
                            this.trDiscount.Style.Add("display", "none");
                            this.trTotalVAT.Style.Add("display", "none");
                            this.trSubTotal.Style.Add("display", "none");
                            this.trGrandTotal.Style.Add("display", "none");
                            break;
                        default:
                            this.thDiscount.Style.Add("display", "none");
                            this.thVAT.Style.Add("display", "none");
                            this.thTotal.Style.Add("display", "none");
                            this.thDeliveryCost.Style.Add("display", "none");
                            this.th1.Style.Add("display", "none");
                            this.tdPricePerUnit.Style.Add("display", "none");
                            this.tdtxtDiscount.Style.Add("display", "none");
                            this.tdddlVAT.Style.Add("display", "none");
                            this.tdTotal.Style.Add("display", "none");
                            this.trNetPrice.Style.Add("display", "none");
                            this.trDiscount.Style.Add("display", "none");
                            this.trTotalVAT.Style.Add("display", "none");
                            this.trSubTotal.Style.Add("display", "none");
                            this.trGrandTotal.Style.Add("display", "none");
                            break;
                    }
                } else if (itemcount > -1) {
                    if ((rowStyle == 0)) {
                        builder1.Append("<tr class=\"row1\"" + showFocusControl + ">");
                        rowStyle = 1;
                    } else {
                        builder1.Append("<tr class=\"row0\"" + showFocusControl + ">");
                        rowStyle = 0;
                    }
                    builder1.Append("<td style=\"text-align:center;\">" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(loopj + 1) + "</td>");
                    builder1.Append("<td style=\"text-align:center;\"><input type=\"checkbox\" id=\"cb" + loopj + "\" class=\"chks_12\" name=\"chk\" value=\"" + detailList[loopj].DocDetailID + "\"></td>");
                    if ((objDocData.TemplateStatus == 1)) {
                        if (headHQOrBranch == 0) {
                            if ((dtSetting.Rows.Count > 0 && dtSetting.Columns.Contains("AllowRowEditAtHQ"))) {
                                if ((Operators.ConditionalCompareObjectEqual(dtSetting.Rows[0]["AllowRowEditAtHQ"], 1, false))) {
                                    builder1.Append("<td style=\"text-align:left;\"><a href=\"DocumentTemplate_New.aspx?Action=3&ModeEdit=1&DocDetailID=" + Convert.ToString(detailList[loopj].DocDetailID) + "&DocumentID=" + this.hdfDocumentID.Value + "&DocumentShopID=" + this.hdfDocumentShopID.Value + "&DocDetailOrdering=" + Convert.ToString(((loopj + 2) * 10)) + "-" + Convert.ToString(2) + "-" + Convert.ToString(detailList[loopj].DocDetailOrdering) + pms_url + "\">" + detailList[loopj].MaterialCode + "</a></td>");
                                } else {
                                    builder1.Append("<td style=\"text-align:left;\">" + detailList[loopj].MaterialCode + "</td>");
                                }
                            } else {
                                builder1.Append("<td style=\"text-align:left;\"><a href=\"DocumentTemplate_New.aspx?Action=3&ModeEdit=1&DocDetailID=" + Convert.ToString(detailList[loopj].DocDetailID) + "&DocumentID=" + this.hdfDocumentID.Value + "&DocumentShopID=" + this.hdfDocumentShopID.Value + "&DocDetailOrdering=" + Convert.ToString(((loopj + 2) * 10)) + "-" + Convert.ToString(2) + "-" + Convert.ToString(detailList[loopj].DocDetailOrdering) + pms_url + "\">" + detailList[loopj].MaterialCode + "</a></td>");
                            }
                        } else if ((dtSetting.Rows.Count > 0 && dtSetting.Columns.Contains("AllowRowEditAtBranch"))) {
                            if ((Operators.ConditionalCompareObjectEqual(dtSetting.Rows[0]["AllowRowEditAtBranch"], 1, false))) {
                                builder1.Append("<td style=\"text-align:left;\"><a href=\"DocumentTemplate_New.aspx?Action=3&ModeEdit=1&DocDetailID=" + Convert.ToString(detailList[loopj].DocDetailID) + "&DocumentID=" + this.hdfDocumentID.Value + "&DocumentShopID=" + this.hdfDocumentShopID.Value + "&DocDetailOrdering=" + Convert.ToString(((loopj + 2) * 10)) + "-" + Convert.ToString(2) + "-" + Convert.ToString(detailList[loopj].DocDetailOrdering) + pms_url + "\">" + detailList[loopj].MaterialCode + "</a></td>");
                            } else {
                                builder1.Append("<td style=\"text-align:left;\">" + detailList[loopj].MaterialCode + "</td>");
                            }
                        } else {
                            builder1.Append("<td style=\"text-align:left;\"><a href=\"DocumentTemplate_New.aspx?Action=3&ModeEdit=1&DocDetailID=" + Convert.ToString(detailList[loopj].DocDetailID) + "&DocumentID=" + this.hdfDocumentID.Value + "&DocumentShopID=" + this.hdfDocumentShopID.Value + "&DocDetailOrdering=" + Convert.ToString(((loopj + 2) * 10)) + "-" + Convert.ToString(2) + "-" + Convert.ToString(detailList[loopj].DocDetailOrdering) + pms_url + "\">" + detailList[loopj].MaterialCode + "</a></td>");
                        }
                    } else {
                        builder1.Append("<td style=\"text-align:left;\">" + detailList[loopj].MaterialCode + "</td>");
                    }
                    builder1.Append(" <td style=\"text-align:left;\">" + System.Web.HttpUtility.HtmlEncode(detailList[loopj].SupplierMaterialCode) + "</td>");
                    builder1.Append(" <td style=\"text-align:left;\">" + detailList[loopj].MaterialName + "</td>");
                    switch (docSetting.UsePrice) {
                        case 1:
                            builder1.Append("<td style=\"text-align:center;\">" + detailList[loopj].Amount.ToString(formatObject.MaterialQtyFormat, InvC) + "</td>");
                            builder1.Append("<td style=\"text-align:right;\">" + detailList[loopj].ExtraValue1.ToString(formatObject.CurrencyFormat, InvC) + "</td>");
                            builder1.Append("<td style=\"text-align:left;\">" + detailList[loopj].UnitName + "</td>");
                            switch (detailList[loopj].MaterialVATType) {
                                case 0:
                                    builder1.Append("<td style=\"text-align:center;\">N</td>");
                                    break;
                                case 1:
                                    builder1.Append("<td style=\"text-align:center;\">E</td>");
                                    break;
                                case 2:
                                    builder1.Append("<td style=\"text-align:center;\">V</td>");
                                    break;
                            }
                            builder1.Append("<td style=\"text-align:center;\">" + detailList[loopj].DeliveryCost.ToString(formatObject.CurrencyFormat, InvC) + "</td>");
                            builder1.Append("<td style=\"text-align:center;\">" + detailList[loopj].PricePerUnit.ToString(formatObject.CurrencyFormat, InvC) + "</td>");
                            checkedAttr = "";
                            if (cbshowdata == true) {
                                DisplayTemplateDetailCheckBoxForEachBrand(dtSetting, brands, objDocData, loopj, brandLinks, ref builder1);
                            } else {
                                if (dtSetting.Rows.Count > 0) {
                                    if ((Operators.ConditionalCompareObjectNotEqual(dtSetting.Rows[0]["ShowColumnBrand"], 0, false)) & headHQOrBranch == 0) {
                                        int loopj1 = 0;
                                        for (loopj1 = 0; loopj1 <= brands.Rows.Count - 1; loopj1++) {
                                            filter = "brandid=" + brands.Rows[loopj1]["id"] + " and materialid=" + detailList[loopj].MaterialID + " and docdetailid=" + detailList[loopj].DocDetailID;
                                            DataRow[] drb = brandLinks.Select(filter);
                                            if ((drb.GetUpperBound(0) >= 0)) {
                                                checkedAttr = "checked";
                                            } else {
                                                checkedAttr = "";
                                            }
                                            builder1.Append("<td style=\"text-align:center;\"><span title=\"" + brands.Rows[loopj1]["brandcode"] + "\"><input title=\"Text To Shop Data\" type=\"checkbox\" id=\"chksc_" + brands.Rows[loopj1]["brandcode"] + "\" type=\"checkbox\" class=\"chksc_" + brands.Rows[loopj1]["brandcode"] + "\" name=\"chksc_" + brands.Rows[loopj1]["brandcode"] + "\" value=\"" + detailList[loopj].DocDetailID + "|" + detailList[loopj].MaterialID + "\" " + checkedAttr + "></span></td>");
                                        }
                                    }
                                }
                            }
                            filter = "materialid=" + Convert.ToString(detailList[loopj].MaterialID) + " and docdetailid=" + Convert.ToString(detailList[loopj].DocDetailID);
                            DataRow[] drch2 = hiddenMaterials.Select(filter);
                            if ((drch2.GetUpperBound(0) >= 0)) {
                                checkedAttr = "checked";
                            } else {
                                checkedAttr = "";
                            }
                            builder1.Append("<td style=\"text-align:center;\"><input type=\"checkbox\" id=\"chksc_has\" type=\"checkbox\" title=\"Hide\" class=\"chksc_has\" name=\"chksc_has\" value=\"" + detailList[loopj].DocDetailID + "|" + detailList[loopj].MaterialID + "\"" + checkedAttr + "></td>");
                            builder1.Append("<td style=\"text-align:center;\"></td>");
                            this.thDiscount.Style.Add("display", "none");
                            this.thTotal.Style.Add("display", "none");
                            this.tdtxtDiscount.Style.Add("display", "none");
                            this.tdTotal.Style.Add("display", "none");
                            this.trNetPrice.Style.Add("display", "none");
                            this.trDiscount.Style.Add("display", "none");
                            this.trTotalVAT.Style.Add("display", "none");
                            this.trSubTotal.Style.Add("display", "none");
                            this.trGrandTotal.Style.Add("display", "none");
                            break;
                        default:
                            builder1.Append("<td style=\"text-align:center;\">" + detailList[loopj].Amount.ToString(formatObject.MaterialQtyFormat, InvC) + "</td>");
                            builder1.Append("<td style=\"text-align:left;\">" + detailList[loopj].UnitName + "</td>");
                            checkedAttr = "";
                            if (cbshowdata == true) {
                                DisplayTemplateDetailCheckBoxForEachBrand(dtSetting, brands, objDocData, loopj, brandLinks, ref builder1);
                            } else {
                                if (dtSetting.Rows.Count > 0) {
                                    if ((Operators.ConditionalCompareObjectNotEqual(dtSetting.Rows[0]["ShowColumnBrand"], 0, false)) & (headHQOrBranch == 0)) {
                                        int loopj2 = 0;
                                        for (loopj2 = 0; loopj2 <= brands.Rows.Count - 1; loopj2++) {
                                            filter = "brandid=" + brands.Rows[loopj2]["id"] + " and materialid=" + detailList[loopj].MaterialID + " and docdetailid=" + detailList[loopj].DocDetailID;
                                            DataRow[] drb2 = brandLinks.Select(filter);
                                            if ((drb2.GetUpperBound(0) >= 0)) {
                                                checkedAttr = "checked";
                                            } else {
                                                checkedAttr = "";
                                            }
                                            builder1.Append("<td style=\"text-align:center;\"><span title=\"" + brands.Rows[loopj2]["brandcode"] + "\"><input type=\"checkbox\" id=\"chksc_" + brands.Rows[loopj2]["brandcode"] + "\" type=\"checkbox\" class=\"chksc_" + brands.Rows[loopj2]["brandcode"] + "\" name=\"chksc_" + brands.Rows[loopj2]["brandcode"] + "\" value=\"" + detailList[loopj].DocDetailID + "|" + detailList[loopj].MaterialID + "\" " + checkedAttr + "></span></td>");
                                        }
                                    }
                                }
                            }
                            filter = "materialid=" + Convert.ToString(detailList[loopj].MaterialID) + " and docdetailid=" + Convert.ToString(detailList[loopj].DocDetailID);
                            DataRow[] drch1 = hiddenMaterials.Select(filter);
                            if ((drch1.GetUpperBound(0) >= 0)) {
                                checkedAttr = "checked";
                            } else {
                                checkedAttr = "";
                            }
                            builder1.Append("<td style=\"text-align:center;\"><input type=\"checkbox\" id=\"chksc_has\" title=\"Hide\" type=\"checkbox\" class=\"chksc_has\" name=\"chksc_has\" value=\"" + detailList[loopj].DocDetailID + "|" + detailList[loopj].MaterialID + "\"" + checkedAttr + "></td>");
                            builder1.Append("<td style=\"text-align:center;\"></td>");
                            builder1.Append("<td style=\"text-align:center;\"></td>");
                            this.thPricePerUnit.Style.Add("display", "none");
                            this.thDiscount.Style.Add("display", "none");
                            this.thVAT.Style.Add("display", "none");
                            this.thDeliveryCost.Style.Add("display", "none");
                            this.th1.Style.Add("display", "none");
                            this.thTotal.Style.Add("display", "none");
                            this.tdPricePerUnit.Style.Add("display", "none");
                            this.tdtxtDiscount.Style.Add("display", "none");
                            this.tdddlVAT.Style.Add("display", "none");
                            this.tdTotal.Style.Add("display", "none");
                            this.tdDeliveryCost.Style.Add("display", "none");
                            this.tdDeliveryCost2.Style.Add("display", "none");
                            this.trNetPrice.Style.Add("display", "none");
                            this.trDiscount.Style.Add("display", "none");
                            this.trTotalVAT.Style.Add("display", "none");
                            this.trSubTotal.Style.Add("display", "none");
                            this.trGrandTotal.Style.Add("display", "none");
                            break;
                    }
                    builder1.Append("<td>");
                    builder1.Append("</td>");
                    builder1.Append("</tr>");
                } else {
                    if ((rowStyle == 0)) {
                        builder2.Append("<tr class=\"row1\"" + showFocusControl + ">");
                        rowStyle = 1;
                    } else {
                        builder2.Append("<tr class=\"row0\"" + showFocusControl + ">");
                        rowStyle = 0;
                    }
                    builder2.Append("<td style=\"text-align:center;\">" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(loopj + 1) + "</td>");
                    builder2.Append("<td style=\"text-align:center;\"></td>");
                    builder2.Append("<td style=\"text-align:left;\">" + detailList[loopj].MaterialCode + "</td>");
                    builder2.Append(" <td style=\"text-align:left;\">" + System.Web.HttpUtility.HtmlEncode(detailList[loopj].SupplierMaterialCode) + "</td>");
                    builder2.Append(" <td style=\"text-align:left;\">" + detailList[loopj].MaterialName + "</td>");
                    switch (docSetting.UsePrice) {
                        case 1:
                            builder2.Append("<td style=\"text-align:center;\">" + detailList[loopj].Amount.ToString(formatObject.MaterialQtyFormat, InvC) + "</td>");
                            builder2.Append("<td style=\"text-align:right;\">" + detailList[loopj].ExtraValue1.ToString(formatObject.CurrencyFormat, InvC) + "</td>");
                            builder2.Append("<td style=\"text-align:left;\">" + detailList[loopj].UnitName + "</td>");
                            switch (detailList[loopj].MaterialVATType) {
                                case 0:
                                    builder2.Append("<td style=\"text-align:center;\">N</td>");
                                    break;
                                case 1:
                                    builder2.Append("<td style=\"text-align:center;\">E</td>");
                                    break;
                                case 2:
                                    builder2.Append("<td style=\"text-align:center;\">V</td>");
                                    break;
                            }
                            builder2.Append("<td style=\"text-align:center;\">" + detailList[loopj].DeliveryCost.ToString(formatObject.CurrencyFormat, InvC) + "</td>");
                            builder2.Append("<td style=\"text-align:center;\">" + detailList[loopj].PricePerUnit.ToString(formatObject.CurrencyFormat, InvC) + "</td>");
                            checkedAttr = "";
                            if (cbshowdata == true) {
                                DisplayTemplateDetailCheckBoxForEachBrand(dtSetting, brands, objDocData, loopj, brandLinks, ref builder2);
                            } else {
                                if (dtSetting.Rows.Count > 0) {
                                    if ((Operators.ConditionalCompareObjectNotEqual(dtSetting.Rows[0]["ShowColumnBrand"], 0, false)) & (headHQOrBranch == 0)) {
                                        int looji = 0;
                                        for (looji = 0; looji <= brands.Rows.Count - 1; looji++) {
                                            filter = "brandid=" + brands.Rows[looji]["id"] + " and materialid=" + detailList[loopj].MaterialID + " and docdetailid=" + detailList[loopj].DocDetailID;
                                            DataRow[] drb3 = brandLinks.Select(filter);
                                            if ((drb3.GetUpperBound(0) >= 0)) {
                                                checkedAttr = "checked";
                                            } else {
                                                checkedAttr = "";
                                            }
                                            builder2.Append("<td style=\"text-align:center;\"><span title=\"" + brands.Rows[looji]["brandcode"] + "\"><input type=\"checkbox\" id=\"chksc_" + brands.Rows[looji]["brandcode"] + "\" type=\"checkbox\" class=\"chksc_" + brands.Rows[looji]["brandcode"] + "\" name=\"chksc_" + brands.Rows[looji]["brandcode"] + "\" value=\"" + detailList[loopj].DocDetailID + "|" + detailList[loopj].MaterialID + "\" " + checkedAttr + "></span></td>");
                                        }
                                    }
                                }
                            }
                            filter = "materialid=" + Convert.ToString(detailList[loopj].MaterialID) + " and docdetailid=" + Convert.ToString(detailList[loopj].DocDetailID);
                            DataRow[] drch4 = hiddenMaterials.Select(filter);
                            if ((drch4.GetUpperBound(0) >= 0)) {
                                checkedAttr = "checked";
                            } else {
                                checkedAttr = "";
                            }
                            builder2.Append("<td style=\"text-align:center;\"><input type=\"checkbox\" id=\"chksc_has\" type=\"checkbox\" title=\"Hide\" class=\"chksc_has\" name=\"chksc_has\" value=\"" + detailList[loopj].DocDetailID + "|" + detailList[loopj].MaterialID + "\"" + checkedAttr + "></td>");
                            builder2.Append("<td style=\"text-align:center;\"></td>");
                            this.thDiscount.Style.Add("display", "none");
                            this.thTotal.Style.Add("display", "none");
                            this.tdtxtDiscount.Style.Add("display", "none");
                            this.tdTotal.Style.Add("display", "none");
                            this.trNetPrice.Style.Add("display", "none");
                            this.trDiscount.Style.Add("display", "none");
                            this.trTotalVAT.Style.Add("display", "none");
                            this.trSubTotal.Style.Add("display", "none");
                            this.trGrandTotal.Style.Add("display", "none");
                            break;
                        default:
                            builder2.Append("<td style=\"text-align:center;\">" + detailList[loopj].Amount.ToString(formatObject.MaterialQtyFormat, InvC) + "</td>");
                            builder2.Append("<td style=\"text-align:left;\">" + detailList[loopj].UnitName + "</td>");
                            checkedAttr = "";
                            if (cbshowdata == true) {
                                DisplayTemplateDetailCheckBoxForEachBrand(dtSetting, brands, objDocData, loopj, brandLinks, ref builder2);
                            } else {
                                if (dtSetting.Rows.Count > 0) {
                                    if ((Operators.ConditionalCompareObjectNotEqual(dtSetting.Rows[0]["ShowColumnBrand"], 0, false)) & (headHQOrBranch == 0)) {
                                        int loopj3 = 0;
                                        for (loopj3 = 0; loopj3 <= brands.Rows.Count - 1; loopj3++) {
                                            filter = "brandid=" + brands.Rows[loopj3]["id"] + " and materialid=" + detailList[loopj].MaterialID + " and docdetailid=" + detailList[loopj].DocDetailID;
                                            DataRow[] drb4 = brandLinks.Select(filter);
                                            if ((drb4.GetUpperBound(0) >= 0)) {
                                                checkedAttr = "checked";
                                            } else {
                                                checkedAttr = "";
                                            }
                                            builder2.Append("<td style=\"text-align:center;\"><input type=\"checkbox\" id=\"chksc_" + brands.Rows[loopj3]["brandcode"] + "\" type=\"checkbox\" class=\"chksc_" + brands.Rows[loopj3]["brandcode"] + "\" name=\"chksc_" + brands.Rows[loopj3]["brandcode"] + "\" value=\"" + detailList[loopj].DocDetailID + "|" + detailList[loopj].MaterialID + "\" " + checkedAttr + "></td>");
                                        }
                                    }
                                }
                            }
                            filter = "materialid=" + Convert.ToString(detailList[loopj].MaterialID) + " and docdetailid=" + Convert.ToString(detailList[loopj].DocDetailID);
                            DataRow[] drch3 = hiddenMaterials.Select(filter);
                            if ((drch3.GetUpperBound(0) >= 0)) {
                                checkedAttr = "checked";
                            } else {
                                checkedAttr = "";
                            }
                            builder2.Append("<td style=\"text-align:center;\"><input type=\"checkbox\" id=\"chksc_has\" type=\"checkbox\" title=\"Hide\" class=\"chksc_has\" name=\"chksc_has\" value=\"" + detailList[loopj].DocDetailID + "|" + detailList[loopj].MaterialID + "\"" + checkedAttr + "></td>");
                            builder2.Append("<td style=\"text-align:center;\"></td>");
                            builder2.Append("<td style=\"text-align:center;\"></td>");
                            this.thPricePerUnit.Style.Add("display", "none");
                            this.thDiscount.Style.Add("display", "none");
                            this.thVAT.Style.Add("display", "none");
                            this.thTotal.Style.Add("display", "none");
                            this.tdPricePerUnit.Style.Add("display", "none");
                            this.tdtxtDiscount.Style.Add("display", "none");
                            this.tdddlVAT.Style.Add("display", "none");
                            this.tdTotal.Style.Add("display", "none");
                            this.trNetPrice.Style.Add("display", "none");
                            this.trDiscount.Style.Add("display", "none");
                            this.tdDeliveryCost.Style.Add("display", "none");
                            this.tdDeliveryCost2.Style.Add("display", "none");
                            this.trTotalVAT.Style.Add("display", "none");
                            this.trSubTotal.Style.Add("display", "none");
                            this.trGrandTotal.Style.Add("display", "none");
                            break;
                    }
                    builder2.Append("<td>");
                    builder2.Append("</td>");
                    builder2.Append("</tr>");
                }
            }
        } else {
            switch (docSetting.UsePrice) {
                case 1:
                    this.thDiscount.Style.Add("display", "none");
                    this.thTotal.Style.Add("display", "none");
                    this.tdtxtDiscount.Style.Add("display", "none");
                    this.tdTotal.Style.Add("display", "none");
                    this.trNetPrice.Style.Add("display", "none");
                    this.trDiscount.Style.Add("display", "none");
                    this.trTotalVAT.Style.Add("display", "none");
                    this.trSubTotal.Style.Add("display", "none");
                    this.trGrandTotal.Style.Add("display", "none");
                    break;
                default:
                    this.thPricePerUnit.Style.Add("display", "none");
                    this.thDiscount.Style.Add("display", "none");
                    this.thVAT.Style.Add("display", "none");
                    this.thTotal.Style.Add("display", "none");
                    this.thDeliveryCost.Style.Add("display", "none");
                    this.th1.Style.Add("display", "none");
                    this.tdPricePerUnit.Style.Add("display", "none");
                    this.tdtxtDiscount.Style.Add("display", "none");
                    this.tdddlVAT.Style.Add("display", "none");
                    this.tdTotal.Style.Add("display", "none");
                    this.tdDeliveryCost.Style.Add("display", "none");
                    this.tdDeliveryCost2.Style.Add("display", "none");
                    this.trNetPrice.Style.Add("display", "none");
                    this.trDiscount.Style.Add("display", "none");
                    this.trTotalVAT.Style.Add("display", "none");
                    this.trSubTotal.Style.Add("display", "none");
                    this.trGrandTotal.Style.Add("display", "none");
                    break;
            }
        }
        tr1.Text = Convert.ToString(builder1);
        tr2.Text = Convert.ToString(builder2);
        if (objDocData.TemplateStatus >= 1) {
            this.lbSubTotal.Text = objDocData.DocSummary.SubTotal.ToString(formatObject.CurrencyFormat, InvC);
            this.lbDiscount.Text = objDocData.DocSummary.Discount.ToString(formatObject.CurrencyFormat, InvC);
            this.lbNetPrice.Text = objDocData.DocSummary.NetPrice.ToString(formatObject.CurrencyFormat, InvC);
            this.lbTotalVAT.Text = objDocData.DocSummary.TotalVAT.ToString(formatObject.CurrencyFormat, InvC);
            this.lbGrandTotal.Text = objDocData.DocSummary.GrandTotal.ToString(formatObject.CurrencyFormat, InvC);
        }
        System.Text.StringBuilder tbfoot = new System.Text.StringBuilder();
        tbfoot.Append("<tfoot>");
        tbfoot.Append("<tr style=\"height:25px;\">");
        switch (docSetting.UsePrice) {
            case 1:
                tbfoot.Append("<td colspan=\"23\">");
                break;
            default:
                tbfoot.Append("<td colspan=\"18\">");
                break;
        }
        tbfoot.Append("<div class=\"pagination\">");
        if ((objDocData.InsertStaffID > 0)) {
            tbfoot.Append("<span style=\"font-weight : bold;\">Created by: </span><span>" + StaffInfo(objDocData.InsertStaffID) + "</span> &nbsp;&nbsp;");
        }
        if ((objDocData.UpdateStaffID > 0)) {
            tbfoot.Append("<span style=\"font-weight : bold;\">Updated by: </span><span>" + StaffInfo(objDocData.UpdateStaffID) + "</span> &nbsp;&nbsp;");
        }
        if ((objDocData.CancelStaffID > 0)) {
            tbfoot.Append("<span style=\"font-weight : bold;\">Cancel by: </span><span>" + StaffInfo(objDocData.CancelStaffID) + "</span> &nbsp;&nbsp;");
        }
        tbfoot.Append("</div>");
        tbfoot.Append("</td>");
        tbfoot.Append("</tr>");
        tbfoot.Append("</tfoot>");
        if ((headHQOrBranch == 0)) {
            if ((dtSetting.Rows.Count > 0)) {
                if ((dtSetting.Columns.Contains("AllowRowEditAtHQ"))) {
                    if ((Operators.ConditionalCompareObjectEqual(dtSetting.Rows[0]["AllowRowEditAtHQ"], 1, false))) {
                        if ((docData.TemplateStatus != 1)) {
                            this.trEdit.Style.Add("display", "none");
                        }
                    } else {
                        this.trEdit.Style.Add("display", "none");
                    }
                } else {
                    if ((docData.TemplateStatus != 1)) {
                        this.trEdit.Style.Add("display", "none");
                    }
                }
            } else {
                if ((docData.TemplateStatus != 1)) {
                    this.trEdit.Style.Add("display", "none");
                }
            }
        } else {
            if ((dtSetting.Rows.Count > 0)) {
                if ((dtSetting.Columns.Contains("AllowRowEditAtBranch"))) {
                    if ((Operators.ConditionalCompareObjectEqual(dtSetting.Rows[0]["AllowRowEditAtBranch"], 1, false))) {
                        if ((docData.TemplateStatus != 1)) {
                            this.trEdit.Style.Add("display", "none");
                        }
                    } else {
                        this.trEdit.Style.Add("display", "none");
                    }
                } else {
                    if ((docData.TemplateStatus != 1)) {
                        this.trEdit.Style.Add("display", "none");
                    }
                }
            } else {
                if ((docData.TemplateStatus != 1)) {
                    this.trEdit.Style.Add("display", "none");
                }
            }
        }
        ft.Text = tbfoot.ToString();
        if (isEdit) {
            if (Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(Request.QueryString["action"]) == 3) {
                ddlorder.SelectedValue = Request.QueryString["DocDetailOrdering"];
            }
            List<POSInventoryPOROModule.ListMaterialDetail_Data> collMaterialByID = SearchMaterialByCodeAndName(docData, MaterialCode, ref focusControl);
            if (collMaterialByID.Count > 0) {
                btnSaveMaterial.Disabled = false;
                this.txtCode.Text = MaterialCode;
                this.txtAmount.Text = Amount.ToString(formatObject.MaterialQtyFormat, InvC);
                this.lbMaterialName.Text = collMaterialByID[0].MaterialName;
                this.lbSupplierCode.Text = System.Web.HttpUtility.HtmlEncode(SupplierMaterialCode);
                this.lbMaterialName.ForeColor = System.Drawing.Color.Black;
                this.txtDiscount.Text = Discount.ToString(formatObject.CurrencyFormat, InvC);
                UnitName(docData, FocusControl.Price, rowInEditMode, collMaterialByID[0].MaterialID, UnitID, Convert.ToInt32(Request.QueryString["DocumentShopID"]));
                this.txtDiscount.Text = Discount.ToString(formatObject.CurrencyFormat, InvC);
                this.ddlVAT.SelectedValue = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(MaterialVATType);
                this.txtOrder.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(DocDetailOrdering);
                this.txtDeliveryCost.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(DeliveryCost);
                this.txtDeliveryCost2.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(DeliveryCost2);
                this.lbPriceIncludeDelivery.Text = PricePerUnitIncludeDelivery.ToString(formatObject.CurrencyFormat, InvC);
                if (headHQOrBranch == 0 && actionBy == FocusControl.Initail) {
                    BrandCode = "";
                    int loopj = 0;
                    for (loopj = 0; loopj <= brands.Rows.Count - 1; loopj++) {
                        int BrandID = Convert.ToInt32(brands.Rows[loopj]["id"]);
                        filter = "brandid=" + brands.Rows[loopj]["id"] + " and materialid=" + collMaterialByID[0].MaterialID + " and docdetailid=" + rowInEditMode;
                        DataRow[] drsRead = brandLinks.Select(filter);
                        if ((drsRead.GetUpperBound(0) >= 0)) {
                            switch (loopj) {
                                case 0:
                                    this.chkBrand1.Checked = true;
                                    break;
                                case 1:
                                    this.chkBrand2.Checked = true;
                                    break;
                                case 2:
                                    this.chkBrand3.Checked = true;
                                    break;
                                case 3:
                                    this.chkBrand4.Checked = true;
                                    break;
                                case 4:
                                    this.chkBrand5.Checked = true;
                                    break;
                                case 5:
                                    this.chkBrand6.Checked = true;
                                    break;
                                case 6:
                                    this.chkBrand7.Checked = true;
                                    break;
                                case 7:
                                    this.chkBrand8.Checked = true;
                                    break;
                            }
                        }
                    }
                    // check has brand
                    filter = "materialid=" + Convert.ToString(collMaterialByID[0].MaterialID) + " and docdetailid=" + Convert.ToString(rowInEditMode);
                    DataRow[] drs = hiddenMaterials.Select(filter);
                    if ((drs.GetUpperBound(0) >= 0)) {
                        this.chkHAS.Checked = true;
                    }
                }
                switch (actionBy) {
                    case FocusControl.Unit:
                        PricePerUnit = Convert.ToDecimal(this.txtPricePerUnit.Text);
                        TotalPriceAfterCalculateVAT = objInv.CalculateMaterialTotalPrice(Amount, PricePerUnit, Discount, isDiscount, MaterialVATType);
                        break;
                    default:
                        this.txtPricePerUnit.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(PricePerUnit);
                        TotalPriceAfterCalculateVAT = objInv.CalculateMaterialTotalPrice(Amount, PricePerUnit, Discount, isDiscount, MaterialVATType);
                        break;
                }
                this.lbTotal.Text = TotalPriceAfterCalculateVAT.ToString(formatObject.CurrencyFormat, InvC);
            }
            switch (actionBy) {
                case FocusControl.Amount:
                    this.txtPricePerUnit.Focus();
                    break;
                case FocusControl.Price:
                    this.txtDiscount.Focus();
                    break;
                case FocusControl.Discount:
                    this.ddlDiscount.Focus();
                    break;
                case FocusControl.isDiscount:
                    this.ddlVAT.Focus();
                    break;
                case FocusControl.VAT:
                    if (Request.QueryString["Action"] != null) {
                        if (Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(Request.QueryString["Action"]) == 2) {
                            this.btnSaveMaterial.Focus();
                        } else if (Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(Request.QueryString["Action"]) == 3) {
                            this.btnSaveMaterial.Focus();
                        }
                    }
                    break;
                case FocusControl.Unit:
                    this.txtDiscount.Focus();
                    break;
            }
        } else if ((Request.QueryString["selMaterial"] != null) && (actionBy == FocusControl.Initail)) {
            List<POSInventoryPOROModule.ListMaterialDetail_Data> collMaterialByID = SearchMaterialByCodeAndName(docData, Request.QueryString["MaterialCode"], ref focusControl);
            if (collMaterialByID.Count > 0) {
                this.btnSaveMaterial.Disabled = false;
                this.txtCode.Text = Request.QueryString["MaterialCode"];
                this.lbMaterialName.Text = collMaterialByID[0].MaterialName;
                if (Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(Request.QueryString["selMaterial"]) == 1) {
                    this.lbSupplierCode.Text = System.Web.HttpUtility.HtmlEncode(Request.QueryString["MaterialSupplierCode"]);
                } else {
                    this.lbSupplierCode.Text = System.Web.HttpUtility.HtmlEncode(SupplierMaterialCode);
                }
                this.lbMaterialName.ForeColor = System.Drawing.Color.Black;
                this.txtAmount.Text = collMaterialByID[0].AddAmount.ToString(formatObject.MaterialQtyFormat, InvC);
                this.txtAmount.Focus();
                this.txtDiscount.Text = Zero.ToString(formatObject.CurrencyFormat, InvC);
                this.ddlVAT.SelectedValue = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(collMaterialByID[0].MaterialTaxType);
                UnitName(docData, FocusControl.Code, rowInEditMode, collMaterialByID[0].MaterialID, -1, Convert.ToInt32(Request.QueryString["DocumentShopID"]));
                this.txtOrder.Text = Zero.ToString(formatObject.QtyFormat, InvC);
                if (Microsoft.VisualBasic.CompilerServices.Versioned.IsNumeric(this.txtAmount.Text)) {
                    Amount = Convert.ToDecimal(this.txtAmount.Text);
                }
                if (Microsoft.VisualBasic.CompilerServices.Versioned.IsNumeric(this.txtPricePerUnit.Text)) {
                    PricePerUnit = Convert.ToDecimal(this.txtPricePerUnit.Text);
                }
                if (Microsoft.VisualBasic.CompilerServices.Versioned.IsNumeric(this.txtDiscount.Text)) {
                    Discount = Convert.ToDecimal(this.txtDiscount.Text);
                }
                if (Microsoft.VisualBasic.CompilerServices.Versioned.IsNumeric(this.txtDeliveryCost.Text)) {
                    DeliveryCost = Convert.ToDecimal(this.txtDeliveryCost.Text);
                }
                TotalPriceAfterCalculateVAT = objInv.CalculateMaterialTotalPrice(Amount, (PricePerUnit + DeliveryCost), Discount, isDiscount, Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.ddlVAT.SelectedValue));
                this.lbTotal.Text = TotalPriceAfterCalculateVAT.ToString(formatObject.CurrencyFormat, InvC);
            } else {
                this.btnSaveMaterial.Disabled = true;
                this.lbMaterialName.Text = "No Data";
                this.lbMaterialName.ForeColor = System.Drawing.Color.Red;
                this.txtAmount.Text = Zero.ToString(formatObject.MaterialQtyFormat, InvC);
                this.txtCode.Focus();
                this.txtDiscount.Text = Zero.ToString(formatObject.CurrencyFormat, InvC);
                UnitName(docData, FocusControl.Code, -1, 0, -1, Convert.ToInt32(Request.QueryString["DocumentShopID"]));
                this.lbTotal.Text = "";
                this.txtDiscount.Text = Zero.ToString(formatObject.CurrencyFormat, InvC);
                this.txtPricePerUnit.Text = Zero.ToString(formatObject.CurrencyFormat, InvC);
                this.lbPriceIncludeDelivery.Text = Zero.ToString(formatObject.CurrencyFormat, InvC);
                this.txtOrder.Text = Zero.ToString(formatObject.QtyFormat, InvC);
            }
            GetDefaultVAT();
        } else {
            switch (actionBy) {
                case FocusControl.Amount:
                    this.txtPricePerUnit.Focus();
                    break;
                case FocusControl.Price:
                    this.txtDiscount.Focus();
                    break;
                case FocusControl.Discount:
                    this.ddlDiscount.Focus();
                    break;
                case FocusControl.isDiscount:
                    this.ddlVAT.Focus();
                    break;
                case FocusControl.VAT:
                    if (Request.QueryString["Action"] != null) {
                        if (Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(Request.QueryString["Action"]) == 2) {
                            this.btnSaveMaterial.Focus();
                        } else if (Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(Request.QueryString["Action"]) == 3) {
                            this.btnSaveMaterial.Focus();
                        }
                    }
                    break;
                case FocusControl.Unit:
                    this.txtDiscount.Focus();
                    break;
            }
        }
    }
}
