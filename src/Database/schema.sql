-- The program's database on MariaDB, run as the database's root:  mysql < src/Database/schema.sql
-- Names and the password are the defaults of Settings.cs; enums are stored as numbers.
CREATE DATABASE IF NOT EXISTS SmarkPark CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'sa'@'localhost' IDENTIFIED BY 'YOUR_DB_PASSWORD';
GRANT ALL PRIVILEGES ON SmarkPark.* TO 'sa'@'localhost';
USE SmarkPark;

CREATE TABLE IF NOT EXISTS Users (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    Username VARCHAR(50) NOT NULL,
    Password VARCHAR(100) NOT NULL DEFAULT '',
    Type INT NOT NULL DEFAULT 0,
    State INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS ParkingLots (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    PlateNumber VARCHAR(20) NOT NULL,
    ImportTime DATETIME NOT NULL,
    State INT NOT NULL DEFAULT 0,
    CloseType INT NOT NULL DEFAULT 0,
    PaymentType INT NOT NULL DEFAULT 0,
    TotalAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
    NetAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
    VatAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
    ZNumber INT NOT NULL DEFAULT 0,
    `Mod` TINYINT(1) NOT NULL DEFAULT 0,
    INDEX (ZNumber)
);

CREATE TABLE IF NOT EXISTS ZClosers (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    IssueDate DATETIME NOT NULL,
    TotalAmount DECIMAL(10,2) NOT NULL,
    NetAmount DECIMAL(10,2) NOT NULL,
    VatAmount DECIMAL(10,2) NOT NULL,
    CashAmount DECIMAL(10,2) NOT NULL,
    CardAmount DECIMAL(10,2) NOT NULL,
    TotalImports INT NOT NULL,
    TotalExports INT NOT NULL,
    TotalLocked INT NOT NULL,
    TotalManual INT NOT NULL,
    TotalScanned INT NOT NULL,
    TotalRemaining INT NOT NULL
);

-- The first login: an active Administrator.
INSERT INTO Users (Username, Password, Type, State)
SELECT 'admin', 'admin', 0, 0 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Users WHERE Username = 'admin');
