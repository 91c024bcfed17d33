-- JALRINOR 数据库：系统日志表及程序使用的账号
CREATE DATABASE IF NOT EXISTS jalrinor DEFAULT CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'jalrinor'@'127.0.0.1' IDENTIFIED BY 'jalrinor';
CREATE USER IF NOT EXISTS 'jalrinor'@'localhost' IDENTIFIED BY 'jalrinor';
GRANT ALL PRIVILEGES ON jalrinor.* TO 'jalrinor'@'127.0.0.1';
GRANT ALL PRIVILEGES ON jalrinor.* TO 'jalrinor'@'localhost';
USE jalrinor;
CREATE TABLE IF NOT EXISTS Base_Log (
    ID INT AUTO_INCREMENT PRIMARY KEY,
    CreateUserID VARCHAR(50),
    CreateUserName VARCHAR(50),
    LocalIP VARCHAR(50),
    LogMessage TEXT,
    Type VARCHAR(50),
    ClassName VARCHAR(100),
    CreateTime DATETIME(3) NOT NULL
) DEFAULT CHARACTER SET utf8mb4;
