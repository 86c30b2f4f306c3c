#region

using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

#endregion

public partial class Inventory_DocumentTemplate_New : Page, IRequiresSessionState
{
    #region Declaration

    #region Controls

    #region Others

    private Button _btnSearchVendor;

    protected virtual Button btnSearchVendor
    {
        get
        {
            return _btnSearchVendor;
        }
        set
        {
            if (_btnSearchVendor != null)
            {
                _btnSearchVendor.Click -= this.btnSearchVendor_Click;
            }

            _btnSearchVendor = value;

            if (_btnSearchVendor != null)
            {
                _btnSearchVendor.Click += this.btnSearchVendor_Click;
            }
        }
    }

    protected virtual HtmlGenericControl chk { get; set; }
    
    #endregion

    #region Buttons

    protected virtual HtmlButton btnTemplate { get; set; }
    protected virtual HtmlButton btnAppove { get; set; }
    
    #region Managent Document

    protected virtual Label Lb10 { get; set; }
    protected virtual Label Lb9 { get; set; }
    protected virtual Label LbDocumentType { get; set; }
    protected virtual Label lb1 { get; set; }
    protected virtual Label lb11 { get; set; }
    protected virtual Label lb2 { get; set; }
    protected virtual Label lb3 { get; set; }
    protected virtual Label lb4 { get; set; }
    protected virtual Label lb5 { get; set; }
    protected virtual Label lb7 { get; set; }
    protected virtual Label lb8 { get; set; }
    protected virtual Label lbDocumentNumber { get; set; }
    protected virtual Label lbDocumentStatus { get; set; }

    private HtmlButton _btnApplyToShop;

    protected virtual HtmlButton btnApplyToShop
    {
        get
        {
            return _btnApplyToShop;
        }
        set
        {
            if (_btnApplyToShop != null)
            {
                _btnApplyToShop.ServerClick -= this.btnApplyToShop_ServerClick;
            }

            _btnApplyToShop = value;

            if (_btnApplyToShop != null)
            {
                _btnApplyToShop.ServerClick += this.btnApplyToShop_ServerClick;
            }
        }
    }

    private HtmlButton _btnCancelDocment;

    protected virtual HtmlButton btnCancelDocment
    {
        get
        {
            return _btnCancelDocment;
        }
        set
        {
            if (_btnCancelDocment != null)
            {
                _btnCancelDocment.ServerClick -= this.btnCancelDocment_ServerClick;
            }

            _btnCancelDocment = value;

            if (_btnCancelDocment != null)
            {
                _btnCancelDocment.ServerClick += this.btnCancelDocment_ServerClick;
            }
        }
    }

    private HtmlButton _btnUpload;

    protected virtual HtmlButton btnUpload
    {
        get
        {
            return _btnUpload;
        }
        set
        {
            if (_btnUpload != null)
            {
                _btnUpload.ServerClick -= this.btnUpload_ServerClick;
            }

            _btnUpload = value;

            if (_btnUpload != null)
            {
                _btnUpload.ServerClick += this.btnUpload_ServerClick;
            }
        }
    }

    protected virtual FileUpload FileUpload1 { get; set; }

    #endregion

    #region UPHeader

    protected virtual Label lh1 { get; set; }
    protected virtual Label lh10 { get; set; }
    protected virtual Label lh11 { get; set; }
    protected virtual Label lh12 { get; set; }
    protected virtual Label lh2 { get; set; }
    protected virtual Label lh3 { get; set; }
    protected virtual Label lh4 { get; set; }
    protected virtual Label lh5 { get; set; }
    protected virtual Label lh6 { get; set; }
    protected virtual Label lh7 { get; set; }
    protected virtual Label lh8 { get; set; }
    protected virtual Label lhPriceBeforeDelivery { get; set; }
    protected virtual HtmlTableCell th1 { get; set; }
    protected virtual HtmlTableCell thBrand1 { get; set; }
    protected virtual HtmlTableCell thBrand2 { get; set; }
    protected virtual HtmlTableCell thBrand3 { get; set; }
    protected virtual HtmlTableCell thBrand4 { get; set; }
    protected virtual HtmlTableCell thBrand5 { get; set; }
    protected virtual HtmlTableCell thBrand6 { get; set; }
    protected virtual HtmlTableCell thBrand7 { get; set; }
    protected virtual HtmlTableCell thDeliveryCost { get; set; }
    protected virtual HtmlTableCell thDiscount { get; set; }
    protected virtual HtmlTableCell thPricePerUnit { get; set; }
    protected virtual HtmlTableCell thTotal { get; set; }
    protected virtual HtmlTableCell thUnit { get; set; }
    protected virtual HtmlTableCell thVAT { get; set; }
    protected virtual Label lblBrand1 { get; set; }
    protected virtual Label lblBrand2 { get; set; }
    protected virtual Label lblBrand3 { get; set; }
    protected virtual Label lblBrand4 { get; set; }
    protected virtual Label lblBrand5 { get; set; }
    protected virtual Label lblBrand6 { get; set; }
    protected virtual Label lblBrand7 { get; set; }
    protected virtual Label lblBrand8 { get; set; }

    #endregion

    #region Dropdownlist

    private DropDownList _ddlDocumentType;

    protected virtual DropDownList ddlDocumentType
    {
        get
        {
            return _ddlDocumentType;
        }
        set
        {
            if (_ddlDocumentType != null)
            {
                _ddlDocumentType.SelectedIndexChanged -= this.ddlDocumentType_SelectedIndexChanged;
            }

            _ddlDocumentType = value;

            if (_ddlDocumentType != null)
            {
                _ddlDocumentType.SelectedIndexChanged += this.ddlDocumentType_SelectedIndexChanged;
            }
        }
    }

    private DropDownList _ddlVendor;

    protected virtual DropDownList ddlVendor
    {
        get
        {
            return _ddlVendor;
        }
        set
        {
            if (_ddlVendor != null)
            {
                _ddlVendor.SelectedIndexChanged -= this.ddlVendor_SelectedIndexChanged;
            }

            _ddlVendor = value;

            if (_ddlVendor != null)
            {
                _ddlVendor.SelectedIndexChanged += this.ddlVendor_SelectedIndexChanged;
            }
        }
    }

    private DropDownList _ddlVendorGroup;

    protected virtual DropDownList ddlVendorGroup
    {
        get
        {
            return _ddlVendorGroup;
        }
        set
        {
            if (_ddlVendorGroup != null)
            {
                _ddlVendorGroup.SelectedIndexChanged -= this.ddlVendorGroup_SelectedIndexChanged;
            }

            _ddlVendorGroup = value;

            if (_ddlVendorGroup != null)
            {
                _ddlVendorGroup.SelectedIndexChanged += this.ddlVendorGroup_SelectedIndexChanged;
            }
        }
    }

    protected virtual DropDownList ddlvendorvattype { get; set; }

    protected virtual DropDownList RdoFromDate_DdlDay { get; set; }
    protected virtual DropDownList RdoFromDate_DdlMonth { get; set; }
    protected virtual DropDownList RdoFromDate_DdlYear { get; set; }
    protected virtual DropDownList RdoToDate_DdlDay { get; set; }
    protected virtual DropDownList RdoToDate_DdlMonth { get; set; }
    protected virtual DropDownList RdoToDate_DdlYear { get; set; }

    #endregion

    #region RequiredFieldValidator

    protected virtual RequiredFieldValidator RequiredFieldValidator1 { get; set; }
    protected virtual RequiredFieldValidator RequiredFieldValidator2 { get; set; }
    protected virtual RequiredFieldValidator RequiredFieldValidator3 { get; set; }

    #endregion

    #region TextBox

    protected virtual TextBox txtNote { get; set; }
    protected virtual TextBox txtTemplateCode { get; set; }
    protected virtual TextBox txtTemplateName { get; set; }

    #endregion

    #region others

    private HtmlButton _btnExportTemplateToBrand;

    protected virtual HtmlButton btnExportTemplateToBrand
    {
        get
        {
            return _btnExportTemplateToBrand;
        }
        set
        {
            if (_btnExportTemplateToBrand != null)
            {
                _btnExportTemplateToBrand.ServerClick -= this.btnExportTemplateToBrand_ServerClick;
            }

            _btnExportTemplateToBrand = value;

            if (_btnExportTemplateToBrand != null)
            {
                _btnExportTemplateToBrand.ServerClick += this.btnExportTemplateToBrand_ServerClick;
            }
        }
    }

    private HtmlButton _btnExportToExcel;

    protected virtual HtmlButton btnExportToExcel
    {
        get
        {
            return _btnExportToExcel;
        }
        set
        {
            if (_btnExportToExcel != null)
            {
                _btnExportToExcel.ServerClick -= this.btnExportToExcel_ServerClick;
            }

            _btnExportToExcel = value;

            if (_btnExportToExcel != null)
            {
                _btnExportToExcel.ServerClick += this.btnExportToExcel_ServerClick;
            }
        }
    }

    protected virtual HtmlButton btnPreview { get; set; }
    protected virtual HtmlButton btnPrint { get; set; }
    protected virtual HiddenField hdfDocumentID { get; set; }
    protected virtual HiddenField hdfDocumentShopID { get; set; }
    protected virtual HiddenField hdfIndexList { get; set; }
    protected virtual HiddenField UsePriceSetting { get; set; }
    protected virtual HtmlGenericControl xButton { get; set; }

    #endregion

    #endregion

    #endregion

    #endregion
}
