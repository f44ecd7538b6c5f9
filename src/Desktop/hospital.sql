CREATE TABLE Users (UserName TEXT PRIMARY KEY, PWD TEXT, RealName TEXT, UserKind TEXT);
CREATE TABLE hospitalname (hospitalname TEXT);
CREATE TABLE KeShi (KeShiName TEXT PRIMARY KEY);
CREATE TABLE PrintSetup (X INTEGER, Y INTEGER);
CREATE TABLE DefaultPrinter (MenZhenPrinter TEXT, ZhuYuanPrinter TEXT);
CREATE TABLE Invoice (InvoiceID INTEGER PRIMARY KEY AUTOINCREMENT, InvoiceKind INTEGER, InvoiceDaiMa TEXT,
  InvoiceNumber TEXT, InvoiceState INTEGER, InDate TEXT, NoDate TEXT);
CREATE TABLE MenZhenContent (MenZhenID INTEGER PRIMARY KEY, InvoiceID INTEGER, HuanZheName TEXT, KeShiName TEXT,
  OutDate TEXT, XiYao REAL, ZhongChengYao REAL, ZhongCaoYao REAL, JianCha REAL, HuaYan REAL, ZhiLiao REAL,
  HuLi REAL, ZhenCha REAL, X REAL, CT REAL, ShouShu REAL, ShuXue REAL, ShuYang REAL, Other REAL, HeJi REAL,
  FuHeRen TEXT, UserRealName TEXT, HeDuiName TEXT, HeDuiNumber TEXT, HeDuiContent TEXT);
CREATE TABLE ZhuYuanContent (ZhuYuanID INTEGER PRIMARY KEY, InvoiceID INTEGER, OutDate TEXT, HuanZheName TEXT,
  Sex TEXT, KeShiName TEXT, ZhuYuanNumber TEXT, StartDate TEXT, EndDate TEXT, JiTian INTEGER, ChuangWei REAL,
  LengNuan REAL, ZhiLiao REAL, HuLi REAL, ZhenCha REAL, XiYao REAL, ZhongChengYao REAL, ZhongCaoYao REAL,
  JianCha REAL, HuaYan REAL, ShouShu REAL, ShuXue REAL, ShuYang REAL, X REAL, CT REAL, JianHu REAL,
  JieSheng REAL, YingEr REAL, Other REAL, HeJi REAL, YuJiao REAL, FuHeRen TEXT, UserRealName TEXT);

CREATE VIEW MenZhenInvoiceXiangQing AS
  SELECT c.*, i.InvoiceDaiMa, i.InvoiceNumber FROM MenZhenContent c JOIN Invoice i ON c.InvoiceID = i.InvoiceID;
CREATE VIEW ZhuYuanInvoiceXiangQing AS
  SELECT c.*, i.InvoiceDaiMa, i.InvoiceNumber FROM ZhuYuanContent c JOIN Invoice i ON c.InvoiceID = i.InvoiceID;
CREATE VIEW InvoiceContent AS
  SELECT InvoiceID, HuanZheName, HeJi, OutDate, UserRealName FROM MenZhenContent
  UNION ALL SELECT InvoiceID, HuanZheName, HeJi, OutDate, UserRealName FROM ZhuYuanContent;
CREATE VIEW LiuShui AS
  SELECT i.InvoiceKind, i.InvoiceDaiMa, i.InvoiceNumber, c.HuanZheName, c.HeJi, c.OutDate, c.UserRealName
  FROM Invoice i JOIN InvoiceContent c ON c.InvoiceID = i.InvoiceID WHERE i.InvoiceState NOT IN (0, 3);
CREATE VIEW ZuoFeiList AS
  SELECT i.InvoiceKind, i.InvoiceDaiMa, i.InvoiceNumber, coalesce(c.OutDate, i.NoDate) AS OutDate, i.NoDate
  FROM Invoice i LEFT JOIN InvoiceContent c ON c.InvoiceID = i.InvoiceID WHERE i.InvoiceState = 3;
CREATE VIEW InvoiceUseQingKuang AS
  SELECT iif(i.InvoiceKind = 0, '门诊发票', '住院发票') AS InvoiceName, i.InvoiceDaiMa, i.InvoiceNumber,
    coalesce(c.HeJi, 0) AS HeJi, coalesce(c.OutDate, i.NoDate) AS OutDate, c.UserRealName,
    iif(i.InvoiceState = 3, '作废', '') AS beizhu, i.InvoiceKind, i.InvoiceState
  FROM Invoice i LEFT JOIN InvoiceContent c ON c.InvoiceID = i.InvoiceID WHERE i.InvoiceState <> 0;

INSERT INTO hospitalname VALUES ('人民医院');
INSERT INTO PrintSetup VALUES (0, 0);
INSERT INTO DefaultPrinter VALUES ('', '');
INSERT INTO Users VALUES ('admin', '21232F297A57A5A743894AE4A801FC3', '管理员', '超级管理员');
