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

-- notices: NoticeService, the notice dialog FormFirstNotice, the main window's notice thread.
-- NoticeEntity's fields; receptid holds its Noticeobject (the member ids the notice goes to, empty
-- for all) and CreateDate its Publicdate, the two columns NoticeService's member list reads.
DROP TABLE IF EXISTS Notice;
CREATE TABLE Notice (
  Tid INT AUTO_INCREMENT PRIMARY KEY,
  Mainkey VARCHAR(50) DEFAULT '',
  Memberid VARCHAR(50) DEFAULT '',
  Username VARCHAR(50) DEFAULT '',
  receptid VARCHAR(500) DEFAULT '',
  Noticeobjecttext VARCHAR(500) DEFAULT '',
  Noticecontent VARCHAR(2000) DEFAULT '',
  Noticeocontent VARCHAR(2000) DEFAULT '',
  Begdate VARCHAR(20) DEFAULT '',
  Enddate VARCHAR(20) DEFAULT '',
  Dqdate VARCHAR(20) DEFAULT '',
  Seeid VARCHAR(50) DEFAULT '',
  Bymodo VARCHAR(50) DEFAULT '',
  CreateDate DATETIME DEFAULT CURRENT_TIMESTAMP
);
INSERT INTO Notice (Memberid, Username, receptid, Noticeobjecttext, Noticecontent, Begdate, Enddate, CreateDate) VALUES
 ('1', 'admin', '1', '全体员工', '五一劳动节放假三天，请提前安排好客户回访。', '2026-04-28', '2026-05-05', '2026-04-20 09:00:00'),
 ('1', 'admin', '1', '全体员工', '本月销售记录请于月底前录入完毕。', '2026-05-01', '2026-05-31', '2026-05-02 09:00:00'),
 ('1', 'admin', '1', '全体员工', '欢迎使用客户管理系统，新的通知会显示在这里。', '2026-01-01', '2026-12-31', '2026-05-10 09:00:00');

-- sales records: the products of the product picker and the sales of the sales tab
DROP TABLE IF EXISTS Product;
CREATE TABLE Product (
  Tid INT AUTO_INCREMENT PRIMARY KEY,
  Productname VARCHAR(100) NOT NULL,
  Price DECIMAL(12,2) NOT NULL DEFAULT 0,
  Unit VARCHAR(20) DEFAULT ''
);
INSERT INTO Product (Productname, Price, Unit) VALUES
 ('办公电脑', 4500.00, '台'),
 ('激光打印机', 1200.00, '台'),
 ('A4复印纸', 25.00, '包'),
 ('碳粉盒', 180.00, '个'),
 ('办公软件授权', 800.00, '套');

-- Seeid is the customer's Customer.Id; Arrears = Receivable - Collections
DROP TABLE IF EXISTS Salerecord;
CREATE TABLE Salerecord (
  Tid INT AUTO_INCREMENT PRIMARY KEY,
  Seeid INT NULL,
  Custname VARCHAR(100) DEFAULT '',
  Levelname VARCHAR(50) DEFAULT '',
  Productname VARCHAR(100) DEFAULT '',
  Receivable DECIMAL(12,2) NOT NULL DEFAULT 0,
  Collections DECIMAL(12,2) NOT NULL DEFAULT 0,
  Arrears DECIMAL(12,2) NOT NULL DEFAULT 0,
  Saledate DATE NULL,
  Backdate DATE NULL,
  Remark VARCHAR(500) DEFAULT '',
  Username VARCHAR(50) DEFAULT '',
  Memberid VARCHAR(50) DEFAULT '',
  Regdate DATETIME DEFAULT CURRENT_TIMESTAMP
);
-- two sales today, one earlier this month (the last day of the month when today is the 1st), two older
INSERT INTO Salerecord (Seeid, Custname, Levelname, Productname, Receivable, Collections, Arrears, Saledate, Backdate, Remark, Username, Memberid) VALUES
 (1, '华东贸易有限公司', '重要客户', '办公电脑', 4500.00, 3000.00, 1500.00, CURDATE(), NULL, '余款月底付清', 'admin', '1'),
 (3, '南海电子商行', '普通客户', 'A4复印纸', 250.00, 250.00, 0.00, CURDATE(), CURDATE(), '', 'admin', '1'),
 (2, '北方机械厂', '重要客户', '激光打印机', 2400.00, 1200.00, 1200.00, IF(DAY(CURDATE()) = 1, LAST_DAY(CURDATE()), DATE_FORMAT(CURDATE(), '%Y-%m-01')), NULL, '两台', 'admin', '1'),
 (4, '西山茶叶店', '普通客户', '碳粉盒', 360.00, 360.00, 0.00, CURDATE() - INTERVAL 2 MONTH, CURDATE() - INTERVAL 2 MONTH, '', 'admin', '1'),
 (5, '星光文具店', '潜在客户', '办公软件授权', 1600.00, 800.00, 800.00, CURDATE() - INTERVAL 1 YEAR, NULL, '', 'admin', '1');

-- visits (UCSeeCustomer, FormSeeCustomer, FormEditSeeCust). 时间 is text: the on-close
-- write-back stamps '2026年 14:30'; visits entered by the form stamp 'yyyy-MM-dd HH:mm'.
DROP TABLE IF EXISTS SeeCustomer;
CREATE TABLE SeeCustomer (
  ID INT PRIMARY KEY,
  客户名称 VARCHAR(100) NOT NULL,
  分类 VARCHAR(50) DEFAULT '',
  类型 VARCHAR(50) DEFAULT '',
  级别 VARCHAR(20) DEFAULT '',
  时间 VARCHAR(30) DEFAULT '',
  来源 VARCHAR(50) DEFAULT '',
  内容 VARCHAR(500) DEFAULT '',
  复访 CHAR(1) DEFAULT 'N',
  有效 CHAR(1) DEFAULT 'Y',
  权重 VARCHAR(20) DEFAULT '',
  版本 VARCHAR(20) DEFAULT '',
  Yid VARCHAR(20) DEFAULT ''
);
-- 20 visits to the 5 customers, one a day from 2026-11-21 (seq_1_to_20 is MariaDB's sequence table)
INSERT INTO SeeCustomer (ID, 客户名称, 分类, 类型, 级别, 时间, 来源, 内容, 复访, 权重, 版本)
 SELECT seq, c.UnitName, c.Category, IF(seq % 2 = 0, '老客户', '新客户'), '1',
        DATE_FORMAT(DATE_ADD('2026-11-20', INTERVAL seq DAY), '%Y-%m-%d 10:00'),
        IF(seq % 3 = 0, '电话拜访', '上门拜访'), CONCAT('第', seq, '次拜访：介绍新产品，了解需求。'),
        IF(seq > 5, 'Y', 'N'), '1', '1'
 FROM seq_1_to_20 JOIN Customer c ON c.Id = (seq - 1) % 5 + 1;

-- terminal customers; SeeCustomerv lists those that have no 客户 row in SeeCustomer yet
DROP TABLE IF EXISTS 终端客户;
CREATE TABLE 终端客户 (
  代码 VARCHAR(20) PRIMARY KEY,
  客户名称 VARCHAR(100) NOT NULL,
  类型 VARCHAR(50) DEFAULT '',
  版本 VARCHAR(20) DEFAULT '',
  Yid VARCHAR(20) DEFAULT ''
);
INSERT INTO 终端客户 (代码, 客户名称, 类型, 版本, Yid) VALUES
 ('T001', '城东便利店', '零售', '1', ''),
 ('T002', '城西批发部', '批发', '1', ''),
 ('T003', '滨江药房', '零售', '1', '');
INSERT INTO SeeCustomer (ID, 客户名称, 分类, 类型, 级别, 时间, 来源, 复访, 版本) VALUES
 (21, '城东便利店', '客户', '零售', '1', '2026-12-10 09:30', '终端客户', 'N', '1'),
 (22, '城西批发部', '客户', '批发', '1', '2026-12-11 14:00', '终端客户', 'Y', '1');
CREATE OR REPLACE VIEW SeeCustomerv AS
 SELECT t.代码 AS CustID, t.版本 AS Version, t.Yid, t.类型 AS Type FROM 终端客户 t
 WHERE NOT EXISTS (SELECT 1 FROM SeeCustomer s WHERE s.分类 = '客户' AND s.来源 = '终端客户' AND s.客户名称 = t.客户名称);

-- back-entry records (补录, Forms/NewSys): the machines with their import rights ('47001' allows),
-- the back-entry rows, the column definitions of the editor, and the three import-right switches
DROP TABLE IF EXISTS TelInformation;
CREATE TABLE TelInformation (
  TelInformationId VARCHAR(20) PRIMARY KEY,
  agentrebatepower VARCHAR(10) DEFAULT '47001',
  incomshareexportpower VARCHAR(10) DEFAULT '47001',
  agenpaypower VARCHAR(10) DEFAULT '47001'
);
INSERT INTO TelInformation (TelInformationId, agentrebatepower, incomshareexportpower, agenpaypower) VALUES
 ('1001', '47001', '47001', '47001'),
 ('1002', '47001', '47001', '47001'),
 ('1003', '47001', '47002', '47002'),
 ('1004', '47002', '47001', '47001');

DROP TABLE IF EXISTS AddPatch;
CREATE TABLE AddPatch (
  Tid INT AUTO_INCREMENT PRIMARY KEY,
  AccountType VARCHAR(20) DEFAULT '',
  TelInformationId VARCHAR(20) DEFAULT '',
  ProviderName VARCHAR(50) DEFAULT '',
  agent VARCHAR(50) DEFAULT '',
  ApplyDetermned VARCHAR(10) DEFAULT '',
  Dealer VARCHAR(50) DEFAULT '',
  IncomShare VARCHAR(20) DEFAULT '',
  要求返回日期 DATE NULL,
  AgenPay VARCHAR(20) DEFAULT '',
  executestateDT DATETIME NULL
);
INSERT INTO AddPatch (AccountType, TelInformationId, ProviderName, agent, ApplyDetermned, Dealer, IncomShare, 要求返回日期, AgenPay, executestateDT) VALUES
 ('预付费', '1001', '中国电信', '华东代理', '是', '浦东经销', '10%', '2026-12-18', '5', '2026-11-02 10:00:00'),
 ('后付费', '1002', '中国联通', '北方代理', '否', '河西经销', '20', NULL, '8', NULL),
 ('预付费', '1003', '中国移动', '南海代理', '是', '天河经销', '15', '2026-12-30', '6', '2026-11-20 15:30:00');

DROP TABLE IF EXISTS ColumnConfig;
CREATE TABLE ColumnConfig (
  Tid INT AUTO_INCREMENT PRIMARY KEY,
  Datatable VARCHAR(50) NOT NULL,
  ColumnName VARCHAR(50) DEFAULT '',
  ColumnComName VARCHAR(50) NOT NULL,
  ColumnComValue VARCHAR(200) DEFAULT '1',
  OrderNum INT DEFAULT 0
);
INSERT INTO ColumnConfig (Datatable, ColumnName, ColumnComName, ColumnComValue, OrderNum) VALUES
 ('AddPatch', '号机ID', 'TelInformationId', '1', 1),
 ('AddPatch', '服务商', 'ProviderName', '0中国电信,中国联通,中国移动', 2),
 ('AddPatch', '申请确认', 'ApplyDetermned', '0是,否', 3),
 ('AddPatch', '代理商', 'agent', '0', 4),
 ('AddPatch', '经销商', 'Dealer', '0', 5),
 ('AddPatch', '账户类型', 'AccountType', '1预付费,后付费', 6),
 ('AddPatch', '公司分成', 'IncomShare', '1', 7),
 ('AddPatch', '代理付费', 'AgenPay', '1', 8),
 ('AddPatch', '要求返回日期', '要求返回日期', '1', 9);

INSERT INTO SysParam (PARAMGROUP, MEMBERID, PARAMNAME, PARAMVALUE, REMARK) VALUES
 ('addpatch', '1', 'agentrebatepower', 'False', '补录导入：不检查号机的代理返点权限'),
 ('addpatch', '1', 'incomshareexportpower', 'False', '补录导入：不检查号机的公司分成权限'),
 ('addpatch', '1', 'agenpaypower', 'False', '补录导入：不检查号机的代理付费权限');
-- main window telephony: contacts of the customers, and the call records by telephone number
DROP TABLE IF EXISTS Contacts;
CREATE TABLE Contacts (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  CustomerId INT NOT NULL,
  Name VARCHAR(50) DEFAULT '',
  Telephone VARCHAR(20) DEFAULT '',
  Position VARCHAR(50) DEFAULT ''
);
INSERT INTO Contacts (CustomerId, Name, Telephone, Position) VALUES
 (1, '张伟', '13800138001', '经理'),
 (2, '李娜', '13900139002', '采购');

DROP TABLE IF EXISTS CustomerPhone;
CREATE TABLE CustomerPhone (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Telephone VARCHAR(20) NOT NULL,
  ContactId INT NULL,
  CustomerId INT DEFAULT 0,
  CustomerDate DATE NULL
);
INSERT INTO CustomerPhone (Telephone, ContactId, CustomerId, CustomerDate) VALUES
 ('13800138001', 1, 1, '2026-12-01'),
 ('13900139002', 2, 2, '2026-12-08'),
 ('02087654321', NULL, 3, '2026-12-15');
-- SMS page: the SMS send log, a few rows in the last week and one older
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

-- customer allocation: sample rows by customer (FSourceID) and owner, and the count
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
-- My space: UCMySpace's account row, team, SIM orders, line openings, commissions,
-- work state and rights, for the operator admin (Users.Tid 1, employee 1001).
DROP TABLE IF EXISTS UserAccount;
CREATE TABLE UserAccount (
  UserName VARCHAR(50) PRIMARY KEY,
  EmpId INT NOT NULL,
  AccountName VARCHAR(100) DEFAULT '',
  FeeUnitType VARCHAR(10) DEFAULT '',
  FeeValue VARCHAR(20) DEFAULT '0',
  Vitecurrentmoney VARCHAR(20) DEFAULT '0',
  Viteaccountmoney VARCHAR(20) DEFAULT '0',
  VitepaymentRebate VARCHAR(20) DEFAULT '0',
  Viteintegral VARCHAR(20) DEFAULT '0',
  Vitebusinessallowance VARCHAR(20) DEFAULT '0',
  VitetotalEmp VARCHAR(20) DEFAULT '0',
  VitetotalCustomers VARCHAR(20) DEFAULT '0',
  SimFee VARCHAR(20) DEFAULT '0',
  Vmp VARCHAR(20) DEFAULT '0'
);
INSERT INTO UserAccount VALUES ('admin', 1001, '华东代理账户', '1', '30', '1250.00', '3800.00', '120.50', '860', '300.00', '3', '5', '45.00', '200.00');

DROP TABLE IF EXISTS OrganizationInformation;
CREATE TABLE OrganizationInformation (
  OrganizationId INT PRIMARY KEY,
  OrganizationName VARCHAR(100) NOT NULL,
  IsMvno INT DEFAULT 0
);
INSERT INTO OrganizationInformation VALUES (1, '华东代理', 1), (2, '南方代理', 0);

DROP TABLE IF EXISTS custmanageremp;
CREATE TABLE custmanageremp (
  CustManagerEmpID INT PRIMARY KEY,
  custmanagername VARCHAR(50) NOT NULL,
  rank VARCHAR(10) DEFAULT '',
  OrganizationId INT DEFAULT 0
);
INSERT INTO custmanageremp VALUES (1001, '张经理', '48001', 1), (1002, '李经理', '48001', 1), (1003, '王经理', '48001', 2);

DROP TABLE IF EXISTS AppOrderForm;
CREATE TABLE AppOrderForm (
  TelInformationId VARCHAR(20) PRIMARY KEY,
  TelState VARCHAR(10) DEFAULT '待录',
  SubscribeTime DATETIME DEFAULT CURRENT_TIMESTAMP
);
INSERT INTO AppOrderForm VALUES ('13300000001', '待录', NOW() - INTERVAL 2 DAY), ('13300000002', '待录', NOW() - INTERVAL 1 DAY), ('13300000003', '已开通', NOW() - INTERVAL 9 DAY);

DROP TABLE IF EXISTS AppFeeDetail;
CREATE TABLE AppFeeDetail (
  CustomerId INT AUTO_INCREMENT PRIMARY KEY,
  TelInformationId VARCHAR(20) NOT NULL,
  CustomerName VARCHAR(100) DEFAULT '',
  Fee DECIMAL(10,2) DEFAULT 0,
  stateDT DATE,
  UpdateDT DATE,
  GroupId INT DEFAULT 0,
  OrganizationName VARCHAR(100) DEFAULT '',
  AgentRebate DECIMAL(10,2) DEFAULT 0,
  GroupName VARCHAR(50) DEFAULT '',
  IncomShare DECIMAL(10,2) DEFAULT 0
);
INSERT INTO AppFeeDetail (TelInformationId, CustomerName, Fee, stateDT, UpdateDT, GroupId, OrganizationName, AgentRebate, GroupName, IncomShare) VALUES
 ('13300000003', '华东贸易', 58.00, CURDATE(), CURDATE(), 1, '华东代理', 5.80, '一组', 11.60),
 ('13300000004', '北方机械', 88.00, CURDATE() - INTERVAL WEEKDAY(CURDATE()) DAY, CURDATE(), 1, '华东代理', 8.80, '一组', 17.60),
 ('13300000005', '南海电子', 38.00, CURDATE() - INTERVAL 8 DAY, CURDATE(), 2, '南方代理', 3.80, '二组', 7.60),
 ('13300000006', '西山茶叶', 128.00, CURDATE() - INTERVAL 40 DAY, CURDATE(), 2, '南方代理', 12.80, '二组', 25.60);

DROP TABLE IF EXISTS WeightStatisticInfo;
CREATE TABLE WeightStatisticInfo (
  WeightStatisticInfoID INT PRIMARY KEY,
  StatisticBeginTime DATETIME,
  StatisticEndTime DATETIME
);
INSERT INTO WeightStatisticInfo VALUES (1, DATE_FORMAT(NOW(), '%Y-01-01'), DATE_FORMAT(NOW(), '%Y-12-31 23:59:59'));

-- a commission row's ID is the customer it was earned on (FormEditCustomer opens it)
DROP TABLE IF EXISTS WeightStatisticEmployeeDetail;
CREATE TABLE WeightStatisticEmployeeDetail (
  WeightStatisticEmpTypeRewardDetailID INT PRIMARY KEY,
  WeightStatisticInfoID INT NOT NULL,
  EmpId INT NOT NULL,
  WeightStatisticSumAmount DECIMAL(12,2) DEFAULT 0,
  WeightStatisticSumRewardAmount DECIMAL(12,2) DEFAULT 0,
  RewardAmount1 DECIMAL(12,2) DEFAULT 0,
  RewardAmount2 DECIMAL(12,2) DEFAULT 0,
  RewardAmount3 DECIMAL(12,2) DEFAULT 0,
  RewardAmount4 DECIMAL(12,2) DEFAULT 0,
  RewardAmount5 DECIMAL(12,2) DEFAULT 0,
  DebitNoteBookId VARCHAR(30) DEFAULT ''
);
INSERT INTO WeightStatisticEmployeeDetail VALUES
 (1, 1, 1001, 5800.00, 5200.00, 52.00, 48.00, 30.00, 10.00, 6.00, 'CZ202601001'),
 (2, 1, 1002, 4300.00, 4000.00, 40.00, 36.00, 20.00, 5.00, 3.00, 'CZ202601002'),
 (3, 1, 1003, 2100.00, 1800.00, 18.00, 16.00, 10.00, 0.00, 3.00, 'CZ202601003');

DROP TABLE IF EXISTS userpower;
CREATE TABLE userpower (
  Uid INT NOT NULL,
  Wid INT NOT NULL,
  Power VARCHAR(1) DEFAULT '0'
);
INSERT INTO userpower VALUES (1, 21, '1');

DROP TABLE IF EXISTS KeFuWorkState;
CREATE TABLE KeFuWorkState (
  Uid INT PRIMARY KEY,
  IsWorking INT DEFAULT 0
);
INSERT INTO KeFuWorkState VALUES (1, 1);

-- Statistics windows: FormSalStatic's setup types, captions and per-line commissions,
-- FormDhxg's dictionaries and their items; FormAllPro lists two customers whose birthdays fall
-- today and yesterday.
DROP TABLE IF EXISTS SetupIdType;
CREATE TABLE SetupIdType (
  SetupIdTypeId INT PRIMARY KEY,
  SetupIdTypeDescrption VARCHAR(50) NOT NULL
);
INSERT INTO SetupIdType VALUES (1, '新装'), (2, '移机'), (3, '续费');

-- the captions of five commission columns, one row
DROP TABLE IF EXISTS CostSalstatic;
CREATE TABLE CostSalstatic (
  Caption0 VARCHAR(50), Caption1 VARCHAR(50), Caption2 VARCHAR(50), Caption3 VARCHAR(50), Caption4 VARCHAR(50)
);
INSERT INTO CostSalstatic VALUES ('奖励积分', '奖励比例', '状态', '安装类型', '消费金额');

DROP TABLE IF EXISTS EmpUsedFee;
CREATE TABLE EmpUsedFee (
  TelInformationId VARCHAR(20) PRIMARY KEY,
  SetupRewardId VARCHAR(20) DEFAULT '',
  EmpId INT NOT NULL,
  ManageCustID VARCHAR(20) DEFAULT '',
  SetupIdTypeId INT DEFAULT 1,
  CustomerId INT,
  UsedFee DECIMAL(10,2) DEFAULT 0,
  RewardScore DECIMAL(10,2) DEFAULT 0,
  RewardAmount DECIMAL(10,2) DEFAULT 0,
  RewardRate DECIMAL(5,2) DEFAULT 0,
  Status VARCHAR(10) DEFAULT '',
  UpdateDT DATE,
  SetupDate DATE,
  Remark VARCHAR(100) DEFAULT '',
  Salary DECIMAL(10,2) DEFAULT 0
);
INSERT INTO EmpUsedFee (TelInformationId, SetupRewardId, EmpId, ManageCustID, SetupIdTypeId, CustomerId, UsedFee, RewardScore, RewardAmount, RewardRate, Status, UpdateDT, SetupDate, Remark, Salary) VALUES
 ('13300000003', 'JL001', 1001, 'KH001', 1, 1, 58.00, 10, 5.80, 0.10, '已结', CURDATE(), DATE_FORMAT(NOW(), '%Y-%m-01'), '', 5.80),
 ('13300000004', '', 1001, 'KH002', 2, 2, 88.00, 15, 8.80, 0.10, '未结', CURDATE(), CURDATE(), '', 8.80),
 ('13300000005', '', 1002, 'KH003', 1, 3, 38.00, 5, 3.80, 0.10, '未结', CURDATE(), CURDATE(), '', 3.80);

DROP TABLE IF EXISTS DDN;
CREATE TABLE DDN (
  F_DDNAME VARCHAR(50) PRIMARY KEY,
  T_CAPTION VARCHAR(100) NOT NULL,
  RLBK INT DEFAULT 1
);
INSERT INTO DDN VALUES ('visit', '拜访方式', 1), ('product', '产品类别', 1), ('old', '停用字典', 0);

DROP TABLE IF EXISTS DDNItem;
CREATE TABLE DDNItem (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  F_DDNAME VARCHAR(50) NOT NULL,
  ItemType VARCHAR(20) DEFAULT '系统',
  ItemName VARCHAR(100) NOT NULL,
  ItemValue VARCHAR(100) DEFAULT ''
);
INSERT INTO DDNItem (F_DDNAME, ItemType, ItemName, ItemValue) VALUES
 ('visit', '系统', '上门拜访', '1'), ('visit', '系统', '电话回访', '2'), ('visit', '自定义', '微信联系', '3'),
 ('product', '系统', '宽带', 'kd'), ('product', '自定义', '手机卡', 'sj');

UPDATE Customer SET Birthday = CURDATE() - INTERVAL 36 YEAR WHERE Id = 5;
UPDATE Customer SET Birthday = CURDATE() - INTERVAL 1 DAY - INTERVAL 33 YEAR WHERE Id = 4;
-- bulk SMS: the SMS settings (SysParam group sms, FormSmsSet), the blacklist and its
-- procedures (general and per demand), the unsubscribed numbers
INSERT INTO SysParam (PARAMGROUP, MEMBERID, PARAMNAME, PARAMVALUE, REMARK) VALUES
 ('sms', '1', 'FEnterpriseId', '1001', '企业编号'),
 ('sms', '1', 'FEnterpriseName', '示例企业', '企业名称'),
 ('sms', '1', 'FPassword', '', '密码'),
 ('sms', '1', 'SmsNumberLimit', '100', '号码上限');

DROP TABLE IF EXISTS SmsBlackList;
CREATE TABLE SmsBlackList (
  FID INT AUTO_INCREMENT PRIMARY KEY,
  FMobile VARCHAR(20) NOT NULL,
  FMobileName VARCHAR(50) DEFAULT '',
  FDemandID VARCHAR(50) DEFAULT ''
);
INSERT INTO SmsBlackList (FMobile, FMobileName) VALUES ('13300133006', '黑名单号码');

DROP TABLE IF EXISTS SmsQuit;
CREATE TABLE SmsQuit (
  FMobile VARCHAR(20) PRIMARY KEY,
  FQuitTime DATETIME DEFAULT CURRENT_TIMESTAMP
);
INSERT INTO SmsQuit (FMobile) VALUES ('13100131007');

-- the value comes as the caller writes it, a quoted text ('' or '12'); the demand's quotes are dropped
DROP PROCEDURE IF EXISTS Procedure_GetBlackList;
DROP PROCEDURE IF EXISTS Procedure_CobasBlackList;
DELIMITER //
CREATE PROCEDURE Procedure_GetBlackList(IN FFilter VARCHAR(100))
  SELECT FMobile, FMobileName FROM SmsBlackList ORDER BY FID //
CREATE PROCEDURE Procedure_CobasBlackList(IN FDemandID VARCHAR(100))
  SELECT FMobile, FMobileName FROM SmsBlackList WHERE SmsBlackList.FDemandID = TRIM(BOTH '''' FROM FDemandID) ORDER BY FID //
DELIMITER ;

-- system windows: the unit / department tree of FormAddPart (a unit's parent is
-- FFatherID; level 0 is the whole, companies are level 1, departments their parent's level + 1),
-- the numbering row of DBForm, and the stored procedures of the Belvolor facade
-- (ZBusinessFacadeFactory getRows/alterRows: CALL with the "|"-joined values as arguments).
DROP TABLE IF EXISTS sysunitsection;
CREATE TABLE sysunitsection (
  FUnitID VARCHAR(50) PRIMARY KEY,
  FName VARCHAR(100) NOT NULL DEFAULT '',
  FFatherID VARCHAR(50) NULL,
  FFlag VARCHAR(50) DEFAULT '',
  FLevel INT NOT NULL DEFAULT 0,
  FCode VARCHAR(50) DEFAULT '',
  FUnitLvl VARCHAR(10) DEFAULT '0',
  FMarkRight VARCHAR(10) DEFAULT '0',
  FOREIGN KEY (FFatherID) REFERENCES sysunitsection (FUnitID)
);
INSERT INTO sysunitsection (FUnitID, FName, FFatherID, FFlag, FLevel, FCode) VALUES
 ('0', '全部单位', NULL, '', 0, 'Fso'),
 ('01', '总公司', '0', '公司帐套', 1, 'Fso'),
 ('0101', '财务部', '01', '区域帐套', 2, 'Fso'),
 ('0102', '销售部', '01', '区域帐套', 2, 'Fso'),
 ('010201', '销售一组', '0102', '区域帐套', 3, 'Fso');
CREATE OR REPLACE VIEW sysunitsection_tree AS
 SELECT FUnitID, FName, FLevel, FFatherID, FFlag FSectionName FROM sysunitsection;

-- the one numbering row (FID 1) that Procedure_Number saves
DROP TABLE IF EXISTS sysnumber;
CREATE TABLE sysnumber (
  FID INT PRIMARY KEY,
  fNumber INT NOT NULL DEFAULT 0,
  fSampleName VARCHAR(100) DEFAULT '',
  fSampleID VARCHAR(50) DEFAULT '',
  fjson VARCHAR(2000) DEFAULT '',
  FFormOrder INT NOT NULL DEFAULT 0,
  fadd_time DATE NULL,
  tname VARCHAR(100) DEFAULT '',
  fenabled INT NOT NULL DEFAULT 0
);
INSERT INTO sysnumber VALUES (1, 1001, '销售单', 'XS', '{"prefix":"XS","length":6}', 1, CURDATE(), '销售单编号', 1);

DELIMITER //
-- runs one statement (a SELECT gives its rows); FType is 1 in every call and is not read
DROP PROCEDURE IF EXISTS Procedure_SqlExec //
CREATE PROCEDURE Procedure_SqlExec(IN FSql TEXT, IN FType INT)
BEGIN
  SET @FSql = FSql;
  PREPARE stmt FROM @FSql;
  EXECUTE stmt;
  DEALLOCATE PREPARE stmt;
END //
-- runs one change to the system table Ftblname
DROP PROCEDURE IF EXISTS Procedure_System_Upd //
CREATE PROCEDURE Procedure_System_Upd(IN Ftblname VARCHAR(64), IN Fsql TEXT)
BEGIN
  SET @Fsql = Fsql;
  PREPARE stmt FROM @Fsql;
  EXECUTE stmt;
  DEALLOCATE PREPARE stmt;
END //
-- saves the numbering row
DROP PROCEDURE IF EXISTS Procedure_Number //
CREATE PROCEDURE Procedure_Number(IN aNumber INT, IN aSampleName VARCHAR(100), IN aSampleID VARCHAR(50),
  IN ajson VARCHAR(2000), IN aFormOrder INT, IN aadd_time DATE, IN atname VARCHAR(100), IN aenabled INT)
BEGIN
  REPLACE INTO sysnumber (FID, fNumber, fSampleName, fSampleID, fjson, FFormOrder, fadd_time, tname, fenabled)
   VALUES (1, aNumber, aSampleName, aSampleID, ajson, aFormOrder, aadd_time, atname, aenabled);
END //
DELIMITER ;
