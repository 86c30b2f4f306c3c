// POSInventoryPOROModule data classes: a document template with its rows and totals, and the lists the template page fills its controls with.
using System;
using System.Collections.Generic;

namespace POSInventoryPOROModule
{
    /// <summary>
    /// A document template (documenttemplate) with its rows and totals.
    /// A new one stands for "no template": TemplateStatus -1, no rows, zero totals.
    /// </summary>
    public class DocumentTemplate_Data
    {
        public int TemplateID { get; set; }
        public int TemplateShopID { get; set; }
        public string TemplateCode { get; set; }
        public string TemplateName { get; set; }
        public string TemplateNote { get; set; }
        /// <summary>documenttemplate.DocumentTypeID</summary>
        public int DocumentType { get; set; }
        public int VendorID { get; set; }
        /// <summary>The vendor's group (vendors.VendorGroupID), 0 when there is no vendor.</summary>
        public int VendorGroupID { get; set; }
        public int DefaultTaxType { get; set; }
        public int InsertStaffID { get; set; }
        public int UpdateStaffID { get; set; }
        /// <summary>DeleteStaffID when the template is cancelled (99), else 0.</summary>
        public int CancelStaffID { get; set; }
        /// <summary>-1 none, 0 draft, 1 active (rows can be edited), 99 cancelled.</summary>
        public int TemplateStatus { get; set; }
        /// <summary>DateTime.MinValue when there is no date.</summary>
        public DateTime FromDate { get; set; }
        /// <summary>DateTime.MinValue when there is no date.</summary>
        public DateTime ToDate { get; set; }
        public List<DocumentTemplateDetail_Data> TemplateDetailList { get; set; }
        public DocumentTemplateSummary_Data DocSummary { get; set; }

        public DocumentTemplate_Data()
        {
            TemplateID = 0;
            TemplateShopID = 0;
            TemplateCode = "";
            TemplateName = "";
            TemplateNote = "";
            DocumentType = 0;
            VendorID = 0;
            VendorGroupID = 0;
            DefaultTaxType = 0;
            InsertStaffID = 0;
            UpdateStaffID = 0;
            CancelStaffID = 0;
            TemplateStatus = -1;
            FromDate = DateTime.MinValue;
            ToDate = DateTime.MinValue;
            TemplateDetailList = new List<DocumentTemplateDetail_Data>();
            DocSummary = new DocumentTemplateSummary_Data();
        }
    }

    /// <summary>
    /// A row of a document template (documenttemplatedetail, with the material's code and name).
    /// </summary>
    public class DocumentTemplateDetail_Data
    {
        /// <summary>TemplateID</summary>
        public int DocumentID { get; set; }
        /// <summary>TemplateShopID</summary>
        public int DocumentShopID { get; set; }
        /// <summary>TemplateDetailID</summary>
        public int DocDetailID { get; set; }
        /// <summary>TemplateDetailOrdering</summary>
        public int DocDetailOrdering { get; set; }
        /// <summary>ProductID</summary>
        public int MaterialID { get; set; }
        public string MaterialCode { get; set; }
        public string MaterialName { get; set; }
        public string SupplierMaterialCode { get; set; }
        /// <summary>ProductAmount</summary>
        public decimal Amount { get; set; }
        public int UnitID { get; set; }
        public string UnitName { get; set; }
        /// <summary>ProductPricePerUnit: the price per unit including the delivery cost.</summary>
        public decimal PricePerUnit { get; set; }
        /// <summary>The price per unit before the delivery cost.</summary>
        public decimal ExtraValue1 { get; set; }
        /// <summary>ProductDiscountAmount</summary>
        public decimal MaterialDiscount { get; set; }
        /// <summary>ProductNetPrice: amount x price less the discount.</summary>
        public decimal MaterialNetPrice { get; set; }
        /// <summary>ProductTaxType: 0 no VAT (N), 1 VAT excluded (E), 2 VAT included (V).</summary>
        public int MaterialVATType { get; set; }
        public decimal DeliveryCost { get; set; }
        public decimal DeliveryCost2 { get; set; }

        public DocumentTemplateDetail_Data()
        {
            MaterialCode = "";
            MaterialName = "";
            SupplierMaterialCode = "";
            UnitName = "";
        }
    }

    /// <summary>
    /// The totals of a document template's rows.
    /// </summary>
    public class DocumentTemplateSummary_Data
    {
        /// <summary>Sum of amount x price.</summary>
        public decimal SubTotal { get; set; }
        /// <summary>Sum of the discount amounts.</summary>
        public decimal Discount { get; set; }
        /// <summary>SubTotal less Discount.</summary>
        public decimal NetPrice { get; set; }
        /// <summary>Sum of the rows' VAT.</summary>
        public decimal TotalVAT { get; set; }
        /// <summary>Sum of the rows' totals (net + VAT for VAT-excluded rows, net for the others).</summary>
        public decimal GrandTotal { get; set; }
    }

    /// <summary>
    /// A material found by its code.
    /// </summary>
    public class ListMaterialDetail_Data
    {
        public int MaterialID { get; set; }
        public string MaterialCode { get; set; }
        public string MaterialName { get; set; }
        /// <summary>The amount proposed for a new row.</summary>
        public decimal AddAmount { get; set; }
        public int MaterialTaxType { get; set; }

        public ListMaterialDetail_Data()
        {
            MaterialCode = "";
            MaterialName = "";
        }
    }

    /// <summary>
    /// A unit of a material (materialunit with unitlarge).
    /// </summary>
    public class MaterialUnitForDocDetail_Data
    {
        public int UnitLargeID { get; set; }
        public string UnitLargeName { get; set; }
        public decimal DefaultPrice { get; set; }
        public bool IsDefault { get; set; }

        public MaterialUnitForDocDetail_Data()
        {
            UnitLargeName = "";
        }
    }

    /// <summary>
    /// A vendor group.
    /// </summary>
    public class ListVendorGroup_Data
    {
        public int VendorGroupID { get; set; }
        public string VendorGroupName { get; set; }

        public ListVendorGroup_Data()
        {
            VendorGroupName = "";
        }
    }

    /// <summary>
    /// A vendor.
    /// </summary>
    public class ListVendorDetail_Data
    {
        public int VendorID { get; set; }
        public string VendorName { get; set; }

        public ListVendorDetail_Data()
        {
            VendorName = "";
        }
    }

    /// <summary>
    /// A line of a supplier's price sheet mapped to a material of the template's vendor.
    /// </summary>
    public class ImportSupplierMaterialToTemplate_Data
    {
        /// <summary>False when the line could not be mapped; ErrorText says why.</summary>
        public bool CanInsertData { get; set; }
        public string ErrorText { get; set; }
        public int MaterialID { get; set; }
        public string MaterialCode { get; set; }
        public string MaterialName { get; set; }
        public string SupplierMaterialCode { get; set; }
        public int UnitID { get; set; }
        public string UnitName { get; set; }
        /// <summary>The price per unit including the delivery cost.</summary>
        public decimal PricePerUnit { get; set; }
        public decimal DeliveryCost { get; set; }
        public decimal DeliveryCost2 { get; set; }
        public int VATType { get; set; }

        public ImportSupplierMaterialToTemplate_Data()
        {
            ErrorText = "";
            MaterialCode = "";
            MaterialName = "";
            SupplierMaterialCode = "";
            UnitName = "";
        }
    }
}
