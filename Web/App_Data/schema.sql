-- Tables of the shop, named as the code names them (T-SQL types; SQLite reads them by affinity).
create table admin (id integer primary key, admins varchar(50), password varchar(50), Shortcuts varchar(200) default '');
create table [user] (id integer primary key, username varchar(50), password varchar(50), actiondate datetime);
create table deposit (id integer primary key, username varchar(50), deposits money);
create table Giftorder (id integer primary key, isPaid varchar(10));
create table gift (id integer primary key, giftorder int, goodscount int);
