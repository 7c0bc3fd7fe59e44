-- Stand-in for SQL Server written for this project: the "Vis" tables and columns that the visDbase statements name.
-- Types are SQL Server's names; the stand-in's reader hands out values of the matching .NET types.
-- Text columns compare without regard to case, as under SQL Server's default collation;
-- datetime columns compare as dates (collation VISDATE, which the stand-in defines), whichever way the date is written.

-- users of the Vis program (visDbase.LoginVouchers.cs Login)
CREATE TABLE tblUsers (
    UID INTEGER PRIMARY KEY AUTOINCREMENT,
    ANa nvarchar(100) COLLATE NOCASE,
    ENa nvarchar(100) COLLATE NOCASE,
    Password nvarchar(100) COLLATE NOCASE,
    BranchID int DEFAULT 0,
    ExpDate datetime COLLATE VISDATE,
    IsMain int DEFAULT 0,
    Opt1 bigint DEFAULT 0,
    Opt2 bigint DEFAULT 0,
    Opt3 bigint DEFAULT 0,
    Opt4 bigint DEFAULT 0,
    Email nvarchar(100) COLLATE NOCASE,
    Phone nvarchar(50) COLLATE NOCASE,
    Aid int DEFAULT 0
);

-- the company (visDbase.LoginVouchers.cs AddVoucherAsync reads PostPay of the main row)
CREATE TABLE tblCompInfo (
    CompID INTEGER PRIMARY KEY AUTOINCREMENT,
    ANa nvarchar(200) COLLATE NOCASE,
    ENa nvarchar(200) COLLATE NOCASE,
    TaxNum nvarchar(50) COLLATE NOCASE,
    Address nvarchar(200) COLLATE NOCASE,
    Phone nvarchar(50) COLLATE NOCASE,
    Email nvarchar(100) COLLATE NOCASE,
    IsMain int DEFAULT 0,
    PostPay datetime COLLATE VISDATE
);

-- item categories (IsCat = 1) and item classes
CREATE TABLE tblMatCategory (
    CATID INTEGER PRIMARY KEY AUTOINCREMENT,
    ANa nvarchar(100) COLLATE NOCASE,
    ENa nvarchar(100) COLLATE NOCASE,
    CATPID int DEFAULT 0,
    IsCat int DEFAULT 1
);

CREATE TABLE tblMatClass (
    CLAID INTEGER PRIMARY KEY AUTOINCREMENT,
    ANa nvarchar(100) COLLATE NOCASE,
    ENa nvarchar(100) COLLATE NOCASE,
    Opt1 int DEFAULT 0,
    Opt2 int DEFAULT 0
);

CREATE TABLE tblUnits (
    UID INTEGER PRIMARY KEY AUTOINCREMENT,
    ANa nvarchar(50) COLLATE NOCASE,
    ENa nvarchar(50) COLLATE NOCASE
);

-- items: Code is the item code; Code2..Code16 are further barcodes, each with its price (PCode),
-- quantity in the base unit (QtyCode) and unit name (NCode)
CREATE TABLE tblMats (
    MID INTEGER PRIMARY KEY AUTOINCREMENT,
    Code nvarchar(50) COLLATE NOCASE,
    ANa nvarchar(200) COLLATE NOCASE,
    ENa nvarchar(200) COLLATE NOCASE,
    Note nvarchar(400) COLLATE NOCASE,
    CATID int DEFAULT 0,
    CLAID int DEFAULT 0,
    UID int DEFAULT 0,
    UID2 int DEFAULT 0,
    CU2 float DEFAULT 0,
    CH float DEFAULT 0,
    TaxRate float DEFAULT 0,
    TaxRate2 float DEFAULT 0,
    TaxKind int DEFAULT 0,
    TaxKind2 int DEFAULT 0,
    Opt1 int DEFAULT 0,
    Opt2 int DEFAULT 0,
    WIDin int DEFAULT 0,
    WIDout int DEFAULT 0,
    SaleDis float DEFAULT 0,
    Balance float DEFAULT 0,
    Code2 nvarchar(50) COLLATE NOCASE, PCode2 float, QtyCode2 float, NCode2 nvarchar(50) COLLATE NOCASE,
    Code3 nvarchar(50) COLLATE NOCASE, PCode3 float, QtyCode3 float, NCode3 nvarchar(50) COLLATE NOCASE,
    Code4 nvarchar(50) COLLATE NOCASE, PCode4 float, QtyCode4 float, NCode4 nvarchar(50) COLLATE NOCASE,
    Code5 nvarchar(50) COLLATE NOCASE, PCode5 float, QtyCode5 float, NCode5 nvarchar(50) COLLATE NOCASE,
    Code6 nvarchar(50) COLLATE NOCASE, PCode6 float, QtyCode6 float, NCode6 nvarchar(50) COLLATE NOCASE,
    Code7 nvarchar(50) COLLATE NOCASE, PCode7 float, QtyCode7 float, NCode7 nvarchar(50) COLLATE NOCASE,
    Code8 nvarchar(50) COLLATE NOCASE, PCode8 float, QtyCode8 float, NCode8 nvarchar(50) COLLATE NOCASE,
    Code9 nvarchar(50) COLLATE NOCASE, PCode9 float, QtyCode9 float, NCode9 nvarchar(50) COLLATE NOCASE,
    Code10 nvarchar(50) COLLATE NOCASE, PCode10 float, QtyCode10 float, NCode10 nvarchar(50) COLLATE NOCASE,
    Code11 nvarchar(50) COLLATE NOCASE, PCode11 float, QtyCode11 float, NCode11 nvarchar(50) COLLATE NOCASE,
    Code12 nvarchar(50) COLLATE NOCASE, PCode12 float, QtyCode12 float, NCode12 nvarchar(50) COLLATE NOCASE,
    Code13 nvarchar(50) COLLATE NOCASE, PCode13 float, QtyCode13 float, NCode13 nvarchar(50) COLLATE NOCASE,
    Code14 nvarchar(50) COLLATE NOCASE, PCode14 float, QtyCode14 float, NCode14 nvarchar(50) COLLATE NOCASE,
    Code15 nvarchar(50) COLLATE NOCASE, PCode15 float, QtyCode15 float, NCode15 nvarchar(50) COLLATE NOCASE,
    Code16 nvarchar(50) COLLATE NOCASE, PCode16 float, QtyCode16 float, NCode16 nvarchar(50) COLLATE NOCASE
);

-- the twelve price levels of an item; the sale property's Opt2 picks one (0: Price4)
CREATE TABLE tblMatPrices (
    MID int PRIMARY KEY,
    Price1 float DEFAULT 0, Price2 float DEFAULT 0, Price3 float DEFAULT 0, Price4 float DEFAULT 0,
    Price5 float DEFAULT 0, Price6 float DEFAULT 0, Price7 float DEFAULT 0, Price8 float DEFAULT 0,
    Price9 float DEFAULT 0, Price10 float DEFAULT 0, Price11 float DEFAULT 0, Price12 float DEFAULT 0
);

-- stock per item and warehouse
CREATE TABLE tblMatBalance (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    MID int,
    WID int,
    Balance float DEFAULT 0,
    FBalance float DEFAULT 0,
    ExpDate datetime COLLATE VISDATE,
    Ord int DEFAULT 0,
    LastQuant float DEFAULT 0,
    LastDate datetime COLLATE VISDATE,
    LastPrice float DEFAULT 0,
    Lic int DEFAULT 0
);

-- stock per item, warehouse and expiry date
CREATE TABLE tblMatExpBalance (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Tp int DEFAULT 0,
    Lic int DEFAULT 0,
    MID int,
    WID int,
    ExpDate datetime COLLATE VISDATE,
    FExpDate datetime COLLATE VISDATE,
    BIn float DEFAULT 0,
    BOut float DEFAULT 0,
    Price float DEFAULT 0,
    SalePrice float DEFAULT 0,
    ExpDate2 datetime COLLATE VISDATE
);

-- customers (MType = 1) and suppliers (MType = 2)
CREATE TABLE tblCustSupp (
    MID INTEGER PRIMARY KEY AUTOINCREMENT,
    Code nvarchar(50) COLLATE NOCASE,
    ANa nvarchar(200) COLLATE NOCASE,
    ENa nvarchar(200) COLLATE NOCASE,
    MNo nvarchar(50) COLLATE NOCASE,
    TaxNum nvarchar(50) COLLATE NOCASE,
    EMail nvarchar(100) COLLATE NOCASE,
    AID int DEFAULT 0,
    MType int DEFAULT 1,
    Bonus float DEFAULT 0
);

-- currencies
CREATE TABLE tblCList (
    CID INTEGER PRIMARY KEY AUTOINCREMENT,
    ANa nvarchar(50) COLLATE NOCASE,
    ENa nvarchar(50) COLLATE NOCASE,
    Code nvarchar(10) COLLATE NOCASE,
    SubNa nvarchar(50) COLLATE NOCASE,
    SubCnt int DEFAULT 100,
    Price float DEFAULT 1,
    IsMain int DEFAULT 0,
    IsLocal int DEFAULT 0,
    SANa nvarchar(50) COLLATE NOCASE,
    SENa nvarchar(50) COLLATE NOCASE,
    SubEa nvarchar(50) COLLATE NOCASE
);

-- account definitions and the chart of accounts (Atype = 1: an account that takes entries)
CREATE TABLE tblAccDef (
    AID INTEGER PRIMARY KEY AUTOINCREMENT,
    ANa nvarchar(100) COLLATE NOCASE,
    Note nvarchar(200) COLLATE NOCASE,
    BranchId int DEFAULT 0
);

CREATE TABLE tblAccounts (
    Aid INTEGER PRIMARY KEY AUTOINCREMENT,
    Ano nvarchar(50) COLLATE NOCASE,
    ANa nvarchar(200) COLLATE NOCASE,
    ENa nvarchar(200) COLLATE NOCASE,
    Debt float DEFAULT 0,
    Credit float DEFAULT 0,
    Atype int DEFAULT 1
);

-- invoice properties: TP 20 purchase, 21 purchase return, 22 sale, 23 sale return
CREATE TABLE tblPropInvoice (
    PRID INTEGER PRIMARY KEY AUTOINCREMENT,
    ZPRID int, PRnum nvarchar(20) COLLATE NOCASE,
    ANa nvarchar(100) COLLATE NOCASE, ENa nvarchar(100) COLLATE NOCASE,
    SANa nvarchar(50) COLLATE NOCASE, SENa nvarchar(50) COLLATE NOCASE,
    Book nvarchar(20) COLLATE NOCASE, Fnum nvarchar(20) COLLATE NOCASE,
    CID int DEFAULT 0, TP int, Price int DEFAULT 0, WID int DEFAULT 0,
    SName nvarchar(100) COLLATE NOCASE, DName nvarchar(100) COLLATE NOCASE,
    Opt1 int DEFAULT 0, Opt2 int DEFAULT 0, Opt3 int DEFAULT 0, Opt4 int DEFAULT 0,
    Opt5 int DEFAULT 0, Opt6 int DEFAULT 0, Opt7 int DEFAULT 0, Opt8 int DEFAULT 0,
    AIDmat int DEFAULT 0, AIDdis int DEFAULT 0, AIDadd int DEFAULT 0, AIDbox int DEFAULT 0,
    AIDcost int DEFAULT 0, AIDinv int DEFAULT 0, AIDsale int DEFAULT 0, AIDpurchase int DEFAULT 0,
    AIDtax int DEFAULT 0, TaxID int DEFAULT 0, TaxRate float DEFAULT 0, ProjID int DEFAULT 0,
    HowBill int DEFAULT 0, UserID int DEFAULT 0, ChkPropID int DEFAULT 0, rptFile nvarchar(200) COLLATE NOCASE,
    AIDpay int DEFAULT 0, AIDBank int DEFAULT 0, AIDVisa int DEFAULT 0, AIDcomp int DEFAULT 0, AIDsuq int DEFAULT 0,
    PComp float DEFAULT 0, PSuq float DEFAULT 0, MinVal float DEFAULT 0, VComp float DEFAULT 0, VSuq float DEFAULT 0,
    Short1 nvarchar(20) COLLATE NOCASE, Short2 nvarchar(20) COLLATE NOCASE, Trust int DEFAULT 0, AccDes int DEFAULT 0,
    rptFile2 nvarchar(200) COLLATE NOCASE, rptFile3 nvarchar(200) COLLATE NOCASE, rptFile4 nvarchar(200) COLLATE NOCASE,
    MaxDis float DEFAULT 0,
    MatAcc1 int DEFAULT 0, MatAcc2 int DEFAULT 0, MatAcc3 int DEFAULT 0, MatAcc4 int DEFAULT 0, MatAcc5 int DEFAULT 0, MatAcc6 int DEFAULT 0,
    BCM int DEFAULT 0, PPrice3 int DEFAULT 0, BranchID int DEFAULT 0, rptFile5 nvarchar(200) COLLATE NOCASE,
    AIDTaxLn int DEFAULT 0, WithTax int DEFAULT 0, rptFile6 nvarchar(200) COLLATE NOCASE, rptFile7 nvarchar(200) COLLATE NOCASE
);

-- order properties: Tp 36 sale order
CREATE TABLE tblPropOrders (
    PRID INTEGER PRIMARY KEY AUTOINCREMENT,
    ZPRID int,
    ANa nvarchar(100) COLLATE NOCASE,
    ENa nvarchar(100) COLLATE NOCASE,
    Tp int
);

-- voucher (entry) properties: TP 1 cash payment, 2 cash receipt
CREATE TABLE tblPropEntry (
    PRID INTEGER PRIMARY KEY AUTOINCREMENT,
    ZPRID int, PRnum nvarchar(20) COLLATE NOCASE,
    ANa nvarchar(100) COLLATE NOCASE, ENa nvarchar(100) COLLATE NOCASE,
    SANa nvarchar(50) COLLATE NOCASE, SENa nvarchar(50) COLLATE NOCASE,
    Book nvarchar(20) COLLATE NOCASE, TP int, Ord int DEFAULT 0,
    Opt1 int DEFAULT 0, Opt2 int DEFAULT 0, Fld1 int DEFAULT 0, Fld2 int DEFAULT 0,
    AIDdis int DEFAULT 0, AIDadd int DEFAULT 0, AIDbox int DEFAULT 0, AIDcost int DEFAULT 0,
    Fnum nvarchar(20) COLLATE NOCASE, CID int DEFAULT 0, IsMain int DEFAULT 0, ProjID int DEFAULT 0,
    UserID int DEFAULT 0, Note nvarchar(200) COLLATE NOCASE, AIDEx int DEFAULT 0, AIDExCom int DEFAULT 0,
    rptFile nvarchar(200) COLLATE NOCASE, BranchID int DEFAULT 0
);

-- invoice headers: sales (IType 22, 23, 43) and purchases (IType 20, 21, 42) have the same columns
CREATE TABLE tblSaleInvoice (
    IID INTEGER PRIMARY KEY AUTOINCREMENT,
    GUID uniqueidentifier COLLATE NOCASE,
    Inum nvarchar(50) COLLATE NOCASE, Idoc nvarchar(50) COLLATE NOCASE, Idate datetime COLLATE VISDATE,
    Total float DEFAULT 0, Ltotal float DEFAULT 0, Mtotal float DEFAULT 0, Dis float DEFAULT 0, Dis2 float DEFAULT 0,
    CID int DEFAULT 0, IsDelete bit DEFAULT 0, IsPost bit DEFAULT 0, Book nvarchar(20) COLLATE NOCASE, Itype int,
    AIDDebt int DEFAULT 0, AIDCredit int DEFAULT 0, AIDdis int DEFAULT 0, HowBill int DEFAULT 0,
    MatTotal float DEFAULT 0, MatCnt int DEFAULT 0, Rate float DEFAULT 1, Profit float DEFAULT 0, Payment float DEFAULT 0,
    AIDsnd int DEFAULT 0, OrderID int DEFAULT 0, DRNoteID int DEFAULT 0, TaxID int DEFAULT 0,
    TaxTotal float DEFAULT 0, TaxLtotal float DEFAULT 0, TaxMtotal float DEFAULT 0, TaxRate float DEFAULT 0, AIDtax int DEFAULT 0,
    DueDate datetime COLLATE VISDATE, MyNum float DEFAULT 0, Card nvarchar(50) COLLATE NOCASE, Note nvarchar(400) COLLATE NOCASE,
    Tag nvarchar(200) COLLATE NOCASE, PropID int DEFAULT 0, ProjID int DEFAULT 0, UserName nvarchar(100) COLLATE NOCASE,
    BranchID int DEFAULT 0, NoEntry int DEFAULT 0, FUserID int DEFAULT 0, TUserID int DEFAULT 0, DState int DEFAULT 0,
    DRem nvarchar(200) COLLATE NOCASE, DelegateID int DEFAULT 0, RetInv_ID int DEFAULT 0,
    Pos_Payment float DEFAULT 0, Pos_Returned float DEFAULT 0, Pos_Visa float DEFAULT 0, Pos_Bank float DEFAULT 0,
    SubNum int DEFAULT 0, InsuranceID int DEFAULT 0, InsuranceDis float DEFAULT 0,
    InsuranceTxt nvarchar(200) COLLATE NOCASE, InsuranceCompany nvarchar(200) COLLATE NOCASE,
    CSAid int DEFAULT 0, Pos_Bonus float DEFAULT 0, SessionID int DEFAULT 0, PubNum int DEFAULT 0,
    Itime nvarchar(20) COLLATE NOCASE
);

CREATE TABLE tblBayInvoice (
    IID INTEGER PRIMARY KEY AUTOINCREMENT,
    GUID uniqueidentifier COLLATE NOCASE,
    Inum nvarchar(50) COLLATE NOCASE, Idoc nvarchar(50) COLLATE NOCASE, Idate datetime COLLATE VISDATE,
    Total float DEFAULT 0, Ltotal float DEFAULT 0, Mtotal float DEFAULT 0, Dis float DEFAULT 0, Dis2 float DEFAULT 0,
    CID int DEFAULT 0, IsDelete bit DEFAULT 0, IsPost bit DEFAULT 0, Book nvarchar(20) COLLATE NOCASE, Itype int,
    AIDDebt int DEFAULT 0, AIDCredit int DEFAULT 0, AIDdis int DEFAULT 0, HowBill int DEFAULT 0,
    MatTotal float DEFAULT 0, MatCnt int DEFAULT 0, Rate float DEFAULT 1, Profit float DEFAULT 0, Payment float DEFAULT 0,
    AIDsnd int DEFAULT 0, OrderID int DEFAULT 0, DRNoteID int DEFAULT 0, TaxID int DEFAULT 0,
    TaxTotal float DEFAULT 0, TaxLtotal float DEFAULT 0, TaxMtotal float DEFAULT 0, TaxRate float DEFAULT 0, AIDtax int DEFAULT 0,
    DueDate datetime COLLATE VISDATE, MyNum float DEFAULT 0, Card nvarchar(50) COLLATE NOCASE, Note nvarchar(400) COLLATE NOCASE,
    Tag nvarchar(200) COLLATE NOCASE, PropID int DEFAULT 0, ProjID int DEFAULT 0, UserName nvarchar(100) COLLATE NOCASE,
    BranchID int DEFAULT 0, NoEntry int DEFAULT 0, FUserID int DEFAULT 0, TUserID int DEFAULT 0, DState int DEFAULT 0,
    DRem nvarchar(200) COLLATE NOCASE, DelegateID int DEFAULT 0, RetInv_ID int DEFAULT 0,
    Pos_Payment float DEFAULT 0, Pos_Returned float DEFAULT 0, Pos_Visa float DEFAULT 0, Pos_Bank float DEFAULT 0,
    SubNum int DEFAULT 0, InsuranceID int DEFAULT 0, InsuranceDis float DEFAULT 0,
    InsuranceTxt nvarchar(200) COLLATE NOCASE, InsuranceCompany nvarchar(200) COLLATE NOCASE,
    CSAid int DEFAULT 0, Pos_Bonus float DEFAULT 0, SessionID int DEFAULT 0, PubNum int DEFAULT 0,
    Itime nvarchar(20) COLLATE NOCASE
);

-- the customer / delivery facts of an invoice
CREATE TABLE tblInfoInvoice (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    IID int, IType int,
    OfficeOrder nvarchar(100) COLLATE NOCASE, DateOrder nvarchar(50) COLLATE NOCASE, NumOrder nvarchar(50) COLLATE NOCASE,
    LocOrder nvarchar(100) COLLATE NOCASE, CostOrder float DEFAULT 0,
    CSName nvarchar(200) COLLATE NOCASE, CSID int DEFAULT 0, CSAID int DEFAULT 0,
    CSAddress nvarchar(200) COLLATE NOCASE, CSEmail nvarchar(100) COLLATE NOCASE,
    SName nvarchar(100) COLLATE NOCASE, DName nvarchar(100) COLLATE NOCASE
);

-- invoice lines / stock moves (visDbase.LoginVouchers.cs SaveInvRow)
CREATE TABLE tblMatMoves (
    VID INTEGER PRIMARY KEY AUTOINCREMENT,
    MID int, INum nvarchar(50) COLLATE NOCASE, Book nvarchar(20) COLLATE NOCASE,
    Quant float DEFAULT 0, Price float DEFAULT 0, IType int, Vdate datetime COLLATE VISDATE, IID int,
    Note nvarchar(400) COLLATE NOCASE, AID int DEFAULT 0, WID int DEFAULT 0, Ord int DEFAULT 0,
    Doc nvarchar(50) COLLATE NOCASE, Unit int DEFAULT 0, CU float DEFAULT 1, UID int DEFAULT 0, Lic int DEFAULT 0,
    Dis float DEFAULT 0, Rate float DEFAULT 0, Ch float DEFAULT 0, Mode int DEFAULT 0, Loc nvarchar(50) COLLATE NOCASE,
    Weight float DEFAULT 0, WeightPrice float DEFAULT 0, ExpDate datetime COLLATE VISDATE,
    TaxID int DEFAULT 0, TaxTotal float DEFAULT 0, TaxRate float DEFAULT 0, Opt1 int DEFAULT 0, Opt2 int DEFAULT 0,
    ProjID int DEFAULT 0, ProjID1 int DEFAULT 0, OrderID int DEFAULT 0, DRNoteID int DEFAULT 0,
    LPrice float DEFAULT 0, MPrice float DEFAULT 0, Tag nvarchar(200) COLLATE NOCASE, Profit float DEFAULT 0,
    Length float DEFAULT 0, Width float DEFAULT 0, Height float DEFAULT 0, Volume float DEFAULT 0,
    AIDpurchase int DEFAULT 0, AIDpurchRet int DEFAULT 0, AIDsale int DEFAULT 0, AIDsaleRet int DEFAULT 0,
    AIDinv int DEFAULT 0, AIDcost int DEFAULT 0, AID1 int DEFAULT 0, AID2 int DEFAULT 0, PropID int DEFAULT 0,
    Lread float DEFAULT 0, Cread float DEFAULT 0, cOpt2 int DEFAULT 0,
    Addpcent float DEFAULT 0, Addtot float DEFAULT 0, Dispcent float DEFAULT 0, Distot float DEFAULT 0,
    ColorID int DEFAULT 0, SizeID int DEFAULT 0,
    Price1 float DEFAULT 0, Price2 float DEFAULT 0, Price3 float DEFAULT 0, Price4 float DEFAULT 0,
    Sal nvarchar(100) COLLATE NOCASE, Disp nvarchar(100) COLLATE NOCASE,
    Acc2 int DEFAULT 0, Vol2 float DEFAULT 0, Per2 float DEFAULT 0, Acc3 int DEFAULT 0, Vol3 float DEFAULT 0, Per3 float DEFAULT 0,
    MatG int DEFAULT 0, MKind int DEFAULT 0, SupID int DEFAULT 0, DesId int DEFAULT 0, DesPrice float DEFAULT 0,
    Tect nvarchar(100) COLLATE NOCASE, SalePrice float DEFAULT 0, PrnReport nvarchar(100) COLLATE NOCASE, IIgnore int DEFAULT 0,
    Expn1 float DEFAULT 0, Expn2 float DEFAULT 0, Expn3 float DEFAULT 0, Expn4 float DEFAULT 0,
    GUID_Mat uniqueidentifier COLLATE NOCASE, clsAID int DEFAULT 0, ExpDate2 int DEFAULT 0,
    OrderDate int DEFAULT 0, OrderOrd int DEFAULT 0, SubCode nvarchar(50) COLLATE NOCASE, PlanID int DEFAULT 0,
    MatAcc int DEFAULT 0, FDateRent nvarchar(50) COLLATE NOCASE, TDateRent nvarchar(50) COLLATE NOCASE, MyNum int DEFAULT 0,
    SubCodeID int DEFAULT 0, Insurance_Pr float DEFAULT 0, Bonus float DEFAULT 0, DisLn2 float DEFAULT 0, DisLn3 float DEFAULT 0,
    SuppCode nvarchar(50) COLLATE NOCASE, TaxRateLn float DEFAULT 0, Dis2 float DEFAULT 0,
    ClassTax int DEFAULT 0, AIDTax int DEFAULT 0, TermTax int DEFAULT 0, BranchID int DEFAULT 0
);

-- payment vouchers: the columns of AddVoucherAsync (VType ... DrawerNo) and of SaveVoucherAsync (Pnum ... Itime)
CREATE TABLE tblTakePayment (
    PID INTEGER PRIMARY KEY AUTOINCREMENT,
    GUID uniqueidentifier COLLATE NOCASE,
    VType int DEFAULT 0, VNo int DEFAULT 0, VID int DEFAULT 0, VDate datetime COLLATE VISDATE, AID bigint DEFAULT 0, UID int DEFAULT 0,
    Doc nvarchar(50) COLLATE NOCASE, Dval bit DEFAULT 0, Cred float DEFAULT 0,
    Opt1 bigint DEFAULT 0, Opt2 bigint DEFAULT 0, Opt3 bigint DEFAULT 0, Opt4 bigint DEFAULT 0,
    Printed int DEFAULT 0, Comp int DEFAULT 0, Notes nvarchar(400) COLLATE NOCASE,
    BookType int DEFAULT 0, BookNo int DEFAULT 0, DateTime datetime COLLATE VISDATE, CashG int DEFAULT 0,
    NoteToCash int DEFAULT 0, PosNo int DEFAULT 0, DrawerNo int DEFAULT 0,
    Pnum nvarchar(50) COLLATE NOCASE, Pdate datetime COLLATE VISDATE, Pvalue float DEFAULT 0, Dedi float DEFAULT 0, Salary float DEFAULT 0,
    Mord float DEFAULT 0, IsDele bit DEFAULT 0, Isposted bit DEFAULT 0, Note nvarchar(400) COLLATE NOCASE,
    CID int DEFAULT 0, Book nvarchar(20) COLLATE NOCASE, Ptype int DEFAULT 0, PropID int DEFAULT 0,
    AccPropDebt int DEFAULT 0, AccPropCredit int DEFAULT 0, Val float DEFAULT 0, Rate float DEFAULT 1,
    MatCnt int DEFAULT 0, Profit float DEFAULT 0, DueDate datetime COLLATE VISDATE, MyNum float DEFAULT 0,
    Ref nvarchar(100) COLLATE NOCASE, Tag nvarchar(200) COLLATE NOCASE, UserName nvarchar(100) COLLATE NOCASE,
    BranchID int DEFAULT 0, FUserID int DEFAULT 0, TUserID int DEFAULT 0, State int DEFAULT 0,
    Rem nvarchar(200) COLLATE NOCASE, CashID int DEFAULT 0, LimiteID int DEFAULT 0, Payment2 float DEFAULT 0,
    PubNum int DEFAULT 0, SubNum int DEFAULT 0, SessionID int DEFAULT 0, Itime nvarchar(20) COLLATE NOCASE
);

-- cash payments (voucher type 1) and cash receipts (type 2): the columns of SaveVoucherAsync
CREATE TABLE tblCashPayment (
    PID INTEGER PRIMARY KEY AUTOINCREMENT,
    GUID uniqueidentifier COLLATE NOCASE,
    Pnum nvarchar(50) COLLATE NOCASE, Pdate datetime COLLATE VISDATE, Pvalue float DEFAULT 0, Dedi float DEFAULT 0, Salary float DEFAULT 0,
    Mord float DEFAULT 0, IsDele bit DEFAULT 0, Isposted bit DEFAULT 0, Note nvarchar(400) COLLATE NOCASE,
    CID int DEFAULT 0, Book nvarchar(20) COLLATE NOCASE, Ptype int DEFAULT 0, PropID int DEFAULT 0,
    AccPropDebt int DEFAULT 0, AccPropCredit int DEFAULT 0, Val float DEFAULT 0, Rate float DEFAULT 1,
    MatCnt int DEFAULT 0, Profit float DEFAULT 0, DueDate datetime COLLATE VISDATE, MyNum float DEFAULT 0,
    Ref nvarchar(100) COLLATE NOCASE, Tag nvarchar(200) COLLATE NOCASE, UserName nvarchar(100) COLLATE NOCASE,
    BranchID int DEFAULT 0, FUserID int DEFAULT 0, TUserID int DEFAULT 0, State int DEFAULT 0,
    Rem nvarchar(200) COLLATE NOCASE, CashID int DEFAULT 0, LimiteID int DEFAULT 0, Payment2 float DEFAULT 0,
    PubNum int DEFAULT 0, SubNum int DEFAULT 0, SessionID int DEFAULT 0, Itime nvarchar(20) COLLATE NOCASE
);

CREATE TABLE tblCashReceipt (
    PID INTEGER PRIMARY KEY AUTOINCREMENT,
    GUID uniqueidentifier COLLATE NOCASE,
    Pnum nvarchar(50) COLLATE NOCASE, Pdate datetime COLLATE VISDATE, Pvalue float DEFAULT 0, Dedi float DEFAULT 0, Salary float DEFAULT 0,
    Mord float DEFAULT 0, IsDele bit DEFAULT 0, Isposted bit DEFAULT 0, Note nvarchar(400) COLLATE NOCASE,
    CID int DEFAULT 0, Book nvarchar(20) COLLATE NOCASE, Ptype int DEFAULT 0, PropID int DEFAULT 0,
    AccPropDebt int DEFAULT 0, AccPropCredit int DEFAULT 0, Val float DEFAULT 0, Rate float DEFAULT 1,
    MatCnt int DEFAULT 0, Profit float DEFAULT 0, DueDate datetime COLLATE VISDATE, MyNum float DEFAULT 0,
    Ref nvarchar(100) COLLATE NOCASE, Tag nvarchar(200) COLLATE NOCASE, UserName nvarchar(100) COLLATE NOCASE,
    BranchID int DEFAULT 0, FUserID int DEFAULT 0, TUserID int DEFAULT 0, State int DEFAULT 0,
    Rem nvarchar(200) COLLATE NOCASE, CashID int DEFAULT 0, LimiteID int DEFAULT 0, Payment2 float DEFAULT 0,
    PubNum int DEFAULT 0, SubNum int DEFAULT 0, SessionID int DEFAULT 0, Itime nvarchar(20) COLLATE NOCASE
);

-- voucher lines (visDbase.LoginVouchers.cs AddVoucherAsync); VID is the voucher's PID.
-- The same columns serve the lines of cash payments and cash receipts.
CREATE TABLE tblTakePaymentMoves (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    VID int, AID bigint DEFAULT 0, Wasel int DEFAULT 0,
    Opt1 int DEFAULT 0, Opt2 int DEFAULT 0, Opt3 int DEFAULT 0, Opt4 int DEFAULT 0, Opt5 int DEFAULT 0, Opt6 int DEFAULT 0,
    Comp int DEFAULT 0, Note nvarchar(400) COLLATE NOCASE, Dval bit DEFAULT 0, Deb float DEFAULT 0, Cred float DEFAULT 0,
    Quant float DEFAULT 0, Price float DEFAULT 0, Bank nvarchar(100) COLLATE NOCASE, BankDate datetime COLLATE VISDATE,
    BankCash nvarchar(50) COLLATE NOCASE, BankRate float, JobID int DEFAULT 0, UserID int DEFAULT 0, LastDate datetime COLLATE VISDATE,
    AID1 int DEFAULT 0, AID2 int DEFAULT 0, Notelog nvarchar(100) COLLATE NOCASE,
    CurNo int, CurVal float, CurAdded float, DateAdd datetime COLLATE VISDATE
);

CREATE TABLE tblCashPaymentMoves (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    VID int, AID bigint DEFAULT 0, Wasel int DEFAULT 0,
    Opt1 int DEFAULT 0, Opt2 int DEFAULT 0, Opt3 int DEFAULT 0, Opt4 int DEFAULT 0, Opt5 int DEFAULT 0, Opt6 int DEFAULT 0,
    Comp int DEFAULT 0, Note nvarchar(400) COLLATE NOCASE, Dval bit DEFAULT 0, Deb float DEFAULT 0, Cred float DEFAULT 0,
    Quant float DEFAULT 0, Price float DEFAULT 0, Bank nvarchar(100) COLLATE NOCASE, BankDate datetime COLLATE VISDATE,
    BankCash nvarchar(50) COLLATE NOCASE, BankRate float, JobID int DEFAULT 0, UserID int DEFAULT 0, LastDate datetime COLLATE VISDATE,
    AID1 int DEFAULT 0, AID2 int DEFAULT 0, Notelog nvarchar(100) COLLATE NOCASE,
    CurNo int, CurVal float, CurAdded float, DateAdd datetime COLLATE VISDATE
);

CREATE TABLE tblCashReceiptMoves (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    VID int, AID bigint DEFAULT 0, Wasel int DEFAULT 0,
    Opt1 int DEFAULT 0, Opt2 int DEFAULT 0, Opt3 int DEFAULT 0, Opt4 int DEFAULT 0, Opt5 int DEFAULT 0, Opt6 int DEFAULT 0,
    Comp int DEFAULT 0, Note nvarchar(400) COLLATE NOCASE, Dval bit DEFAULT 0, Deb float DEFAULT 0, Cred float DEFAULT 0,
    Quant float DEFAULT 0, Price float DEFAULT 0, Bank nvarchar(100) COLLATE NOCASE, BankDate datetime COLLATE VISDATE,
    BankCash nvarchar(50) COLLATE NOCASE, BankRate float, JobID int DEFAULT 0, UserID int DEFAULT 0, LastDate datetime COLLATE VISDATE,
    AID1 int DEFAULT 0, AID2 int DEFAULT 0, Notelog nvarchar(100) COLLATE NOCASE,
    CurNo int, CurVal float, CurAdded float, DateAdd datetime COLLATE VISDATE
);
