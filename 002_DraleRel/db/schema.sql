-- DraleRel's own database: what the program reads and writes in phonebook.
CREATE DATABASE IF NOT EXISTS phonebook CHARACTER SET latin5 COLLATE latin5_turkish_ci;
USE phonebook;

CREATE TABLE IF NOT EXISTS CrmUsers (
  UserId INT NOT NULL PRIMARY KEY,
  Password VARCHAR(50) NOT NULL
);
