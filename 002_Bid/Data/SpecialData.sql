-- 特殊数据(SpecialData.D1Q)的表和示例数据：特征可选值、条件、条件组、材料、自动填充的特征。
-- 数据访问替代实现在数据库文件不存在时用本脚本建立 SQLite 数据库。
CREATE TABLE CharacterItem (ID INT, Name TEXT, Value TEXT, ConditionID INT, MatID INT, CharacterName TEXT, CharacterValue TEXT, ValueRowCode INT, IsDefault BOOLEAN);
INSERT INTO CharacterItem VALUES (1, '混凝土强度等级', 'C15', 0, 0, '混凝土强度等级', 'C15', 0, 0);
INSERT INTO CharacterItem VALUES (2, '混凝土强度等级', 'C20', 0, 0, '混凝土强度等级', 'C20', 0, 0);
INSERT INTO CharacterItem VALUES (3, '混凝土强度等级', 'C30', 0, 0, '混凝土强度等级', 'C30', 0, 1);
INSERT INTO CharacterItem VALUES (4, '土壤类别', '一、二类土', 0, 0, '土壤类别', '一、二类土', 0, 1);
INSERT INTO CharacterItem VALUES (5, '土壤类别', '三类土', 0, 0, '土壤类别', '三类土', 0, 0);

CREATE TABLE Condition (ConditionID INT, GroupName TEXT, "Key" TEXT, Value TEXT, IsDefault BOOLEAN, ConditionName TEXT, CharacterName TEXT, CharacterValue TEXT, ValueRowCode INT);
CREATE TABLE ConditionGroup (ID INT, Name TEXT, Value TEXT, DefaultMatID INT, ExcludeBillName TEXT, CharacterName TEXT, CharacterValue TEXT, DefaultItemValueID INT);
CREATE TABLE Mat (MatID INT, Code TEXT, Name TEXT, SpecName TEXT, Units TEXT, AddType INT, MatName TEXT);

CREATE TABLE AutoCheck (ID INT, Name TEXT, CharacterName TEXT);
INSERT INTO AutoCheck VALUES (1, '土壤类别', '土壤类别');
