-- Stand-in for the telephone server's call records, asteriskcdrdb.cdr: the stand-in server
-- (stubs/Services) writes one row when a call ends; DraleRel reads src, dst, calldate and uniqueid
-- and writes hangupside. The view Cdr serves the one query that spells the table that way
-- (table names are case-sensitive on Linux).
CREATE DATABASE IF NOT EXISTS asteriskcdrdb CHARACTER SET latin5 COLLATE latin5_turkish_ci;
USE asteriskcdrdb;

CREATE TABLE IF NOT EXISTS cdr (
  calldate DATETIME NOT NULL,
  clid VARCHAR(80) NOT NULL DEFAULT '',
  src VARCHAR(80) NOT NULL DEFAULT '',
  dst VARCHAR(80) NOT NULL DEFAULT '',
  dcontext VARCHAR(80) NOT NULL DEFAULT '',
  channel VARCHAR(80) NOT NULL DEFAULT '',
  dstchannel VARCHAR(80) NOT NULL DEFAULT '',
  lastapp VARCHAR(80) NOT NULL DEFAULT '',
  lastdata VARCHAR(80) NOT NULL DEFAULT '',
  duration INT NOT NULL DEFAULT 0,
  billsec INT NOT NULL DEFAULT 0,
  disposition VARCHAR(45) NOT NULL DEFAULT '',
  amaflags INT NOT NULL DEFAULT 0,
  accountcode VARCHAR(20) NOT NULL DEFAULT '',
  uniqueid VARCHAR(32) NOT NULL DEFAULT '',
  userfield VARCHAR(255) NOT NULL DEFAULT '',
  hangupside INT NULL,
  KEY calldate (calldate),
  KEY src_dst (src, dst),
  KEY uniqueid (uniqueid)
);

CREATE OR REPLACE VIEW Cdr AS SELECT * FROM cdr;
