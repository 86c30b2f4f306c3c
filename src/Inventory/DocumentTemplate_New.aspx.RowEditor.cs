using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using pRoMiSeLanguage;
using ClsWebInventory;

public partial class Inventory_DocumentTemplate_New : System.Web.UI.Page
{
    protected virtual HtmlTableCell thBrand8
    {
        get { return _thBrand8; }
        set { _thBrand8 = value; }
    }

    protected virtual Label Label1
    {
        get { return _Label1; }
        set { _Label1 = value; }
    }

    protected virtual HtmlTableCell th9
    {
        get { return _th9; }
        set { _th9 = value; }
    }

    protected virtual Label lh9
    {
        get { return _lh9; }
        set { _lh9 = value; }
    }

    protected virtual Label tr1
    {
        get { return _tr1; }
        set { _tr1 = value; }
    }

    protected virtual HtmlButton btnDelete
    {
        get { return _btnDelete; }
        set
        {
            if (_btnDelete != null)
            {
                _btnDelete.ServerClick -= btnDelete_ServerClick;
            }
            _btnDelete = value;
            if (_btnDelete != null)
            {
                _btnDelete.ServerClick += btnDelete_ServerClick;
            }
        }
    }

    protected virtual HtmlButton btnCancelMaterial
    {
        get { return _btnCancelMaterial; }
        set
        {
            if (_btnCancelMaterial != null)
            {
                _btnCancelMaterial.ServerClick -= btnCancelMaterial_ServerClick;
            }
            _btnCancelMaterial = value;
            if (_btnCancelMaterial != null)
            {
                _btnCancelMaterial.ServerClick += btnCancelMaterial_ServerClick;
            }
        }
    }

    protected virtual TextBox txtCode
    {
        get { return _txtCode; }
        set
        {
            if (_txtCode != null)
            {
                _txtCode.TextChanged -= txtCode_TextChanged;
            }
            _txtCode = value;
            if (_txtCode != null)
            {
                _txtCode.TextChanged += txtCode_TextChanged;
            }
        }
    }

    protected virtual HtmlGenericControl bts
    {
        get { return _bts; }
        set { _bts = value; }
    }

    protected virtual Label lbSupplierCode
    {
        get { return _lbSupplierCode; }
        set { _lbSupplierCode = value; }
    }

    protected virtual Label lbMaterialName
    {
        get { return _lbMaterialName; }
        set { _lbMaterialName = value; }
    }

    protected virtual TextBox txtAmount
    {
        get { return _txtAmount; }
        set
        {
            if (_txtAmount != null)
            {
                _txtAmount.TextChanged -= txtAmount_TextChanged;
            }
            _txtAmount = value;
            if (_txtAmount != null)
            {
                _txtAmount.TextChanged += txtAmount_TextChanged;
            }
        }
    }

    protected virtual TextBox txtPricePerUnit
    {
        get { return _txtPricePerUnit; }
        set
        {
            if (_txtPricePerUnit != null)
            {
                _txtPricePerUnit.TextChanged -= txtPricePerUnit_TextChanged;
            }
            _txtPricePerUnit = value;
            if (_txtPricePerUnit != null)
            {
                _txtPricePerUnit.TextChanged += txtPricePerUnit_TextChanged;
            }
        }
    }

    protected virtual HtmlTableCell tdPricePerUnit
    {
        get { return _tdPricePerUnit; }
        set { _tdPricePerUnit = value; }
    }

    protected virtual DropDownList ddlUnit
    {
        get { return _ddlUnit; }
        set
        {
            if (_ddlUnit != null)
            {
                _ddlUnit.SelectedIndexChanged -= ddlUnit_SelectedIndexChanged;
            }
            _ddlUnit = value;
            if (_ddlUnit != null)
            {
                _ddlUnit.SelectedIndexChanged += ddlUnit_SelectedIndexChanged;
            }
        }
    }

    protected virtual HtmlTableCell tdddlUnit
    {
        get { return _tdddlUnit; }
        set { _tdddlUnit = value; }
    }

    protected virtual TextBox txtDiscount
    {
        get { return _txtDiscount; }
        set
        {
            if (_txtDiscount != null)
            {
                _txtDiscount.TextChanged -= txtDiscount_TextChanged;
            }
            _txtDiscount = value;
            if (_txtDiscount != null)
            {
                _txtDiscount.TextChanged += txtDiscount_TextChanged;
            }
        }
    }

    protected virtual DropDownList ddlDiscount
    {
        get { return _ddlDiscount; }
        set
        {
            if (_ddlDiscount != null)
            {
                _ddlDiscount.SelectedIndexChanged -= ddlDiscount_SelectedIndexChanged;
            }
            _ddlDiscount = value;
            if (_ddlDiscount != null)
            {
                _ddlDiscount.SelectedIndexChanged += ddlDiscount_SelectedIndexChanged;
            }
        }
    }

    protected virtual HtmlTableCell tdtxtDiscount
    {
        get { return _tdtxtDiscount; }
        set { _tdtxtDiscount = value; }
    }

    protected virtual DropDownList ddlVAT
    {
        get { return _ddlVAT; }
        set
        {
            if (_ddlVAT != null)
            {
                _ddlVAT.SelectedIndexChanged -= ddlVAT_SelectedIndexChanged;
            }
            _ddlVAT = value;
            if (_ddlVAT != null)
            {
                _ddlVAT.SelectedIndexChanged += ddlVAT_SelectedIndexChanged;
            }
        }
    }

    protected virtual HtmlTableCell tdddlVAT
    {
        get { return _tdddlVAT; }
        set { _tdddlVAT = value; }
    }

    protected virtual TextBox txtDeliveryCost
    {
        get { return _txtDeliveryCost; }
        set { _txtDeliveryCost = value; }
    }

    protected virtual HtmlTableCell tdDeliveryCost
    {
        get { return _tdDeliveryCost; }
        set { _tdDeliveryCost = value; }
    }

    protected virtual TextBox txtDeliveryCost2
    {
        get { return _txtDeliveryCost2; }
        set { _txtDeliveryCost2 = value; }
    }

    protected virtual Label lbPriceIncludeDelivery
    {
        get { return _lbPriceIncludeDelivery; }
        set { _lbPriceIncludeDelivery = value; }
    }

    protected virtual HtmlTableCell tdDeliveryCost2
    {
        get { return _tdDeliveryCost2; }
        set { _tdDeliveryCost2 = value; }
    }

    protected virtual Label lbTotal
    {
        get { return _lbTotal; }
        set { _lbTotal = value; }
    }

    protected virtual HtmlTableCell tdTotal
    {
        get { return _tdTotal; }
        set { _tdTotal = value; }
    }

    protected virtual CheckBox chkBrand1
    {
        get { return _chkBrand1; }
        set { _chkBrand1 = value; }
    }

    protected virtual HtmlTableCell tdBrand1
    {
        get { return _tdBrand1; }
        set { _tdBrand1 = value; }
    }

    protected virtual CheckBox chkBrand2
    {
        get { return _chkBrand2; }
        set { _chkBrand2 = value; }
    }

    protected virtual HtmlTableCell tdBrand2
    {
        get { return _tdBrand2; }
        set { _tdBrand2 = value; }
    }

    protected virtual CheckBox chkBrand3
    {
        get { return _chkBrand3; }
        set { _chkBrand3 = value; }
    }

    protected virtual HtmlTableCell tdBrand3
    {
        get { return _tdBrand3; }
        set { _tdBrand3 = value; }
    }

    protected virtual CheckBox chkBrand4
    {
        get { return _chkBrand4; }
        set { _chkBrand4 = value; }
    }

    protected virtual HtmlTableCell tdBrand4
    {
        get { return _tdBrand4; }
        set { _tdBrand4 = value; }
    }

    protected virtual CheckBox chkBrand5
    {
        get { return _chkBrand5; }
        set { _chkBrand5 = value; }
    }

    protected virtual HtmlTableCell tdBrand5
    {
        get { return _tdBrand5; }
        set { _tdBrand5 = value; }
    }

    protected virtual CheckBox chkBrand6
    {
        get { return _chkBrand6; }
        set { _chkBrand6 = value; }
    }

    protected virtual HtmlTableCell tdBrand6
    {
        get { return _tdBrand6; }
        set { _tdBrand6 = value; }
    }

    protected virtual CheckBox chkBrand7
    {
        get { return _chkBrand7; }
        set { _chkBrand7 = value; }
    }

    protected virtual HtmlTableCell tdBrand7
    {
        get { return _tdBrand7; }
        set { _tdBrand7 = value; }
    }

    protected virtual CheckBox chkBrand8
    {
        get { return _chkBrand8; }
        set { _chkBrand8 = value; }
    }

    protected virtual HtmlTableCell tdBrand8
    {
        get { return _tdBrand8; }
        set { _tdBrand8 = value; }
    }

    protected virtual CheckBox chkHAS
    {
        get { return _chkHAS; }
        set { _chkHAS = value; }
    }

    protected virtual HtmlTableCell td9
    {
        get { return _td9; }
        set { _td9 = value; }
    }

    protected virtual TextBox txtOrder
    {
        get { return _txtOrder; }
        set { _txtOrder = value; }
    }

    protected virtual DropDownList ddlorder
    {
        get { return _ddlorder; }
        set { _ddlorder = value; }
    }

    protected virtual HtmlButton btnSaveMaterial
    {
        get { return _btnSaveMaterial; }
        set
        {
            if (_btnSaveMaterial != null)
            {
                _btnSaveMaterial.ServerClick -= btnSaveMaterial_ServerClick;
            }
            _btnSaveMaterial = value;
            if (_btnSaveMaterial != null)
            {
                _btnSaveMaterial.ServerClick += btnSaveMaterial_ServerClick;
            }
        }
    }

    protected virtual HiddenField hdfMaterialID
    {
        get { return _hdfMaterialID; }
        set { _hdfMaterialID = value; }
    }

    protected virtual HiddenField hdfMaterialUnitID
    {
        get { return _hdfMaterialUnitID; }
        set { _hdfMaterialUnitID = value; }
    }

    protected virtual HiddenField hdfDocDetailID
    {
        get { return _hdfDocDetailID; }
        set { _hdfDocDetailID = value; }
    }

    protected virtual HtmlTableRow trEdit
    {
        get { return _trEdit; }
        set { _trEdit = value; }
    }

    protected virtual Label tr2
    {
        get { return _tr2; }
        set { _tr2 = value; }
    }

    protected virtual Label lf1
    {
        get { return _lf1; }
        set { _lf1 = value; }
    }

    protected virtual Label lbSubTotal
    {
        get { return _lbSubTotal; }
        set { _lbSubTotal = value; }
    }

    protected virtual HtmlTableRow trSubTotal
    {
        get { return _trSubTotal; }
        set { _trSubTotal = value; }
    }

    protected virtual Label lf2
    {
        get { return _lf2; }
        set { _lf2 = value; }
    }

    protected virtual Label lbDiscount
    {
        get { return _lbDiscount; }
        set { _lbDiscount = value; }
    }

    protected virtual HtmlTableRow trDiscount
    {
        get { return _trDiscount; }
        set { _trDiscount = value; }
    }

    protected virtual Label lf3
    {
        get { return _lf3; }
        set { _lf3 = value; }
    }

    protected virtual Label lbNetPrice
    {
        get { return _lbNetPrice; }
        set { _lbNetPrice = value; }
    }

    protected virtual HtmlTableRow trNetPrice
    {
        get { return _trNetPrice; }
        set { _trNetPrice = value; }
    }

    protected virtual Label lf4
    {
        get { return _lf4; }
        set { _lf4 = value; }
    }

    protected virtual Label lbTotalVAT
    {
        get { return _lbTotalVAT; }
        set { _lbTotalVAT = value; }
    }

    protected virtual HtmlTableRow trTotalVAT
    {
        get { return _trTotalVAT; }
        set { _trTotalVAT = value; }
    }

    protected virtual Label lf5
    {
        get { return _lf5; }
        set { _lf5 = value; }
    }

    protected virtual Label lbGrandTotal
    {
        get { return _lbGrandTotal; }
        set { _lbGrandTotal = value; }
    }

    protected virtual HtmlTableRow trGrandTotal
    {
        get { return _trGrandTotal; }
        set { _trGrandTotal = value; }
    }

    protected virtual Label ft
    {
        get { return _ft; }
        set { _ft = value; }
    }

    protected virtual HtmlGenericControl responseText
    {
        get { return _responseText; }
        set { _responseText = value; }
    }

    protected virtual Label msgResponse
    {
        get { return _msgResponse; }
        set { _msgResponse = value; }
    }

    protected virtual UserControl_Footer Footer1
    {
        get { return _Footer1; }
        set { _Footer1 = value; }
    }

    protected virtual HtmlForm form1
    {
        get { return _form1; }
        set { _form1 = value; }
    }

    protected void Page_Init(object sender, EventArgs e)
    {
        if (Microsoft.VisualBasic.Information.IsNumeric(System.Configuration.ConfigurationManager.AppSettings["StartYearInCombo"]))
        {
            startYearInCombo = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(System.Configuration.ConfigurationManager.AppSettings["StartYearInCombo"]);
        }
        else
        {
            startYearInCombo = 5;
        }
        if (Microsoft.VisualBasic.Information.IsNumeric(System.Configuration.ConfigurationManager.AppSettings["EndYearInCombo"]))
        {
            endYearInCombo = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(System.Configuration.ConfigurationManager.AppSettings["EndYearInCombo"]);
        }
        else
        {
            endYearInCombo = 5;
        }
    }

    protected void txtCode_TextChanged(object sender, EventArgs e)
    {
        InitailMaterialInControl(FocusControl.Code);
    }

    protected void txtAmount_TextChanged(object sender, EventArgs e)
    {
        SetMaterialInControl(FocusControl.Amount, txtCode.Text, Request.QueryString["ModeEdit"] != null);
    }

    protected void txtPricePerUnit_TextChanged(object sender, EventArgs e)
    {
        SetMaterialInControl(FocusControl.Price, txtCode.Text, Request.QueryString["ModeEdit"] != null);
    }

    protected void ddlUnit_SelectedIndexChanged(object sender, EventArgs e)
    {
        SetMaterialInControl(FocusControl.Unit, txtCode.Text, Request.QueryString["ModeEdit"] != null);
    }

    protected void txtDiscount_TextChanged(object sender, EventArgs e)
    {
        SetMaterialInControl(FocusControl.Discount, txtCode.Text, Request.QueryString["ModeEdit"] != null);
    }

    protected void ddlDiscount_SelectedIndexChanged(object sender, EventArgs e)
    {
        SetMaterialInControl(FocusControl.isDiscount, txtCode.Text, Request.QueryString["ModeEdit"] != null);
    }

    protected void ddlVAT_SelectedIndexChanged(object sender, EventArgs e)
    {
        SetMaterialInControl(FocusControl.VAT, txtCode.Text, Request.QueryString["ModeEdit"] != null);
    }
}
