// One short test for each job of the page (shared/JOBS.md), through the served page as a browser uses it, with the mistake its job names.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    public JobTests()
    {
        Db.Reset();
    }

    private static string Open(int templateID)
    {
        return "Action=2&DocumentID=" + templateID + "&DocumentShopID=1";
    }

    private static long Count(string sql, string database = null)
    {
        return Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM " + sql, database));
    }

    [Fact]
    public void Job01_OpenPage_EmptyFormInTheLanguage_StrangersToLogout()
    {
        PageClient page = new PageClient().Open("a=0");
        Assert.Equal(200, (int)page.Status);
        Assert.Equal("Create Template", page.Text("btnCreateDocument"));
        Assert.Equal("-", page.Text("lbDocumentStatus"));
        Assert.Contains("<option value=\"1\">Purchase Order</option>", page.Html);
        Assert.Contains("<option value=\"1\">Fresh food</option>", page.Html);
        Assert.Contains("<option value=\"" + DateTime.Now.Year + "\">", page.Html);
        Assert.Contains("December", page.Html);

        page.Get(PageClient.Page + "?LangID=1&StaffID=1&StaffRoleID=1&InvenID=1");
        Assert.Equal("สร้างแม่แบบ", page.Text("btnCreateDocument"));
        Assert.Contains("<option value=\"1\">ใบสั่งซื้อ</option>", page.Html);
        Assert.Contains("ธันวาคม", page.Html);

        PageClient stranger = new PageClient(false).Open("a=0");
        Assert.Equal(302, (int)stranger.Status);
        Assert.EndsWith("logout.aspx", stranger.Location);
        page.Get(PageClient.Page + "?LangID=2&StaffRoleID=1&InvenID=1");
        Assert.Equal(302, (int)page.Status);
        Assert.EndsWith("logout.aspx", page.Location);
    }

    [Fact]
    public void Job02_CreateTemplate_NextIdActiveAndLocked_NotOnAnImpossibleDate()
    {
        Db.SeedTemplate(5, 1, 1, 1, null);
        PageClient page = new PageClient().Open("a=0&vendorGroupID=1&vendorID=1");
        page.Post("btnCreateDocument", "ddlDocumentType", "1", "txtTemplateCode", "T-BAD", "txtTemplateName", "Bad",
            "RdoFromDate_DdlDay", "31", "RdoFromDate_DdlMonth", "2", "RdoFromDate_DdlYear", "2026");
        Assert.Contains("alert('!! ตรวจสอบการเลือกวันที่", page.Html);
        Assert.Equal(1L, Count("documenttemplate"));

        page.Open("a=0&vendorGroupID=1&vendorID=1").Post("btnCreateDocument", "ddlDocumentType", "1", "txtTemplateCode", "T-001", "txtTemplateName", "Weekly order",
            "txtNote", "Monday", "RdoFromDate_DdlDay", "1", "RdoFromDate_DdlMonth", "12", "RdoFromDate_DdlYear", "2026",
            "RdoToDate_DdlDay", "31", "RdoToDate_DdlMonth", "12", "RdoToDate_DdlYear", "2026");
        Assert.Equal(302, (int)page.Status);
        Assert.StartsWith(PageClient.Page + "?Action=2&DocumentID=6&DocumentShopID=1&LangID=2", page.Location);
        DataRow row = Db.Rows("SELECT * FROM documenttemplate WHERE TemplateID=6").Rows[0];
        Assert.Equal("T-001|Weekly order|Monday|1|1|1|1|2026-12-01|2026-12-31|1|1|1|1",
            string.Join("|", row["TemplateCode"], row["TemplateName"], row["TemplateNote"], row["DocumentTypeID"], row["TemplateStatus"], row["VendorID"],
            row["DefaultTaxType"], ((DateTime)row["FromDate"]).ToString("yyyy-MM-dd"), ((DateTime)row["ToDate"]).ToString("yyyy-MM-dd"),
            row["LockEditAmount"], row["LockEditPrice"], row["LockAddNewDocDetail"], row["InsertStaffID"]));
    }

    [Fact]
    public void Job03_OpenTemplate_HeaderRowsTotalsAndNames_Action4Hides_UnknownIdSaysSo()
    {
        Db.SeedTemplate(7, 1, 1, 1, null, 1, 2, 100, 1, 2, 3, 40, 0, 3, 1, 107, 2);
        PageClient page = new PageClient().Open(Open(7));
        Assert.Equal("T7", page.Value("txtTemplateCode"));
        Assert.Equal("Template 7", page.Value("txtTemplateName"));
        Assert.Equal("Active", page.Text("lbDocumentStatus"));
        Assert.Equal("Fresh Farm", page.Text("ddlVendor"));
        Assert.Contains(">Chicken</td>", page.Html);
        Assert.Contains(">Rice</td>", page.Html);
        Assert.Contains(">Sugar</td>", page.Html);
        Assert.Equal("427.00", page.Text("lbSubTotal"));
        Assert.Equal("21.00", page.Text("lbTotalVAT"));
        Assert.Equal("441.00", page.Text("lbGrandTotal"));
        Assert.Contains("Created by: </span><span>Somchai  Jaidee", page.Html);
        Assert.Contains("Updated by: </span><span>Suda  Rakdee", page.Html);
        Assert.DoesNotContain("display:none", page.Tag("xButton"));

        page.Open("Action=4&DocumentID=7&DocumentShopID=1");
        Assert.Contains("display:none", page.Tag("xButton"));
        Assert.Contains("display:none", page.Tag("xHeader"));
        Assert.Contains(">Chicken</td>", page.Html);

        page.Open(Open(99));
        Assert.Equal("Template not found (TemplateID 99, TemplateShopID 1)", page.Text("msgResponse"));

        Db.SeedTemplate(24, 2, 1, 1, null, 1, 1, 100, 1);
        Assert.Contains(">M001</a></td>", page.Open(Open(24)).Html);
    }

    [Fact]
    public void Job04_SaveHeader_WithBrandAndHideTicks_NotWithoutVendorForType1()
    {
        Db.SeedTemplate(8, 1, 1, 1, null, 1, 1, 100, 1, 2, 1, 40, 0);
        PageClient page = new PageClient().Open(Open(8));
        Assert.Contains("name=\"chksc_brand2\" value=\"2|2|2\"", page.Html);
        page.Post("btnSave", "txtTemplateName", "Renamed", "txtNote", "Changed", "chksc_brand1", "1|1|1", "chksc_brand2", "2|2|2", "chksc_has", "2|2");
        Assert.Equal(302, (int)page.Status);
        Assert.Equal("Renamed|Changed|1", string.Join("|", Db.Rows("SELECT TemplateName, TemplateNote, UpdateStaffID FROM documenttemplate WHERE TemplateID=8").Rows[0].ItemArray));
        Assert.Equal("1:1:1,2:2:2", Join(Db.Rows("SELECT brandid, docdetailid, materialid FROM documenttemplatebrandlink WHERE templateid=8 ORDER BY brandid")));
        Assert.Equal("2:2", Join(Db.Rows("SELECT docdetailid, materialid FROM documenttemplatehidematerial WHERE templateid=8")));

        Db.SeedTemplate(9, 1, 1, 0, null);
        page.Open(Open(9)).Post("btnSave", "txtTemplateName", "No vendor");
        Assert.Contains("alert('!! ตรวจสอบการเลือกผู้จัดจำหน่ายใหม่อีกครั้ง')", page.Html);
        Assert.Equal("Template 9", Db.Scalar("SELECT TemplateName FROM documenttemplate WHERE TemplateID=9"));
    }

    [Fact]
    public void Job05_CancelTemplate_ReachesEveryBrand_AFailingBrandIsLoggedAndReverted()
    {
        Db.SeedTemplate(10, 1, 1, 1, null, 1, 1, 100, 1);
        PageClient page = new PageClient().Open(Open(10)).Post("btnCancelDocment");
        Assert.Equal(302, (int)page.Status);
        Assert.Equal("99|1", string.Join("|", Db.Rows("SELECT TemplateStatus, DeleteStaffID FROM documenttemplate WHERE TemplateID=10").Rows[0].ItemArray));
        Assert.Equal(99, Convert.ToInt32(Db.Scalar("SELECT TemplateStatus FROM documenttemplate WHERE TemplateID=10", Db.Brand1)));
        Assert.Equal(99, Convert.ToInt32(Db.Scalar("SELECT TemplateStatus FROM documenttemplate WHERE TemplateID=10", Db.Brand2)));
        Assert.Contains("Cancel by: </span><span>Somchai  Jaidee", page.Follow().Html);

        Db.Exec("UPDATE brand SET databasename='pos_nobrand' WHERE id=2");
        Db.SeedTemplate(11, 1, 1, 1, null, 1, 1, 100, 1);
        page.Open(Open(11)).Post("btnCancelDocment");
        Assert.StartsWith("Error for brand : Brand Two", page.Text("msgResponse"));
        Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT TemplateStatus FROM documenttemplate WHERE TemplateID=11")));
        Assert.Equal("11:2:99", Join(Db.Rows("SELECT TemplateID, BrandID, StatusID FROM documenttemplatelogexportdatatobrand")));
    }

    [Fact]
    public void Job06_AddMaterialRow_TypedOrPicked_UnknownCodeSaysNoData()
    {
        Db.SeedTemplate(12, 1, 1, 1, null);
        PageClient page = new PageClient().Open(Open(12)).Post("btnSaveMaterial");
        Assert.NotEmpty(page.Text("msgResponse"));
        Assert.Equal(0L, Count("documenttemplatedetail WHERE TemplateID=12"));
        page.Open(Open(12)).Post("txtCode", "txtCode", "NOPE");
        Assert.Equal("No Data", page.Text("lbMaterialName"));
        Assert.Contains("color:Red", page.Tag("lbMaterialName"));
        Assert.Contains("disabled=\"disabled\"", page.Tag("btnSaveMaterial"));

        page.Post("txtCode", "txtCode", "M001");
        Assert.Equal("Chicken", page.Text("lbMaterialName"));
        Assert.Equal("100.00", page.Value("txtPricePerUnit"));
        Assert.DoesNotContain("disabled=\"disabled\"", page.Tag("btnSaveMaterial"));
        Assert.Contains("onclick=\"this.disabled=true;__doPostBack(&#39;btnSaveMaterial&#39;,&#39;&#39;);return false;", page.Tag("btnSaveMaterial"));
        Assert.Equal("900.00", page.Post("ddlUnit", "ddlUnit", "2").Value("txtPricePerUnit"));
        page.Post("ddlUnit", "ddlUnit", "1");
        Assert.Equal("Chicken", page.Post("txtAmount", "txtAmount", "").Text("lbMaterialName"));
        page.Post("txtAmount", "txtAmount", "2").Post("ddlVAT", "ddlVAT", "1");
        page.Post("btnSaveMaterial", "txtDiscount", "10", "txtDeliveryCost", "5", "chkBrand1", "on", "chkHAS", "on");
        Assert.Equal(302, (int)page.Status);
        Assert.Equal("1|10|1|2.0000|105.0000|100.0000|10.0000|1|14.0000|200.0000|5.0000|kg",
            string.Join("|", Db.Rows("SELECT TemplateDetailID, TemplateDetailOrdering, ProductID, ProductAmount, ProductPricePerUnit, ExtraValue1, ProductDiscountAmount,"
            + " ProductTaxType, ProductTax, ProductNetPrice, DeliveryCost, UnitName FROM documenttemplatedetail WHERE TemplateID=12").Rows[0].ItemArray));
        Assert.Equal("1:1:1", Join(Db.Rows("SELECT brandid, docdetailid, materialid FROM documenttemplatebrandlink WHERE templateid=12")));
        Assert.Equal(1L, Count("documenttemplatehidematerial WHERE templateid=12 AND docdetailid=1"));

        page.Open(Open(12) + "&selMaterial=1&MaterialCode=M002&MaterialSupplierCode=S%3C1KG");
        Assert.Equal("M002", page.Value("txtCode"));
        Assert.Equal("S<1KG", page.Text("lbSupplierCode"));
        page.Post("btnSaveMaterial");
        Assert.Contains(">S&lt;1KG</td>", page.Follow().Html);
        Assert.Equal("2|S<1KG", string.Join("|", Db.Rows("SELECT ProductID, SupplierMaterialCode FROM documenttemplatedetail WHERE TemplateID=12 AND TemplateDetailID=2").Rows[0].ItemArray));
    }

    [Fact]
    public void Job07_EditMaterialRow_TypedValuesStayThroughPostbacksAndAreSaved_CancelChangesNothing()
    {
        Db.SeedTemplate(13, 1, 1, 1, null, 1, 2, 100, 1, 2, 3, 40, 0);
        string edit = "Action=3&ModeEdit=1&DocDetailID=1&DocumentID=13&DocumentShopID=1&DocDetailOrdering=20-2-10";
        PageClient page = new PageClient().Open(edit);
        Assert.Equal("M001", page.Value("txtCode"));
        Assert.Equal("2.00", page.Value("txtAmount"));
        page.Post("btnCancelMaterial", "txtDeliveryCost", "9");
        Assert.Equal(302, (int)page.Status);
        Assert.Equal(0m, Convert.ToDecimal(Db.Scalar("SELECT DeliveryCost FROM documenttemplatedetail WHERE TemplateID=13 AND TemplateDetailID=1")));

        page.Open(edit).Post("txtAmount", "txtAmount", "5");
        Assert.Equal("5.00", page.Value("txtAmount"));
        Assert.Equal("900.00", page.Post("ddlUnit", "ddlUnit", "2").Value("txtPricePerUnit"));
        page.Post("btnSaveMaterial", "txtPricePerUnit", "880", "txtDiscount", "100", "txtDeliveryCost", "7", "chkBrand2", "on");
        Assert.Equal(302, (int)page.Status);
        Assert.Equal("5.0000|2|box|887.0000|880.0000|100.0000|7.0000", string.Join("|", Db.Rows("SELECT ProductAmount, UnitID, UnitName, ProductPricePerUnit, ExtraValue1,"
            + " ProductDiscountAmount, DeliveryCost FROM documenttemplatedetail WHERE TemplateID=13 AND TemplateDetailID=1").Rows[0].ItemArray));
        Assert.Equal("3.0000", Convert.ToString(Db.Scalar("SELECT ProductAmount FROM documenttemplatedetail WHERE TemplateID=13 AND TemplateDetailID=2"), System.Globalization.CultureInfo.InvariantCulture));
        Assert.Equal("2:1:1", Join(Db.Rows("SELECT brandid, docdetailid, materialid FROM documenttemplatebrandlink WHERE templateid=13")));
    }

    [Fact]
    public void Job08_DeleteTickedRows_WithTheirBrandLinks_NothingTickedNothingGoes()
    {
        Db.SeedTemplate(14, 1, 1, 1, null, 1, 1, 100, 1, 2, 1, 40, 0, 3, 1, 30, 0);
        Db.Exec("INSERT INTO documenttemplatebrandlink VALUES (14,1,1,1,1),(14,1,1,2,2),(14,1,2,3,3)");
        PageClient page = new PageClient().Open(Open(14)).Post("btnDelete");
        Assert.Equal(3L, Count("documenttemplatedetail WHERE TemplateID=14"));

        page.Open(Open(14)).Post("btnDelete", "chk", "1", "chk", "2");
        Assert.Equal(302, (int)page.Status);
        Assert.Equal("3", Join(Db.Rows("SELECT TemplateDetailID FROM documenttemplatedetail WHERE TemplateID=14")));
        Assert.Equal("3", Join(Db.Rows("SELECT docdetailid FROM documenttemplatebrandlink WHERE templateid=14")));
    }

    [Fact]
    public void Job09_CopyTemplate_CopiesHeaderRowsAndBrandLinks_AndOpensTheCopy()
    {
        Db.SeedTemplate(15, 1, 1, 1, null, 1, 2, 100, 1, 2, 3, 40, 0);
        Db.Exec("INSERT INTO documenttemplatebrandlink VALUES (15,1,2,2,2)");
        PageClient page = new PageClient().Open("Action=6&DocumentID=15&DocumentShopID=1");
        Assert.Equal(302, (int)page.Status);
        Assert.StartsWith(PageClient.Page + "?Action=1&DocumentID=16&DocumentShopID=1&LangID=2", page.Location);
        Assert.Equal("T15_Copy|Template 15_Copy", string.Join("|", Db.Rows("SELECT TemplateCode, TemplateName FROM documenttemplate WHERE TemplateID=16").Rows[0].ItemArray));
        Assert.Equal("1,2", Join(Db.Rows("SELECT ProductID FROM documenttemplatedetail WHERE TemplateID=16 ORDER BY TemplateDetailID")));
        Assert.Equal("2:2:2", Join(Db.Rows("SELECT brandid, docdetailid, materialid FROM documenttemplatebrandlink WHERE templateid=16")));
        Assert.Equal("T15_Copy", page.Follow().Value("txtTemplateCode"));

        Db.Exec("UPDATE documenttemplate SET TemplateName=REPEAT('N',100) WHERE TemplateID=15");
        Assert.Contains("TemplateName", page.Open("Action=6&DocumentID=15&DocumentShopID=1").Text("msgResponse"));
        Assert.Equal(2L, Count("documenttemplate"));
        Assert.Equal(16, Convert.ToInt32(Db.Scalar("SELECT maxdocumentid FROM maxdocumentid WHERE shopid=1")));
    }

    [Fact]
    public void Job10_ExportToBrands_EachBrandGetsItsLinkedRows_AFailingBrandIsLogged()
    {
        Db.SeedTemplate(17, 1, 1, 1, null, 1, 2, 100, 1, 2, 3, 40, 0);
        Db.Exec("UPDATE brand SET ipaddress='127.000.000.001' WHERE id=1");
        Db.Exec("UPDATE documenttemplate SET FromDate='2026-12-01' WHERE TemplateID=17; INSERT INTO documenttemplatebrandlink VALUES (17,1,1,1,1),(17,1,2,2,2)");
        PageClient page = new PageClient().Open(Open(17)).Post("btnExportTemplateToBrand");
        Assert.Contains("alert('ส่งเอกสารเทมเพลทตามแบรนด์เรียบร้อยแล้ว')", page.Html);
        Assert.Equal("1|2026-12-01", string.Join("|", Db.Rows("SELECT TemplateStatus, DATE_FORMAT(FromDate,'%Y-%m-%d') FROM documenttemplate WHERE TemplateID=17", Db.Brand1).Rows[0].ItemArray));
        Assert.Equal("1", Join(Db.Rows("SELECT ProductID FROM documenttemplatedetail WHERE TemplateID=17", Db.Brand1)));
        Assert.Equal("2", Join(Db.Rows("SELECT ProductID FROM documenttemplatedetail WHERE TemplateID=17", Db.Brand2)));

        Db.Exec("UPDATE brand SET databasename='pos_nobrand' WHERE id=2");
        page.Open(Open(17)).Post("btnExportTemplateToBrand");
        Assert.Contains("alert('พบข้อผิดพลาดในการส่งเอกสารไปแต่หละแบรนด์')", page.Html);
        Assert.StartsWith("Error for brand : Brand Two", page.Text("msgResponse"));
        Assert.Equal("17:2:99", Join(Db.Rows("SELECT TemplateID, BrandID, StatusID FROM documenttemplatelogexportdatatobrand")));
    }

    [Fact]
    public void Job11_ExportToExcel_DownloadsTheRowsWithTheirBrandFlags()
    {
        Db.SeedTemplate(18, 1, 1, 1, null, 1, 2, 100, 1, 2, 3, 40, 0);
        Db.Exec("INSERT INTO documenttemplatebrandlink VALUES (18,1,2,2,2); UPDATE materials SET MaterialName='Rice & Beans' WHERE MaterialID=2");
        PageClient page = new PageClient().Open(Open(18)).Post("btnExportToExcel");
        new System.Xml.XmlDocument().LoadXml(page.Html);
        Assert.Contains("attachment", page.ContentDisposition);
        Assert.Contains(".xls", page.ContentDisposition);
        Assert.Contains("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\"", page.Html);
        string cell = "<Cell><Data ss:Type=\"String\">{0}</Data></Cell>";
        Assert.Contains(string.Format(cell, "B1") + string.Format(cell, "B2"), page.Html);
        Assert.Contains(string.Format(cell, "M001") + string.Format(cell, "") + string.Format(cell, "Chicken"), page.Html);
        Assert.Contains(string.Format(cell, "40.0000") + string.Format(cell, "0") + string.Format(cell, "1") + "</Row>", page.Html);
    }

    [Fact]
    public void Job12_ImportSupplierMaterials_FromTheUploadedSheet_AnUnknownCodeWritesNothing_NoFileSaysSo()
    {
        Db.SeedTemplate(19, 1, 1, 1, null);
        object[] header = { "SupplierMaterialCode", "Price(Include Delivery Cost)", "DeliveryCost", "DeliveryCost2", "UnitName" };
        object[] chicken = { "S-CHK", 895, 5, 1, "box" };
        PageClient page = new PageClient().Open(Open(19));
        page.PostFile("btnUpload", "FileUpload1", "unknown.xlsx", Workbook(header, chicken, new object[] { "S<NONE", 10, null, null, "kg" }));
        Assert.Contains("alert('!เกิดข้อผิลพลาดในการ Import File", page.Html);
        Assert.Contains("<b>S&lt;NONE</b>", page.Html);
        Assert.Contains("<b>Error : supplier material code &#39;S&lt;NONE&#39; is not a material of this vendor</b>", page.Html);
        Assert.Equal(0L, Count("documenttemplatedetail WHERE TemplateID=19"));

        page.Open(Open(19)).PostFile("btnUpload", "FileUpload1", "known.xlsx", Workbook(header, chicken, new object[] { "S-RICE", 40, null, null, "kg" }));
        Assert.Equal(302, (int)page.Status);
        Assert.StartsWith(PageClient.Page + "?Action=2&DocumentID=19&DocumentShopID=1", page.Location);
        Assert.Equal("1:S-CHK:900.0000:895.0000:5.0000:1.0000:box,2:S-RICE:40.0000:40.0000:0.0000:0.0000:kg", Join(Db.Rows("SELECT ProductID, SupplierMaterialCode,"
            + " ProductPricePerUnit, ExtraValue1, DeliveryCost, DeliveryCost2, UnitName FROM documenttemplatedetail WHERE TemplateID=19 ORDER BY TemplateDetailID")));

        page.Open(Open(19)).Post("btnUpload");
        Assert.Contains("alert('ไม่พบไฟล์ที่ต้องการ Import Data')", page.Html);
    }

    [Fact]
    public void Job13_VendorGroupListsItsVendors_VendorSetsTheVATType()
    {
        Db.SeedTemplate(20, 1, 1, 0, null);
        PageClient page = new PageClient().Open(Open(20)).Post("ddlVendorGroup", "ddlVendorGroup", "1");
        Assert.Contains("<option value=\"1\">Fresh Farm</option>", page.Html);
        Assert.Contains("<option value=\"2\">Green Market</option>", page.Html);
        Assert.DoesNotContain("Rice Mill", page.Html);
        page.Post("ddlVendor", "ddlVendor", "2");
        Assert.Equal("2", page.Value("ddlvendorvattype"));
        Assert.Equal("2", page.Value("ddlVAT"));

        page.Open(Open(20) + "&vendorGroupID=2&vendorID=3");
        Assert.Equal("Dry goods", page.Text("ddlVendorGroup"));
        Assert.Equal("Rice Mill", page.Text("ddlVendor"));
        Assert.Equal("0", page.Value("ddlvendorvattype"));
    }

    [Fact]
    public void Job14_DocumentType_SetsTheTemplateCodeLength()
    {
        Db.Exec("UPDATE documenttemplatesetting SET MaxLenTemplateCode=12 WHERE DocumentTypeID=1");
        PageClient page = new PageClient().Open("a=0").Post("ddlDocumentType", "ddlDocumentType", "1");
        Assert.Contains("maxlength=\"12\"", page.Tag("txtTemplateCode"));
        page.Post("ddlDocumentType", "ddlDocumentType", "0");
        Assert.Contains("maxlength=\"50\"", page.Tag("txtTemplateCode"));
    }

    [Fact]
    public void Job15_SearchAndApplyWindows_OpenWithTheCurrentIds()
    {
        Db.SeedTemplate(21, 17, 1, 0, null);
        PageClient page = new PageClient().Open(Open(21));
        string ids = "&RequestFormID=DocumentTemplate_New&DocumentID=21&DocumentShopID=1";
        Assert.Contains("window.open( '../Inventory/SearchMaterials.aspx?Action=2" + ids + PageClient.Query + "&headHQOrBranch=0&from=docTemplate'", page.Html);
        page.Post("btnSeachDocument");
        Assert.Contains("window.open('SearchDocumentTemplate.aspx?Action=2" + ids + "&documentTypeid=0" + PageClient.Query + "&headHQOrBranch=0'", page.Html);
        page.Post("btnApplyToShop");
        Assert.Contains("window.open('DocumentTemplateApplyToShop.aspx?Action=2" + ids + "&documentTypeid=0" + PageClient.Query, page.Html);
        page.Post("", "btnSearchVendor", "...");
        Assert.Contains("window.open('SearchVendors.aspx?Action=2" + ids + PageClient.Query, page.Html);
        page.Open("a=0").Post("btnSeachDocument", "hdfDocumentID", "1'2");
        Assert.Contains("&DocumentID=1\\u00272&", page.Html);
    }

    [Fact]
    public void Job16_BackToDocument_OpensAnEmptyFormWithTheSameParameters()
    {
        Db.SeedTemplate(22, 1, 1, 1, null);
        PageClient page = new PageClient().Open(Open(22)).Post("btnBackToDocument");
        Assert.Equal(PageClient.Page + "?a=0" + PageClient.Query + "&headHQOrBranch=0", page.Location);
        Assert.Equal("-", page.Follow().Text("lbDocumentStatus"));
    }

    [Fact]
    public void Job17_BranchWorksOnTheHQDatabase_UnreachableHQSaysSoAndDisablesButtons()
    {
        Db.SeedTemplate(23, 1002, 1, 0, Db.HQ, 3, 4, 30, 0);
        string branch = PageClient.Page + "?Action=2&DocumentTypeID=1002&DocumentID=23&DocumentShopID=1&LangID=2&StaffID=1&StaffRoleID=1&InvenID=2";
        PageClient page = new PageClient().Get(branch);
        Assert.Equal("T23", page.Value("txtTemplateCode"));
        Assert.Contains(">Sugar</td>", page.Html);
        Assert.Equal(0L, Count("documenttemplate"));

        Db.Exec("UPDATE shops SET DatabaseName='pos_nohq' WHERE ShopID=1");
        page.Get(branch);
        Assert.Equal("Cannot connect to HQ. Please check the connection.", page.Text("msgResponse"));
        Assert.Contains("disabled=\"disabled\"", page.Tag("btnCreateDocument"));
        Assert.Contains("disabled=\"disabled\"", page.Tag("btnSave"));
        Assert.Equal("", page.Value("txtTemplateCode"));
    }

    // An .xlsx of one sheet of these rows: a string is a text cell, a null an empty cell, anything else a number.
    private static byte[] Workbook(params object[][] rows)
    {
        StringBuilder sheet = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
        for (int r = 0; r < rows.Length; r++)
        {
            sheet.Append("<row r=\"" + (r + 1) + "\">");
            for (int c = 0; c < rows[r].Length; c++)
            {
                string at = "<c r=\"" + (char)('A' + c) + (r + 1) + "\"";
                if (rows[r][c] is string)
                {
                    sheet.Append(at + " t=\"inlineStr\"><is><t>" + SecurityElement.Escape((string)rows[r][c]) + "</t></is></c>");
                }
                else if (rows[r][c] != null)
                {
                    sheet.Append(at + "><v>" + Convert.ToString(rows[r][c], CultureInfo.InvariantCulture) + "</v></c>");
                }
            }
            sheet.Append("</row>");
        }
        string relationships = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/";
        Dictionary<string, string> parts = new Dictionary<string, string>
        {
            { "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                + "<Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
                + "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>" },
            { "_rels/.rels", relationships + "officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>" },
            { "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">"
                + "<sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>" },
            { "xl/_rels/workbook.xml.rels", relationships + "worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>" },
            { "xl/worksheets/sheet1.xml", sheet + "</sheetData></worksheet>" },
        };
        MemoryStream file = new MemoryStream();
        using (ZipArchive zip = new ZipArchive(file, ZipArchiveMode.Create))
        {
            foreach (KeyValuePair<string, string> part in parts)
            {
                using (StreamWriter writer = new StreamWriter(zip.CreateEntry(part.Key).Open()))
                {
                    writer.Write(part.Value);
                }
            }
        }
        return file.ToArray();
    }

    private static string Join(DataTable table)
    {
        List<string> rows = new List<string>();
        foreach (DataRow row in table.Rows)
        {
            rows.Add(string.Join(":", row.ItemArray));
        }
        return string.Join(",", rows);
    }
}
