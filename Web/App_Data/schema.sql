-- Tables of the shop, named as the code names them (T-SQL types; SQLite reads them by affinity).
create table admin (id integer primary key, admins varchar(50), password varchar(50), Shortcuts varchar(200) default '');
create table [user] (id integer primary key, username varchar(50), password varchar(50), vip int default 0, actiondate datetime);
create table deposit (id integer primary key, username varchar(50), deposits money);
create table Giftorder (id integer primary key, isPaid varchar(10));
create table gift (id integer primary key, giftorder int, goodscount int);
create table category (categoryid integer primary key, categorys varchar(50), photo varchar(200) default '', categoryorder int default 0, topmenushow bit default 1, indexsortsshow bit default 1, first int default 0);
create table sorts (sortsid integer primary key, sort varchar(50), sortsorder int default 0, first varchar(50) default '', categoryid int);
create table links (linkid integer primary key, linkname varchar(50), linkurl varchar(200), linkorder int default 0);
create table imglinks (linkid integer primary key, linkname varchar(50), linkurl varchar(200), linkimg varchar(200), linkorder int default 0);
create table ad (ggid integer primary key, pic1 varchar(200), pic2 varchar(200), pic3 varchar(200), pic4 varchar(200),
  pic1_lnk varchar(200), pic2_lnk varchar(200), pic3_lnk varchar(200), pic4_lnk varchar(200),
  pic1_txt varchar(100), pic2_txt varchar(100), pic3_txt varchar(100), pic4_txt varchar(100),
  piaofu varchar(1) default '0', piaofupic varchar(200), piaofuurl varchar(200),
  tanchu varchar(1) default '0', tanurl varchar(200), tanwidth varchar(10), tanheight varchar(10), tanleft varchar(10), tantop varchar(10));
create table catpic (id integer primary key, catid int, photo varchar(200));
create table config (id integer primary key, webname varchar(100), weblogo varchar(200), weburl varchar(200), title varchar(200), keywords varchar(200), content varchar(500));
create table newclass (categoryid integer primary key, category varchar(50), categoryorder int default 0, photo varchar(200) default '', first int default 0);
create table news (newsid integer primary key, newsname varchar(200), addname varchar(50), newscontent text, categoryid int, adddate datetime, viewnum int default 0);
create table helpclass (classid integer primary key, classs varchar(50));
create table helparticle (helpid integer primary key, title varchar(200), content text, classid int);
create table words (id integer primary key, username varchar(50), ip varchar(50), Words text, Reply text default '', State int default 0, sendtime datetime);
create table banip (id integer primary key, banips varchar(50));
