-- The library's database, its user and tables; safe to apply on every start.
CREATE DATABASE IF NOT EXISTS library CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'library'@'localhost' IDENTIFIED BY 'library';
GRANT ALL ON library.* TO 'library'@'localhost';
USE library;
CREATE TABLE IF NOT EXISTS bookinfo (
	b_number VARCHAR(50) NOT NULL UNIQUE,
	b_name VARCHAR(100),
	b_status VARCHAR(10),
	b_author VARCHAR(100),
	b_publish VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS borrowbookinfo (
	b_number VARCHAR(50),
	b_name VARCHAR(100),
	b_borrower VARCHAR(50),
	b_status VARCHAR(10),
	b_begindate VARCHAR(20)
);
