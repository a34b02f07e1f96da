-- Stand-in outside services' own tables (stubs/Services: Sorgu.cs, Sms.cs, TcSms.cs, Barabut.cs,
-- VipMesaj.cs). A tester fills them; the services write only Queries118 and SmsJobs. Empty at
-- first: every answer comes from rows someone put here.
CREATE DATABASE IF NOT EXISTS outside CHARACTER SET utf8mb4 COLLATE utf8mb4_turkish_ci;
USE outside;

-- Who may use which service. Service: 'sorgu', 'sms', 'smartmessage', 'barabut' or 'vipmesaj'.
CREATE TABLE IF NOT EXISTS Accounts (
  Service VARCHAR(20) NOT NULL,
  UserName VARCHAR(100) NOT NULL,
  Password VARCHAR(100) NOT NULL,
  PRIMARY KEY (Service, UserName)
);

-- 118 directory: Type 'PERSON' or 'CORPORATION' (a corporation's SurName stays ''), CityId the
-- province code (34 = İstanbul).
CREATE TABLE IF NOT EXISTS Directory118 (
  RecId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Type VARCHAR(20) NOT NULL DEFAULT 'PERSON',
  Name VARCHAR(100) NOT NULL, SurName VARCHAR(100) NOT NULL DEFAULT '',
  CityId INT NOT NULL, City VARCHAR(50) NULL, District VARCHAR(50) NULL,
  Operator VARCHAR(50) NULL, Number VARCHAR(20) NOT NULL, Addres VARCHAR(500) NULL
);

-- 118 queries answered (written by the service): the same query again without ReQuery is
-- answered as OldRecords with the date of the last one.
CREATE TABLE IF NOT EXISTS Queries118 (
  RecId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserName VARCHAR(100) NOT NULL, Type VARCHAR(20) NOT NULL,
  Name VARCHAR(100) NOT NULL, SurName VARCHAR(100) NOT NULL, CityId INT NOT NULL, Ops VARCHAR(50) NOT NULL,
  Description VARCHAR(200) NULL, QueryDate DATETIME NOT NULL
);

-- SMS jobs (written by SendSms); Report is what GetReport answers for the job, set by a tester.
CREATE TABLE IF NOT EXISTS SmsJobs (
  JobId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserName VARCHAR(100) NOT NULL, Header VARCHAR(50) NULL,
  Number VARCHAR(20) NOT NULL, Message TEXT NULL, CreatedDate DATETIME NOT NULL,
  Report VARCHAR(500) NULL
);

-- smartmessage message history by national ID: St is a status code (QUE, SNT, OPN, FLD, ...),
-- Cid the operator channel id (CrmSettings' Tckn*Cid).
CREATE TABLE IF NOT EXISTS SmartMessageHistory (
  MsgId VARCHAR(50) NOT NULL PRIMARY KEY,
  Tckn VARCHAR(11) NOT NULL, Cid VARCHAR(50) NOT NULL, SentDate DATETIME NOT NULL,
  St VARCHAR(3) NOT NULL, Result VARCHAR(200) NOT NULL DEFAULT ''
);

-- barabut delivery reports by message id.
CREATE TABLE IF NOT EXISTS BarabutReports (
  Id VARCHAR(50) NOT NULL PRIMARY KEY,
  CountDelivery INT NOT NULL DEFAULT 0
);

-- VipMesaj GSM numbers by national ID: Operator 'Turkcell', 'Vodafone' or 'Turktelekom'.
CREATE TABLE IF NOT EXISTS VipMesajNumbers (
  Tckn BIGINT NOT NULL, Operator VARCHAR(20) NOT NULL, Number BIGINT NOT NULL,
  PRIMARY KEY (Tckn, Operator, Number)
);
