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

-- notices (issue 8): NoticeService, the notice dialog FormFirstNotice, the main window's notice thread.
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

-- My space (issue 9): UCMySpace's account row, team, SIM orders, line openings, commissions,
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

-- Statistics windows (issue 10): FormSalStatic's setup types, captions and per-line commissions,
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
