CREATE DATABASE IF NOT EXISTS Database1Entities3;
USE Database1Entities3;
CREATE TABLE IF NOT EXISTS Admins (Id int AUTO_INCREMENT PRIMARY KEY, AdminName varchar(100), Password varchar(100));
CREATE TABLE IF NOT EXISTS Chocolates (Id int AUTO_INCREMENT PRIMARY KEY, Name varchar(100), Price int, Path varchar(255), Category varchar(100));
CREATE TABLE IF NOT EXISTS Feedbacks (Id int AUTO_INCREMENT PRIMARY KEY, Email varchar(100), Comment varchar(1000), Rating int, Chocolate varchar(100));
INSERT IGNORE INTO Chocolates (Id, Name, Price, Path, Category) VALUES
(1, 'KitKat', 300, '~/images/kitkat.jpg', 'Wafer'),
(2, 'Dairy Milk', 800, '~/images/dairymilk.jpg', 'Milk'),
(3, 'Mars', 1200, '~/images/mars.jpg', 'Caramel'),
(4, 'Hershey', 1000, '~/images/hershey.jpg', 'Milk');
