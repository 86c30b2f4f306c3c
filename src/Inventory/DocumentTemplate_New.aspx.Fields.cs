using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using POSMySQL.POSControl;
using MySql.Data.MySqlClient;
using pRoMiSeLanguage;
using POSInventoryPOROModule;
using ClsWebInventory;
using System.Data.SqlClient;
using System.Globalization;

public partial class Inventory_DocumentTemplate_New : System.Web.UI.Page
{
    private UserControl_Menu _menu;
    private HtmlGenericControl _xHeader;
    private Label _lt;
    private HtmlButton _btnCreateDocument;
    private HtmlButton _btnBackToDocument;
    private HtmlButton _btnSeachDocument;
    private HtmlButton _btnSave;
    private HtmlButton _btnTemplate;
    private HtmlButton _btnAppove;
    private HtmlButton _btnPreview;
    private HtmlButton _btnPrint;
    private HiddenField _hdfDocumentID;
    private HiddenField _hdfDocumentShopID;
    private HiddenField _hdfIndexList;
    private HtmlGenericControl _xButton;
    private Label _lb2;
    private Label _lbDocumentStatus;
    private Label _lbDocumentNumber;
    private Label _lb1;
    private Label _LbDocumentType;
    private RequiredFieldValidator _RequiredFieldValidator3;
    private HiddenField _UsePriceSetting;
    private Label _lb7;
    private Label _lb3;
    private TextBox _txtTemplateCode;
    private RequiredFieldValidator _RequiredFieldValidator1;
    private Label _lb8;
    private DropDownList _ddlvendorvattype;
    private Label _lb4;
    private TextBox _txtTemplateName;
    private RequiredFieldValidator _RequiredFieldValidator2;
    private Label _Lb9;
    private DropDownList _RdoFromDate_DdlDay;
    private DropDownList _RdoFromDate_DdlMonth;
    private DropDownList _RdoFromDate_DdlYear;
    private Label _lb5;
    private TextBox _txtNote;
    private Label _Lb10;
    private DropDownList _RdoToDate_DdlDay;
    private DropDownList _RdoToDate_DdlMonth;
    private DropDownList _RdoToDate_DdlYear;
    private Label _lb11;
    private FileUpload _FileUpload1;
    private HtmlGenericControl _chk;
    private Label _lh1;
    private Label _lh11;
    private Label _lh2;
    private Label _lh3;
    private Label _lhPriceBeforeDelivery;
    private HtmlTableCell _thPricePerUnit;
    private Label _lh5;
    private HtmlTableCell _thUnit;
    private Label _lh6;
    private HtmlTableCell _thDiscount;
    private Label _lh7;
    private HtmlTableCell _thVAT;
    private Label _lh10;
    private HtmlTableCell _thDeliveryCost;
    private Label _lh12;
    private Label _lh4;
    private HtmlTableCell _th1;
    private Label _lh8;
    private HtmlTableCell _thTotal;
    private Label _lblBrand1;
    private HtmlTableCell _thBrand1;
    private Label _lblBrand2;
    private HtmlTableCell _thBrand2;
    private Label _lblBrand3;
    private HtmlTableCell _thBrand3;
    private Label _lblBrand4;
    private HtmlTableCell _thBrand4;
    private Label _lblBrand5;
    private HtmlTableCell _thBrand5;
    private Label _lblBrand6;
    private HtmlTableCell _thBrand6;
    private Label _lblBrand7;
    private HtmlTableCell _thBrand7;
    private Label _lblBrand8;
    private HtmlTableCell _thBrand8;
    private Label _Label1;
    private HtmlTableCell _th9;
    private Label _lh9;
    private Label _tr1;
    private HtmlButton _btnDelete;
    private HtmlButton _btnCancelMaterial;
    private TextBox _txtCode;
    private HtmlGenericControl _bts;
    private Label _lbSupplierCode;
    private Label _lbMaterialName;
    private TextBox _txtAmount;
    private TextBox _txtPricePerUnit;
    private HtmlTableCell _tdPricePerUnit;
    private DropDownList _ddlUnit;
    private HtmlTableCell _tdddlUnit;
    private TextBox _txtDiscount;
    private DropDownList _ddlDiscount;
    private HtmlTableCell _tdtxtDiscount;
    private DropDownList _ddlVAT;
    private HtmlTableCell _tdddlVAT;
    private TextBox _txtDeliveryCost;
    private HtmlTableCell _tdDeliveryCost;
    private TextBox _txtDeliveryCost2;
    private Label _lbPriceIncludeDelivery;
    private HtmlTableCell _tdDeliveryCost2;
    private Label _lbTotal;
    private HtmlTableCell _tdTotal;
    private CheckBox _chkBrand1;
    private HtmlTableCell _tdBrand1;
    private CheckBox _chkBrand2;
    private HtmlTableCell _tdBrand2;
    private CheckBox _chkBrand3;
    private HtmlTableCell _tdBrand3;
    private CheckBox _chkBrand4;
    private HtmlTableCell _tdBrand4;
    private CheckBox _chkBrand5;
    private HtmlTableCell _tdBrand5;
    private CheckBox _chkBrand6;
    private HtmlTableCell _tdBrand6;
    private CheckBox _chkBrand7;
    private HtmlTableCell _tdBrand7;
    private CheckBox _chkBrand8;
    private HtmlTableCell _tdBrand8;
    private CheckBox _chkHAS;
    private HtmlTableCell _td9;
    private TextBox _txtOrder;
    private DropDownList _ddlorder;
    private HtmlButton _btnSaveMaterial;
    private HiddenField _hdfMaterialID;
    private HiddenField _hdfMaterialUnitID;
    private HiddenField _hdfDocDetailID;
    private HtmlTableRow _trEdit;
    private Label _tr2;
    private Label _lf1;
    private Label _lbSubTotal;
    private HtmlTableRow _trSubTotal;
    private Label _lf2;
    private Label _lbDiscount;
    private HtmlTableRow _trDiscount;
    private Label _lf3;
    private Label _lbNetPrice;
    private HtmlTableRow _trNetPrice;
    private Label _lf4;
    private Label _lbTotalVAT;
    private HtmlTableRow _trTotalVAT;
    private Label _lf5;
    private Label _lbGrandTotal;
    private HtmlTableRow _trGrandTotal;
    private Label _ft;
    private HtmlGenericControl _responseText;
    private Label _msgResponse;
    private UserControl_Footer _Footer1;
    private HtmlForm _form1;

    private CDBUtil objDB = new CDBUtil();
    private MySqlConnection objCnn = new MySqlConnection();
    private UtilityFunction xUtilsFunc = new UtilityFunction();
    private FormatClass formatObject = new FormatClass();
    private Decimal Zero = 0;
    POSInventoryPOROModule.DocumentTemplate_Data docData;
    POSInventoryPOROModule.POSInventoryPOROModule objInv;
    System.Globalization.CultureInfo InvC;
    private int InvId = 1;
    private int toInvID = 0;
    private int langID = 1;
    private int staffID = 2;
    private int staffRoleID = 2;
    private int startYearInCombo;
    private int endYearInCombo;
    private List<Language_Data> ListLangData = new List<Language_Data>();
    private string pms_url = "";
    private string msgSave = "";
    private string msgApprove = "";
    private string msgCancel = "";
    private string msgDelete = "";
    private int DocumentTypeID = 1;
    private int headHQOrBranch = 0;
    private bool checkConHQ = true;
    private CDBUtil objDBHQ = new CDBUtil(); //For Check Connection To HQ
    private MySqlConnection objCnnHQ = new MySqlConnection();
    private string IPServer = "";
    private string DBName = "";
    private string msgCheckHQ = "";
    private int onlineMode = 1; //Default
    private string txtRow1;
    private string txtRow2;
    private string txtRow3;
    private int maxBrandColumn = 8;

    public Inventory_DocumentTemplate_New()
    {
        this.Unload += new EventHandler(Page_Unload);
        this.Init += new EventHandler(Page_Init);
        this.Load += new EventHandler(Page_Load);
    }

    #region protected virtual UserControl_Menu menu
    /// <summary>
    /// Menu control.
    /// </summary>
    protected virtual UserControl_Menu menu
    {
        get
        {
            return this._menu;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._menu = value;
        }
    }
    #endregion

    #region protected virtual global::System.Web.UI.HtmlControls.HtmlGenericControl xHeader
    /// <summary>
    /// xHeader control.
    /// </summary>
    protected virtual global::System.Web.UI.HtmlControls.HtmlGenericControl xHeader
    {
        get
        {
            return this._xHeader;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._xHeader = value;
        }
    }
    #endregion

    #region protected virtual global::System.Web.UI.WebControls.Label lt
    /// <summary>
    /// lt control.
    /// </summary>
    protected virtual global::System.Web.UI.WebControls.Label lt
    {
        get
        {
            return this._lt;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._lt = value;
        }
    }
    #endregion

    #region protected virtual global::System.Web.UI.HtmlControls.HtmlButton btnCreateDocument
    /// <summary>
    /// btnCreateDocument control.
    /// </summary>
    protected virtual global::System.Web.UI.HtmlControls.HtmlButton btnCreateDocument
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return this._btnCreateDocument;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            EventHandler handler = new EventHandler(btnCreateDocument_ServerClick);
            if ((this._btnCreateDocument != null))
            {
                this._btnCreateDocument.ServerClick -= handler;
            }
            this._btnCreateDocument = value;
            if ((this._btnCreateDocument != null))
            {
                this._btnCreateDocument.ServerClick += handler;
            }
        }
    }
    #endregion

    #region protected virtual global::System.Web.UI.HtmlControls.HtmlButton btnBackToDocument
    /// <summary>
    /// btnBackToDocument control.
    /// </summary>
    protected virtual global::System.Web.UI.HtmlControls.HtmlButton btnBackToDocument
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return this._btnBackToDocument;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            EventHandler handler = new EventHandler(btnBackToDocument_ServerClick);
            if ((this._btnBackToDocument != null))
            {
                this._btnBackToDocument.ServerClick -= handler;
            }
            this._btnBackToDocument = value;
            if ((this._btnBackToDocument != null))
            {
                this._btnBackToDocument.ServerClick += handler;
            }
        }
    }
    #endregion

    #region protected virtual global::System.Web.UI.HtmlControls.HtmlButton btnSeachDocument

    /// <summary>
    /// btnSeachDocument control.
    /// </summary>
    protected virtual global::System.Web.UI.HtmlControls.HtmlButton btnSeachDocument
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return this._btnSeachDocument;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            EventHandler handler = new EventHandler(btnSeachDocument_ServerClick);
            if ((this._btnSeachDocument != null))
            {
                this._btnSeachDocument.ServerClick -= handler;
            }
            this._btnSeachDocument = value;
            if ((this._btnSeachDocument != null))
            {
                this._btnSeachDocument.ServerClick += handler;
            }
        }
    }
    #endregion

    #region protected virtual global::System.Web.UI.HtmlControls.HtmlButton btnSave
    /// <summary>
    /// btnSave control.
    /// </summary>
    protected virtual global::System.Web.UI.HtmlControls.HtmlButton btnSave
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        get
        {
            return this._btnSave;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            EventHandler handler = new EventHandler(btnSave_ServerClick);
            if ((this._btnSave != null))
            {
                this._btnSave.ServerClick -= handler;
            }
            this._btnSave = value;
            if ((this._btnSave != null))
            {
                this._btnSave.ServerClick += handler;
            }
        }
    }
    #endregion
}
