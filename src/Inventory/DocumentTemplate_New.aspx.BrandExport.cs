using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using POSMySQL;
using POSMySQL.POSControl;
using CLRUtility;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;

public partial class Inventory_DocumentTemplate_New : System.Web.UI.Page
{
    private static string EscapeSqlText(object value)
    {
        return MySqlHelper.EscapeString(Convert.ToString(value));
    }

    private bool SyncTemplateToBrand(bool syncForCancelTemplate, int templateID, int templateShopID, ref string resultText)
    {
        int brandID = 0;
        bool result = true;

        string sql = "";
        DataTable brandDT = new DataTable();

        DataTable DTT = new DataTable();
        DataTable DTD = new DataTable();
        string databaseName = "";
        string ipAddress = "";

        POSMySQL.POSControl.CDBUtil brandDB = new POSMySQL.POSControl.CDBUtil();
        MySql.Data.MySqlClient.MySqlConnection brandCnn = new MySql.Data.MySqlClient.MySqlConnection();
        StringBuilder sb = new StringBuilder();

        resultText = "";
        try
        {
            brandDT = GetBrandInfo();
        }
        catch (Exception ex)
        {
            resultText = ex.Message;
            return false;
        }

        if (brandDT.Rows.Count > 0)
        {
            string brandName = "";

            for (int i = 0; i <= brandDT.Rows.Count - 1; i++)
            {
                databaseName = Conversions.ToString(brandDT.Rows[i]["databasename"]);
                ipAddress = Conversions.ToString(brandDT.Rows[i]["ipaddress"]);
                sb = new StringBuilder();

                brandID = Conversions.ToInteger(brandDT.Rows[i]["id"]);
                brandName = Conversions.ToString(brandDT.Rows[i]["brandName"]);
                try
                {
                    brandCnn = brandDB.EstablishConnection(ipAddress, databaseName);

                    sql = "SELECT TemplateID,TemplateShopID,TemplateCode,TemplateName,TemplateNote,DocumentTypeID,DocumentFormID,TemplateStatus,FromDate,ToDate,VendorID,DefaultTaxType,InsertStaffID,InsertDate,UpdateStaffID,UpdateDate,DeleteStaffID,DeleteDate,CurrentAccessStaff,LockEditAmount,LockEditPrice,LockEditVATType,LockAddNewDocDetail FROM documenttemplate WHERE TemplateID=" + Conversions.ToString(templateID) + " AND TemplateShopID=" + Conversions.ToString(templateShopID) + "";
                    DTT = objDB.List(sql, objCnn);

                    if (syncForCancelTemplate == false)
                    {
                        sql = "SELECT dd.TemplateID,dd.TemplateShopID,dd.TemplateDetailID,dd.TemplateDetailOrdering,dd.ProductID,dd.SupplierMaterialCode,dd.ProductAmount,dd.ProductDiscount,dd.ProductTax,dd.ProductPricePerUnit,dd.MarkUp,dd.PricePerUnitBeforeMark,dd.ProductTaxType,dd.ProductDiscountAmount,dd.UnitID,dd.UnitName,dd.UnitSmallID,dd.UnitSmallAmount,dd.ProductNetPrice,dd.DeliveryCost,dd.DeliveryCost2,dd.ExtraValue1,dd.ExtraValue2,dd.ExtraValue3,dd.ExtraValue4,dd.ExtraValue5,dd.ExtraText1,dd.ExtraText2,dd.ExtraText3,dd.ExtraText4,dd.ExtraText5 FROM documenttemplate d INNER JOIN documenttemplatedetail dd ON d.TemplateID=dd.TemplateID AND d.TemplateShopID=dd.TemplateShopID INNER JOIN documenttemplatebrandlink bl ON dd.TemplateID=bl.TemplateID AND dd.TemplateShopID=bl.TemplateShopID  AND dd.TemplateDetailID=bl.DocDetailID AND dd.ProductID=bl.MaterialID WHERE d.TemplateID =" + Conversions.ToString(templateID) + " And d.TemplateShopID = " + Conversions.ToString(templateShopID) + " And bl.brandid=  " + brandDT.Rows[i]["id"];
                        DTD = objDB.List(sql, objCnn);
                    }
                    else
                    {
                        DTD = new DataTable();
                    }

                    if (DTT.Rows.Count > 0)
                    {
                        int templateStatus = 1;

                        if (DTD.Rows.Count > 0)
                        {
                            templateStatus = 1;
                        }
                        else
                        {
                            templateStatus = 99;
                        }

                        sb.Append("DELETE FROM documenttemplate WHERE TemplateID=" + Conversions.ToString(templateID) + " AND TemplateShopID=" + Conversions.ToString(templateShopID) + ";\r\n");
                        if (syncForCancelTemplate == false)
                        {
                            sb.Append("DELETE FROM documenttemplatedetail  WHERE TemplateID=" + Conversions.ToString(templateID) + " AND TemplateShopID=" + Conversions.ToString(templateShopID) + ";\r\n");
                        }
                        sb.Append("INSERT INTO documenttemplate(TemplateID,TemplateShopID,TemplateCode,TemplateName,TemplateNote,DocumentTypeID,DocumentFormID,");
                        sb.Append("TemplateStatus,FromDate,ToDate,VendorID,DefaultTaxType,InsertStaffID,InsertDate,UpdateStaffID,UpdateDate,");
                        sb.Append("DeleteStaffID,DeleteDate,CurrentAccessStaff,LockEditAmount,LockEditPrice,LockEditVATType,LockAddNewDocDetail)");
                        sb.Append("VALUES(" + DTT.Rows[0]["TemplateID"]);
                        sb.Append("," + DTT.Rows[0]["TemplateShopID"]);
                        sb.Append(",'" + EscapeSqlText(DTT.Rows[0]["TemplateCode"]) + "'");
                        sb.Append(",'" + EscapeSqlText(DTT.Rows[0]["TemplateName"]) + "'");
                        sb.Append(",'" + EscapeSqlText(DTT.Rows[0]["TemplateNote"]) + "'");
                        sb.Append("," + DTT.Rows[0]["DocumentTypeID"]);
                        sb.Append("," + DTT.Rows[0]["DocumentFormID"]);
                        sb.Append("," + Conversions.ToString(templateStatus) + "");
                        if (!Information.IsDBNull(DTT.Rows[0]["FromDate"]))
                        {
                            sb.Append("," + Utilitys.FormatDate(Conversions.ToDate(DTT.Rows[0]["FromDate"])) + "");
                        }
                        else
                        {
                            sb.Append(",NULL");
                        }
                        if (!Information.IsDBNull(DTT.Rows[0]["ToDate"]))
                        {
                            sb.Append("," + Utilitys.FormatDate(Conversions.ToDate(DTT.Rows[0]["ToDate"])) + "");
                        }
                        else
                        {
                            sb.Append(",NULL");
                        }
                        sb.Append("," + DTT.Rows[0]["VendorID"]);
                        sb.Append("," + DTT.Rows[0]["DefaultTaxType"]);
                        sb.Append("," + DTT.Rows[0]["InsertStaffID"]);
                        if (!Information.IsDBNull(DTT.Rows[0]["InsertDate"]))
                        {
                            sb.Append("," + Utilitys.FormatDateTimeForMySQL(Conversions.ToDate(DTT.Rows[0]["InsertDate"])) + "");
                        }
                        else
                        {
                            sb.Append(",NULL");
                        }
                        sb.Append("," + DTT.Rows[0]["UpdateStaffID"]);
                        if (!Information.IsDBNull(DTT.Rows[0]["UpdateDate"]))
                        {
                            sb.Append("," + Utilitys.FormatDateTimeForMySQL(Conversions.ToDate(DTT.Rows[0]["UpdateDate"])) + "");
                        }
                        else
                        {
                            sb.Append(",NULL");
                        }
                        sb.Append("," + DTT.Rows[0]["DeleteStaffID"]);
                        if (!Information.IsDBNull(DTT.Rows[0]["DeleteDate"]))
                        {
                            sb.Append("," + Utilitys.FormatDateTimeForMySQL(Conversions.ToDate(DTT.Rows[0]["DeleteDate"])) + "");
                        }
                        else
                        {
                            sb.Append(",NULL");
                        }
                        sb.Append("," + DTT.Rows[0]["CurrentAccessStaff"]);
                        sb.Append("," + DTT.Rows[0]["LockEditAmount"]);
                        sb.Append("," + DTT.Rows[0]["LockEditPrice"]);
                        sb.Append("," + DTT.Rows[0]["LockEditVATType"]);
                        sb.Append("," + DTT.Rows[0]["LockAddNewDocDetail"] + ");\r\n");

                        if (DTD.Rows.Count > 0)
                        {
                            sb.Append("INSERT INTO documenttemplatedetail(TemplateID,TemplateShopID,TemplateDetailID,TemplateDetailOrdering,ProductID,SupplierMaterialCode");
                            sb.Append(",ProductAmount,ProductDiscount,ProductTax,ProductPricePerUnit,MarkUp,PricePerUnitBeforeMark,ProductTaxType,ProductDiscountAmount,UnitID");
                            sb.Append(",UnitName,UnitSmallID,UnitSmallAmount,ProductNetPrice,DeliveryCost,DeliveryCost2,ExtraValue1,ExtraValue2");
                            sb.Append(",ExtraValue3,ExtraValue4,ExtraValue5,ExtraText1,ExtraText2,ExtraText3,ExtraText4,ExtraText5 )VALUES\r\n");
                            for (int j = 0; j <= DTD.Rows.Count - 1; j++)
                            {
                                if (j == 0)
                                {
                                    sb.Append("(" + DTD.Rows[j]["TemplateID"]);
                                    sb.Append("," + DTD.Rows[j]["TemplateShopID"]);
                                    sb.Append("," + DTD.Rows[j]["TemplateDetailID"]);
                                    sb.Append("," + DTD.Rows[j]["TemplateDetailOrdering"]);
                                    sb.Append("," + DTD.Rows[j]["ProductID"]);
                                    sb.Append(",'" + EscapeSqlText(DTD.Rows[j]["SupplierMaterialCode"]) + "'");
                                    sb.Append("," + DTD.Rows[j]["ProductAmount"]);
                                    sb.Append("," + DTD.Rows[j]["ProductDiscount"]);
                                    sb.Append("," + DTD.Rows[j]["ProductTax"]);
                                    sb.Append("," + DTD.Rows[j]["ProductPricePerUnit"]);
                                    sb.Append("," + DTD.Rows[j]["MarkUp"]);
                                    sb.Append("," + DTD.Rows[j]["PricePerUnitBeforeMark"]);
                                    sb.Append("," + DTD.Rows[j]["ProductTaxType"]);
                                    sb.Append("," + DTD.Rows[j]["ProductDiscountAmount"]);
                                    sb.Append("," + DTD.Rows[j]["UnitID"]);
                                    sb.Append(",'" + EscapeSqlText(DTD.Rows[j]["UnitName"]) + "'");
                                    sb.Append("," + DTD.Rows[j]["UnitSmallID"]);
                                    sb.Append("," + DTD.Rows[j]["UnitSmallAmount"]);
                                    sb.Append("," + DTD.Rows[j]["ProductNetPrice"]);
                                    sb.Append("," + DTD.Rows[j]["DeliveryCost"]);
                                    sb.Append("," + DTD.Rows[j]["DeliveryCost2"]);
                                    sb.Append("," + DTD.Rows[j]["ExtraValue1"]);
                                    sb.Append("," + DTD.Rows[j]["ExtraValue2"]);
                                    sb.Append("," + DTD.Rows[j]["ExtraValue3"]);
                                    sb.Append("," + DTD.Rows[j]["ExtraValue4"]);
                                    sb.Append("," + DTD.Rows[j]["ExtraValue5"]);
                                    sb.Append(",'" + EscapeSqlText(DTD.Rows[j]["ExtraText1"]) + "'");
                                    sb.Append(",'" + EscapeSqlText(DTD.Rows[j]["ExtraText2"]) + "'");
                                    sb.Append(",'" + EscapeSqlText(DTD.Rows[j]["ExtraText3"]) + "'");
                                    sb.Append(",'" + EscapeSqlText(DTD.Rows[j]["ExtraText4"]) + "'");
                                    sb.Append(",'" + EscapeSqlText(DTD.Rows[j]["ExtraText5"]) + "')\r\n");
                                }
                                else
                                {
                                    sb.Append(",(" + DTD.Rows[j]["TemplateID"]);
                                    sb.Append("," + DTD.Rows[j]["TemplateShopID"]);
                                    sb.Append("," + DTD.Rows[j]["TemplateDetailID"]);
                                    sb.Append("," + DTD.Rows[j]["TemplateDetailOrdering"]);
                                    sb.Append("," + DTD.Rows[j]["ProductID"]);
                                    sb.Append(",'" + EscapeSqlText(DTD.Rows[j]["SupplierMaterialCode"]) + "'");
                                    sb.Append("," + DTD.Rows[j]["ProductAmount"]);
                                    sb.Append("," + DTD.Rows[j]["ProductDiscount"]);
                                    sb.Append("," + DTD.Rows[j]["ProductTax"]);
                                    sb.Append("," + DTD.Rows[j]["ProductPricePerUnit"]);
                                    sb.Append("," + DTD.Rows[j]["MarkUp"]);
                                    sb.Append("," + DTD.Rows[j]["PricePerUnitBeforeMark"]);
                                    sb.Append("," + DTD.Rows[j]["ProductTaxType"]);
                                    sb.Append("," + DTD.Rows[j]["ProductDiscountAmount"]);
                                    sb.Append("," + DTD.Rows[j]["UnitID"]);
                                    sb.Append(",'" + EscapeSqlText(DTD.Rows[j]["UnitName"]) + "'");
                                    sb.Append("," + DTD.Rows[j]["UnitSmallID"]);
                                    sb.Append("," + DTD.Rows[j]["UnitSmallAmount"]);
                                    sb.Append("," + DTD.Rows[j]["ProductNetPrice"]);
                                    sb.Append("," + DTD.Rows[j]["DeliveryCost"]);
                                    sb.Append("," + DTD.Rows[j]["DeliveryCost2"]);
                                    sb.Append("," + DTD.Rows[j]["ExtraValue1"]);
                                    sb.Append("," + DTD.Rows[j]["ExtraValue2"]);
                                    sb.Append("," + DTD.Rows[j]["ExtraValue3"]);
                                    sb.Append("," + DTD.Rows[j]["ExtraValue4"]);
                                    sb.Append("," + DTD.Rows[j]["ExtraValue5"]);
                                    sb.Append(",'" + EscapeSqlText(DTD.Rows[j]["ExtraText1"]) + "'");
                                    sb.Append(",'" + EscapeSqlText(DTD.Rows[j]["ExtraText2"]) + "'");
                                    sb.Append(",'" + EscapeSqlText(DTD.Rows[j]["ExtraText3"]) + "'");
                                    sb.Append(",'" + EscapeSqlText(DTD.Rows[j]["ExtraText4"]) + "'");
                                    sb.Append(",'" + EscapeSqlText(DTD.Rows[j]["ExtraText5"]) + "')\r\n");
                                }
                            }
                        }
                        if (Operators.CompareString(sb.ToString(), "", false) != 0)
                        {
                            brandDB.sqlExecute(sb.ToString(), brandCnn);
                        }
                    }
                }
                catch (Exception ex)
                {
                    brandName = "Error for brand : " + brandName + " : " + ex.ToString();
                    msgResponse.Text = brandName;
                    sql = "INSERT INTO documenttemplatelogexportdatatobrand(TemplateID,TemplateShopID,BrandID,StatusID,ResultText)VALUES(" + Conversions.ToString(templateID) + "," + Conversions.ToString(templateShopID) + "," + Conversions.ToString(brandID) + ",99,'" + brandName.Replace("'", "''") + "');";
                    objDB.sqlExecute(sql, objCnn);
                    resultText = brandName;

                    result = false;

                    return result;
                }
                finally
                {
                    brandCnn.Close();
                }

            }
        }
        resultText = "";
        return result;
    }
}
