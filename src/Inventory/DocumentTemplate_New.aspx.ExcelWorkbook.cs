using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using POSMySQL;
using System.Text;

public partial class Inventory_DocumentTemplate_New : System.Web.UI.Page
{
    public string getWorksheets(POSInventoryPOROModule.DocumentTemplate_Data objData, string file_name)
    {
        DataTable dtBrand = new DataTable();

        DataTable dtDocumentTemplateBrandLink = new DataTable();

        String template;
        int i;
        int j;
        StringBuilder sb;

        string sql = "";

        sb = new StringBuilder();

        if (objData.TemplateDetailList.Count > 0)
        {
            dtBrand = GetBrandInfo();

            sql = "SELECT * FROM documenttemplatebrandlink WHERE templateid=" + objData.TemplateID + " and templateshopid=" + objData.TemplateShopID;

            dtDocumentTemplateBrandLink = objDB.List(sql, objCnn);

            sb.Append("<Worksheet ss:Name=\"" + System.Security.SecurityElement.Escape(file_name) + "\">");

            sb.Append("\r\n<Table>");

            //title row
            sb.Append("\r\n<Row>");
            sb.Append("<Cell><Data ss:Type=\"String\">รหัสวัตถุดิบ</Data></Cell>");
            sb.Append("<Cell><Data ss:Type=\"String\">รหัสวัตถุดิบผู้จัดจำหน่าย</Data></Cell>");
            sb.Append("<Cell><Data ss:Type=\"String\">รายการ</Data></Cell>");
            sb.Append("<Cell><Data ss:Type=\"String\">จำนวน</Data></Cell>");
            sb.Append("<Cell><Data ss:Type=\"String\">ราคาต้นทุน</Data></Cell>");
            sb.Append("<Cell><Data ss:Type=\"String\">หน่วย</Data></Cell>");
            sb.Append("<Cell><Data ss:Type=\"String\">VAT</Data></Cell>");
            sb.Append("<Cell><Data ss:Type=\"String\">ค่าขนส่ง</Data></Cell>");
            sb.Append("<Cell><Data ss:Type=\"String\">ราคา/หน่วย</Data></Cell>");

            sb.Append("<Cell><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(lblBrand1.Text) + "</Data></Cell>");
            sb.Append("<Cell><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(lblBrand2.Text) + "</Data></Cell>");
            sb.Append("<Cell><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(lblBrand3.Text) + "</Data></Cell>");
            sb.Append("<Cell><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(lblBrand4.Text) + "</Data></Cell>");
            sb.Append("<Cell><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(lblBrand5.Text) + "</Data></Cell>");
            sb.Append("<Cell><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(lblBrand6.Text) + "</Data></Cell>");
            sb.Append("<Cell><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(lblBrand7.Text) + "</Data></Cell>");
            sb.Append("<Cell><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(lblBrand8.Text) + "</Data></Cell>");

            sb.Append("</Row>");

            for (i = 0; i < objData.TemplateDetailList.Count; i++)
            {
                sb.Append("\r\n<Row>");

                sb.Append("<Cell><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(objData.TemplateDetailList[i].MaterialCode.ToString()) + "</Data></Cell>");
                sb.Append("<Cell><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(objData.TemplateDetailList[i].SupplierMaterialCode.ToString()) + "</Data></Cell>");
                sb.Append("<Cell><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(objData.TemplateDetailList[i].MaterialName.ToString()) + "</Data></Cell>");
                sb.Append("<Cell><Data ss:Type=\"String\">" + objData.TemplateDetailList[i].Amount.ToString() + "</Data></Cell>");
                sb.Append("<Cell><Data ss:Type=\"String\">" + objData.TemplateDetailList[i].ExtraValue1.ToString() + "</Data></Cell>");
                sb.Append("<Cell><Data ss:Type=\"String\">" + System.Security.SecurityElement.Escape(objData.TemplateDetailList[i].UnitName.ToString()) + "</Data></Cell>");

                switch (objData.TemplateDetailList[i].MaterialVATType)
                {
                    case 0:
                        { 
                            sb.Append("<Cell><Data ss:Type=\"String\">N</Data></Cell>");
                            break;
                        }
                    case 1:
                        {
                            sb.Append("<Cell><Data ss:Type=\"String\">E</Data></Cell>");
                            break;
                        }
                    case 2:
                        {
                            sb.Append("<Cell><Data ss:Type=\"String\">V</Data></Cell>");
                            break;
                        }
                }

                sb.Append("<Cell><Data ss:Type=\"String\">" + objData.TemplateDetailList[i].DeliveryCost.ToString() + "</Data></Cell>");
                sb.Append("<Cell><Data ss:Type=\"String\">" + objData.TemplateDetailList[i].PricePerUnit.ToString() + "</Data></Cell>");
                
                int is_checked=0;
                string filter="";
                DataRow[] found;

                for (j = 0; j < dtBrand.Rows.Count; j++)
                {
                    filter="";
                    filter="brandid=" + dtBrand.Rows[j]["id"] + " and materialid=" + objData.TemplateDetailList[i].MaterialID + " and docdetailid=" + objData.TemplateDetailList[i].DocDetailID;

                    found = dtDocumentTemplateBrandLink.Select(filter);

                    if (found.GetUpperBound(0) >= 0)
                    {
                        is_checked=1;
                    }
                    else
                    {
                        is_checked=0;
                    }

                    sb.Append("<Cell><Data ss:Type=\"String\">" + is_checked.ToString() + "</Data></Cell>");
                }

                sb.Append("</Row>");
            }

            sb.Append("\r\n</Table>");
            sb.Append("\r\n</Worksheet>");

        }

        template = getWorkbookTemplate();
        return string.Format(template, sb.ToString());

    }

    private String getWorkbookTemplate()
    {
        StringBuilder sb = new StringBuilder(818);
        sb.AppendFormat("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>{0}",
                 Environment.NewLine);
        sb.AppendFormat("<?mso-application progid=\"Excel.Sheet\"?>{0}", Environment.NewLine);
        sb.AppendFormat("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\"{0}",
                 Environment.NewLine);
        sb.AppendFormat(" xmlns:o=\"urn:schemas-microsoft-com:office:office\"{0}",
                 Environment.NewLine);
        sb.AppendFormat(" xmlns:x=\"urn:schemas-microsoft-com:office:excel\"{0}",
                 Environment.NewLine);
        sb.AppendFormat(" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"{0}",
                 Environment.NewLine);
        sb.AppendFormat(" xmlns:html=\"http://www.w3.org/TR/REC-html40\">{0}",
                 Environment.NewLine);
        sb.AppendFormat(" <Styles>{0}", Environment.NewLine);
        sb.AppendFormat("  <Style ss:ID=\"Default\" ss:Name=\"Normal\">{0}", Environment.NewLine);
        sb.AppendFormat("   <Alignment ss:Vertical=\"Bottom\"/>{0}", Environment.NewLine);
        sb.AppendFormat("   <Borders/>{0}", Environment.NewLine);
        sb.AppendFormat("   <Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"11\" ss:Color=\"#000000\"/>{0}",
                 Environment.NewLine);
        sb.AppendFormat("   <Interior/>{0}", Environment.NewLine);
        sb.AppendFormat("   <NumberFormat/>{0}", Environment.NewLine);
        sb.AppendFormat("   <Protection/>{0}", Environment.NewLine);
        sb.AppendFormat("  </Style>{0}", Environment.NewLine);
        sb.AppendFormat("  <Style ss:ID=\"s62\">{0}", Environment.NewLine);
        sb.AppendFormat("   <Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"11\" ss:Color=\"#000000\"{0}",
                 Environment.NewLine);
        sb.AppendFormat("    ss:Bold=\"1\"/>{0}", Environment.NewLine);
        sb.AppendFormat("  </Style>{0}", Environment.NewLine);
        sb.AppendFormat("  <Style ss:ID=\"s63\">{0}", Environment.NewLine);
        sb.AppendFormat("   <NumberFormat ss:Format=\"Short Date\"/>{0}", Environment.NewLine);
        sb.AppendFormat("  </Style>{0}", Environment.NewLine);
        sb.AppendFormat("  <Style ss:ID=\"s64\"><Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"11\" ss:Color=\"#FF0000\"/></Style>{0}",
                    Environment.NewLine);
        sb.AppendFormat(" </Styles>{0}", Environment.NewLine);
        sb.Append("{0}</Workbook>");
        return sb.ToString();
    }
}
