CREATE DATABASE IF NOT EXISTS Database1Entities5;
USE Database1Entities5;
CREATE TABLE IF NOT EXISTS Users (UId INT AUTO_INCREMENT PRIMARY KEY, firstname TEXT, lastname TEXT, email TEXT, password TEXT, image TEXT, contactnumber1 TEXT, contactnumber2 TEXT, address TEXT);
CREATE TABLE IF NOT EXISTS IceCreams (IId INT AUTO_INCREMENT PRIMARY KEY, price INT, size INT, Flavour TEXT, image TEXT, brand TEXT, name TEXT, image1 TEXT, image2 TEXT);
CREATE TABLE IF NOT EXISTS Receipes (RId INT AUTO_INCREMENT PRIMARY KEY, name TEXT, ingredients TEXT, direction TEXT, image TEXT, servings TEXT, prep_time TEXT, total_time TEXT);
CREATE TABLE IF NOT EXISTS Orders (OId INT AUTO_INCREMENT PRIMARY KEY, UId INT NOT NULL, firstname TEXT, lastname TEXT, ocontactnumber1 TEXT, ocontactnumber2 TEXT, oaddress TEXT, description TEXT, dateTime TEXT);
CREATE TABLE IF NOT EXISTS Messages (MId INT AUTO_INCREMENT PRIMARY KEY, name TEXT, note TEXT, email TEXT);
INSERT IGNORE INTO Users (UId, firstname, lastname, email, password) VALUES (1, 'Manager', '', 'manager@hotels.example', 'manager123');
