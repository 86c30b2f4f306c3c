-- Schema of the page's database. A brand's database and the HQ's database are
-- other databases with this same schema. MariaDB runs with lower_case_table_names=1.

-- The template tables that the page's own SQL reads and writes.
CREATE TABLE documenttemplate (
  TemplateID INT NOT NULL DEFAULT 0,
  TemplateShopID INT NOT NULL DEFAULT 0,
  TemplateCode VARCHAR(50) NOT NULL DEFAULT '',
  TemplateName VARCHAR(100) NOT NULL DEFAULT '',
  TemplateNote VARCHAR(255) NOT NULL DEFAULT '',
  DocumentTypeID INT NOT NULL DEFAULT 0,
  DocumentFormID INT NOT NULL DEFAULT 0,
  TemplateStatus INT NOT NULL DEFAULT 0,
  FromDate DATE NULL,
  ToDate DATE NULL,
  VendorID INT NOT NULL DEFAULT 0,
  DefaultTaxType TINYINT NOT NULL DEFAULT 0,
  InsertStaffID INT NOT NULL DEFAULT 0,
  InsertDate DATETIME NULL,
  UpdateStaffID INT NOT NULL DEFAULT 0,
  UpdateDate DATETIME NULL,
  DeleteStaffID INT NOT NULL DEFAULT 0,
  DeleteDate DATETIME NULL,
  CurrentAccessStaff INT NOT NULL DEFAULT 0,
  LockEditAmount TINYINT NOT NULL DEFAULT 0,
  LockEditPrice TINYINT NOT NULL DEFAULT 0,
  LockEditVATType TINYINT NOT NULL DEFAULT 0,
  LockAddNewDocDetail TINYINT NOT NULL DEFAULT 0,
  PRIMARY KEY (TemplateID, TemplateShopID)
);

CREATE TABLE documenttemplatedetail (
  TemplateID INT NOT NULL DEFAULT 0,
  TemplateShopID INT NOT NULL DEFAULT 0,
  TemplateDetailID INT NOT NULL DEFAULT 0,
  TemplateDetailOrdering INT NOT NULL DEFAULT 0,
  ProductID INT NOT NULL DEFAULT 0,
  SupplierMaterialCode VARCHAR(50) NOT NULL DEFAULT '',
  ProductAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  ProductDiscount DECIMAL(18,4) NOT NULL DEFAULT 0,
  ProductTax DECIMAL(18,4) NOT NULL DEFAULT 0,
  ProductPricePerUnit DECIMAL(18,4) NOT NULL DEFAULT 0,
  MarkUp DECIMAL(18,4) NOT NULL DEFAULT 0,
  PricePerUnitBeforeMark DECIMAL(18,4) NOT NULL DEFAULT 0,
  ProductTaxType TINYINT NOT NULL DEFAULT 0,
  ProductDiscountAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  UnitID INT NOT NULL DEFAULT 0,
  UnitName VARCHAR(50) NOT NULL DEFAULT '',
  UnitSmallID INT NOT NULL DEFAULT 0,
  UnitSmallAmount DECIMAL(18,4) NOT NULL DEFAULT 0,
  ProductNetPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
  DeliveryCost DECIMAL(18,4) NOT NULL DEFAULT 0,
  DeliveryCost2 DECIMAL(18,4) NOT NULL DEFAULT 0,
  ExtraValue1 DECIMAL(18,4) NOT NULL DEFAULT 0,
  ExtraValue2 DECIMAL(18,4) NOT NULL DEFAULT 0,
  ExtraValue3 DECIMAL(18,4) NOT NULL DEFAULT 0,
  ExtraValue4 DECIMAL(18,4) NOT NULL DEFAULT 0,
  ExtraValue5 DECIMAL(18,4) NOT NULL DEFAULT 0,
  ExtraText1 VARCHAR(255) NOT NULL DEFAULT '',
  ExtraText2 VARCHAR(255) NOT NULL DEFAULT '',
  ExtraText3 VARCHAR(255) NOT NULL DEFAULT '',
  ExtraText4 VARCHAR(255) NOT NULL DEFAULT '',
  ExtraText5 VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (TemplateID, TemplateShopID, TemplateDetailID)
);

CREATE TABLE documenttemplatebrandlink (
  templateid INT NOT NULL DEFAULT 0,
  templateshopid INT NOT NULL DEFAULT 0,
  brandid INT NOT NULL DEFAULT 0,
  docdetailid INT NOT NULL DEFAULT 0,
  materialid INT NOT NULL DEFAULT 0,
  PRIMARY KEY (templateid, templateshopid, brandid, docdetailid, materialid)
);

CREATE TABLE documenttemplatehidematerial (
  templateid INT NOT NULL DEFAULT 0,
  templateshopid INT NOT NULL DEFAULT 0,
  docdetailid INT NOT NULL DEFAULT 0,
  materialid INT NOT NULL DEFAULT 0,
  PRIMARY KEY (templateid, templateshopid, docdetailid, materialid)
);

CREATE TABLE documenttemplatelogexportdatatobrand (
  id INT AUTO_INCREMENT,
  TemplateID INT NOT NULL DEFAULT 0,
  TemplateShopID INT NOT NULL DEFAULT 0,
  BrandID INT NOT NULL DEFAULT 0,
  StatusID TINYINT NOT NULL DEFAULT 0,
  ResultText TEXT NULL,
  PRIMARY KEY (id)
);

-- A brand's database: ipaddress and databasename point at it.
CREATE TABLE brand (
  id INT NOT NULL DEFAULT 0,
  brandcode VARCHAR(20),
  brandname VARCHAR(50),
  ipaddress VARCHAR(15),
  databasename VARCHAR(50),
  activated TINYINT NOT NULL DEFAULT 0,
  deleted TINYINT NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
);

-- The document types that have templates, with their names (LangID 1 Thai, 2 English).
CREATE TABLE documenttemplatesetting (
  DocumentTypeID INT NOT NULL,
  DocumentTypeName VARCHAR(100) NOT NULL DEFAULT '',
  DocumentTypeNameEN VARCHAR(100) NOT NULL DEFAULT '',
  UsePrice TINYINT NOT NULL DEFAULT 0,
  MaxLenTemplateCode INT NOT NULL DEFAULT 0,
  RequestOnlineMode TINYINT NOT NULL DEFAULT 0,
  ShowColumnBrand TINYINT NOT NULL DEFAULT 0,
  AllowRowEditAtHQ TINYINT NOT NULL DEFAULT 1,
  AllowRowEditAtBranch TINYINT NOT NULL DEFAULT 0,
  PRIMARY KEY (DocumentTypeID)
);

CREATE TABLE maxdocumentid (
  shopid INT NOT NULL,
  maxdocumentid INT NOT NULL DEFAULT 0,
  PRIMARY KEY (shopid)
);

-- Vendors.
CREATE TABLE vendorgroup (
  VendorGroupID INT NOT NULL,
  VendorGroupName VARCHAR(100) NOT NULL DEFAULT '',
  ShopID INT NOT NULL DEFAULT 1,
  Deleted TINYINT NOT NULL DEFAULT 0,
  PRIMARY KEY (VendorGroupID)
);

CREATE TABLE vendors (
  VendorID INT NOT NULL,
  VendorGroupID INT NOT NULL DEFAULT 0,
  VendorCode VARCHAR(20) NOT NULL DEFAULT '',
  VendorName VARCHAR(100) NOT NULL DEFAULT '',
  DefaultTaxType TINYINT NOT NULL DEFAULT 0,
  Deleted TINYINT NOT NULL DEFAULT 0,
  PRIMARY KEY (VendorID)
);

-- Materials, their units and their suppliers' codes.
CREATE TABLE materials (
  MaterialID INT NOT NULL,
  MaterialCode VARCHAR(50) NOT NULL DEFAULT '',
  MaterialName VARCHAR(100) NOT NULL DEFAULT '',
  MaterialTaxType TINYINT NOT NULL DEFAULT 0,
  IsPrefinish TINYINT NOT NULL DEFAULT 0,
  Deleted TINYINT NOT NULL DEFAULT 0,
  PRIMARY KEY (MaterialID)
);

CREATE TABLE unitlarge (
  UnitLargeID INT NOT NULL,
  UnitLargeName VARCHAR(50) NOT NULL DEFAULT '',
  PRIMARY KEY (UnitLargeID)
);

CREATE TABLE materialunit (
  MaterialID INT NOT NULL,
  UnitLargeID INT NOT NULL,
  DefaultPrice DECIMAL(18,4) NOT NULL DEFAULT 0,
  IsDefault TINYINT NOT NULL DEFAULT 0,
  PRIMARY KEY (MaterialID, UnitLargeID)
);

CREATE TABLE materialsupplier (
  MaterialID INT NOT NULL,
  VendorID INT NOT NULL,
  SupplierMaterialCode VARCHAR(50) NOT NULL DEFAULT '',
  PRIMARY KEY (MaterialID, VendorID)
);

-- Staff, their roles and rights, and the shops (inventories) a role may work in.
CREATE TABLE staffrole (
  StaffRoleID INT NOT NULL,
  StaffRoleName VARCHAR(50) NOT NULL DEFAULT '',
  CanPODocument TINYINT NOT NULL DEFAULT 0,
  CanApproveDocument TINYINT NOT NULL DEFAULT 0,
  CanCancelDocument TINYINT NOT NULL DEFAULT 0,
  PRIMARY KEY (StaffRoleID)
);

CREATE TABLE staffs (
  StaffID INT NOT NULL,
  StaffRoleID INT NOT NULL DEFAULT 0,
  StaffFirstName VARCHAR(50) NOT NULL DEFAULT '',
  StaffLastName VARCHAR(50) NOT NULL DEFAULT '',
  Deleted TINYINT NOT NULL DEFAULT 0,
  PRIMARY KEY (StaffID)
);

-- IPConnection and DatabaseName: where a branch reaches that shop's database (shop 1 is HQ).
CREATE TABLE shops (
  ShopID INT NOT NULL,
  ShopName VARCHAR(100) NOT NULL DEFAULT '',
  IPConnection VARCHAR(50) NOT NULL DEFAULT '',
  DatabaseName VARCHAR(50) NOT NULL DEFAULT '',
  Deleted TINYINT NOT NULL DEFAULT 0,
  PRIMARY KEY (ShopID)
);

CREATE TABLE staffroleinventory (
  StaffRoleID INT NOT NULL,
  ShopID INT NOT NULL,
  PRIMARY KEY (StaffRoleID, ShopID)
);

-- The program's settings: the VAT rate and the number formats.
CREATE TABLE programsetting (
  VATRate DECIMAL(5,2) NOT NULL DEFAULT 7,
  CurrencyFormat VARCHAR(20) NOT NULL DEFAULT '#,##0.00',
  MaterialQtyFormat VARCHAR(20) NOT NULL DEFAULT '#,##0.00',
  QtyFormat VARCHAR(20) NOT NULL DEFAULT '#,##0'
);

INSERT INTO programsetting (VATRate, CurrencyFormat, MaterialQtyFormat, QtyFormat) VALUES (7, '#,##0.00', '#,##0.00', '#,##0');

INSERT INTO documenttemplatesetting (DocumentTypeID, DocumentTypeName, DocumentTypeNameEN, UsePrice, MaxLenTemplateCode, RequestOnlineMode, ShowColumnBrand, AllowRowEditAtHQ, AllowRowEditAtBranch) VALUES
  (1, 'ใบสั่งซื้อ', 'Purchase Order', 1, 20, 0, 1, 1, 0),
  (12, 'ใบโอนวัตถุดิบกึ่งสำเร็จรูป', 'Prefinished Material Transfer', 0, 20, 0, 0, 1, 0),
  (17, 'ใบขอเบิกวัตถุดิบ', 'Material Request', 0, 20, 0, 0, 1, 1),
  (39, 'ใบสั่งซื้อตรงจากผู้จัดจำหน่าย', 'Direct Purchase Order', 1, 20, 0, 1, 1, 0),
  (1002, 'ใบขอเบิกวัตถุดิบจากสำนักงานใหญ่', 'Material Request to HQ', 0, 20, 1, 0, 1, 1);

INSERT INTO maxdocumentid (shopid, maxdocumentid) VALUES (1, 0);
