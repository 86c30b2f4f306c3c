// Test helper: the page's database on the local MariaDB (and the brands' and the HQ's databases beside it):
// seeds the rows the tests need and reads what the page wrote.
using System;
using System.Data;
using System.IO;
using MySql.Data.MySqlClient;

public static class Db
{
    public static readonly string ConnectionString = Environment.GetEnvironmentVariable("DOCTEMPLATE_DB")
        ?? "Server=127.0.0.1;Port=3316;Database=pos;Uid=pos;Pwd=pos;CharSet=utf8mb4;SslMode=Disabled";
    public const string Brand1 = "pos_brand1", Brand2 = "pos_brand2", HQ = "pos_hq";
    private static bool databasesMade;

    public static MySqlConnection Open(string database = null)
    {
        MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(ConnectionString);
        if (database != null)
        {
            builder.Database = database;
        }
        MySqlConnection cnn = new MySqlConnection(builder.ConnectionString);
        cnn.Open();
        return cnn;
    }

    public static void Exec(string sql, string database = null)
    {
        using (MySqlConnection cnn = Open(database))
        {
            new MySqlCommand(sql, cnn).ExecuteNonQuery();
        }
    }

    public static DataTable Rows(string sql, string database = null)
    {
        using (MySqlConnection cnn = Open(database))
        {
            DataTable table = new DataTable();
            new MySqlDataAdapter(sql, cnn).Fill(table);
            return table;
        }
    }

    public static object Scalar(string sql, string database = null)
    {
        DataTable table = Rows(sql, database);
        return table.Rows.Count == 0 ? null : table.Rows[0][0];
    }

    // Empties every table but the settings and seeds the same rows into the page's and the HQ's databases:
    // staff 1 (Somchai Jaidee, all rights) and 2 (no rights), shop 1 (HQ, its connection in the HQ database), vendor groups and vendors,
    // materials M001 Chicken (kg 100, box 900; VAT E), M002 Rice (kg 40) and M003 Sugar (kg 30) with their suppliers' codes, and brands B1 and B2.
    public static void Reset()
    {
        if (!databasesMade)
        {
            string schema = File.ReadAllText(Path.Combine(RepositoryRoot(), "db", "schema.sql"));
            foreach (string database in new[] { Brand1, Brand2, HQ })
            {
                Exec("DROP DATABASE IF EXISTS " + database + "; CREATE DATABASE " + database + " CHARACTER SET utf8mb4;");
                Exec(schema, database);
            }
            databasesMade = true;
        }
        foreach (string database in new[] { Brand1, Brand2 })
        {
            Exec("TRUNCATE documenttemplate; TRUNCATE documenttemplatedetail;", database);
        }
        foreach (string database in new[] { new MySqlConnectionStringBuilder(ConnectionString).Database, HQ })
        {
            Exec(@"TRUNCATE documenttemplate; TRUNCATE documenttemplatedetail; TRUNCATE documenttemplatebrandlink; TRUNCATE documenttemplatehidematerial;
                TRUNCATE documenttemplatelogexportdatatobrand; TRUNCATE brand; TRUNCATE vendorgroup; TRUNCATE vendors; TRUNCATE materials; TRUNCATE unitlarge;
                TRUNCATE materialunit; TRUNCATE materialsupplier; TRUNCATE staffrole; TRUNCATE staffs; TRUNCATE shops; TRUNCATE staffroleinventory;
                INSERT INTO staffrole VALUES (1,'Admin',1,1,1),(2,'Clerk',0,0,0);
                INSERT INTO staffs VALUES (1,1,'Somchai','Jaidee',0),(2,2,'Suda','Rakdee',0);
                INSERT INTO shops VALUES (1,'HQ','127.0.0.1','" + HQ + @"',0),(2,'Branch','127.0.0.1','pos',0);
                INSERT INTO staffroleinventory VALUES (1,1),(1,2);
                INSERT INTO vendorgroup VALUES (1,'Fresh food',1,0),(2,'Dry goods',1,0);
                INSERT INTO vendors VALUES (1,1,'V001','Fresh Farm',1,0),(2,1,'V002','Green Market',2,0),(3,2,'V003','Rice Mill',0,0);
                INSERT INTO unitlarge VALUES (1,'kg'),(2,'box');
                INSERT INTO materials VALUES (1,'M001','Chicken',1,0,0),(2,'M002','Rice',0,0,0),(3,'M003','Sugar',0,0,0);
                INSERT INTO materialunit VALUES (1,1,100,1),(1,2,900,0),(2,1,40,1),(3,1,30,1);
                INSERT INTO materialsupplier VALUES (1,1,'S-CHK'),(2,1,'S-RICE');
                INSERT INTO brand VALUES (1,'B1','Brand One','127.0.0.1','" + Brand1 + @"',1,0),(2,'B2','Brand Two','127.0.0.1','" + Brand2 + "',1,0);", database);
        }
    }

    // A template of shop 1 with rows (materialID, amount, price, VAT type) as the module writes them; ordering 10, 20, ...
    public static void SeedTemplate(int templateID, int documentType, int status, int vendorID, string database, params object[] rows)
    {
        Exec("INSERT INTO documenttemplate (TemplateID,TemplateShopID,TemplateCode,TemplateName,TemplateNote,DocumentTypeID,TemplateStatus,VendorID,InsertStaffID,InsertDate,UpdateStaffID,UpdateDate)"
            + " VALUES (" + templateID + ",1,'T" + templateID + "','Template " + templateID + "','note'," + documentType + "," + status + "," + vendorID + ",1,NOW(),2,NOW())", database);
        for (int i = 0; i < rows.Length; i += 4)
        {
            int detailID = i / 4 + 1;
            decimal amount = Convert.ToDecimal(rows[i + 1]), price = Convert.ToDecimal(rows[i + 2]);
            int vatType = Convert.ToInt32(rows[i + 3]);
            decimal net = amount * price, vat = vatType == 1 ? net * 7 / 100 : vatType == 2 ? net * 7 / 107 : 0;
            Func<decimal, string> sql = d => d.ToString(System.Globalization.CultureInfo.InvariantCulture);
            Exec("INSERT INTO documenttemplatedetail (TemplateID,TemplateShopID,TemplateDetailID,TemplateDetailOrdering,ProductID,ProductAmount,UnitID,UnitName,"
                + "ProductPricePerUnit,ExtraValue1,ProductTaxType,ProductTax,ProductNetPrice) VALUES (" + templateID + ",1," + detailID + "," + detailID * 10 + ","
                + rows[i] + "," + sql(amount) + ",1,'kg'," + sql(price) + "," + sql(price) + "," + vatType + "," + sql(vat) + "," + sql(net) + ")", database);
        }
    }

    private static string RepositoryRoot()
    {
        DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "db", "schema.sql")))
        {
            dir = dir.Parent;
        }
        return dir.FullName;
    }
}
