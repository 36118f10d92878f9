-- The program's one schema: every table the screens read, with the least seed data.
-- Loaded by db/setup.sh; every table is recreated.
SET NAMES utf8mb4;

DROP TABLE IF EXISTS Users;
CREATE TABLE Users (
  Tid INT AUTO_INCREMENT PRIMARY KEY,
  UserName VARCHAR(50) NOT NULL UNIQUE,
  UserPass VARCHAR(50) NOT NULL,
  UserRole VARCHAR(50) DEFAULT '',
  UserGroup VARCHAR(50) DEFAULT '',
  Nick VARCHAR(50) DEFAULT '',
  Email VARCHAR(100) DEFAULT '',
  Memberid VARCHAR(50) DEFAULT ''
);
INSERT INTO Users (UserName, UserPass, UserRole, UserGroup, Nick, Memberid) VALUES ('admin', 'admin', 'admin', '管理部', '管理员', '1');

DROP TABLE IF EXISTS SysParam;
CREATE TABLE SysParam (
  TID INT AUTO_INCREMENT PRIMARY KEY,
  PARAMGROUP VARCHAR(50) NOT NULL,
  MEMBERID VARCHAR(50) DEFAULT '',
  PARAMNAME VARCHAR(100) NOT NULL,
  PARAMVALUE VARCHAR(200) DEFAULT '',
  REMARK VARCHAR(500) DEFAULT ''
);
-- menu: one row per screen that no other screen opens (caption, full class name, help text)
INSERT INTO SysParam (PARAMGROUP, MEMBERID, PARAMNAME, PARAMVALUE, REMARK) VALUES
 ('menu', '1', '我的空间', 'Com.TELMEBEX.Forms.MySpace.UCMySpace', '我的空间：账户信息、通知和提成。'),
 ('menu', '1', '客户拜访', 'Com.TELMEBEX.Forms.SeeCustomer.UCSeeCustomer', '客户拜访：按日期、分类和关键字查询、新增、修改和删除拜访记录。'),
 ('menu', '1', '销售记录', 'Com.TELMEBEX.Forms.Salerecord.UCSalerecord', '销售记录：登记销售，查看应收、已收和欠款。'),
 ('menu', '1', '短信记录', 'Com.TELMEBEX.Forms.Sms.UCSms', '短信记录：查询和导出短信发送记录。'),
 ('menu', '1', '群发短信', 'Com.TELMEBEX.Forms.Sms.FormSms', '群发短信：向选中的客户或号码发送短信。'),
 ('menu', '1', '提成统计', 'Com.TELMEBEX.Forms.MySpace.FormSalStatic', '提成统计：按员工查询提成。'),
 ('menu', '1', '开户统计', 'Com.TELMEBEX.Forms.MySpace.FormTelStatic', '开户统计：按代理商和日期统计开户。'),
 ('menu', '1', '生日客户', 'Com.TELMEBEX.Forms.MySpace.FormAllPro', '生日客户：今天、昨天和本周过生日的客户。'),
 ('menu', '1', '数据字典', 'Com.TELMEBEX.Forms.MySpace.FormDhxg', '数据字典：按字典查看和维护条目。'),
 ('menu', '1', '通知公告', 'Com.TELMEBEX.Forms.Notice.FormFirstNotice', '通知公告：按编号查看和保存通知。'),
 ('menu', '1', '补录管理', 'Com.TELMEBEX.Forms.NewSys.FormAddPatches', '补录管理：补录记录的列表、编辑和导入。'),
 ('menu', '1', '部门设置', 'Com.TELMEBEX.Forms.SysParam.FormAddPart', '部门设置：单位和部门树。'),
 ('menu', '1', '权限设置', 'Com.TELMEBEX.Forms.SysParam.FormRight', '权限设置：角色可用的模块。'),
 ('menu', '1', '编号设置', 'Com.TELMEBEX.Forms.SysParam.DBForm', '编号设置：单据编号规则。');

DROP TABLE IF EXISTS UserRight;
CREATE TABLE UserRight (
  Tid INT AUTO_INCREMENT PRIMARY KEY,
  Username VARCHAR(50) NOT NULL,
  Righttype VARCHAR(20) DEFAULT '允许',
  Rightscope VARCHAR(2000) DEFAULT '',
  Memberid VARCHAR(50) DEFAULT ''
);
-- the operator may open every module: Rightscope lists the menu captions, space-separated
INSERT INTO UserRight (Username, Righttype, Rightscope, Memberid)
 SELECT 'admin', '允许', GROUP_CONCAT(PARAMNAME ORDER BY TID SEPARATOR ' '), '1' FROM SysParam WHERE PARAMGROUP = 'menu';
