using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using Microsoft.VisualBasic.CompilerServices;
using POSMySQL.POSControl;
using ClsWebInventory;
using Conversion = Microsoft.VisualBasic.CompilerServices.Conversions;


public partial class Inventory_DocumentTemplate_New : System.Web.UI.Page, IRequiresSessionState
{

    public void saveMaterialForBrandById(int template_id, int template_shopid, int docdetail_id,int materail_id)
    {
        bool currentChecked;// checkbox Brand list
        DataTable brandlist;//tbl Brand list
        int brandIndex;
        StringBuilder sqlstrbuilder = new StringBuilder();
     string sqlStatement = "";

        try
        {
            sqlstrbuilder = new StringBuilder();
            brandlist = GetBrandInfo();
            sqlStatement = "DELETE FROM documenttemplatebrandlink  WHERE templateid=" + Conversion.ToString(template_id) + " AND templateshopid=" + Conversion.ToString(template_shopid) + " AND docdetailid=" + Conversion.ToString(docdetail_id) + " AND materialid=" + Conversion.ToString(materail_id) + ";";
            sqlstrbuilder.Append(sqlStatement + "\r\n");


            for (brandIndex = 0; brandIndex <= brandlist.Rows.Count - 1; brandIndex++)
            {
                if (brandIndex >= maxBrandColumn)
                    break;

                currentChecked = false;
                switch (brandIndex)
                {
                    case 0:
                        {
                            currentChecked = chkBrand1.Checked;
                            break;
                        }

                    case 1:
                        {
                            currentChecked = chkBrand2.Checked;
                            break;
                        }

                    case 2:
                        {
                            currentChecked = chkBrand3.Checked;
                            break;
                        }

                    case 3:
                        {
                            currentChecked = chkBrand4.Checked;
                            break;
                        }

                    case 4:
                        {
                            currentChecked = chkBrand5.Checked;
                            break;
                        }

                    case 5:
                        {
                            currentChecked = chkBrand6.Checked;
                            break;
                        }

                    case 6:
                        {
                            currentChecked = chkBrand7.Checked;
                            break;
                        }

                    case 7:
                        {
                            currentChecked = chkBrand8.Checked;
                            break;
                        }
                }

                if (currentChecked)
                {
                    sqlStatement = "INSERT INTO documenttemplatebrandlink(templateid,templateshopid,brandid,docdetailid,materialid) VALUES(" + Conversion.ToString(template_id) + "," + Conversion.ToString(template_shopid) + "," + brandlist.Rows[brandIndex]["ID"] + "," + docdetail_id + "," + materail_id + ");";
                    sqlstrbuilder.Append(sqlStatement + "\r\n");
                }
            }

            objDB.sqlExecute(sqlstrbuilder.ToString(), objCnn);
        }
        catch (Exception ex)
        {

            msgResponse.Text = ex.ToString();
        }
    }


    protected void btnCancelDocment_ServerClick(object sender, System.EventArgs e)
    {
        if (checkConHQ)
        {
            // CancelDocment
            int docid, docshopid;
            string errormsg = "";
            docid = 0;
            docshopid = 0;
            if ((Request.QueryString["Action"] == null) | (Conversion.ToDouble(Request.QueryString["Action"]) == 1.0d))
            {
                docid = Conversion.ToInteger(hdfDocumentID.Value);
                docshopid = Conversion.ToInteger(hdfDocumentShopID.Value);
            }
            else
            {
                if (Request.QueryString["DocumentID"] != null)
                {
                    docid = Conversion.ToInteger(Request.QueryString["DocumentID"]);
                }

                if (Request.QueryString["DocumentShopID"] != null)
                {
                    docshopid = Conversion.ToInteger(Request.QueryString["DocumentShopID"]);
                }
            }

            if (LoadNewDocument(docshopid, docid, 0, 0, ref errormsg))
            {
                if (!CancelDocment(ref docData, ref errormsg))
                {
                    msgResponse.Text = errormsg;
                    DisableButton(docData);
                    ShowReport(docData, FocusControl.Initail);
                }
                else
                {
                    Response.Redirect("DocumentTemplate_New.aspx?Action=2&DocumentID=" + hdfDocumentID.Value + "&DocumentShopID=" + hdfDocumentShopID.Value + pms_url);
                }
            }
        }
    }


    protected void btnSeachDocument_ServerClick(object sender, System.EventArgs e)
    {

        if (checkConHQ)
        {
            string strSearchForm = "";
            strSearchForm = "window.open('SearchDocumentTemplate.aspx?Action=2&RequestFormID=DocumentTemplate_New&DocumentID=" + HttpUtility.JavaScriptStringEncode(hdfDocumentID.Value) + "&DocumentShopID=" + HttpUtility.JavaScriptStringEncode(hdfDocumentShopID.Value) + "&documentTypeid=0" + pms_url + "','_blank','location=1,status=1,scrollbars=1,width=980,height=600')";
            Page.ClientScript.RegisterStartupScript(GetType(), "KEY", strSearchForm, true);
        }
    }


    protected void btnSaveMaterial_ServerClick(object sender, System.EventArgs e)
    {
        int UsePrice = ClsWebInventory.Documents.IsDocumentTemplateUsePriceColumn(objDB, objCnn, langID, Conversion.ToInteger(ddlDocumentType.SelectedValue));//check use price column

        try
        {
            if (checkConHQ)
            {
                switch (UsePrice)
                {
                    case 1:
                        {
                            string errormsg = "";
                            decimal amount, priceunit, discountAmount, deliveryCost, discountPercent;
                            int ordering;
                            decimal deliveryCost2;
                            string[] orderParts;
                            string supplierMaterialCode;
                            //check radio order
                            amount = 0;
                            priceunit = 0;
                            discountAmount = 0;
                            deliveryCost = 0;
                            ordering = 1;
                            deliveryCost2 = 0;
                            discountPercent = 0;
                            orderParts = ddlorder.SelectedValue.Split('-');
                            var orderChoice = orderParts[1];


                            if (Operators.CompareString(orderChoice, Conversion.ToString(1), false) == 0)
                            {
                                ordering = 10;
                            }
                            else if (Operators.CompareString(orderChoice, Conversion.ToString(2), false) == 0)
                            {
                                ordering = Conversion.ToInteger(orderParts[2]);
                            }

                            else if (Operators.CompareString(orderChoice, Conversion.ToString(3), false) == 0)
                            {
                                ordering = (int)Math.Round(Conversion.ToDouble(orderParts[0]) - 10.0d);
                            }

                            if (Versioned.IsNumeric(txtAmount.Text))
                            {
                                amount = Conversion.ToDecimal(txtAmount.Text);
                            }

                            if (Versioned.IsNumeric(txtPricePerUnit.Text))
                            {
                                priceunit = Conversion.ToDecimal(txtPricePerUnit.Text);
                            }

                            if (Conversion.ToDouble(ddlDiscount.SelectedValue) == 2.0d)
                            {

                                if (Versioned.IsNumeric(txtDiscount.Text))
                                {
                                    discountPercent = Conversion.ToDecimal(txtDiscount.Text);
                                }
                            }
                            else
                            {

                                if (Versioned.IsNumeric(txtDiscount.Text))
                                {
                                    discountAmount = Conversion.ToDecimal(txtDiscount.Text);
                                }
                            }

                            if (Versioned.IsNumeric(txtDeliveryCost.Text))
                            {
                                deliveryCost = Conversion.ToDecimal(txtDeliveryCost.Text);
                            }

                            if (Versioned.IsNumeric(txtDeliveryCost2.Text))
                            {
                                deliveryCost2 = Conversion.ToDecimal(txtDeliveryCost2.Text);
                            }

                            if (Conversion.ToDouble(Request.QueryString["Action"]) == 2.0d)
                            {

                                // ADD material in detial

                                if (AddMaterialInDocDetial(Conversion.ToInteger(hdfMaterialID.Value), amount, priceunit + deliveryCost, discountAmount, discountPercent, Conversion.ToInteger(ddlVAT.SelectedValue), Conversion.ToInteger(ddlUnit.SelectedValue), ordering, deliveryCost, deliveryCost2, 0, 0, 0, 0, 0, "", "", "", "", "", ref errormsg))
                                {

                                    int RowID;
                                    RowID = docData.TemplateDetailList[docData.TemplateDetailList.Count - 1].DocDetailID;
                                    UpdateOrderMaterial(Conversion.ToInteger(hdfMaterialID.Value), ordering);
                                    //save supplier meterialcode
                                    objDB.sqlExecute("UPDATE documenttemplatedetail SET suppliermaterialcode='" + EscapeSqlText(HttpUtility.HtmlDecode(lbSupplierCode.Text)) + "',extravalue1=" + Conversion.ToString(priceunit) + " WHERE templateid=" + ToSqlNumber(hdfDocumentID.Value) + " AND templateshopid=" + ToSqlNumber(hdfDocumentShopID.Value) + " AND productid=" + hdfMaterialID.Value + " AND TemplateDetailID=" + Conversion.ToString(RowID), objCnn);

                                    //save material for brand link
                                    if (headHQOrBranch == 0)
                                    {
                                        saveMaterialForBrandById(docData.TemplateID, docData.TemplateShopID, RowID, Conversion.ToInteger(hdfMaterialID.Value));
                                    }
                                    //save hidden material for branch
                                    saveHideMaterialForBranchById(docData.TemplateID, docData.TemplateShopID, RowID, Conversion.ToInteger(hdfMaterialID.Value));
                                    Response.Redirect("DocumentTemplate_New.aspx?Action=2&DocumentID=" + hdfDocumentID.Value + "&DocumentShopID=" + hdfDocumentShopID.Value + pms_url);

                                }
                                else
                                {
                                    msgResponse.Text = errormsg;
                                    DisableButton(docData);
                                    ShowReport(docData, FocusControl.Initail);
                                }
                            }

                            else if (Conversion.ToDouble(Request.QueryString["Action"]) == 3.0d)
                            {
                                // UPDATE Material
                                supplierMaterialCode = HttpUtility.HtmlDecode(lbSupplierCode.Text);
                                if (UpdateMaterialInDocDetial(Conversion.ToInteger(hdfIndexList.Value), Conversion.ToInteger(hdfMaterialID.Value), amount, priceunit + deliveryCost, discountAmount, discountPercent, Conversion.ToInteger(ddlVAT.SelectedValue), Conversion.ToInteger(ddlUnit.SelectedValue), ordering, deliveryCost, deliveryCost2, 0, 0, 0, 0, 0, "", "", "", "", "", ref errormsg))
                                {
                                    //save supplier meterialcode
                                    objDB.sqlExecute("UPDATE documenttemplatedetail SET suppliermaterialcode='" + EscapeSqlText(supplierMaterialCode) + "' ,extravalue1=" + Conversion.ToString(priceunit) + "  WHERE templateid=" + ToSqlNumber(hdfDocumentID.Value) + " AND templateshopid=" + ToSqlNumber(hdfDocumentShopID.Value) + " AND productid=" + hdfMaterialID.Value + " AND TemplateDetailID=" + ToSqlNumber(hdfDocDetailID.Value), objCnn);
                                    UpdateOrderMaterial(Conversion.ToInteger(hdfMaterialID.Value), ordering);
                                    //save material for brand link
                                    if (headHQOrBranch == 0)
                                    {
                                        saveMaterialForBrandById(docData.TemplateID, docData.TemplateShopID, Conversion.ToInteger(hdfDocDetailID.Value), Conversion.ToInteger(hdfMaterialID.Value));
                                    }

                                    //save hidden material for branch
                                    saveHideMaterialForBranchById(docData.TemplateID, docData.TemplateShopID, Conversion.ToInteger(hdfDocDetailID.Value), Conversion.ToInteger(hdfMaterialID.Value));
                                    Response.Redirect("DocumentTemplate_New.aspx?Action=2&DocumentID=" + hdfDocumentID.Value + "&DocumentShopID=" + hdfDocumentShopID.Value + pms_url);

                                }
                                else
                                {
                                    msgResponse.Text = errormsg;
                                    DisableButton(docData);
                                    ShowReport(docData, FocusControl.Initail);
                                }
                            }

                            break;
                        }

                    default:
                        {

                            string errormsg = "";
                            decimal amount;
                            int ordering;
                            string[] orderParts;
                            string supplierMaterialCode;
                            //check radio order
                            amount = 0;

                            ordering = 1;

                            orderParts = ddlorder.SelectedValue.Split('-');
                            var orderChoice = orderParts[1];


                            if (Operators.CompareString(orderChoice, Conversion.ToString(1), false) == 0)
                            {
                                ordering = 10;
                            }
                            else if (Operators.CompareString(orderChoice, Conversion.ToString(2), false) == 0)
                            {
                                ordering = Conversion.ToInteger(orderParts[2]);
                            }

                            else if (Operators.CompareString(orderChoice, Conversion.ToString(3), false) == 0)
                            {
                                ordering = (int)Math.Round(Conversion.ToDouble(orderParts[0]) - 10.0d);
                            }

                            if (Versioned.IsNumeric(txtAmount.Text))
                            {
                                amount = Conversion.ToDecimal(txtAmount.Text);
                            }

                            if (Conversion.ToDouble(Request.QueryString["Action"]) == 2.0d)
                            {

                                // ADD material in detial

                                if (AddMaterialInDocDetial(Conversion.ToInteger(hdfMaterialID.Value), amount, Conversion.ToInteger(ddlUnit.SelectedValue), ordering, ref errormsg))
                                {

                                    int RowID;
                                    RowID = docData.TemplateDetailList[docData.TemplateDetailList.Count - 1].DocDetailID;
                                    UpdateOrderMaterial(Conversion.ToInteger(hdfMaterialID.Value), ordering);
                                    //save supplier meterialcode
                                    objDB.sqlExecute("UPDATE documenttemplatedetail SET suppliermaterialcode='" + EscapeSqlText(HttpUtility.HtmlDecode(lbSupplierCode.Text)) + "' WHERE templateid=" + ToSqlNumber(hdfDocumentID.Value) + " AND templateshopid=" + ToSqlNumber(hdfDocumentShopID.Value) + " AND productid=" + hdfMaterialID.Value, objCnn);

                                    //save material for brand link
                                    if (headHQOrBranch == 0)
                                    {
                                        saveMaterialForBrandById(docData.TemplateID, docData.TemplateShopID, RowID, Conversion.ToInteger(hdfMaterialID.Value));
                                    }
                                    //save hidden material for branch
                                    saveHideMaterialForBranchById(docData.TemplateID, docData.TemplateShopID, RowID, Conversion.ToInteger(hdfMaterialID.Value));
                                    Response.Redirect("DocumentTemplate_New.aspx?Action=2&DocumentID=" + hdfDocumentID.Value + "&DocumentShopID=" + hdfDocumentShopID.Value + pms_url);
                                }
                                else
                                {
                                    msgResponse.Text = errormsg;
                                    DisableButton(docData);
                                    ShowReport(docData, FocusControl.Initail);
                                }
                            }
                            else if (Conversion.ToDouble(Request.QueryString["Action"]) == 3.0d)
                            {
                                // UPDATE Material
                                supplierMaterialCode = HttpUtility.HtmlDecode(lbSupplierCode.Text);

                                if (UpdateMaterialInDocDetial(Conversion.ToInteger(hdfIndexList.Value), Conversion.ToInteger(hdfMaterialID.Value), amount, Conversion.ToInteger(ddlUnit.SelectedValue), ordering, ref errormsg))
                                {

                                    UpdateOrderMaterial(Conversion.ToInteger(hdfMaterialID.Value), ordering);

                                    //save supplier meterialcode
                                    objDB.sqlExecute("UPDATE documenttemplatedetail SET suppliermaterialcode='" + EscapeSqlText(supplierMaterialCode) + "' WHERE templateid=" + ToSqlNumber(hdfDocumentID.Value) + " AND templateshopid=" + ToSqlNumber(hdfDocumentShopID.Value) + " AND productid=" + hdfMaterialID.Value, objCnn);


                                    //save material for brand link
                                    if (headHQOrBranch == 0)
                                    {
                                        saveMaterialForBrandById(docData.TemplateID, docData.TemplateShopID, Conversion.ToInteger(hdfDocDetailID.Value), Conversion.ToInteger(hdfMaterialID.Value));
                                    }

                                    //save hidden material for branch
                                    saveHideMaterialForBranchById(docData.TemplateID, docData.TemplateShopID, Conversion.ToInteger(hdfDocDetailID.Value), Conversion.ToInteger(hdfMaterialID.Value));
                                    Response.Redirect("DocumentTemplate_New.aspx?Action=2&DocumentID=" + hdfDocumentID.Value + "&DocumentShopID=" + hdfDocumentShopID.Value + pms_url);
                                }
                                else
                                {
                                    msgResponse.Text = errormsg;
                                    DisableButton(docData);
                                    ShowReport(docData, FocusControl.Initail);
                                }
                            }
                            break;
                        }
                }
            }
        }

        catch (Exception ex)
        {
            msgResponse.Text = ex.Message;
        }
    }

    public void UpdateOrderMaterial(int materialID, int ordering)
    {
        int i, newDocOrdering, tmpDocOrdering;
        bool isComplete = false;
        StringBuilder sqlstr = new StringBuilder();
        newDocOrdering = 0;
        tmpDocOrdering = 0;
        int docshopid = Conversion.ToInteger(Request.QueryString["DocumentShopID"]);
        int docid = Conversion.ToInteger(Request.QueryString["DocumentID"]);
        int olddocshopid = Conversion.ToInteger(Request.QueryString["OldDocumentShopID"]);
        int olddocid = Conversion.ToInteger(Request.QueryString["OldDocumentID"]);
        string errormsg = "";
        if (LoadNewDocument(docshopid, docid, olddocshopid, olddocid, ref errormsg))
        {
            if (docData.TemplateDetailList.Count > 0)
            {
                for (i = 0; i <= docData.TemplateDetailList.Count - 1; i++)
                {
                    // check new material in first or last
                    if (!isComplete)
                    {
                        if ((materialID == docData.TemplateDetailList[i].MaterialID))
                        {
                            isComplete = true;

                            if (ordering == tmpDocOrdering)
                            {
                                newDocOrdering = tmpDocOrdering + 10;
                            }
                            else
                            {
                                newDocOrdering = ordering;
                            }
                            sqlstr.Append("UPDATE documenttemplatedetail SET TemplateDetailOrdering=" + Conversion.ToString(newDocOrdering) + " WHERE TemplateID=" + Conversion.ToString(docData.TemplateDetailList[i].DocumentID) + " AND TemplateShopID=" + Conversion.ToString(docData.TemplateDetailList[i].DocumentShopID) + " AND templatedetailid=" + Conversion.ToString(docData.TemplateDetailList[i].DocDetailID) + ";");

                            newDocOrdering = newDocOrdering + 10;
                        }
                        else
                        {
                            tmpDocOrdering = docData.TemplateDetailList[i].DocDetailOrdering;
                        }
                    }
                    else
                    {

                        sqlstr.Append("UPDATE documenttemplatedetail SET TemplateDetailOrdering=" + Conversion.ToString(newDocOrdering) + " WHERE TemplateID=" + Conversion.ToString(docData.TemplateDetailList[i].DocumentID) + " AND TemplateShopID=" + Conversion.ToString(docData.TemplateDetailList[i].DocumentShopID) + " AND templatedetailid=" + Conversion.ToString(docData.TemplateDetailList[i].DocDetailID) + ";");

                        newDocOrdering = newDocOrdering + 10;
                    }
                }
                objDB.sqlExecute(sqlstr.ToString(), objCnn);
            }
        }
    }

    protected void btnCancelMaterial_ServerClick(object sender, System.EventArgs e)
    {
        Response.Redirect("DocumentTemplate_New.aspx?Action=2&DocumentID=" + hdfDocumentID.Value + "&DocumentShopID=" + hdfDocumentShopID.Value + pms_url);
    }

    // remove material
    protected void btnDelete_ServerClick(object sender, System.EventArgs e)
    {

        if (checkConHQ)
        {

            string tickedRows;
            int[] docDetailIDs;
            string strMsg = "";
            tickedRows = Request.Form["chk"];

            if ((Operators.CompareString(tickedRows, "", false) != 0))
            {
                if (tickedRows.IndexOf(",") >= 0)
                {
                    var tickedValues = tickedRows.Split(',');
                    docDetailIDs = new int[0];

                    for (int i = 0, loopTo = tickedValues.Length - 1; i <= loopTo; i++)
                    {
                        docDetailIDs = (int[])Utils.CopyArray(docDetailIDs, new int[docDetailIDs.Length + 1]);
                        docDetailIDs[docDetailIDs.Length - 1] = Conversion.ToInteger(tickedValues[i]);
                    }
                }
                else
                {

                    docDetailIDs = new int[0];
                    docDetailIDs = (int[])Utils.CopyArray(docDetailIDs, new int[docDetailIDs.Length + 1]);
                    docDetailIDs[docDetailIDs.Length - 1] = Conversion.ToInteger(tickedRows);
                }

                if (docDetailIDs.Count() > 0)
                {
                    if (Conversion.ToDouble(Request.QueryString["Action"]) == 2.0d)
                    {
                        if (DeleteMaterialInDocDetail(docDetailIDs, ref strMsg))
                        {
                            ///ลบดาต้าใน Brandlink
                            StringBuilder deleteBrandLinks;

                            deleteBrandLinks = new StringBuilder();
                            for (int k = 0, loopTo1 = docDetailIDs.Length - 1; k <= loopTo1; k++)
                                deleteBrandLinks.Append("DELETE FROM documenttemplatebrandlink  WHERE templateid=" + ToSqlNumber(hdfDocumentID.Value) + " AND templateshopid=" + ToSqlNumber(hdfDocumentShopID.Value) + " AND docdetailid=" + Conversion.ToString(docDetailIDs[k]) + ";" + "\r" + "\n");

                            if ((Operators.CompareString(deleteBrandLinks.ToString(), "", false) != 0))
                            {
                                objDB.sqlExecute(deleteBrandLinks.ToString(), objCnn);
                            }

                            Response.Redirect("DocumentTemplate_New.aspx?Action=2&DocumentID=" + hdfDocumentID.Value + "&DocumentShopID=" + hdfDocumentShopID.Value + pms_url);
                        }
                        else
                        {
                            msgResponse.Text = strMsg;
                            DisableButton(docData);
                            ShowReport(docData, FocusControl.Initail);
                        }
                    }
                    else if (Conversion.ToDouble(Request.QueryString["Action"]) == 3.0d)
                    {

                        if (DeleteMaterialInDocDetail(docDetailIDs, ref strMsg))
                        {
                            Response.Redirect("DocumentTemplate_New.aspx?Action=2&DocumentID=" + hdfDocumentID.Value + "&DocumentShopID=" + hdfDocumentShopID.Value + pms_url);

                        }
                        else
                        {
                            msgResponse.Text = strMsg;
                            DisableButton(docData);
                            ShowReport(docData, FocusControl.Initail);
                        }
                    }

                }

            }


        }
    }

    protected void btnBackToDocument_ServerClick(object sender, System.EventArgs e)
    {
        Response.Redirect("DocumentTemplate_New.aspx?a=0" + pms_url);
    }

    protected void ddlVendorGroup_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        ShowVendor(Conversion.ToInteger(ddlVendorGroup.SelectedValue), InvId);
    }

    public void GetDefaultVAT()
    {

        DataTable Dtbl = new DataTable();
        if (Conversion.ToDouble(ddlVendor.SelectedValue) > 0.0d)
        {
            Dtbl = objDB.List("SELECT * FROM vendors WHERE vendorid=" + ddlVendor.SelectedValue, objCnn);
            if (Dtbl.Columns.Contains("DefaultTaxType"))
            {
                ddlvendorvattype.SelectedValue = Conversion.ToString(Dtbl.Rows[0]["DefaultTaxType"]);
                ddlVAT.SelectedValue = Conversion.ToString(Dtbl.Rows[0]["DefaultTaxType"]);
            }
            else
            {
                ddlvendorvattype.SelectedValue = Conversion.ToString(0);
            }
        }
    }

    protected void btnApplyToShop_ServerClick(object sender, System.EventArgs e)
    {
        string strScript = "";
        strScript = "window.open('DocumentTemplateApplyToShop.aspx?Action=2&RequestFormID=DocumentTemplate_New&DocumentID=" + HttpUtility.JavaScriptStringEncode(hdfDocumentID.Value) + "&DocumentShopID=" + HttpUtility.JavaScriptStringEncode(hdfDocumentShopID.Value) + "&documentTypeid=0" + pms_url + "','_blank','location=1,status=1,scrollbars=1,width=580,height=600')";
        Page.ClientScript.RegisterStartupScript(GetType(), "KEY", strScript, true);
    }

    protected void ddlVendor_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        GetDefaultVAT();
    }

    private static string EscapeSqlText(string value)
    {
        return value == null ? "" : value.Replace("\\", "\\\\").Replace("'", "''");
    }

    private static string ToSqlNumber(string value)
    {
        int number;
        return int.TryParse(value, out number) ? number.ToString() : "0";
    }
}
