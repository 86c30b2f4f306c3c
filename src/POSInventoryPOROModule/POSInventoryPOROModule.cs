// POSInventoryPOROModule.POSInventoryPOROModule: document template logic (header, rows, totals, materials, vendors, supplier price import) for one staff and shop.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using MySql.Data.MySqlClient;
using POSMySQL.POSControl;

namespace POSInventoryPOROModule
{
    /// <summary>
    /// The document template business logic. Everything goes through the connection handed in,
    /// for the staff and the shop handed in (new templates belong to that shop).
    /// </summary>
    public class POSInventoryPOROModule
    {
        private const int StatusDraft = 0;
        private const int StatusActive = 1;
        private const int StatusCancelled = 99;

        private CDBUtil objDB;
        private MySqlConnection objCnn;
        private int staffID;
        private int shopID;
        private int langID;

        private bool canPODocument;
        private bool canApproveDocument;
        private bool canCancelDocument;

        private bool vatRateLoaded;
        private decimal vatRate;

        public POSInventoryPOROModule(CDBUtil db, MySqlConnection cnn, int staffID, int shopID, int langID)
        {
            this.objDB = db;
            this.objCnn = cnn;
            this.staffID = staffID;
            this.shopID = shopID;
            this.langID = langID;

            try
            {
                string sql = "SELECT r.CanPODocument, r.CanApproveDocument, r.CanCancelDocument FROM staffs s " +
                             "INNER JOIN staffrole r ON r.StaffRoleID=s.StaffRoleID WHERE s.StaffID=" + staffID;
                DataTable dt = objDB.List(sql, objCnn);
                if (dt.Rows.Count > 0)
                {
                    canPODocument = ToInt(dt.Rows[0]["CanPODocument"]) != 0;
                    canApproveDocument = ToInt(dt.Rows[0]["CanApproveDocument"]) != 0;
                    canCancelDocument = ToInt(dt.Rows[0]["CanCancelDocument"]) != 0;
                }
            }
            catch (Exception)
            {
                // Rights that cannot be read are not granted.
                canPODocument = false;
                canApproveDocument = false;
                canCancelDocument = false;
            }
        }

        #region Staff rights

        /// <summary>The staff's role may create documents (staffrole.CanPODocument).</summary>
        public bool StaffCanPODocument
        {
            get { return canPODocument; }
        }

        /// <summary>The staff's role may approve documents (staffrole.CanApproveDocument).</summary>
        public bool StaffCanApproveDocument
        {
            get { return canApproveDocument; }
        }

        /// <summary>The staff's role may cancel documents (staffrole.CanCancelDocument).</summary>
        public bool StaffCanCancelDocument
        {
            get { return canCancelDocument; }
        }

        #endregion

        #region Template header

        /// <summary>
        /// Creates a draft template of that document type for this shop (next TemplateID of the shop) and loads it into docData.
        /// </summary>
        public bool Template_NewTemplateDocument(int documentTypeID, ref DocumentTemplate_Data docData, ref string resultText)
        {
            try
            {
                DataTable dt = objDB.List("SELECT IFNULL(MAX(TemplateID),0)+1 AS NewTemplateID FROM documenttemplate WHERE TemplateShopID=" + shopID, objCnn);
                int newTemplateID = ToInt(dt.Rows[0]["NewTemplateID"]);

                string sql = "INSERT INTO documenttemplate (TemplateID, TemplateShopID, DocumentTypeID, TemplateStatus, InsertStaffID, InsertDate) VALUES (" +
                             newTemplateID + "," + shopID + "," + documentTypeID + "," + StatusDraft + "," + staffID + ",NOW())";
                objDB.sqlExecute(sql, objCnn);

                DocumentTemplate_Data newData = new DocumentTemplate_Data();
                if (!ReadTemplate(newTemplateID, shopID, ref newData))
                {
                    resultText = TemplateNotFoundText(newTemplateID, shopID);
                    return false;
                }
                docData = newData;
                return true;
            }
            catch (Exception ex)
            {
                resultText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Saves code, name and note of the template in docData; a draft becomes active. docData is reloaded.
        /// </summary>
        public bool Template_SaveTemplateDataIntoDB(ref DocumentTemplate_Data docData, string code, string name, string note, ref string resultText)
        {
            try
            {
                string sql = "UPDATE documenttemplate SET TemplateCode=" + SqlText(code) +
                             ", TemplateName=" + SqlText(name) +
                             ", TemplateNote=" + SqlText(note) +
                             ", TemplateStatus=IF(TemplateStatus=" + StatusDraft + "," + StatusActive + ",TemplateStatus)" +
                             ", UpdateStaffID=" + staffID +
                             ", UpdateDate=NOW()" +
                             TemplateWhere(docData.TemplateID, docData.TemplateShopID);
                objDB.sqlExecute(sql, objCnn);
                return Reload(ref docData, ref resultText);
            }
            catch (Exception ex)
            {
                resultText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Saves code, name, note, vendor, default VAT type and dates (DateTime.MinValue: no date) of the template in docData;
        /// a draft becomes active. docData is reloaded.
        /// </summary>
        public bool Template_SaveTemplateDataIntoDB(ref DocumentTemplate_Data docData, string code, string name, string note, int vendorID, int defaultTaxType, DateTime fromDate, DateTime toDate, ref string resultText)
        {
            try
            {
                string sql = "UPDATE documenttemplate SET TemplateCode=" + SqlText(code) +
                             ", TemplateName=" + SqlText(name) +
                             ", TemplateNote=" + SqlText(note) +
                             ", VendorID=" + vendorID +
                             ", DefaultTaxType=" + defaultTaxType +
                             ", FromDate=" + SqlDate(fromDate) +
                             ", ToDate=" + SqlDate(toDate) +
                             ", TemplateStatus=IF(TemplateStatus=" + StatusDraft + "," + StatusActive + ",TemplateStatus)" +
                             ", UpdateStaffID=" + staffID +
                             ", UpdateDate=NOW()" +
                             TemplateWhere(docData.TemplateID, docData.TemplateShopID);
                objDB.sqlExecute(sql, objCnn);
                return Reload(ref docData, ref resultText);
            }
            catch (Exception ex)
            {
                resultText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Loads a template (header, rows, totals) into docData and records that this staff has it open;
        /// the template the user comes from (oldDocID, oldShopID) is no longer open by this staff.
        /// When there is no such template, docData is an empty template (TemplateStatus -1) and the result is false.
        /// </summary>
        public bool Template_LoadTemplateDetail(int docID, int shopID, int oldDocID, int oldShopID, ref DocumentTemplate_Data docData, ref string resultText)
        {
            try
            {
                DocumentTemplate_Data loaded = new DocumentTemplate_Data();
                if (!ReadTemplate(docID, shopID, ref loaded))
                {
                    docData = new DocumentTemplate_Data();
                    resultText = TemplateNotFoundText(docID, shopID);
                    return false;
                }

                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE documenttemplate SET CurrentAccessStaff=" + staffID + TemplateWhere(docID, shopID) + ";");
                if (oldDocID > 0 && (oldDocID != docID || oldShopID != shopID))
                {
                    sql.Append("UPDATE documenttemplate SET CurrentAccessStaff=0" + TemplateWhere(oldDocID, oldShopID) +
                               " AND CurrentAccessStaff=" + staffID + ";");
                }
                objDB.sqlExecute(sql.ToString(), objCnn);

                docData = loaded;
                return true;
            }
            catch (Exception ex)
            {
                docData = new DocumentTemplate_Data();
                resultText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Cancels the template in docData (status 99, delete staff and date). docData is reloaded.
        /// </summary>
        public bool Template_CancelTemplate(ref DocumentTemplate_Data docData, ref string resultText)
        {
            try
            {
                string sql = "UPDATE documenttemplate SET TemplateStatus=" + StatusCancelled +
                             ", DeleteStaffID=" + staffID +
                             ", DeleteDate=NOW()" +
                             TemplateWhere(docData.TemplateID, docData.TemplateShopID);
                objDB.sqlExecute(sql, objCnn);
                return Reload(ref docData, ref resultText);
            }
            catch (Exception ex)
            {
                resultText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Puts a cancelled template back to active (1), the update by staffID. docData is reloaded.
        /// </summary>
        public bool Template_ChangeCancelTemplateBackToEditStatus(ref DocumentTemplate_Data docData, int staffID, ref string resultText)
        {
            try
            {
                string sql = "UPDATE documenttemplate SET TemplateStatus=" + StatusActive +
                             ", DeleteStaffID=0" +
                             ", DeleteDate=NULL" +
                             ", UpdateStaffID=" + staffID +
                             ", UpdateDate=NOW()" +
                             TemplateWhere(docData.TemplateID, docData.TemplateShopID);
                objDB.sqlExecute(sql, objCnn);
                return Reload(ref docData, ref resultText);
            }
            catch (Exception ex)
            {
                resultText = ex.Message;
                return false;
            }
        }

        #endregion

        #region Template rows

        /// <summary>
        /// Adds a row without price to the template in docData. docData is reloaded; the new row is the last item of TemplateDetailList.
        /// </summary>
        public bool Template_AddDocDetailForTransferRequest(ref DocumentTemplate_Data docData, int materialID, decimal qty, int unitID, int ordering, ref string resultText)
        {
            try
            {
                int newDetailID = InsertDetailRow(docData.TemplateID, docData.TemplateShopID, materialID, qty, unitID, 0M, 0M, 0M, 0, ordering, "",
                                                  0M, 0M, 0M, 0M, 0M, 0M, 0M, "", "", "", "", "");
                return ReloadWithRowLast(ref docData, newDetailID, ref resultText);
            }
            catch (Exception ex)
            {
                resultText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Adds a priced row to the template in docData (pricePerUnit includes the delivery cost; a discountPercent above 0
        /// replaces discountAmount). docData is reloaded; the new row is the last item of TemplateDetailList.
        /// </summary>
        public bool Template_AddDocDetailForRODocument(ref DocumentTemplate_Data docData, int materialID, decimal qty, int unitID, decimal pricePerUnit, decimal discountAmount, decimal discountPercent, int vatType, int ordering, string supplierMaterialCode, decimal deliveryCost, decimal deliveryCost2, decimal extValue1, decimal extValue2, decimal extValue3, decimal extValue4, decimal extValue5, string extText1, string extText2, string extText3, string extText4, string extText5, ref string resultText)
        {
            try
            {
                int newDetailID = InsertDetailRow(docData.TemplateID, docData.TemplateShopID, materialID, qty, unitID, pricePerUnit, discountAmount, discountPercent, vatType, ordering, supplierMaterialCode,
                                                  deliveryCost, deliveryCost2, extValue1, extValue2, extValue3, extValue4, extValue5, extText1, extText2, extText3, extText4, extText5);
                return ReloadWithRowLast(ref docData, newDetailID, ref resultText);
            }
            catch (Exception ex)
            {
                resultText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Updates material, amount, unit and ordering of the row at that index of docData.TemplateDetailList. docData is reloaded.
        /// </summary>
        public bool Template_UpdateDocDetailForTransferRequest(ref DocumentTemplate_Data docData, int index, int materialID, decimal qty, int unitID, int ordering, ref string resultText)
        {
            try
            {
                DocumentTemplateDetail_Data row = docData.TemplateDetailList[index];
                string sql = "UPDATE documenttemplatedetail SET TemplateDetailOrdering=" + ordering +
                             ", ProductID=" + materialID +
                             ", ProductAmount=" + SqlDecimal(qty) +
                             ", UnitID=" + unitID +
                             ", UnitName=" + SqlText(GetUnitName(unitID)) +
                             DetailWhere(row);
                objDB.sqlExecute(sql, objCnn);
                return Reload(ref docData, ref resultText);
            }
            catch (Exception ex)
            {
                resultText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Updates the row at that index of docData.TemplateDetailList with a priced row (as Template_AddDocDetailForRODocument). docData is reloaded.
        /// </summary>
        public bool Template_UpdateDocDetailForRODocument(ref DocumentTemplate_Data docData, int index, int materialID, decimal qty, int unitID, decimal pricePerUnit, decimal discountAmount, decimal discountPercent, int vatType, int ordering, string supplierMaterialCode, decimal deliveryCost, decimal deliveryCost2, decimal extValue1, decimal extValue2, decimal extValue3, decimal extValue4, decimal extValue5, string extText1, string extText2, string extText3, string extText4, string extText5, ref string resultText)
        {
            try
            {
                DocumentTemplateDetail_Data row = docData.TemplateDetailList[index];
                decimal rowDiscount, rowNetPrice, rowVAT;
                CalculateRowPrice(qty, pricePerUnit, discountAmount, discountPercent, vatType, out rowDiscount, out rowNetPrice, out rowVAT);

                string sql = "UPDATE documenttemplatedetail SET TemplateDetailOrdering=" + ordering +
                             ", ProductID=" + materialID +
                             ", SupplierMaterialCode=" + SqlText(supplierMaterialCode) +
                             ", ProductAmount=" + SqlDecimal(qty) +
                             ", UnitID=" + unitID +
                             ", UnitName=" + SqlText(GetUnitName(unitID)) +
                             ", ProductPricePerUnit=" + SqlDecimal(pricePerUnit) +
                             ", ProductDiscount=" + SqlDecimal(discountPercent) +
                             ", ProductDiscountAmount=" + SqlDecimal(rowDiscount) +
                             ", ProductTaxType=" + vatType +
                             ", ProductTax=" + SqlDecimal(rowVAT) +
                             ", ProductNetPrice=" + SqlDecimal(rowNetPrice) +
                             ", DeliveryCost=" + SqlDecimal(deliveryCost) +
                             ", DeliveryCost2=" + SqlDecimal(deliveryCost2) +
                             ", ExtraValue1=" + SqlDecimal(extValue1) +
                             ", ExtraValue2=" + SqlDecimal(extValue2) +
                             ", ExtraValue3=" + SqlDecimal(extValue3) +
                             ", ExtraValue4=" + SqlDecimal(extValue4) +
                             ", ExtraValue5=" + SqlDecimal(extValue5) +
                             ", ExtraText1=" + SqlText(extText1) +
                             ", ExtraText2=" + SqlText(extText2) +
                             ", ExtraText3=" + SqlText(extText3) +
                             ", ExtraText4=" + SqlText(extText4) +
                             ", ExtraText5=" + SqlText(extText5) +
                             DetailWhere(row);
                objDB.sqlExecute(sql, objCnn);
                return Reload(ref docData, ref resultText);
            }
            catch (Exception ex)
            {
                resultText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Deletes those rows (TemplateDetailID) of the template in docData. docData is reloaded.
        /// </summary>
        public bool Template_DeleteTemplateDocDetail(int[] docDetailIDs, ref DocumentTemplate_Data docData, ref string resultText)
        {
            try
            {
                if (docDetailIDs != null && docDetailIDs.Length > 0)
                {
                    string sql = "DELETE FROM documenttemplatedetail" + TemplateWhere(docData.TemplateID, docData.TemplateShopID) +
                                 " AND TemplateDetailID IN (" + string.Join(",", docDetailIDs) + ")";
                    objDB.sqlExecute(sql, objCnn);
                }
                return Reload(ref docData, ref resultText);
            }
            catch (Exception ex)
            {
                resultText = ex.Message;
                return false;
            }
        }

        #endregion

        #region Materials and units

        /// <summary>
        /// The non-deleted material with exactly that code (an empty list when there is none).
        /// </summary>
        public bool Material_GetMaterialByCode(string code, DocumentTemplate_Data docData, ref List<ListMaterialDetail_Data> list, ref string resultText)
        {
            return GetMaterialByCode(code, false, ref list, ref resultText);
        }

        /// <summary>
        /// The non-deleted prefinished material (IsPrefinish = 1) with exactly that code (an empty list when there is none).
        /// </summary>
        public bool Material_GetPrefinishMaterialByCode(string code, DocumentTemplate_Data docData, ref List<ListMaterialDetail_Data> list, ref string resultText)
        {
            return GetMaterialByCode(code, true, ref list, ref resultText);
        }

        /// <summary>
        /// The material's units with their default prices, ordered by UnitLargeID (an empty list when there is none).
        /// </summary>
        public List<MaterialUnitForDocDetail_Data> GetMaterialUnitNameForAddUpdateDocDetail(DocumentTemplate_Data docData, int editDocDetailID, int materialID, bool someFlag, int shopID)
        {
            List<MaterialUnitForDocDetail_Data> units = new List<MaterialUnitForDocDetail_Data>();
            try
            {
                DataTable dt = ListMaterialUnits(materialID);
                foreach (DataRow dr in dt.Rows)
                {
                    MaterialUnitForDocDetail_Data unit = new MaterialUnitForDocDetail_Data();
                    unit.UnitLargeID = ToInt(dr["UnitLargeID"]);
                    unit.UnitLargeName = ToText(dr["UnitLargeName"]);
                    unit.DefaultPrice = ToDecimal(dr["DefaultPrice"]);
                    unit.IsDefault = ToInt(dr["IsDefault"]) != 0;
                    units.Add(unit);
                }
            }
            catch (Exception)
            {
                units = new List<MaterialUnitForDocDetail_Data>();
            }
            return units;
        }

        /// <summary>
        /// amount x price less the discount (a percentage of amount x price when discountIsPercent), plus the VAT when
        /// vatType is 1 (excluded); for 0 (none) and 2 (included) the total is the net price.
        /// </summary>
        public decimal CalculateMaterialTotalPrice(decimal amount, decimal pricePerUnit, decimal discount, bool discountIsPercent, int vatType)
        {
            decimal discountAmount, netPrice, vat;
            CalculateRowPrice(amount, pricePerUnit, discountIsPercent ? 0M : discount, discountIsPercent ? discount : 0M, vatType,
                              out discountAmount, out netPrice, out vat);
            return RowTotal(netPrice, vat, vatType);
        }

        #endregion

        #region Vendors

        /// <summary>
        /// The non-deleted vendor groups.
        /// </summary>
        public bool Vendor_ListVendorGroup(ref List<ListVendorGroup_Data> list, ref string resultText)
        {
            try
            {
                List<ListVendorGroup_Data> groups = new List<ListVendorGroup_Data>();
                DataTable dt = objDB.List("SELECT VendorGroupID, VendorGroupName FROM vendorgroup WHERE Deleted=0 ORDER BY VendorGroupName, VendorGroupID", objCnn);
                foreach (DataRow dr in dt.Rows)
                {
                    ListVendorGroup_Data group = new ListVendorGroup_Data();
                    group.VendorGroupID = ToInt(dr["VendorGroupID"]);
                    group.VendorGroupName = ToText(dr["VendorGroupName"]);
                    groups.Add(group);
                }
                list = groups;
                return true;
            }
            catch (Exception ex)
            {
                resultText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The non-deleted vendors of that group, when the group belongs to that shop.
        /// </summary>
        public bool Vendor_ListVendor(int vendorGroupID, int shopID, ref List<ListVendorDetail_Data> list, ref string resultText)
        {
            try
            {
                List<ListVendorDetail_Data> vendors = new List<ListVendorDetail_Data>();
                string sql = "SELECT v.VendorID, v.VendorName FROM vendors v " +
                             "INNER JOIN vendorgroup g ON g.VendorGroupID=v.VendorGroupID " +
                             "WHERE v.Deleted=0 AND v.VendorGroupID=" + vendorGroupID + " AND g.ShopID=" + shopID +
                             " ORDER BY v.VendorName, v.VendorID";
                DataTable dt = objDB.List(sql, objCnn);
                foreach (DataRow dr in dt.Rows)
                {
                    ListVendorDetail_Data vendor = new ListVendorDetail_Data();
                    vendor.VendorID = ToInt(dr["VendorID"]);
                    vendor.VendorName = ToText(dr["VendorName"]);
                    vendors.Add(vendor);
                }
                list = vendors;
                return true;
            }
            catch (Exception ex)
            {
                resultText = ex.Message;
                return false;
            }
        }

        #endregion

        #region Supplier price import

        /// <summary>
        /// Maps each sheet line {supplier material code, price (with delivery), delivery cost, delivery cost 2, unit name}
        /// to a material of the template's vendor. Lines that cannot be mapped get CanInsertData false and an ErrorText.
        /// False only when the template does not exist (or on a database error).
        /// </summary>
        public bool ImportSupplierMaterial_LoadSupplierMaterialToTemplateListFromArray(int docID, int shopID, int vatType, List<string[]> rows, ref List<ImportSupplierMaterialToTemplate_Data> list, ref string resultText)
        {
            try
            {
                DataTable dtTemplate = objDB.List("SELECT VendorID FROM documenttemplate" + TemplateWhere(docID, shopID), objCnn);
                if (dtTemplate.Rows.Count == 0)
                {
                    resultText = TemplateNotFoundText(docID, shopID);
                    return false;
                }
                int vendorID = ToInt(dtTemplate.Rows[0]["VendorID"]);

                List<ImportSupplierMaterialToTemplate_Data> result = new List<ImportSupplierMaterialToTemplate_Data>();
                foreach (string[] line in rows)
                {
                    result.Add(MapSupplierLine(vendorID, vatType, line));
                }
                list = result;
                return true;
            }
            catch (Exception ex)
            {
                resultText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Appends the mapped lines (CanInsertData) to the template as priced rows of amount 1, each at the end
        /// (ordering = last ordering + 10), and records the update staff and date on the template.
        /// </summary>
        public bool ImportSupplierMaterial_ImportSupplierMaterialToTemplateListToDatabase(int docID, int shopID, int staffID, ref List<ImportSupplierMaterialToTemplate_Data> list, ref string resultText)
        {
            try
            {
                DocumentTemplate_Data template = new DocumentTemplate_Data();
                if (!ReadTemplate(docID, shopID, ref template))
                {
                    resultText = TemplateNotFoundText(docID, shopID);
                    return false;
                }

                int ordering = 0;
                foreach (DocumentTemplateDetail_Data row in template.TemplateDetailList)
                {
                    if (row.DocDetailOrdering > ordering)
                    {
                        ordering = row.DocDetailOrdering;
                    }
                }

                foreach (ImportSupplierMaterialToTemplate_Data item in list)
                {
                    if (!item.CanInsertData)
                    {
                        continue;
                    }
                    ordering = ordering + 10;
                    InsertDetailRow(docID, shopID, item.MaterialID, 1M, item.UnitID, item.PricePerUnit, 0M, 0M, item.VATType, ordering, item.SupplierMaterialCode,
                                    item.DeliveryCost, item.DeliveryCost2, item.PricePerUnit - item.DeliveryCost, 0M, 0M, 0M, 0M, "", "", "", "", "");
                }

                objDB.sqlExecute("UPDATE documenttemplate SET UpdateStaffID=" + staffID + ", UpdateDate=NOW()" + TemplateWhere(docID, shopID), objCnn);
                return true;
            }
            catch (Exception ex)
            {
                resultText = ex.Message;
                return false;
            }
        }

        #endregion

        #region Private helpers

        /// <summary>
        /// Reads a template (header with the vendor's group, rows in ordering order, totals). False when it does not exist.
        /// </summary>
        private bool ReadTemplate(int docID, int docShopID, ref DocumentTemplate_Data docData)
        {
            string sql = "SELECT t.TemplateID, t.TemplateShopID, t.TemplateCode, t.TemplateName, t.TemplateNote, t.DocumentTypeID, t.TemplateStatus, " +
                         "t.FromDate, t.ToDate, t.VendorID, t.DefaultTaxType, t.InsertStaffID, t.UpdateStaffID, t.DeleteStaffID, " +
                         "IFNULL(v.VendorGroupID,0) AS VendorGroupID " +
                         "FROM documenttemplate t LEFT JOIN vendors v ON v.VendorID=t.VendorID " +
                         "WHERE t.TemplateID=" + docID + " AND t.TemplateShopID=" + docShopID;
            DataTable dtHeader = objDB.List(sql, objCnn);
            if (dtHeader.Rows.Count == 0)
            {
                return false;
            }

            DataRow header = dtHeader.Rows[0];
            DocumentTemplate_Data data = new DocumentTemplate_Data();
            data.TemplateID = ToInt(header["TemplateID"]);
            data.TemplateShopID = ToInt(header["TemplateShopID"]);
            data.TemplateCode = ToText(header["TemplateCode"]);
            data.TemplateName = ToText(header["TemplateName"]);
            data.TemplateNote = ToText(header["TemplateNote"]);
            data.DocumentType = ToInt(header["DocumentTypeID"]);
            data.TemplateStatus = ToInt(header["TemplateStatus"]);
            data.FromDate = ToDate(header["FromDate"]);
            data.ToDate = ToDate(header["ToDate"]);
            data.VendorID = ToInt(header["VendorID"]);
            data.VendorGroupID = ToInt(header["VendorGroupID"]);
            data.DefaultTaxType = ToInt(header["DefaultTaxType"]);
            data.InsertStaffID = ToInt(header["InsertStaffID"]);
            data.UpdateStaffID = ToInt(header["UpdateStaffID"]);
            if (data.TemplateStatus == StatusCancelled)
            {
                data.CancelStaffID = ToInt(header["DeleteStaffID"]);
            }
            else
            {
                data.CancelStaffID = 0;
            }

            sql = "SELECT d.TemplateID, d.TemplateShopID, d.TemplateDetailID, d.TemplateDetailOrdering, d.ProductID, d.SupplierMaterialCode, " +
                  "d.ProductAmount, d.ProductPricePerUnit, d.ProductDiscountAmount, d.ProductTax, d.ProductTaxType, d.ProductNetPrice, " +
                  "d.UnitID, d.UnitName, d.DeliveryCost, d.DeliveryCost2, d.ExtraValue1, " +
                  "IFNULL(m.MaterialCode,'') AS MaterialCode, IFNULL(m.MaterialName,'') AS MaterialName " +
                  "FROM documenttemplatedetail d LEFT JOIN materials m ON m.MaterialID=d.ProductID " +
                  "WHERE d.TemplateID=" + docID + " AND d.TemplateShopID=" + docShopID +
                  " ORDER BY d.TemplateDetailOrdering, d.TemplateDetailID";
            DataTable dtDetail = objDB.List(sql, objCnn);

            DocumentTemplateSummary_Data summary = new DocumentTemplateSummary_Data();
            foreach (DataRow dr in dtDetail.Rows)
            {
                DocumentTemplateDetail_Data row = new DocumentTemplateDetail_Data();
                row.DocumentID = ToInt(dr["TemplateID"]);
                row.DocumentShopID = ToInt(dr["TemplateShopID"]);
                row.DocDetailID = ToInt(dr["TemplateDetailID"]);
                row.DocDetailOrdering = ToInt(dr["TemplateDetailOrdering"]);
                row.MaterialID = ToInt(dr["ProductID"]);
                row.MaterialCode = ToText(dr["MaterialCode"]);
                row.MaterialName = ToText(dr["MaterialName"]);
                row.SupplierMaterialCode = ToText(dr["SupplierMaterialCode"]);
                row.Amount = ToDecimal(dr["ProductAmount"]);
                row.UnitID = ToInt(dr["UnitID"]);
                row.UnitName = ToText(dr["UnitName"]);
                row.PricePerUnit = ToDecimal(dr["ProductPricePerUnit"]);
                row.ExtraValue1 = ToDecimal(dr["ExtraValue1"]);
                row.MaterialDiscount = ToDecimal(dr["ProductDiscountAmount"]);
                row.MaterialNetPrice = ToDecimal(dr["ProductNetPrice"]);
                row.MaterialVATType = ToInt(dr["ProductTaxType"]);
                row.DeliveryCost = ToDecimal(dr["DeliveryCost"]);
                row.DeliveryCost2 = ToDecimal(dr["DeliveryCost2"]);
                data.TemplateDetailList.Add(row);

                decimal rowVAT = ToDecimal(dr["ProductTax"]);
                summary.SubTotal += row.Amount * row.PricePerUnit;
                summary.Discount += row.MaterialDiscount;
                summary.TotalVAT += rowVAT;
                summary.GrandTotal += RowTotal(row.MaterialNetPrice, rowVAT, row.MaterialVATType);
            }
            summary.NetPrice = summary.SubTotal - summary.Discount;
            data.DocSummary = summary;

            docData = data;
            return true;
        }

        /// <summary>
        /// Reloads the template in docData; false with a message when it no longer exists.
        /// </summary>
        private bool Reload(ref DocumentTemplate_Data docData, ref string resultText)
        {
            DocumentTemplate_Data reloaded = new DocumentTemplate_Data();
            if (!ReadTemplate(docData.TemplateID, docData.TemplateShopID, ref reloaded))
            {
                resultText = TemplateNotFoundText(docData.TemplateID, docData.TemplateShopID);
                return false;
            }
            docData = reloaded;
            return true;
        }

        /// <summary>
        /// Reloads the template in docData and moves the row just added to the end of TemplateDetailList
        /// (the page reads the new row's DocDetailID from the list's last item).
        /// </summary>
        private bool ReloadWithRowLast(ref DocumentTemplate_Data docData, int newDetailID, ref string resultText)
        {
            if (!Reload(ref docData, ref resultText))
            {
                return false;
            }
            List<DocumentTemplateDetail_Data> rows = docData.TemplateDetailList;
            for (int i = 0; i < rows.Count; i++)
            {
                if (rows[i].DocDetailID == newDetailID)
                {
                    DocumentTemplateDetail_Data added = rows[i];
                    rows.RemoveAt(i);
                    rows.Add(added);
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Inserts a row into a template with the next TemplateDetailID of that template; returns that id.
        /// </summary>
        private int InsertDetailRow(int templateID, int templateShopID, int materialID, decimal qty, int unitID, decimal pricePerUnit, decimal discountAmount, decimal discountPercent, int vatType, int ordering, string supplierMaterialCode, decimal deliveryCost, decimal deliveryCost2, decimal extValue1, decimal extValue2, decimal extValue3, decimal extValue4, decimal extValue5, string extText1, string extText2, string extText3, string extText4, string extText5)
        {
            DataTable dt = objDB.List("SELECT IFNULL(MAX(TemplateDetailID),0)+1 AS NewDetailID FROM documenttemplatedetail" + TemplateWhere(templateID, templateShopID), objCnn);
            int newDetailID = ToInt(dt.Rows[0]["NewDetailID"]);

            decimal rowDiscount, rowNetPrice, rowVAT;
            CalculateRowPrice(qty, pricePerUnit, discountAmount, discountPercent, vatType, out rowDiscount, out rowNetPrice, out rowVAT);

            string sql = "INSERT INTO documenttemplatedetail (TemplateID, TemplateShopID, TemplateDetailID, TemplateDetailOrdering, ProductID, SupplierMaterialCode, " +
                         "ProductAmount, UnitID, UnitName, ProductPricePerUnit, ProductDiscount, ProductDiscountAmount, ProductTaxType, ProductTax, ProductNetPrice, " +
                         "DeliveryCost, DeliveryCost2, ExtraValue1, ExtraValue2, ExtraValue3, ExtraValue4, ExtraValue5, " +
                         "ExtraText1, ExtraText2, ExtraText3, ExtraText4, ExtraText5) VALUES (" +
                         templateID + "," + templateShopID + "," + newDetailID + "," + ordering + "," + materialID + "," + SqlText(supplierMaterialCode) + "," +
                         SqlDecimal(qty) + "," + unitID + "," + SqlText(GetUnitName(unitID)) + "," +
                         SqlDecimal(pricePerUnit) + "," + SqlDecimal(discountPercent) + "," + SqlDecimal(rowDiscount) + "," + vatType + "," +
                         SqlDecimal(rowVAT) + "," + SqlDecimal(rowNetPrice) + "," +
                         SqlDecimal(deliveryCost) + "," + SqlDecimal(deliveryCost2) + "," +
                         SqlDecimal(extValue1) + "," + SqlDecimal(extValue2) + "," + SqlDecimal(extValue3) + "," + SqlDecimal(extValue4) + "," + SqlDecimal(extValue5) + "," +
                         SqlText(extText1) + "," + SqlText(extText2) + "," + SqlText(extText3) + "," + SqlText(extText4) + "," + SqlText(extText5) + ")";
            objDB.sqlExecute(sql, objCnn);
            return newDetailID;
        }

        /// <summary>
        /// A row's discount amount, net price (amount x price less the discount) and VAT.
        /// A discountPercent above 0 gives a discount of that percentage of amount x price, else discountAmount is the discount.
        /// VAT: type 1 (excluded) net x rate / 100 on top; type 2 (included) net x rate / (100 + rate) inside; else none.
        /// </summary>
        private void CalculateRowPrice(decimal amount, decimal pricePerUnit, decimal discountAmount, decimal discountPercent, int vatType, out decimal rowDiscount, out decimal rowNetPrice, out decimal rowVAT)
        {
            decimal gross = amount * pricePerUnit;
            if (discountPercent > 0M)
            {
                rowDiscount = gross * discountPercent / 100M;
            }
            else
            {
                rowDiscount = discountAmount;
            }
            rowNetPrice = gross - rowDiscount;

            switch (vatType)
            {
                case 1:
                    rowVAT = rowNetPrice * GetVATRate() / 100M;
                    break;
                case 2:
                    decimal rate = GetVATRate();
                    rowVAT = rowNetPrice * rate / (100M + rate);
                    break;
                default:
                    rowVAT = 0M;
                    break;
            }
        }

        /// <summary>
        /// A row's total: net + VAT when the VAT is excluded (1), the net otherwise.
        /// </summary>
        private static decimal RowTotal(decimal rowNetPrice, decimal rowVAT, int vatType)
        {
            if (vatType == 1)
            {
                return rowNetPrice + rowVAT;
            }
            return rowNetPrice;
        }

        /// <summary>
        /// The VAT rate (percent) of programsetting, read once per instance.
        /// </summary>
        private decimal GetVATRate()
        {
            if (!vatRateLoaded)
            {
                DataTable dt = objDB.List("SELECT VATRate FROM programsetting LIMIT 1", objCnn);
                vatRate = dt.Rows.Count > 0 ? ToDecimal(dt.Rows[0]["VATRate"]) : 0M;
                vatRateLoaded = true;
            }
            return vatRate;
        }

        private bool GetMaterialByCode(string code, bool prefinishOnly, ref List<ListMaterialDetail_Data> list, ref string resultText)
        {
            try
            {
                List<ListMaterialDetail_Data> materials = new List<ListMaterialDetail_Data>();
                string sql = "SELECT MaterialID, MaterialCode, MaterialName, MaterialTaxType FROM materials " +
                             "WHERE Deleted=0 AND MaterialCode=" + SqlText(code);
                if (prefinishOnly)
                {
                    sql += " AND IsPrefinish=1";
                }
                sql += " ORDER BY MaterialID";
                DataTable dt = objDB.List(sql, objCnn);
                foreach (DataRow dr in dt.Rows)
                {
                    ListMaterialDetail_Data material = new ListMaterialDetail_Data();
                    material.MaterialID = ToInt(dr["MaterialID"]);
                    material.MaterialCode = ToText(dr["MaterialCode"]);
                    material.MaterialName = ToText(dr["MaterialName"]);
                    material.AddAmount = 1M;
                    material.MaterialTaxType = ToInt(dr["MaterialTaxType"]);
                    materials.Add(material);
                }
                list = materials;
                return true;
            }
            catch (Exception ex)
            {
                list = new List<ListMaterialDetail_Data>();
                resultText = ex.Message;
                return false;
            }
        }

        private DataTable ListMaterialUnits(int materialID)
        {
            string sql = "SELECT mu.UnitLargeID, ul.UnitLargeName, mu.DefaultPrice, mu.IsDefault FROM materialunit mu " +
                         "INNER JOIN unitlarge ul ON ul.UnitLargeID=mu.UnitLargeID " +
                         "WHERE mu.MaterialID=" + materialID + " ORDER BY mu.UnitLargeID";
            return objDB.List(sql, objCnn);
        }

        private string GetUnitName(int unitID)
        {
            DataTable dt = objDB.List("SELECT UnitLargeName FROM unitlarge WHERE UnitLargeID=" + unitID, objCnn);
            if (dt.Rows.Count > 0)
            {
                return ToText(dt.Rows[0]["UnitLargeName"]);
            }
            return "";
        }

        /// <summary>
        /// Maps one sheet line {supplier code, price, delivery cost, delivery cost 2, unit name} to a material of the vendor.
        /// </summary>
        private ImportSupplierMaterialToTemplate_Data MapSupplierLine(int vendorID, int vatType, string[] line)
        {
            ImportSupplierMaterialToTemplate_Data item = new ImportSupplierMaterialToTemplate_Data();
            List<string> errors = new List<string>();

            string supplierCode = line[0] == null ? "" : line[0].Trim();
            string unitText = line[4] == null ? "" : line[4].Trim();
            item.SupplierMaterialCode = supplierCode;
            item.VATType = vatType;

            decimal number;
            if (TryParseNumber(line[1], out number))
            {
                item.PricePerUnit = number;
            }
            else
            {
                errors.Add("price '" + line[1] + "' is not a number");
            }
            if (TryParseNumber(line[2], out number))
            {
                item.DeliveryCost = number;
            }
            else
            {
                errors.Add("delivery cost '" + line[2] + "' is not a number");
            }
            if (TryParseNumber(line[3], out number))
            {
                item.DeliveryCost2 = number;
            }
            else
            {
                errors.Add("delivery cost 2 '" + line[3] + "' is not a number");
            }

            DataTable dtMaterial = new DataTable();
            if (supplierCode != "")
            {
                string sql = "SELECT m.MaterialID, m.MaterialCode, m.MaterialName FROM materialsupplier ms " +
                             "INNER JOIN materials m ON m.MaterialID=ms.MaterialID " +
                             "WHERE ms.VendorID=" + vendorID + " AND ms.SupplierMaterialCode=" + SqlText(supplierCode) + " AND m.Deleted=0 " +
                             "ORDER BY m.MaterialID LIMIT 1";
                dtMaterial = objDB.List(sql, objCnn);
            }

            if (dtMaterial.Rows.Count == 0)
            {
                errors.Add("supplier material code '" + supplierCode + "' is not a material of this vendor");
            }
            else
            {
                item.MaterialID = ToInt(dtMaterial.Rows[0]["MaterialID"]);
                item.MaterialCode = ToText(dtMaterial.Rows[0]["MaterialCode"]);
                item.MaterialName = ToText(dtMaterial.Rows[0]["MaterialName"]);

                DataTable dtUnit = ListMaterialUnits(item.MaterialID);
                bool unitFound = false;
                foreach (DataRow dr in dtUnit.Rows)
                {
                    bool matches;
                    if (unitText != "")
                    {
                        matches = string.Equals(ToText(dr["UnitLargeName"]).Trim(), unitText, StringComparison.OrdinalIgnoreCase);
                    }
                    else
                    {
                        matches = ToInt(dr["IsDefault"]) != 0;
                    }
                    if (matches)
                    {
                        item.UnitID = ToInt(dr["UnitLargeID"]);
                        item.UnitName = ToText(dr["UnitLargeName"]);
                        unitFound = true;
                        break;
                    }
                }
                if (!unitFound)
                {
                    if (unitText != "")
                    {
                        errors.Add("unit '" + unitText + "' is not a unit of material " + item.MaterialCode);
                    }
                    else
                    {
                        errors.Add("material " + item.MaterialCode + " has no default unit");
                    }
                }
            }

            item.CanInsertData = errors.Count == 0;
            item.ErrorText = string.Join(", ", errors.ToArray());
            if (!item.CanInsertData)
            {
                // A line that cannot be imported names no material.
                item.MaterialID = 0;
                item.MaterialCode = "";
                item.MaterialName = "";
                item.UnitID = 0;
                item.UnitName = "";
            }
            return item;
        }

        private static bool TryParseNumber(string text, out decimal value)
        {
            string s = text == null ? "" : text.Trim();
            NumberStyles styles = NumberStyles.Float | NumberStyles.AllowThousands;
            if (decimal.TryParse(s, styles, CultureInfo.CurrentCulture, out value))
            {
                return true;
            }
            return decimal.TryParse(s, styles, CultureInfo.InvariantCulture, out value);
        }

        private static string TemplateNotFoundText(int docID, int docShopID)
        {
            return "Template not found (TemplateID " + docID + ", TemplateShopID " + docShopID + ")";
        }

        private static string TemplateWhere(int templateID, int templateShopID)
        {
            return " WHERE TemplateID=" + templateID + " AND TemplateShopID=" + templateShopID;
        }

        private static string DetailWhere(DocumentTemplateDetail_Data row)
        {
            return TemplateWhere(row.DocumentID, row.DocumentShopID) + " AND TemplateDetailID=" + row.DocDetailID;
        }

        private static string SqlText(string value)
        {
            return "'" + MySqlHelper.EscapeString(value == null ? "" : value) + "'";
        }

        private static string SqlDecimal(decimal value)
        {
            return Math.Round(value, 4, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture);
        }

        private static string SqlDate(DateTime value)
        {
            if (value == DateTime.MinValue)
            {
                return "NULL";
            }
            return CLRUtility.Utilitys.FormatDate(value);
        }

        private static int ToInt(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }
            return Convert.ToInt32(value);
        }

        private static decimal ToDecimal(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0M;
            }
            return Convert.ToDecimal(value);
        }

        private static string ToText(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }
            return Convert.ToString(value);
        }

        private static DateTime ToDate(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return DateTime.MinValue;
            }
            return Convert.ToDateTime(value);
        }

        #endregion
    }
}
