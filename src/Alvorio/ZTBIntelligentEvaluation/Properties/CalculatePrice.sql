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
    IsMustPass INTEGER DEFAULT 0, PFDReMark TEXT, EconomicPWS TEXT, PWS INTEGER DEFAULT 0, PingFenMethod TEXT, PFDMapUrl TEXT, PFDDangCi TEXT,
    PFDCode TEXT, LinkBDInfo TEXT, QPGz TEXT, ScoreType TEXT, SerialNum INTEGER, ScoreMethod INTEGER, Weight NUMERIC, MaxScore NUMERIC,
    AverageAsStrategy TEXT, WinBidScope TEXT, PFDMethod TEXT, ScoreStandard TEXT, ScoreRange TEXT, ParentGuid TEXT, PFDLevel INTEGER,
    IsCalculate TEXT, DecimalDigits INTEGER, ManagerBylaw TEXT, CheckChangeRate TEXT,
    sPara_GUID TEXT, iPara_Order INTEGER, sPara_Name TEXT, sPara_Min TEXT, sPara_Max TEXT, sParent_GUID TEXT, sPara_Status INTEGER,
    iIsAuto TEXT, iMethod_Type INTEGER, sMethod_GUID TEXT, sPara_Id TEXT);

-- 招标技术文件（Status='1' 为招标文件正文）
CREATE TABLE PingBiao_ZB_TechFile (Rowguid TEXT PRIMARY KEY, BiaoDuanGuid TEXT, FileCatalog TEXT, FileName TEXT, TenderLx TEXT, nType TEXT,
    FilePath TEXT, Opinion TEXT, Status TEXT);

CREATE TABLE PingBiao_ZBInfoMx (RowGuid TEXT PRIMARY KEY, BiaoDuanGuid TEXT, Xh INTEGER, BookMarkName TEXT, MarkValue TEXT);
CREATE TABLE PingBiao_ZB_FBTK (RowGuid TEXT PRIMARY KEY, BiaoDuanGuid TEXT, OrderNum INTEGER, FeiBiaoReason TEXT,
    LinkBDInfo TEXT, SerialNum INTEGER, Reason TEXT);

-- 评标参数与评委条件（评标办法设置）
CREATE TABLE PingBiao_Parameter (RowGuid TEXT PRIMARY KEY, PingBiaoBF TEXT, BiaoDuanGuid TEXT, YuShenIsNeed TEXT, Tech_IsAnBiao TEXT,
    Tech_PingFenMethod TEXT, Econ_PingFenMethod TEXT, ZongHePFMethod TEXT, QT_PingFenMethod TEXT, TechPWS TEXT, EconomicPWS TEXT,
    ZhPWS TEXT, QTPWS TEXT, Tech_PassPoint NUMERIC, Tech_LastPassPoint NUMERIC, IsDaFenPanDingPass TEXT, PBJCalcType TEXT,
    TechDFType TEXT, EconomicDFType TEXT, ZhDFType TEXT, QTDFType TEXT, Zgj NUMERIC, Zlje NUMERIC, TBRCalcJZZType TEXT,
    Eco_PassPoint NUMERIC, Eco_LastPassPoint NUMERIC, Zh_PassPoint NUMERIC, Zh_LastPassPoint NUMERIC, QT_PassPoint NUMERIC,
    QT_LastPassPoint NUMERIC, ChuBuPWS INTEGER, Eco_Heavyweights NUMERIC, Tech_Heavyweights NUMERIC, ZhongHe_Heavyweights NUMERIC,
    QiTa_Heavyweights NUMERIC, sPara_Name TEXT, sPara_GUID TEXT, sPara_Order INTEGER, sDWName TEXT, sPara_05 TEXT, sPara_06 TEXT,
    sPara_07 TEXT, sPara_08 TEXT);
CREATE TABLE PingBiao_EPL (RowGuid TEXT PRIMARY KEY, iPara_IndexID INTEGER, sPara_GUID TEXT, iPara_Order INTEGER, sPara_Value1 TEXT);

-- 内报特征（投标文件的制作信息）与工程信息
CREATE TABLE PingBiao_Report (DanweiGuid TEXT, DanWeiName TEXT, EndBiaoShuDate TEXT, TBMakeMacAddress TEXT, CreateGuid TEXT);
CREATE TABLE SBM_GongChengXinXi (JianSheDanWei TEXT, BiaoDuanName TEXT, BiaoDuanNo TEXT, DaiLiName TEXT, PrjName TEXT);
