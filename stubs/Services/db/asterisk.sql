-- Stand-in for the telephone server's own tables (asterisk.users, asterisk.sip), with two
-- extensions, 101 and 102, and their agents' DraleRel logins.
CREATE DATABASE IF NOT EXISTS asterisk CHARACTER SET latin5 COLLATE latin5_turkish_ci;
USE asterisk;

CREATE TABLE IF NOT EXISTS users (
  extension VARCHAR(20) NOT NULL PRIMARY KEY,
  name VARCHAR(50) NOT NULL
);

CREATE TABLE IF NOT EXISTS sip (
  id VARCHAR(20) NOT NULL,
  keyword VARCHAR(30) NOT NULL,
  data VARCHAR(255) NOT NULL,
  PRIMARY KEY (id, keyword)
);

INSERT IGNORE INTO users (extension, name) VALUES ('101', 'Ayşe Yılmaz'), ('102', 'Mehmet Demir');
INSERT IGNORE INTO sip (id, keyword, data) VALUES ('101', 'secret', 'sip101'), ('102', 'secret', 'sip102');

INSERT IGNORE INTO phonebook.CrmUsers (UserId, Password) VALUES (101, '1010'), (102, '1020');
