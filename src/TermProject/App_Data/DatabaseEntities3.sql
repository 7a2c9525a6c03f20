CREATE DATABASE IF NOT EXISTS DatabaseEntities3;
USE DatabaseEntities3;
CREATE TABLE IF NOT EXISTS teams (Id int AUTO_INCREMENT PRIMARY KEY, name varchar(255), city varchar(255), stadium varchar(255),
  imgsrc varchar(255), banner varchar(255), video varchar(255), email varchar(255), password varchar(255));
CREATE TABLE IF NOT EXISTS players (Id int AUTO_INCREMENT PRIMARY KEY, name varchar(255), age varchar(255), position varchar(255),
  img varchar(255), TeamId int, email varchar(255), password varchar(255));
CREATE TABLE IF NOT EXISTS messages (Id int AUTO_INCREMENT PRIMARY KEY, teamId int, message1 text, name varchar(255), img varchar(255));
CREATE TABLE IF NOT EXISTS matchRequests (Id int AUTO_INCREMENT PRIMARY KEY, SteamId int, RteamId int, date varchar(255),
  time varchar(255), venu varchar(255), status int, message text, SteamName varchar(255), SteamSrc varchar(255));
