-- Schema of a new database (run by newDB when it creates a database file, and the template that
-- DBManager.CopyTable/UpdateTable take tables and columns from). Declared types give the CLR types the
-- data objects unbox: INT Int32, SMALLINT Int16, CURRENCY Decimal, REAL Single, DOUBLE Double,
-- BIT Boolean, DATETIME DateTime, TEXT String, BLOB Byte[]. A bill is deleted by deleting its master
-- row: the triggers at the end delete its detail rows.
CREATE TABLE Customers (CustomerID INTEGER PRIMARY KEY AUTOINCREMENT, CustomerCode TEXT DEFAULT '', CustomerName TEXT DEFAULT '', Address TEXT DEFAULT '', District TEXT DEFAULT '', Province TEXT DEFAULT '', PostCode TEXT DEFAULT '', PhoneNo TEXT DEFAULT '', FaxNo TEXT DEFAULT '', MobileNo TEXT DEFAULT '', CardID TEXT DEFAULT '', BranchNo TEXT DEFAULT '', BranchName TEXT DEFAULT '', CustomerTypeID INT DEFAULT 2, DateOfBirth DATETIME, UseDOB BIT DEFAULT 0);
CREATE TABLE Cars (CarID INTEGER PRIMARY KEY AUTOINCREMENT, CarRegistration TEXT DEFAULT '', Brand TEXT DEFAULT '', Model TEXT DEFAULT '', Color TEXT DEFAULT '', Province TEXT DEFAULT '', EngineNo TEXT DEFAULT '', ChassisNo TEXT DEFAULT '', CustomerID INT DEFAULT 0, Picture TEXT DEFAULT '');
CREATE TABLE CustomerTypes (CustomerTypeID INTEGER PRIMARY KEY AUTOINCREMENT, CustomerTypeName TEXT DEFAULT '', Credit INT DEFAULT 0, Discount INT DEFAULT 0, Remark TEXT DEFAULT '', UsedDiscountPromotion BIT DEFAULT 0);
CREATE TABLE DiscountPromotion (DiscountID INTEGER PRIMARY KEY AUTOINCREMENT, CustomerTypeID INT DEFAULT 0, ProductID INT DEFAULT 0, OrderQuantity REAL DEFAULT 0, OrderUnitPrice CURRENCY DEFAULT 0);
CREATE TABLE CustomerInvoiceMasters (BillID INTEGER PRIMARY KEY AUTOINCREMENT, SystemID INT DEFAULT 0, BillCode TEXT DEFAULT '', BillDate DATETIME, BillDueDate DATETIME, CustomerID INT DEFAULT 0, CustomerTypeID INT DEFAULT 0, NetPrice CURRENCY DEFAULT 0, Vat REAL DEFAULT 0, IsIncludeVat BIT DEFAULT 0, DiscountPrice CURRENCY DEFAULT 0, DiscountSign TEXT DEFAULT '', TotalPrice CURRENCY DEFAULT 0, TotalText TEXT DEFAULT '', Note TEXT DEFAULT '', BillStatusID INT DEFAULT 2, QuotationID INT DEFAULT 0, BillCodeReceipt TEXT DEFAULT '', ReceiptCarID INT DEFAULT 0);
CREATE TABLE CustomerInvoiceDetails (BillDetailID INTEGER PRIMARY KEY AUTOINCREMENT, BillID INT DEFAULT 0, ProductID INT DEFAULT 0, ProductCode TEXT DEFAULT '', ProductName TEXT DEFAULT '', Quantity REAL DEFAULT 0, UnitName TEXT DEFAULT '', Price CURRENCY DEFAULT 0, Discount TEXT DEFAULT '', DiscountPrice CURRENCY DEFAULT 0);
CREATE TABLE Receipts (ReceiptID INTEGER PRIMARY KEY AUTOINCREMENT, BillID INT DEFAULT 0, ReceiptCode TEXT DEFAULT '');
CREATE TABLE PaymentDetail (PaymentDetailID INTEGER PRIMARY KEY AUTOINCREMENT, BillID INT DEFAULT 0, BillType TEXT DEFAULT '', PaymentType TEXT DEFAULT '', Amount CURRENCY DEFAULT 0, CardID TEXT DEFAULT '', ChargePercent INT DEFAULT 0, BankName TEXT DEFAULT '', GrandTotal CURRENCY DEFAULT 0);
CREATE TABLE Banks (BankID INTEGER PRIMARY KEY AUTOINCREMENT, BankName TEXT DEFAULT '');
CREATE TABLE ServiceMasters (ServiceMasterID INTEGER PRIMARY KEY AUTOINCREMENT, CarID INT DEFAULT 0, Kilometers TEXT DEFAULT '', MechanicID INT DEFAULT 0, Bringer TEXT DEFAULT '', Assessor TEXT DEFAULT '', Auditor TEXT DEFAULT '', Recipient TEXT DEFAULT '', ReceiveDate DATETIME, CustomerInvoiceMasterID INT DEFAULT 0);
CREATE TABLE ServiceDetails (SDID INTEGER PRIMARY KEY AUTOINCREMENT, ServiceID INT DEFAULT 0, ServiceCode TEXT DEFAULT '', ServiceName TEXT DEFAULT '', Quantity REAL DEFAULT 0, Price CURRENCY DEFAULT 0, Discount TEXT DEFAULT '', DiscountPrice CURRENCY DEFAULT 0, ServiceMasterID INT DEFAULT 0);
CREATE TABLE Quotations (QuotationID INTEGER PRIMARY KEY AUTOINCREMENT, SystemID INT DEFAULT 0, QuotationCode TEXT DEFAULT '', QuotationDate DATETIME, ReceiveDate DATETIME, CarID INT DEFAULT 0, CustomerID INT DEFAULT 0, NetPrice CURRENCY DEFAULT 0, Bringer TEXT DEFAULT '', DiscountSign TEXT DEFAULT '', DiscountPrice CURRENCY DEFAULT 0, TotalPrice CURRENCY DEFAULT 0, Vat REAL DEFAULT 0, IsIncludeVat BIT DEFAULT 0, Assessor TEXT DEFAULT '', Auditor TEXT DEFAULT '', Recipient TEXT DEFAULT '', Note TEXT DEFAULT '', KiloMeter TEXT DEFAULT '');
CREATE TABLE QuotationDetails (QuotationDetailID INTEGER PRIMARY KEY AUTOINCREMENT, QuotationID INT DEFAULT 0, ProductServiceID INT DEFAULT 0, ProductServiceCode TEXT DEFAULT '', ProductServiceName TEXT DEFAULT '', Quantity REAL DEFAULT 0, UnitName TEXT DEFAULT '', Price CURRENCY DEFAULT 0, Discount TEXT DEFAULT '', DiscountPrice CURRENCY DEFAULT 0, ProductServiceStatus BIT DEFAULT 0);
CREATE TABLE SupplierInvoiceMasters (BillID INTEGER PRIMARY KEY AUTOINCREMENT, SupplierID INT DEFAULT 0, Vat SMALLINT DEFAULT 0, SystemID INT DEFAULT 0, BillCode TEXT DEFAULT '', NetPrice CURRENCY DEFAULT 0, TotalPrice CURRENCY DEFAULT 0, DiscountPrice CURRENCY DEFAULT 0, BillDate DATETIME, IsIncludeVat BIT DEFAULT 0, TotalText TEXT DEFAULT '', Note TEXT DEFAULT '', DiscountSign TEXT DEFAULT '');
CREATE TABLE SupplierInvoiceDetails (BillDetailID INTEGER PRIMARY KEY AUTOINCREMENT, BillID INT DEFAULT 0, ProductID INT DEFAULT 0, ProductCode TEXT DEFAULT '', ProductName TEXT DEFAULT '', Quantity REAL DEFAULT 0, UnitName TEXT DEFAULT '', Price CURRENCY DEFAULT 0, Discount TEXT DEFAULT '', DiscountPrice CURRENCY DEFAULT 0);
CREATE TABLE Suppliers (SupplierID INTEGER PRIMARY KEY AUTOINCREMENT, CompanyName TEXT DEFAULT '', ContactName TEXT DEFAULT '', Address TEXT DEFAULT '', District TEXT DEFAULT '', Province TEXT DEFAULT '', PostCode TEXT DEFAULT '', PhoneNo TEXT DEFAULT '', CardID TEXT DEFAULT '', BranchName TEXT DEFAULT '', BranchNo TEXT DEFAULT '');
CREATE TABLE Products (ProductID INTEGER PRIMARY KEY AUTOINCREMENT, ProductCode TEXT DEFAULT '', ProductName TEXT DEFAULT '', CategoryID INT DEFAULT 0, UnitPrice CURRENCY DEFAULT 0, UnitID INT DEFAULT 0, FloorsID INT DEFAULT 1, BuyPrice CURRENCY DEFAULT 0, UnitDiscount TEXT DEFAULT '', Picture TEXT DEFAULT '', MinLevel1 INT DEFAULT 0);
CREATE TABLE Categories (CategoryID INTEGER PRIMARY KEY AUTOINCREMENT, CategoryName TEXT DEFAULT '');
CREATE TABLE Units (UnitID INTEGER PRIMARY KEY AUTOINCREMENT, UnitName TEXT DEFAULT '');
CREATE TABLE Floors (FloorsID INTEGER PRIMARY KEY AUTOINCREMENT, FloorsName TEXT DEFAULT '');
CREATE TABLE Services (ServiceID INTEGER PRIMARY KEY AUTOINCREMENT, ServiceCode TEXT DEFAULT '', ServiceName TEXT DEFAULT '', ServicePrice CURRENCY DEFAULT 0, ServiceRemark TEXT DEFAULT '', ServiceDiscount TEXT DEFAULT '', ServiceCategoryID INT DEFAULT 0);
CREATE TABLE ServiceCategories (ServiceCategoryID INTEGER PRIMARY KEY AUTOINCREMENT, ServiceCategoryName TEXT DEFAULT '', ServiceCategoryRemark TEXT DEFAULT '');
CREATE TABLE Mechanics (MechanicID INTEGER PRIMARY KEY AUTOINCREMENT, MechanicName TEXT DEFAULT '', Address TEXT DEFAULT '', District TEXT DEFAULT '', Province TEXT DEFAULT '', PostCode TEXT DEFAULT '', PhoneNo TEXT DEFAULT '', FaxNo TEXT DEFAULT '', MobileNo TEXT DEFAULT '', CardID TEXT DEFAULT '', PositionID INT DEFAULT 1);
CREATE TABLE EmployeePosition (PositionID INTEGER PRIMARY KEY AUTOINCREMENT, PositionName TEXT DEFAULT '');
CREATE TABLE Fault (FaultID INTEGER PRIMARY KEY AUTOINCREMENT, FaultCode TEXT DEFAULT '', FaultName TEXT DEFAULT '', Remark TEXT DEFAULT '', IsRoutine BIT DEFAULT 0);
CREATE TABLE ReceiptCar (BillID INTEGER PRIMARY KEY AUTOINCREMENT, BillCode TEXT DEFAULT '', BillDate DATETIME, CarID INT DEFAULT 0, DateRepair DATETIME, DateReceipt DATETIME, KiloRepair TEXT DEFAULT '', KiloReceipt TEXT DEFAULT '', MechanicID INT DEFAULT 0, Remark TEXT DEFAULT '');
CREATE TABLE ReceiptCarDetail (ReceiptCarDetailID INTEGER PRIMARY KEY AUTOINCREMENT, FaultID INT DEFAULT 0, BillID INT DEFAULT 0, IsRoutine BIT DEFAULT 0, FaultName TEXT DEFAULT '', Remark TEXT DEFAULT '');
CREATE TABLE Adjust_Stocks (BillID INTEGER PRIMARY KEY AUTOINCREMENT, BillCode TEXT DEFAULT '', BillDate DATETIME, EmployeeCheckerID INT DEFAULT 0, BillStatusID INT DEFAULT 1, Remark TEXT DEFAULT '');
CREATE TABLE Adjust_StockDetails (BillDetailID INTEGER PRIMARY KEY AUTOINCREMENT, BillID INT DEFAULT 0, ProductID INT DEFAULT 0, ProductCode TEXT DEFAULT '', ProductName TEXT DEFAULT '', UnitPrice CURRENCY DEFAULT 0, Quantity DOUBLE DEFAULT 0, UnitName TEXT DEFAULT '', ProductType TEXT DEFAULT '', AdjustType INT DEFAULT 0);
CREATE TABLE CashDrawers (ID INTEGER PRIMARY KEY AUTOINCREMENT, CashDate DATETIME, Status TEXT DEFAULT '', Cost CURRENCY DEFAULT 0, Staff TEXT DEFAULT '', BillID INT DEFAULT 0, GrandTotal CURRENCY DEFAULT 0, RefDocTypeID INT DEFAULT 0, PosName TEXT DEFAULT '', Comment TEXT DEFAULT '');
CREATE TABLE Images (ImageID INTEGER PRIMARY KEY AUTOINCREMENT, DataID INT DEFAULT 0, TypeName TEXT DEFAULT '', Image BLOB);
CREATE TABLE LineNotify (NotifyID INT PRIMARY KEY, NotifyName TEXT DEFAULT '', NotifyEngName TEXT DEFAULT '', ParentID INT DEFAULT 0, IsUse BIT DEFAULT 0);
CREATE TABLE System_Setting (ID INTEGER PRIMARY KEY AUTOINCREMENT, CompanyName TEXT DEFAULT '', CompanyAddress TEXT DEFAULT '', Phone TEXT DEFAULT '', Fax TEXT DEFAULT '', Logo BLOB, TaxID TEXT DEFAULT '', BranchNo TEXT DEFAULT '', BranchName TEXT DEFAULT '', VatRate INT DEFAULT 7, IsIncludeVat BIT DEFAULT 0, AutoSearch BIT DEFAULT 1, SavePicturePath TEXT DEFAULT '', UserID INT DEFAULT 1, IsSelected BIT DEFAULT 0, IsAlertArrears BIT DEFAULT 0, LineNotifyType INT DEFAULT 1, PromptPayType INT DEFAULT 1, PromptPayNo TEXT DEFAULT '', IsUsedPromptPay BIT DEFAULT 0);
CREATE TABLE System_Document (SettingID INT PRIMARY KEY, Prefix TEXT DEFAULT '', AutoCode BIT DEFAULT 1, AutoFormat INT DEFAULT 3, PaperSize INT DEFAULT 1, PrintDefault BIT DEFAULT 0, PrintPreview BIT DEFAULT 1, PrinterName TEXT DEFAULT '', MarginTop INT DEFAULT 0, MarginLeft INT DEFAULT 0, MarginRight INT DEFAULT 0, MarginBottom INT DEFAULT 0, CopyNumber INT DEFAULT 1, PrintLogo BIT DEFAULT 1, HeaderBill TEXT DEFAULT '', FooterBill TEXT DEFAULT '');
CREATE TABLE System_Bill (SystemID INT PRIMARY KEY, OrderByProduct BIT DEFAULT 0, IsShowProductCode BIT DEFAULT 1, IsEnglishPrint BIT DEFAULT 0);
CREATE TABLE TransferDB_Title (TitleID INTEGER PRIMARY KEY AUTOINCREMENT, TitleName TEXT DEFAULT '', Description TEXT DEFAULT '', ParentTitleID INT DEFAULT 0, RelatedTableID INT DEFAULT 0);
CREATE TABLE TransferDB_Table (TableID INTEGER PRIMARY KEY AUTOINCREMENT, TableName TEXT DEFAULT '');
CREATE TABLE TransferDB_Details (TitleID INT, TableID INT, PRIMARY KEY (TitleID, TableID));
CREATE TABLE Versions (Version TEXT DEFAULT '', UpdateDate DATETIME);
CREATE TABLE Stock_MoveIns (MoveInID INTEGER PRIMARY KEY AUTOINCREMENT, ProductUnitID INT DEFAULT 0, MoveInQuantity DOUBLE DEFAULT 0, MoveInRemain DOUBLE DEFAULT 0, MoveInProductUnitCost CURRENCY DEFAULT 0, MoveInReferenceDocID INT DEFAULT 0, MoveInReferenceDocType INT DEFAULT 0, MoveInUpdateDate DATETIME);
CREATE TABLE Stock_MoveOuts (MoveOutID INTEGER PRIMARY KEY AUTOINCREMENT, MoveInID INT DEFAULT 0, ProductUnitID INT DEFAULT 0, MoveOutQuantity DOUBLE DEFAULT 0, MoveOutProductUnitCost CURRENCY DEFAULT 0, MoveOutReferenceDocNo INT DEFAULT 0, MoveOutReferenceDocType INT DEFAULT 0, MoveOutUpDateDate DATETIME);
CREATE TABLE DBCleanHistory (DBCleanHistoryID INTEGER PRIMARY KEY AUTOINCREMENT, DBCleanHistoryRefID INT DEFAULT 0, BillType INT DEFAULT 0, CleanDate DATETIME);
CREATE TABLE Users (UserID INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT DEFAULT '', Password TEXT DEFAULT '', FirstName TEXT DEFAULT '', LastName TEXT DEFAULT '', GroupID INT DEFAULT 0, LineToken TEXT DEFAULT '', LineUserID TEXT DEFAULT '');
CREATE TABLE UserGroups (GroupID INTEGER PRIMARY KEY AUTOINCREMENT, GroupName TEXT DEFAULT '');
CREATE TABLE GroupPermission (GroupID INT, CodeID INT, Allow BIT DEFAULT 0, PRIMARY KEY (GroupID, CodeID));
CREATE TABLE PermissionCode (CodeID INT PRIMARY KEY, CodeName TEXT DEFAULT '');

CREATE TRIGGER CustomerInvoiceMasters_Delete AFTER DELETE ON CustomerInvoiceMasters BEGIN DELETE FROM CustomerInvoiceDetails WHERE BillID = old.BillID; DELETE FROM ServiceMasters WHERE CustomerInvoiceMasterID = old.BillID; END;
CREATE TRIGGER ServiceMasters_Delete AFTER DELETE ON ServiceMasters BEGIN DELETE FROM ServiceDetails WHERE ServiceMasterID = old.ServiceMasterID; END;
CREATE TRIGGER Quotations_Delete AFTER DELETE ON Quotations BEGIN DELETE FROM QuotationDetails WHERE QuotationID = old.QuotationID; END;
CREATE TRIGGER SupplierInvoiceMasters_Delete AFTER DELETE ON SupplierInvoiceMasters BEGIN DELETE FROM SupplierInvoiceDetails WHERE BillID = old.BillID; END;
CREATE TRIGGER Adjust_Stocks_Delete AFTER DELETE ON Adjust_Stocks BEGIN DELETE FROM Adjust_StockDetails WHERE BillID = old.BillID; END;
CREATE TRIGGER ReceiptCar_Delete AFTER DELETE ON ReceiptCar BEGIN DELETE FROM ReceiptCarDetail WHERE BillID = old.BillID; END;

INSERT INTO Versions (Version, UpdateDate) VALUES ('4.0', '2025-08-21 00:00:00');
INSERT INTO System_Setting (ID, CompanyName, IsSelected) VALUES (1, 'บริษัท ตัวอย่าง จำกัด', 1);
-- SettingID = App.Setting.eDocument: ซื้อ, ขาย, ใบเสร็จ, ใบกำกับภาษี, ใบเสนอราคา, บริการ, ปรับสต๊อก, ใบเบิก, ใบรับรถ
INSERT INTO System_Document (SettingID, Prefix, PaperSize) VALUES (0, 'PO', 2), (1, 'IV', 2), (2, 'RE', 1), (3, 'TX', 2), (4, 'QT', 2), (5, 'SV', 2), (6, 'AJ', 2), (7, 'RQ', 2), (8, 'RC', 2);
INSERT INTO System_Bill (SystemID) VALUES (0), (1), (2), (3), (4), (5), (6), (7), (8);
INSERT INTO LineNotify (NotifyID, NotifyName, NotifyEngName, ParentID, IsUse) VALUES (1, 'แจ้งเตือนผ่าน LINE', 'LINE Notify', 0, 0), (2, 'เปลี่ยนแปลงสินค้า', 'Change Product', 1, 0), (3, 'เปลี่ยนแปลงบิล', 'Change Bill', 1, 0), (4, 'เปลี่ยนแปลงลิ้นชักเก็บเงิน', 'Change Cash Drawer', 1, 0), (201, 'สินค้า', 'Product', 2, 0), (202, 'สินค้าต่ำกว่าจุดสั่งซื้อ', 'Low Product', 2, 0), (301, 'บิลขาย', 'Sale', 3, 0), (302, 'บิลบริการ', 'Service', 3, 0), (303, 'ปรับสต๊อก', 'Adjust Stock', 3, 0);
INSERT INTO CustomerTypes (CustomerTypeID, CustomerTypeName, Remark) VALUES (1, 'S_SYSTEM_CODE', 'ใช้โดยระบบ'), (2, 'ลูกค้าทั่วไป', '');
INSERT INTO Customers (CustomerName, BranchNo, CustomerTypeID) VALUES ('เงินสด', '0', 2);
INSERT INTO Floors (FloorsID, FloorsName) VALUES (1, 'ทั่วไป');
INSERT INTO EmployeePosition (PositionID, PositionName) VALUES (1, 'ช่าง'), (2, 'ช่างรับรถ');
INSERT INTO Banks (BankName) VALUES ('ธนาคารกรุงเทพ'), ('ธนาคารกสิกรไทย'), ('ธนาคารกรุงไทย'), ('ธนาคารไทยพาณิชย์'), ('ธนาคารกรุงศรีอยุธยา'), ('ธนาคารทหารไทยธนชาต'), ('ธนาคารออมสิน');
INSERT INTO UserGroups (GroupID, GroupName) VALUES (1, 'ผู้ดูแลระบบ');
INSERT INTO Users (UserID, UserName, Password, FirstName, LastName, GroupID) VALUES (1, 'admin', 'admin', 'ผู้ดูแลระบบ', '', 1);
INSERT INTO PermissionCode (CodeID, CodeName) VALUES (1, 'บิล'), (2, 'บิลซื้อ'), (3, 'บิลขาย'), (4, 'ใบเสนอราคา'), (5, 'บิลบริการ'), (30, 'ปรับสต๊อก'), (32, 'ใบรับรถ'),
 (110, 'แก้ไขบิล'), (6, 'แก้ไขบิลซื้อ'), (7, 'แก้ไขบิลขาย'), (8, 'แก้ไขใบเสนอราคา'), (9, 'แก้ไขบิลบริการ'), (31, 'แก้ไขใบปรับสต๊อก'), (33, 'แก้ไขใบรับรถ'),
 (120, 'ลบบิล'), (1201, 'ลบบิลซื้อ'), (1202, 'ลบบิลขาย'), (1203, 'ลบใบเสนอราคา'), (1204, 'ลบบิลบริการ'), (1205, 'ลบใบปรับสต๊อก'), (1206, 'ลบใบรับรถ'),
 (41, 'รายการบิลซื้อ'), (42, 'รายการบิลขาย'), (43, 'รายการใบเสนอราคา'), (44, 'รายการบิลบริการ'), (45, 'รายการปรับสต๊อก'), (46, 'รายการใบรับรถ'),
 (130, 'แก้ไขสินค้า'), (10, 'สินค้า'), (11, 'ลูกค้าและผู้จำหน่าย'), (12, 'รายงาน'), (13, 'รายงานทั่วไป'), (14, 'รายงานสรุป'), (15, 'รายงานวิเคราะห์'), (16, 'รายงานประวัติ'), (18, 'กราฟ'),
 (19, 'ตั้งค่าระบบ'), (21, 'ข้อมูลบริษัท'), (22, 'รูปแบบเอกสาร'), (23, 'ผู้ใช้และสิทธิ์'), (24, 'ตั้งค่าบิล'), (20, 'ฐานข้อมูล'), (201, 'สร้างฐานข้อมูล'), (202, 'สำรองฐานข้อมูล'), (203, 'ล้างฐานข้อมูล'), (204, 'เชื่อมต่อฐานข้อมูล'),
 (34, 'พิมพ์ใบเบิก'), (140, 'แจ้งเตือน LINE'), (1401, 'แจ้งเตือนสินค้า'), (1402, 'แจ้งเตือนบิล'), (1403, 'แจ้งเตือนลิ้นชักเก็บเงิน'), (821, 'พร้อมเพย์');
INSERT INTO GroupPermission (GroupID, CodeID, Allow) SELECT 1, CodeID, 1 FROM PermissionCode;
-- Transfer from the older version (CarService.C.DB.Transfer.Manager): tables in copy order (master before detail),
-- the titles the user picks (RelatedTableID = the title's main table) and every table each title copies.
INSERT INTO TransferDB_Table (TableID, TableName) VALUES (1, 'Categories'), (2, 'Units'), (3, 'Floors'), (4, 'Products'), (5, 'Stock_MoveIns'), (6, 'Stock_MoveOuts'),
 (7, 'CustomerTypes'), (8, 'Customers'), (9, 'DiscountPromotion'), (10, 'Cars'), (11, 'Suppliers'), (12, 'EmployeePosition'), (13, 'Mechanics'), (14, 'ServiceCategories'),
 (15, 'Services'), (16, 'Fault'), (17, 'CustomerInvoiceMasters'), (18, 'CustomerInvoiceDetails'), (19, 'Receipts'), (20, 'PaymentDetail'), (21, 'ServiceMasters'),
 (22, 'ServiceDetails'), (23, 'SupplierInvoiceMasters'), (24, 'SupplierInvoiceDetails'), (25, 'Quotations'), (26, 'QuotationDetails'), (27, 'Adjust_Stocks'),
 (28, 'Adjust_StockDetails'), (29, 'ReceiptCar'), (30, 'ReceiptCarDetail');
INSERT INTO TransferDB_Title (TitleID, TitleName, Description, ParentTitleID, RelatedTableID) VALUES
 (1, 'สินค้า', 'สินค้า หมวดสินค้า หน่วย ชั้นวาง และสต๊อก', 0, 4), (2, 'ลูกค้า', 'ลูกค้า ประเภทลูกค้า ส่วนลดตามประเภท และรถของลูกค้า', 0, 8),
 (3, 'ผู้จำหน่าย', 'ผู้จำหน่าย', 0, 11), (4, 'ช่าง', 'ช่างและตำแหน่ง', 0, 13), (5, 'บริการ', 'บริการและหมวดบริการ', 0, 15), (6, 'อาการเสีย', 'อาการเสียของรถ', 0, 16),
 (7, 'บิลขาย', 'บิลขาย ใบกำกับภาษี และการชำระเงิน', 0, 17), (8, 'บิลบริการ', 'บิลบริการ พร้อมรายการบริการ', 0, 21), (9, 'บิลซื้อ', 'บิลซื้อสินค้า', 0, 23),
 (10, 'ใบเสนอราคา', 'ใบเสนอราคา', 0, 25), (11, 'ปรับสต๊อก', 'ใบปรับสต๊อก', 0, 27), (12, 'ใบรับรถ', 'ใบรับรถและอาการเสีย', 0, 29);
INSERT INTO TransferDB_Details (TitleID, TableID) VALUES (1, 1), (1, 2), (1, 3), (1, 4), (1, 5), (1, 6), (2, 7), (2, 8), (2, 9), (2, 10), (3, 11), (4, 12), (4, 13),
 (5, 14), (5, 15), (6, 16), (7, 17), (7, 18), (7, 19), (7, 20), (7, 4), (7, 8), (8, 17), (8, 18), (8, 19), (8, 20), (8, 21), (8, 22), (8, 4), (8, 8), (8, 10), (8, 13), (8, 15),
 (9, 23), (9, 24), (9, 4), (9, 11), (10, 25), (10, 26), (10, 8), (10, 10), (11, 27), (11, 28), (11, 4), (12, 29), (12, 30), (12, 10), (12, 13), (12, 16);
