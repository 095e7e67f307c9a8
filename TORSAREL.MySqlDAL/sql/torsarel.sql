-- TORSAREL database: the tables and columns that the MySqlDAL reads and writes.
-- The DAL writes table names in mixed case (tbl_User, tbl_ShopsBuild): run the server
-- with lower_case_table_names=1.
-- Load into an empty database: mysql -u USER -p DATABASE < torsarel.sql

CREATE TABLE tbl_company (
  companyid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  companyname VARCHAR(100) NOT NULL,
  areaid INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8;

CREATE TABLE tbl_department (
  departmentid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  companyid INT NOT NULL,
  departmentname VARCHAR(100) NOT NULL
) DEFAULT CHARSET=utf8;

CREATE TABLE tbl_post (
  postid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  companyid INT NOT NULL,
  postname VARCHAR(100) NOT NULL
) DEFAULT CHARSET=utf8;

CREATE TABLE tbl_user (
  userid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  account VARCHAR(50) NOT NULL UNIQUE,
  username VARCHAR(100) NOT NULL,
  password VARCHAR(32) NOT NULL,
  departmentid INT NOT NULL,
  postid INT NOT NULL
) DEFAULT CHARSET=utf8;

CREATE TABLE tbl_shopsproject (
  projectid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  companyid INT NOT NULL,
  projectname VARCHAR(100),
  address VARCHAR(200),
  developers VARCHAR(100),
  startdate DATETIME,
  enddate DATETIME,
  totalarea DECIMAL(18,2),
  buildarea DECIMAL(18,2),
  projectbuildarea DECIMAL(18,2)
) DEFAULT CHARSET=utf8;

CREATE TABLE tbl_shopsbuild (
  buildid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  projectid INT,
  buildname VARCHAR(100),
  buildfuction VARCHAR(100),
  alllayer INT,
  groudlayer INT,
  startdate DATETIME,
  enddate DATETIME,
  located VARCHAR(200),
  property VARCHAR(100),
  area DECIMAL(18,2),
  buildarea DECIMAL(18,2)
) DEFAULT CHARSET=utf8;

CREATE TABLE tbl_shops (
  shopsid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  buildid INT,
  shopsname VARCHAR(100),
  area DECIMAL(18,2),
  located VARCHAR(200),
  property VARCHAR(100),
  paraid INT
) DEFAULT CHARSET=utf8;

CREATE TABLE tbl_shopspricepara (
  paraid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  projectid INT,
  parentid INT NOT NULL DEFAULT 0,
  paraname VARCHAR(100),
  paravalue DECIMAL(18,2) NOT NULL DEFAULT 0,
  resultvalue DECIMAL(18,2) NOT NULL DEFAULT 0,
  property VARCHAR(100),
  comment VARCHAR(200)
) DEFAULT CHARSET=utf8;

-- First login: account admin, password admin (the password column holds
-- ApCommonModel.md5(password, 32), upper-case hex).
INSERT INTO tbl_company (companyid, companyname, areaid) VALUES (1, 'TORSAREL', 1);
INSERT INTO tbl_department (departmentid, companyid, departmentname) VALUES (1, 1, 'Administration');
INSERT INTO tbl_post (postid, companyid, postname) VALUES (1, 1, 'Administrator');
INSERT INTO tbl_user (userid, account, username, password, departmentid, postid)
  VALUES (1, 'admin', 'Administrator', '21232F297A57A5A743894A0E4A801FC3', 1, 1);
