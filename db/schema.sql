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

-- customer categories (the cust group) and the customers
INSERT INTO SysParam (PARAMGROUP, MEMBERID, PARAMNAME, PARAMVALUE, REMARK) VALUES
 ('cust', '1', '重要客户', '重要客户', ''),
 ('cust', '1', '普通客户', '普通客户', ''),
 ('cust', '1', '潜在客户', '潜在客户', '');

DROP TABLE IF EXISTS Customer;
CREATE TABLE Customer (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  UnitName VARCHAR(100) NOT NULL,
  Contact VARCHAR(50) DEFAULT '',
  Mobile VARCHAR(20) DEFAULT '',
  Address VARCHAR(200) DEFAULT '',
  Category VARCHAR(50) DEFAULT '',
  Birthday DATE NULL
);
INSERT INTO Customer (UnitName, Contact, Mobile, Address, Category, Birthday) VALUES
 ('华东贸易有限公司', '张伟', '13800138001', '上海市浦东新区世纪大道100号', '重要客户', '1980-03-12'),
 ('北方机械厂', '李娜', '13900139002', '天津市河西区友谊路20号', '重要客户', '1975-07-08'),
 ('南海电子商行', '王强', '13700137003', '广州市天河区体育西路5号', '普通客户', '1988-11-21'),
 ('西山茶叶店', '赵敏', '13600136004', '杭州市西湖区龙井路8号', '普通客户', '1992-01-30'),
 ('星光文具店', '陈晨', '13500135005', '南京市鼓楼区中山路66号', '潜在客户', '1990-05-17');

-- SMS page (issue 5): the SMS send log, a few rows in the last week and one older
DROP TABLE IF EXISTS SysSmsSend;
CREATE TABLE SysSmsSend (
  FID INT AUTO_INCREMENT PRIMARY KEY,
  FSmsTime DATETIME NOT NULL,
  FSmsMobile VARCHAR(20) DEFAULT '',
  FModel VARCHAR(20) DEFAULT '',
  FSmsUser VARCHAR(50) DEFAULT '',
  FSmsContent VARCHAR(500) DEFAULT '',
  FTel VARCHAR(20) DEFAULT '',
  FSmsName VARCHAR(50) DEFAULT '',
  FSmsNumber VARCHAR(20) DEFAULT '',
  FPostNum VARCHAR(20) DEFAULT '',
  FStatus VARCHAR(10) DEFAULT '',
  FSiteName VARCHAR(100) DEFAULT ''
);
INSERT INTO SysSmsSend (FSmsTime, FSmsMobile, FModel, FSmsUser, FSmsContent, FTel, FSmsName, FSmsNumber, FPostNum, FStatus, FSiteName) VALUES
 (CURDATE() - INTERVAL 1 DAY + INTERVAL 9 HOUR, '13800138001', '群发', '张伟', '新品到货，欢迎选购。', '13800000000', 'admin', 'admin', '1', '成功', '总部'),
 (CURDATE() - INTERVAL 1 DAY + INTERVAL 9 HOUR, '13900139002', '群发', '李娜', '新品到货，欢迎选购。', '13800000000', 'admin', 'admin', '1', '成功', '总部'),
 (CURDATE() - INTERVAL 3 DAY + INTERVAL 14 HOUR, '13700137003', '单发', '王强', '您的订单已发货。', '13800000000', 'admin', 'admin', '1', '成功', '总部'),
 (CURDATE() - INTERVAL 5 DAY + INTERVAL 10 HOUR, '13600136004', '单发', '赵敏', '样品已寄出，请查收。', '13800000000', 'admin', 'admin', '1', '失败', '总部'),
 (CURDATE() - INTERVAL 30 DAY + INTERVAL 10 HOUR, '13500135005', '群发', '陈晨', '节日快乐！', '13800000000', 'admin', 'admin', '1', '成功', '总部');

-- customer allocation (issue 7): sample rows by customer (FSourceID) and owner, and the count
-- divided to each customer
DROP TABLE IF EXISTS XsSamplePayGl;
CREATE TABLE XsSamplePayGl (
  FSourceID VARCHAR(20) PRIMARY KEY,
  FCustomerId VARCHAR(20) DEFAULT '',
  FCustomerName VARCHAR(100) DEFAULT '',
  FSampleName VARCHAR(100) DEFAULT '',
  FCZJE DECIMAL(12,2) DEFAULT 0,
  FCreateComputer VARCHAR(100) DEFAULT '',
  FUserName VARCHAR(50) DEFAULT ''
);
INSERT INTO XsSamplePayGl (FSourceID, FCustomerId, FCustomerName, FSampleName, FUserName) VALUES
 ('1', '1', '华东贸易有限公司', '茶叶礼盒', 'admin'),
 ('2', '2', '北方机械厂', '机油样品', 'admin'),
 ('3', '3', '南海电子商行', '充电器', 'admin'),
 ('4', '4', '西山茶叶店', '龙井', 'admin'),
 ('5', '5', '星光文具店', '笔记本', 'admin');

DROP TABLE IF EXISTS XsSamplePayGlMx;
CREATE TABLE XsSamplePayGlMx (
  FSourceID VARCHAR(20) NOT NULL,
  FCustomerId VARCHAR(20) NOT NULL,
  FCustomerName VARCHAR(100) DEFAULT '',
  FCount INT DEFAULT 0,
  PRIMARY KEY (FSourceID, FCustomerId)
);
