// Tests of the rules the jobs rest on: a row's price by VAT type and discount kind, and where ddlorder puts a new row.
using System;
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;
using Xunit;

public class RuleTests
{
    public RuleTests()
    {
        Db.Reset();
    }

    [Fact]
    public void RowTotal_ByVATTypeAndDiscountKind_WithTheRateOfTheDatabase()
    {
        using (MySqlConnection cnn = Db.Open())
        {
            POSInventoryPOROModule.POSInventoryPOROModule module = new POSInventoryPOROModule.POSInventoryPOROModule(new CDBUtil(), cnn, 1, 1, 2);
            Assert.Equal(190m, module.CalculateMaterialTotalPrice(2, 100, 10, false, 0));
            Assert.Equal(180m, module.CalculateMaterialTotalPrice(2, 100, 10, true, 0));
            Assert.Equal(203.3m, module.CalculateMaterialTotalPrice(2, 100, 10, false, 1));
            Assert.Equal(180m, module.CalculateMaterialTotalPrice(2, 100, 10, true, 2));
        }
        Db.Exec("UPDATE programsetting SET VATRate=10");
        try
        {
            using (MySqlConnection cnn = Db.Open())
            {
                Assert.Equal(220m, new POSInventoryPOROModule.POSInventoryPOROModule(new CDBUtil(), cnn, 1, 1, 2).CalculateMaterialTotalPrice(2, 100, 0, false, 1));
            }
        }
        finally
        {
            Db.Exec("UPDATE programsetting SET VATRate=7");
        }
    }

    [Fact]
    public void NewRow_GoesWhereDdlorderSays_BetweenRowsOrLast()
    {
        Db.SeedTemplate(30, 17, 1, 0, null, 1, 1, 0, 0, 2, 1, 0, 0);
        PageClient page = new PageClient().Open("Action=2&DocumentID=30&DocumentShopID=1");
        Assert.Contains("<option selected=\"selected\" value=\"40-3\">", page.Html);
        page.Post("txtCode", "txtCode", "M003").Post("btnSaveMaterial", "ddlorder", "20-2-10");
        Assert.Equal(302, (int)page.Status);
        Assert.Equal("1:10,3:20,2:30", Orderings(30));

        Db.Exec("DELETE FROM documenttemplatedetail WHERE TemplateID=30 AND ProductID=3");
        page.Open("Action=2&DocumentID=30&DocumentShopID=1").Post("txtCode", "txtCode", "M003").Post("btnSaveMaterial");
        Assert.Equal("1:10,2:30,3:40", Orderings(30));
    }

    private static string Orderings(int templateID)
    {
        System.Collections.Generic.List<string> rows = new System.Collections.Generic.List<string>();
        foreach (System.Data.DataRow row in Db.Rows("SELECT ProductID, TemplateDetailOrdering FROM documenttemplatedetail WHERE TemplateID=" + templateID
            + " ORDER BY TemplateDetailOrdering").Rows)
        {
            rows.Add(row[0] + ":" + row[1]);
        }
        return string.Join(",", rows);
    }
}
