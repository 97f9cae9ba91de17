-- 评标计算用的 SQLite 模板库 CalculatePrice.db（内嵌为 Properties.Resources.db2）的表结构。
-- 改动本文件后重建模板库：sqlite3 CalculatePrice.db < CalculatePrice.sql（先删除旧的 CalculatePrice.db）
-- 表名即实体类名，列名即实体属性记录的字段名。
PRAGMA page_size = 1024;

-- 标段
CREATE TABLE PingBiao_BiaoDuan (RowGuid TEXT PRIMARY KEY, BiaoDuanGuid TEXT, BiaoDuanNo TEXT, BiaoDuanName TEXT, KaiBiaoDate TEXT,
    JianSheDw TEXT, ZhaoBiaoDL TEXT, ProjectName TEXT,
    ReviewMethod TEXT, TechnicalScore TEXT, CommercialScore TEXT, QualificationScore TEXT, BidderCount TEXT);

-- 投标单位（开标记录）
CREATE TABLE PingBiao_KaiBiaoTouBiao (RowGuid TEXT PRIMARY KEY, BiaoDuanGuid TEXT, DanWeiGuid TEXT, DanWeiName TEXT, UseToolName TEXT,
    TouBiaoTotal TEXT, XiangMuJL TEXT, BaoZhengJin TEXT, GongQi TEXT, Zlcn TEXT, FaRenDb TEXT, TBMakeMacAddress TEXT,
    TBCreateDate DATETIME, EndBiaoShuDate DATETIME, SuoNumber TEXT, JiaoYanNumber TEXT, CreateGuid TEXT,
    TouBiaoJiaUpperCapital TEXT, WeiTuoRenName TEXT, ZhengShuNo TEXT, IsWin INTEGER, IsBid INTEGER, GuangGaoFileGUID TEXT);

-- 投标技术文件（MarkGuid 为章节标记，'05' 为资质）
CREATE TABLE PingBiao_TB_TechFile (RowGuid TEXT PRIMARY KEY, BiaoDuanGuid TEXT, DanWeiGuid TEXT, DanWeiName TEXT, FileCatalog TEXT,
    FileGuid TEXT, FileName TEXT, FileType INTEGER, FileSignature TEXT, PbSignatureKey TEXT, PFCSID TEXT, nType TEXT, FileHash TEXT,
    FilePath TEXT, NodePage INTEGER, MarkGuid TEXT,
    TechGroupType TEXT, TechGroupGuid TEXT, ItemName TEXT, SubItemName TEXT, HeadRowColNum INTEGER, SortNum TEXT, Status INTEGER,
    ChapterLevel TEXT, FindID TEXT);

-- 评分点
CREATE TABLE PingBiao_PFD (RowGuid TEXT PRIMARY KEY, PFDGuid TEXT, PFDType INTEGER DEFAULT 0, BiaoDuanGuid TEXT, XH TEXT, PFDName TEXT,
    IsZJF INTEGER DEFAULT 0, AutoCalc INTEGER DEFAULT 0, D1Min NUMERIC DEFAULT 0, D1Max NUMERIC DEFAULT 0, BidFormula TEXT,
    BidFormulaParams TEXT, FormulaKouFen TEXT, FormulaKouFenParams TEXT, ZongHeUnitPriceFormula TEXT, ZongHeUnitPrice_Params TEXT,
    IsMustPass INTEGER DEFAULT 0, PFDReMark TEXT, EconomicPWS TEXT, PWS INTEGER DEFAULT 0, PingFenMethod TEXT, PFDMapUrl TEXT, PFDDangCi TEXT);

-- 招标技术文件（Status='1' 为招标文件正文）
CREATE TABLE PingBiao_ZB_TechFile (Rowguid TEXT PRIMARY KEY, BiaoDuanGuid TEXT, FileCatalog TEXT, FileName TEXT, TenderLx TEXT, nType TEXT,
    FilePath TEXT, Opinion TEXT, Status TEXT);

CREATE TABLE PingBiao_ZBInfoMx (RowGuid TEXT PRIMARY KEY, BiaoDuanGuid TEXT, Xh INTEGER, BookMarkName TEXT, MarkValue TEXT);
CREATE TABLE PingBiao_ZB_FBTK (RowGuid TEXT PRIMARY KEY, BiaoDuanGuid TEXT, OrderNum INTEGER, FeiBiaoReason TEXT);

-- 内报特征（投标文件的制作信息）与工程信息
CREATE TABLE PingBiao_Report (DanweiGuid TEXT, DanWeiName TEXT, EndBiaoShuDate TEXT, TBMakeMacAddress TEXT, CreateGuid TEXT);
CREATE TABLE SBM_GongChengXinXi (JianSheDanWei TEXT, BiaoDuanName TEXT, BiaoDuanNo TEXT, DaiLiName TEXT, PrjName TEXT);
