-- Stand-in for SQL Server written for this project: a little data for a new "Vis" database.

-- the company; PostPay is the date from which vouchers may be posted
INSERT INTO tblCompInfo (CompID, ANa, ENa, TaxNum, Address, Phone, Email, IsMain, PostPay) VALUES
 (1, 'شركة سيرينيا التجارية', 'Syrenia Trading Co.', '300000000000003', 'Riyadh, King Fahd Road', '011 000 0000', 'info@syrenia.example', 1, '2024-01-01 00:00:00.000');

-- one user of the Vis program: admin / 1234
INSERT INTO tblUsers (UID, ANa, ENa, Password, BranchID, ExpDate, IsMain, Opt1, Opt2, Opt3, Opt4, Email, Phone, Aid) VALUES
 (1, 'المدير', 'admin', '1234', 1, NULL, 1, 0, 0, 0, 0, 'admin@syrenia.example', '0500000000', 1);

-- chart of accounts (Atype 1: takes entries)
INSERT INTO tblAccounts (Aid, Ano, ANa, ENa, Debt, Credit, Atype) VALUES
 (1,  '1101',   'الصندوق',              'Cash Box',             0, 0, 1),
 (2,  '1102',   'البنك',                'Bank',                 0, 0, 1),
 (3,  '120101', 'عميل نقدي',            'Cash Customer',        0, 0, 1),
 (4,  '120102', 'مؤسسة النور التجارية', 'Al Noor Trading',      0, 0, 1),
 (5,  '120103', 'مقهى السماء الزرقاء',  'Blue Sky Cafe',        0, 0, 1),
 (6,  '4101',   'المبيعات',             'Sales',                0, 0, 1),
 (7,  '4102',   'مردودات المبيعات',     'Sales Returns',        0, 0, 1),
 (8,  '2201',   'ضريبة القيمة المضافة', 'Output VAT',           0, 0, 1),
 (9,  '5101',   'تكلفة المبيعات',       'Cost of Goods Sold',   0, 0, 1),
 (10, '1301',   'المخزون',              'Inventory',            0, 0, 1),
 (11, '1103',   'الشبكة',               'Card (Visa)',          0, 0, 1),
 (12, '2101',   'مورد أغذية الخليج',    'Gulf Foods Supply',    0, 0, 1),
 (13, '1',      'الأصول',               'Assets',               0, 0, 0);

INSERT INTO tblAccDef (AID, ANa, Note, BranchId) VALUES
 (1, 'الصندوق',              'Cash box of the point of sale', 1),
 (2, 'البنك',                'Bank transfers', 1),
 (6, 'المبيعات',             'Sales', 1),
 (8, 'ضريبة القيمة المضافة', 'Output VAT 15%', 1);

-- currencies
INSERT INTO tblCList (CID, ANa, ENa, Code, SubNa, SubCnt, Price, IsMain, IsLocal, SANa, SENa, SubEa) VALUES
 (1, 'ريال سعودي',   'Saudi Riyal', 'SAR', 'هللة', 100, 1,    1, 1, 'ر.س', 'SR',  'Halala'),
 (2, 'دولار أمريكي', 'US Dollar',   'USD', 'سنت',  100, 3.75, 0, 0, '$',   'USD', 'Cent');

-- customers (MType 1) and a supplier (MType 2)
INSERT INTO tblCustSupp (MID, Code, ANa, ENa, MNo, TaxNum, EMail, AID, MType, Bonus) VALUES
 (1, 'C001', 'عميل نقدي',            'Cash Customer',   '0500000001', '',                NULL,                     3,  1, 0),
 (2, 'C002', 'مؤسسة النور التجارية', 'Al Noor Trading', '0500000002', '300123456700003', 'sales@alnoor.example',   4,  1, 0),
 (3, 'C003', 'مقهى السماء الزرقاء',  'Blue Sky Cafe',   '0500000003', '310987654300003', 'orders@bluesky.example', 5,  1, 0),
 (4, 'S001', 'مورد أغذية الخليج',    'Gulf Foods Supply', '0500000004', '300555555500003', NULL,                  12, 2, 0);

-- categories, classes, units
INSERT INTO tblMatCategory (CATID, ANa, ENa, CATPID, IsCat) VALUES
 (1, 'مشروبات',     'Beverages', 0, 1),
 (2, 'وجبات خفيفة', 'Snacks',    0, 1),
 (3, 'ألبان',       'Dairy',     0, 1);

INSERT INTO tblMatClass (CLAID, ANa, ENa, Opt1, Opt2) VALUES
 (1, 'عام', 'General', 0, 0);

INSERT INTO tblUnits (UID, ANa, ENa) VALUES
 (1, 'حبة',   'Piece'),
 (2, 'كرتون', 'Carton'),
 (3, 'عبوة',  'Bottle');

-- items: code, names, category, unit (UID) and larger unit (UID2 holding CU2 pieces), VAT 15%;
-- the carton of items 1 and 2 has its own barcode (Code2) and price (PCode2)
INSERT INTO tblMats (MID, Code, ANa, ENa, Note, CATID, CLAID, UID, UID2, CU2, CH, TaxRate, TaxRate2, TaxKind, TaxKind2,
                     Opt1, Opt2, WIDin, WIDout, SaleDis, Balance, Code2, PCode2, QtyCode2, NCode2) VALUES
 (1, '1001', 'مياه معدنية 330 مل', 'Mineral Water 330ml', 'Still water, 330 ml bottle', 1, 1, 1, 2, 24, 0, 15, 0, 1, 0, 0, 0, 1, 1, 0, 240, '6281000000028', 20.00, 24, 'Carton'),
 (2, '1002', 'مشروب غازي علبة',    'Cola Can 355ml',      'Soft drink, 355 ml can',     1, 1, 1, 2, 24, 0, 15, 0, 1, 0, 0, 0, 1, 1, 0, 120, '6281000000035', 55.00, 24, 'Carton'),
 (3, '1003', 'رقائق البطاطس',      'Potato Chips 50g',    'Salted potato chips',        2, 1, 1, 0, 0,  0, 15, 0, 1, 0, 0, 0, 1, 1, 0, 80,  NULL, NULL, NULL, NULL),
 (4, '1004', 'شوكولاتة بالحليب',   'Milk Chocolate Bar',  'Milk chocolate, 45 g',       2, 1, 1, 0, 0,  0, 15, 0, 1, 0, 0, 0, 1, 1, 0, 60,  NULL, NULL, NULL, NULL),
 (5, '1005', 'حليب طازج 1 لتر',    'Fresh Milk 1L',       'Full-fat fresh milk',        3, 1, 3, 0, 0,  0, 15, 0, 1, 0, 0, 0, 1, 1, 0, 40,  NULL, NULL, NULL, NULL);

-- price levels: Price1 purchase cost, Price2 wholesale, Price3 half-wholesale, Price4 retail (the sale price)
INSERT INTO tblMatPrices (MID, Price1, Price2, Price3, Price4, Price5, Price6, Price7, Price8, Price9, Price10, Price11, Price12) VALUES
 (1, 0.60, 0.85, 0.90, 1.00, 1.00, 1.00, 1.00, 1.00, 1.00, 1.00, 1.00, 1.00),
 (2, 1.50, 2.20, 2.30, 2.50, 2.50, 2.50, 2.50, 2.50, 2.50, 2.50, 2.50, 2.50),
 (3, 1.80, 2.60, 2.80, 3.00, 3.00, 3.00, 3.00, 3.00, 3.00, 3.00, 3.00, 3.00),
 (4, 2.70, 3.90, 4.20, 4.50, 4.50, 4.50, 4.50, 4.50, 4.50, 4.50, 4.50, 4.50),
 (5, 4.20, 5.40, 5.70, 6.00, 6.00, 6.00, 6.00, 6.00, 6.00, 6.00, 6.00, 6.00);

INSERT INTO tblMatBalance (MID, WID, Balance, FBalance, ExpDate, Ord, LastQuant, LastDate, LastPrice, Lic) VALUES
 (1, 1, 240, 0, NULL, 1, 240, '2025-01-05 00:00:00.000', 0.60, 0),
 (2, 1, 120, 0, NULL, 1, 120, '2025-01-05 00:00:00.000', 1.50, 0),
 (3, 1, 80,  0, NULL, 1, 80,  '2025-01-05 00:00:00.000', 1.80, 0),
 (4, 1, 60,  0, NULL, 1, 60,  '2025-01-05 00:00:00.000', 2.70, 0),
 (5, 1, 40,  0, NULL, 1, 40,  '2025-01-05 00:00:00.000', 4.20, 0);

-- invoice properties: ZPRID 1 is the sale invoice (TP 22) that visServerInfo.GetSalePropId names
INSERT INTO tblPropInvoice (PRID, ZPRID, PRnum, ANa, ENa, SANa, SENa, Book, Fnum, CID, TP, Price, WID, SName, DName,
                            Opt1, Opt2, AIDmat, AIDdis, AIDcost, AIDinv, AIDsale, AIDpurchase, AIDtax, TaxID, TaxRate,
                            AIDpay, AIDBank, AIDVisa, MatAcc1, MatAcc2, MatAcc3, MatAcc4, MatAcc5, MatAcc6, BranchID, WithTax) VALUES
 (1, 1, '1', 'فاتورة مبيعات', 'Sales Invoice',    'مبيعات', 'Sales',    'A', '1', 1, 22, 0, 1, 'الصندوق', 'المبيعات',
  0, 0, 10, 6, 9, 10, 6, 10, 8, 1, 15, 1, 2, 11, 10, 10, 6, 7, 10, 9, 1, 1),
 (2, 2, '2', 'مرتجع مبيعات',  'Sales Return',     'مرتجع',  'Return',   'R', '1', 1, 23, 0, 1, 'المبيعات', 'الصندوق',
  0, 0, 10, 7, 9, 10, 7, 10, 8, 1, 15, 1, 2, 11, 10, 10, 6, 7, 10, 9, 1, 1),
 (3, 3, '3', 'فاتورة مشتريات', 'Purchase Invoice', 'مشتريات', 'Purchase', 'P', '1', 1, 20, 0, 1, 'المخزون', 'الصندوق',
  0, 0, 10, 6, 9, 10, 6, 10, 8, 1, 15, 1, 2, 11, 10, 10, 6, 7, 10, 9, 1, 1);

-- order properties: Tp 36 is the sale order
INSERT INTO tblPropOrders (PRID, ZPRID, ANa, ENa, Tp) VALUES
 (1, 1, 'طلب مبيعات', 'Sales Order', 36);

-- voucher properties: TP 2 receipt voucher, TP 1 payment voucher
INSERT INTO tblPropEntry (PRID, ZPRID, PRnum, ANa, ENa, SANa, SENa, Book, TP, Ord, Opt1, Opt2, Fld1, Fld2,
                          AIDdis, AIDadd, AIDbox, AIDcost, Fnum, CID, IsMain, ProjID, UserID, Note, AIDEx, AIDExCom, rptFile, BranchID) VALUES
 (1, 1, '1', 'سند قبض', 'Receipt Voucher', 'قبض', 'Receipt', 'RV', 2, 1, 0, 0, 0, 0, 0, 0, 1, 0, '1', 1, 1, 0, 0, 'Money received from a customer', 0, 0, NULL, 1),
 (2, 2, '2', 'سند صرف', 'Payment Voucher', 'صرف', 'Payment', 'PV', 1, 2, 0, 0, 0, 0, 0, 0, 1, 0, '1', 1, 0, 0, 0, 'Money paid out of the cash box', 0, 0, NULL, 1);
