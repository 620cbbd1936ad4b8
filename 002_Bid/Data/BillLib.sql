-- 清单库(BillLib.mdb)的表和示例数据：目录、清单、清单特征、组价类别。
-- 数据访问替代实现在数据库文件不存在时用本脚本建立 SQLite 数据库。
CREATE TABLE BillCatalog (CatalogCode TEXT PRIMARY KEY, CatalogName TEXT, ParentCode TEXT);
INSERT INTO BillCatalog VALUES ('01', '房屋建筑与装饰工程', '-00');
INSERT INTO BillCatalog VALUES ('04', '市政工程', '-00');
INSERT INTO BillCatalog VALUES ('0101', '土石方工程', '01');
INSERT INTO BillCatalog VALUES ('0105', '混凝土及钢筋混凝土工程', '01');
INSERT INTO BillCatalog VALUES ('0111', '楼地面装饰工程', '01');
INSERT INTO BillCatalog VALUES ('0401', '土石方工程', '04');

CREATE TABLE Bill (BillCode TEXT PRIMARY KEY, BillName TEXT, BillUnit TEXT, CatalogCode TEXT);
INSERT INTO Bill VALUES ('010101001', '平整场地', 'm2', '0101');
INSERT INTO Bill VALUES ('010101002', '挖一般土方', 'm3', '0101');
INSERT INTO Bill VALUES ('010101003', '挖沟槽土方', 'm3', '0101');
INSERT INTO Bill VALUES ('010501001', '垫层', 'm3', '0105');
INSERT INTO Bill VALUES ('010501003', '独立基础', 'm3', '0105');
INSERT INTO Bill VALUES ('011102003', '块料楼地面', 'm2', '0111');
INSERT INTO Bill VALUES ('040101001', '挖一般土方', 'm3', '0401');

CREATE TABLE BillCharacter (BillCode TEXT, CharacterCode TEXT, CharacterName TEXT, CharacterValue TEXT);
INSERT INTO BillCharacter VALUES ('010101001', '1', '土壤类别', '一、二类土');
INSERT INTO BillCharacter VALUES ('010101001', '2', '弃土运距', '');
INSERT INTO BillCharacter VALUES ('010101002', '1', '土壤类别', '三类土');
INSERT INTO BillCharacter VALUES ('010101002', '2', '挖土深度', '2m以内');
INSERT INTO BillCharacter VALUES ('010101003', '1', '土壤类别', '');
INSERT INTO BillCharacter VALUES ('010501001', '1', '混凝土种类', '商品混凝土');
INSERT INTO BillCharacter VALUES ('010501001', '2', '混凝土强度等级', 'C15');
INSERT INTO BillCharacter VALUES ('010501003', '1', '混凝土种类', '商品混凝土');
INSERT INTO BillCharacter VALUES ('010501003', '2', '混凝土强度等级', 'C30');
INSERT INTO BillCharacter VALUES ('011102003', '1', '面层材料品种、规格', '地砖 600×600');

CREATE TABLE BillFeeRate (BillCode TEXT, ResLibCode TEXT, ResLibName TEXT, ResLibSpecName TEXT);
INSERT INTO BillFeeRate VALUES ('010101001', '1', '工作内容', '土方挖填、场地找平、运输');
INSERT INTO BillFeeRate VALUES ('010101002', '1', '工作内容', '排地表水、土方开挖、运输');
INSERT INTO BillFeeRate VALUES ('010501003', '1', '工作内容', '模板及支撑制作、安装、拆除');
INSERT INTO BillFeeRate VALUES ('010501003', '2', '工作内容', '混凝土制作、运输、浇筑、振捣、养护');

-- 项目人材机：prj_main 项目(清单编码前 9 位)，prj_zfhz 项目的人材机汇总，prj_ysmx 预算明细(规格)，prj_rcj 人材机库。
-- rcj_attrib：1 人工，2 主材，3 机械。
CREATE TABLE prj_main (xmbh TEXT PRIMARY KEY);
INSERT INTO prj_main VALUES ('010501003');
INSERT INTO prj_main VALUES ('011102003');

CREATE TABLE prj_zfhz (xmbh TEXT, rcj_code TEXT, rcj_name TEXT, rcj_unit TEXT, rcj_attrib INTEGER);
INSERT INTO prj_zfhz VALUES ('010501003', '0101001', '综合工日', '工日', 1);
INSERT INTO prj_zfhz VALUES ('010501003', '0401031', '商品混凝土', 'm3', 2);
INSERT INTO prj_zfhz VALUES ('010501003', '0990602', '混凝土振捣器', '台班', 3);
INSERT INTO prj_zfhz VALUES ('011102003', '0807011', '地砖', 'm2', 2);

CREATE TABLE prj_ysmx (xmbh TEXT, rcj_code TEXT, xmmx_code TEXT, xmmx_specname TEXT, xmmx_mxlx INTEGER);
INSERT INTO prj_ysmx VALUES ('010501003', '0101001', '0101001', '', 1);
INSERT INTO prj_ysmx VALUES ('010501003', '0401031', '0401031', 'C30', 1);
INSERT INTO prj_ysmx VALUES ('010501003', '0990602', '0990602', '插入式', 1);
INSERT INTO prj_ysmx VALUES ('011102003', '0807011', '0807011', '600×600', 1);

CREATE TABLE prj_rcj (rcj_code TEXT PRIMARY KEY, rcj_name TEXT, rcj_specname TEXT, rcj_unit TEXT, rcj_attrib INTEGER);
INSERT INTO prj_rcj VALUES ('0101001', '综合工日', '', '工日', 1);
INSERT INTO prj_rcj VALUES ('0401031', '商品混凝土', 'C30', 'm3', 2);
INSERT INTO prj_rcj VALUES ('0401032', '商品混凝土', 'C35', 'm3', 2);
INSERT INTO prj_rcj VALUES ('0807011', '地砖', '600×600', 'm2', 2);
INSERT INTO prj_rcj VALUES ('0990602', '混凝土振捣器', '插入式', '台班', 3);
