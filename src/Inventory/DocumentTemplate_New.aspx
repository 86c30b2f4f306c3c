<%@ Page Language="C#" AutoEventWireup="false" Inherits="Inventory_DocumentTemplate_New" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Document template</title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <div id="xHeader" runat="server"></div>
        <h2><asp:Label ID="lt" runat="server" /></h2>

        <div id="xButton" runat="server">
            <button id="btnCreateDocument" runat="server" type="button">Create</button>
            <button id="btnBackToDocument" runat="server" type="button">Back</button>
            <button id="btnSeachDocument" runat="server" type="button">Search</button>
            <button id="btnSave" runat="server" type="button">Save</button>
            <button id="btnTemplate" runat="server" type="button">Template</button>
            <button id="btnAppove" runat="server" type="button">Approve</button>
            <button id="btnCancelDocment" runat="server" type="button">Cancel document</button>
            <button id="btnPreview" runat="server" type="button">Preview</button>
            <button id="btnPrint" runat="server" type="button">Print</button>
            <button id="btnApplyToShop" runat="server" type="button">Apply to shops</button>
            <button id="btnUpload" runat="server" type="button">Import file</button>
            <button id="btnExportTemplateToBrand" runat="server" type="button">Export template to brands</button>
            <button id="btnExportToExcel" runat="server" type="button">Export to Excel</button>
            <asp:HiddenField ID="hdfDocumentID" runat="server" />
            <asp:HiddenField ID="hdfDocumentShopID" runat="server" />
            <asp:HiddenField ID="hdfIndexList" runat="server" />
        </div>

        <table>
            <tr>
                <td><asp:Label ID="lb2" runat="server" /></td>
                <td><asp:Label ID="lbDocumentStatus" runat="server" /></td>
                <td><asp:Label ID="lbDocumentNumber" runat="server" /></td>
                <td><asp:Label ID="lb1" runat="server" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="LbDocumentType" runat="server" /></td>
                <td>
                    <asp:DropDownList ID="ddlDocumentType" runat="server" AutoPostBack="true" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="ddlDocumentType" InitialValue="0" ErrorMessage="*" Display="Dynamic" EnableClientScript="false" />
                    <asp:HiddenField ID="UsePriceSetting" runat="server" />
                </td>
                <td><asp:Label ID="lb7" runat="server" /></td>
                <td>
                    <asp:DropDownList ID="ddlVendorGroup" runat="server" AutoPostBack="true" />
                    <asp:Button ID="btnSearchVendor" runat="server" Text="..." />
                </td>
            </tr>
            <tr>
                <td><asp:Label ID="lb3" runat="server" /></td>
                <td>
                    <asp:TextBox ID="txtTemplateCode" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtTemplateCode" ErrorMessage="*" Display="Dynamic" EnableClientScript="false" />
                </td>
                <td><asp:Label ID="lb8" runat="server" /></td>
                <td>
                    <asp:DropDownList ID="ddlVendor" runat="server" AutoPostBack="true" />
                    <asp:DropDownList ID="ddlvendorvattype" runat="server">
                        <asp:ListItem Value="0" Text="N" />
                        <asp:ListItem Value="1" Text="E" />
                        <asp:ListItem Value="2" Text="V" />
                    </asp:DropDownList>
                </td>
            </tr>
            <tr>
                <td><asp:Label ID="lb4" runat="server" /></td>
                <td>
                    <asp:TextBox ID="txtTemplateName" runat="server" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtTemplateName" ErrorMessage="*" Display="Dynamic" EnableClientScript="false" />
                </td>
                <td><asp:Label ID="Lb9" runat="server" /></td>
                <td>
                    <asp:DropDownList ID="RdoFromDate_DdlDay" runat="server" />
                    <asp:DropDownList ID="RdoFromDate_DdlMonth" runat="server" />
                    <asp:DropDownList ID="RdoFromDate_DdlYear" runat="server" />
                </td>
            </tr>
            <tr>
                <td><asp:Label ID="lb5" runat="server" /></td>
                <td><asp:TextBox ID="txtNote" runat="server" TextMode="MultiLine" /></td>
                <td><asp:Label ID="Lb10" runat="server" /></td>
                <td>
                    <asp:DropDownList ID="RdoToDate_DdlDay" runat="server" />
                    <asp:DropDownList ID="RdoToDate_DdlMonth" runat="server" />
                    <asp:DropDownList ID="RdoToDate_DdlYear" runat="server" />
                </td>
            </tr>
            <tr>
                <td><asp:Label ID="lb11" runat="server" /></td>
                <td colspan="3"><asp:FileUpload ID="FileUpload1" runat="server" /></td>
            </tr>
        </table>

        <table>
            <thead>
                <tr>
                    <th><span id="chk" runat="server"></span></th>
                    <th><asp:Label ID="lh1" runat="server" /></th>
                    <th><asp:Label ID="lh11" runat="server" /></th>
                    <th><asp:Label ID="lh2" runat="server" /></th>
                    <th><asp:Label ID="lh3" runat="server" /></th>
                    <th id="thPricePerUnit" runat="server"><asp:Label ID="lhPriceBeforeDelivery" runat="server" /></th>
                    <th id="thUnit" runat="server"><asp:Label ID="lh5" runat="server" /></th>
                    <th id="thDiscount" runat="server"><asp:Label ID="lh6" runat="server" /></th>
                    <th id="thVAT" runat="server"><asp:Label ID="lh7" runat="server" /></th>
                    <th id="thDeliveryCost" runat="server"><asp:Label ID="lh10" runat="server" /></th>
                    <th><asp:Label ID="lh12" runat="server" /></th>
                    <th id="th1" runat="server"><asp:Label ID="lh4" runat="server" /></th>
                    <th id="thTotal" runat="server"><asp:Label ID="lh8" runat="server" /></th>
                    <th id="thBrand1" runat="server"><asp:Label ID="lblBrand1" runat="server" /></th>
                    <th id="thBrand2" runat="server"><asp:Label ID="lblBrand2" runat="server" /></th>
                    <th id="thBrand3" runat="server"><asp:Label ID="lblBrand3" runat="server" /></th>
                    <th id="thBrand4" runat="server"><asp:Label ID="lblBrand4" runat="server" /></th>
                    <th id="thBrand5" runat="server"><asp:Label ID="lblBrand5" runat="server" /></th>
                    <th id="thBrand6" runat="server"><asp:Label ID="lblBrand6" runat="server" /></th>
                    <th id="thBrand7" runat="server"><asp:Label ID="lblBrand7" runat="server" /></th>
                    <th id="thBrand8" runat="server"><asp:Label ID="lblBrand8" runat="server" /></th>
                    <th id="th9" runat="server"><asp:Label ID="Label1" runat="server" /></th>
                    <th><asp:Label ID="lh9" runat="server" /></th>
                </tr>
            </thead>
            <tbody>
                <asp:Label ID="tr1" runat="server" />
                <tr id="trEdit" runat="server">
                    <td runat="server"><button id="btnDelete" runat="server" type="button">Delete</button></td>
                    <td runat="server"><button id="btnCancelMaterial" runat="server" type="button">Cancel</button></td>
                    <td runat="server">
                        <asp:TextBox ID="txtCode" runat="server" AutoPostBack="true" />
                        <span id="bts" runat="server"></span>
                    </td>
                    <td runat="server"><asp:Label ID="lbSupplierCode" runat="server" /></td>
                    <td runat="server"><asp:Label ID="lbMaterialName" runat="server" /></td>
                    <td runat="server"><asp:TextBox ID="txtAmount" runat="server" AutoPostBack="true" /></td>
                    <td id="tdPricePerUnit" runat="server"><asp:TextBox ID="txtPricePerUnit" runat="server" AutoPostBack="true" /></td>
                    <td id="tdddlUnit" runat="server"><asp:DropDownList ID="ddlUnit" runat="server" AutoPostBack="true" /></td>
                    <td id="tdtxtDiscount" runat="server">
                        <asp:TextBox ID="txtDiscount" runat="server" AutoPostBack="true" />
                        <asp:DropDownList ID="ddlDiscount" runat="server" AutoPostBack="true">
                            <asp:ListItem Value="1" Text="฿" />
                            <asp:ListItem Value="2" Text="%" />
                        </asp:DropDownList>
                    </td>
                    <td id="tdddlVAT" runat="server">
                        <asp:DropDownList ID="ddlVAT" runat="server" AutoPostBack="true">
                            <asp:ListItem Value="0" Text="N" />
                            <asp:ListItem Value="1" Text="E" />
                            <asp:ListItem Value="2" Text="V" />
                        </asp:DropDownList>
                    </td>
                    <td id="tdDeliveryCost" runat="server"><asp:TextBox ID="txtDeliveryCost" runat="server" /></td>
                    <td id="tdDeliveryCost2" runat="server">
                        <asp:TextBox ID="txtDeliveryCost2" runat="server" />
                        <asp:Label ID="lbPriceIncludeDelivery" runat="server" />
                    </td>
                    <td id="tdTotal" runat="server"><asp:Label ID="lbTotal" runat="server" /></td>
                    <td id="tdBrand1" runat="server"><asp:CheckBox ID="chkBrand1" runat="server" /></td>
                    <td id="tdBrand2" runat="server"><asp:CheckBox ID="chkBrand2" runat="server" /></td>
                    <td id="tdBrand3" runat="server"><asp:CheckBox ID="chkBrand3" runat="server" /></td>
                    <td id="tdBrand4" runat="server"><asp:CheckBox ID="chkBrand4" runat="server" /></td>
                    <td id="tdBrand5" runat="server"><asp:CheckBox ID="chkBrand5" runat="server" /></td>
                    <td id="tdBrand6" runat="server"><asp:CheckBox ID="chkBrand6" runat="server" /></td>
                    <td id="tdBrand7" runat="server"><asp:CheckBox ID="chkBrand7" runat="server" /></td>
                    <td id="tdBrand8" runat="server"><asp:CheckBox ID="chkBrand8" runat="server" /></td>
                    <td id="td9" runat="server"><asp:CheckBox ID="chkHAS" runat="server" /></td>
                    <td runat="server">
                        <asp:TextBox ID="txtOrder" runat="server" />
                        <asp:DropDownList ID="ddlorder" runat="server" />
                        <button id="btnSaveMaterial" runat="server" type="button">Save material</button>
                        <asp:HiddenField ID="hdfMaterialID" runat="server" />
                        <asp:HiddenField ID="hdfMaterialUnitID" runat="server" />
                        <asp:HiddenField ID="hdfDocDetailID" runat="server" />
                    </td>
                </tr>
                <asp:Label ID="tr2" runat="server" />
                <tr id="trSubTotal" runat="server">
                    <td runat="server" colspan="12"><asp:Label ID="lf1" runat="server" Text="Sub total" /></td>
                    <td runat="server"><asp:Label ID="lbSubTotal" runat="server" /></td>
                </tr>
                <tr id="trDiscount" runat="server">
                    <td runat="server" colspan="12"><asp:Label ID="lf2" runat="server" Text="Discount" /></td>
                    <td runat="server"><asp:Label ID="lbDiscount" runat="server" /></td>
                </tr>
                <tr id="trNetPrice" runat="server">
                    <td runat="server" colspan="12"><asp:Label ID="lf3" runat="server" Text="Net price" /></td>
                    <td runat="server"><asp:Label ID="lbNetPrice" runat="server" /></td>
                </tr>
                <tr id="trTotalVAT" runat="server">
                    <td runat="server" colspan="12"><asp:Label ID="lf4" runat="server" Text="VAT" /></td>
                    <td runat="server"><asp:Label ID="lbTotalVAT" runat="server" /></td>
                </tr>
                <tr id="trGrandTotal" runat="server">
                    <td runat="server" colspan="12"><asp:Label ID="lf5" runat="server" Text="Grand total" /></td>
                    <td runat="server"><asp:Label ID="lbGrandTotal" runat="server" /></td>
                </tr>
            </tbody>
            <asp:Label ID="ft" runat="server" />
        </table>

        <div id="responseText" runat="server">
            <asp:Label ID="msgResponse" runat="server" />
        </div>
    </form>
</body>
</html>
