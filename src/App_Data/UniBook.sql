-- UniBook database (T-SQL). Columns stand in the order the site's INSERT statements fill them.
CREATE TABLE setting (sitetitle nvarchar(200), about ntext, pm ntext, EmailMsg ntext);
INSERT INTO setting VALUES (N'سایت خبری', N'درباره سایت', N'پیام روز', N'به سایت خوش آمدید');
CREATE TABLE info (id int IDENTITY(1,1) PRIMARY KEY, username nvarchar(50), password nvarchar(100), email nvarchar(100), Date_Register nvarchar(50));
CREATE TABLE io (id int IDENTITY(1,1) PRIMARY KEY, username nvarchar(50), ipaddress nvarchar(100), entry nvarchar(50), exity nvarchar(50));
CREATE TABLE news (id int IDENTITY(1,1) PRIMARY KEY, subject nvarchar(200), note ntext, now nvarchar(50), username nvarchar(50), visit nvarchar(10), collection nvarchar(10),
    mark AS (note), [image] AS (N'Images/news.jpg'));
CREATE TABLE collection (id nvarchar(10), collection nvarchar(100));
CREATE TABLE link (id int IDENTITY(1,1) PRIMARY KEY, note nvarchar(200), link nvarchar(300));
CREATE TABLE idea (id int IDENTITY(1,1) PRIMARY KEY, Username nvarchar(100), Idea ntext, now nvarchar(50));
CREATE TABLE note (id int IDENTITY(1,1) PRIMARY KEY, username nvarchar(100), note ntext, now nvarchar(50));
CREATE TABLE newsidea (username nvarchar(100), note ntext, now nvarchar(50), id nvarchar(10));
CREATE TABLE userinfo (username nvarchar(50), mobil nvarchar(20), family nvarchar(100), image nvarchar(100));
CREATE TABLE subject (id int, note ntext, visit nvarchar(10), now nvarchar(50));
