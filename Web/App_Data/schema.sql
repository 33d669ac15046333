-- Tables of the shop, named as the code names them (T-SQL types; SQLite reads them by affinity). Identity keys autoincrement:
-- as in SQL Server, a deleted row's id is never given again.
-- Admin accounts: rank 1 may manage the others; menu and Shortcuts list the menus it sees.
create table admin (id integer primary key autoincrement, admins varchar(50), password varchar(50), Shortcuts varchar(200) default '', rank int default 1, menu varchar(500) default '',
  Problem varchar(100) default '', Answer varchar(100) default '');
create table [user] (id integer primary key autoincrement, username varchar(50), password varchar(50), vip int default 0, actiondate datetime, isdel int default 0,
  realname varchar(50) default '', nickname varchar(50) default '', useremail varchar(100) default '', mobile varchar(50) default '', userqq varchar(50) default '',
  quesion varchar(100) default '', answer varchar(100) default '', sex int default 0, recepit varchar(50) default '', TPL_prov varchar(50) default '',
  TPL_city varchar(50) default '', address varchar(200) default '', postcode varchar(20) default '', usertel varchar(50) default '', degree varchar(50) default '',
  work varchar(50) default '', workwage varchar(50) default '', book text default '', city varchar(50) default '', shippMethodID int default 0,
  payMethodID int default 0, adddate datetime, lastvst datetime, loginnum int default 0, recommender varchar(50) default '', findpassword int default 0,
  img varchar(200) default '',
  groupid int generated always as (vip), memberid int generated always as (vip), GroupName int generated always as (vip), userID int generated always as (id),
  WriteTime datetime generated always as (actiondate), addtime datetime generated always as (adddate), Question varchar(100) generated always as (quesion),
  gouwujifen int generated always as (id));
-- Members' scores per grade: a column userfile<price> for each grade (the grade page adds and drops them).
create table user_list (id integer primary key autoincrement, username varchar(50), userfile3 int default 0, userfile4 int default 0);
create view userlist as select * from [user];
-- A member's cart is the member's id (categoryid, hui_shops, grpcart); its lines carry no discount.
create view member as select *, id as categoryid, 0 as discount from [user];
create view hui_shops as select id as ID, username from [user];
create view grpcart as select id, username as userid, 0 as usageid, 4 as conid from [user];
create view Elmevex_User as select *, book as MsgBook from [user];
create view MaterialsClass as select id as NomenclatureId, username as ClassMConName from [user];
-- Deposits (prepayments, ischange 3) of a member (uid); substatut 1 once handled.
create table deposit (id integer primary key autoincrement, username varchar(50), deposits money, content text default '', actiondate varchar(50) default '', balance float default 0,
  expense float default 0, goods varchar(200) default '', substatut int default 0, statut varchar(20) default '', uid int default 0, publicprice float default 0,
  ischange int default 3, iscommit int default 1, name varchar(50) default 'store_deposit', sender varchar(50) default '', payment varchar(100) default '',
  tradenum varchar(100) default '', paymethord varchar(50) default '', flag int default 0, orderid int default 0,
  paymoney money generated always as (deposits), depdate varchar(50) generated always as (actiondate));
-- A member's offline remittance is a deposit record.
create view bill as select *, deposits as money, actiondate as addtime from deposit;
create trigger bill_update instead of update on bill begin
  update deposit set flag=new.flag where id=old.id;
end;
create table Giftorder (id integer primary key autoincrement, isPaid varchar(10));
create table gift (id integer primary key autoincrement, giftorder int, goodscount int);
-- A column that pages read under other names gets each of them as a generated column; a table that
-- pages name otherwise gets a view, with INSTEAD OF triggers where that name is written to.
create table category (categoryid integer primary key autoincrement, categorys varchar(50), photo varchar(200) default '', categoryorder int default 0, topmenushow bit default 1, indexsortsshow bit default 1, first int default 0,
  id int generated always as (categoryid), category varchar(50) generated always as (categorys), catname varchar(50) generated always as (categorys),
  name varchar(50) generated always as (categorys), title varchar(50) generated always as (categorys), cname1 varchar(50) generated always as (categorys),
  path varchar(50) generated always as (',' || categoryid || ','), classid int generated always as (categoryid), classname varchar(50) generated always as (categorys),
  sortszw varchar(50) generated always as (categorys), SortsName varchar(50) generated always as (categorys),
  ForeColor varchar(20) default '', BackColor varchar(20) default '', photoshow int default 1, titleshow int default 1);
create view ELMEVEX_CATEGORY as select * from category;
create view scategory as select * from category;
create table sorts (sortsid integer primary key autoincrement, sort varchar(50), sortsorder int default 0, first varchar(50) default '', categoryid int,
  id int generated always as (sortsid), name varchar(50) generated always as (sort), title varchar(50) generated always as (sort),
  cateid int generated always as (categoryid), Sid int generated always as (categoryid), Xid int generated always as (sortsorder),
  sortsplace int default 1, sortsshow int default 1, sortspic varchar(200) default '', sortsbrand varchar(50) default '', editor varchar(50) default '',
  sortszw varchar(50) generated always as (sort), SortsName varchar(50) generated always as (sort),
  sortssmallname varchar(50) generated always as (sort), parentid int generated always as (categoryid), sortscategoryid int generated always as (categoryid),
  sortorder int generated always as (sortsorder));
-- Flags that the product list sets to null read as 0.
create table product (id integer primary key autoincrement, name varchar(200), mark varchar(100) default '', grade varchar(100) default '', introduce varchar(500) default '',
  size varchar(100) default '', color varchar(100) default '', detail text default '', category int default 0, xtitle int default 0,
  zhongliang float default 0, price2 money default 0, myprice int default 0, stock int default 0, photo varchar(200) default '', pic varchar(500) default '', content text default '',
  indextj int default 0, iscx int default 0, istj int default 0, isfb int default 0,
  prename varchar(50), company varchar(50), other varchar(50), intro varchar(50), prosize varchar(50), prestock varchar(50), description varchar(50),
  adddate datetime, addlink varchar(200) default '', amount int default 0, discount float default 0, graph varchar(200) default '', graph2 varchar(200) default '',
  link varchar(200) default '', makein varchar(100) default '', predate varchar(50) default '', pretype varchar(50) default '', productdate varchar(50) default '',
  rank int default 0, ranknum int default 0, remarks varchar(200) default '', score int default 0, sj_id int default 0, solded int default 0, type varchar(50) default '',
  viewnum int default 0, vipprice money default 0, wid int default 0, zhu_id int default 0,
  Price3 money default 0, Price4 money default 0, Price5 money default 0, Price6 money default 0,
  ishome int not null on conflict replace default 0, ishome2 int not null on conflict replace default 0, istuijian int not null on conflict replace default 0,
  IsChuang int not null on conflict replace default 0, Isflag int not null on conflict replace default 0, Newsyear int not null on conflict replace default 0,
  authenticate int default 0, mks float default 0, mkprice float default 0, jifen1 float default 0, jifen2 float default 0, jf1 float default 0, jf2 float default 0,
  TitlePYM varchar(50) default '', KeyWords varchar(200) default '', paixuhao int default 0, num1 float default 1, Bullion float default 0, MinNum float default 1,
  gsm int default 1, sid int default 0, c1 varchar(50) default '', Webshow int default 0,
  brand varchar(100) generated always as (mark), BarCode varchar(100) generated always as (grade), ShowImgPath varchar(100) generated always as (color),
  LinkUrl varchar(100) generated always as (size), ptitle varchar(200) generated always as (name),
  categoryid int generated always as (category), category_id int generated always as (category), scategoryid int generated always as (category), sortsid int generated always as (xtitle),
  Title varchar(200) generated always as (name), Source varchar(100) generated always as (grade), createtimed datetime generated always as (adddate),
  Img varchar(200) generated always as (photo), ImgCode varchar(500) generated always as (pic), ProductImage varchar(200) generated always as (photo), ProductImages6 varchar(500) generated always as (pic),
  price money generated always as (price2), price1 money generated always as (price2), detailPrice money generated always as (price2), marketprice money generated always as (price2),
  Commission2 money generated always as (price2), Commission3 money generated always as (Price3), Commission4 money generated always as (Price4),
  Commission5 money generated always as (Price5), Commission6 money generated always as (Price6),
  SortID int generated always as (category), BigClassID int generated always as (category), sortfirst int generated always as (xtitle),
  proid int generated always as (id), detailID int generated always as (id), ProName varchar(200) generated always as (name), BrandID varchar(100) generated always as (mark),
  UNID varchar(100) generated always as (grade), tupian varchar(200) generated always as (photo), ProImg varchar(200) generated always as (photo),
  ProPicture varchar(200) generated always as (photo), imgurlone varchar(200) generated always as (photo),
  Date datetime generated always as (adddate), addtime datetime generated always as (adddate),
  Product_Style varchar(100) generated always as (color), colorIds varchar(100) generated always as (color), colorpic varchar(100) generated always as (color),
  procolor varchar(100) generated always as (color), Product_Size varchar(100) generated always as (size), prouse varchar(100) generated always as (size),
  ProDetail text generated always as (detail), ProContent text generated always as (content), SomeIntro varchar(500) generated always as (introduce),
  samllintro varchar(500) generated always as (introduce), abbreviation varchar(50) generated always as (TitlePYM),
  label varchar(200) generated always as (KeyWords), jifen int generated always as (myprice), weights float generated always as (zhongliang),
  depotnum int generated always as (stock), ord int generated always as (paixuhao), Commend int generated always as (istuijian),
  recommend int generated always as (istuijian), isrecommend int generated always as (istuijian), isnewpro int generated always as (Newsyear), isbargainnpro int generated always as (istj),
  isclearance int generated always as (iscx), display int generated always as (authenticate <> 2));
-- Grade prices and product facts under the names of the cart and the search.
create view price as select * from product;
create view sortsinfo as select id as sortssmallname, xtitle as sortsid, photo as sortspic, name as sortsname, grade as editor, price2 as price,
  price2 as vip2, Price3 as vip3, Price4 as vip4, Price5 as vip5, Price6 as vip6 from product;
create view elmevex_product as select * from product;
create view Products as select *, name as Products_Name, price2 as Union_Price from product;
create trigger elmevex_product_update instead of update on elmevex_product begin
  update product set discount=new.discount, mks=new.mks, mkprice=new.mkprice, jifen1=new.jifen1, jifen2=new.jifen2 where id=old.id;
end;
-- Attribute labels of the product form, rows 0 to 11.
create table ziduan (ID integer primary key autoincrement, productmark varchar(50),
  prename varchar(50) generated always as (productmark), company varchar(50) generated always as (productmark), intro varchar(50) generated always as (productmark),
  prosize varchar(50) generated always as (productmark), procolor varchar(50) generated always as (productmark), price varchar(50) generated always as (productmark),
  prestock varchar(50) generated always as (productmark), other varchar(50) generated always as (productmark), description varchar(50) generated always as (productmark),
  bianhao varchar(50) generated always as (productmark), NATURENAME varchar(50) generated always as (productmark), paixu int generated always as (ID));
create view ELMEVEX_NATURE as select * from ziduan;
create trigger ELMEVEX_NATURE_update instead of update on ELMEVEX_NATURE begin
  update ziduan set productmark=new.NATURENAME where ID=old.ID;
end;
-- Member groups; product column Price(n+3) is the price of the group in row n.
-- Member grades: price n means the product column Price<n> holds the grade's price.
create table grpclass (id integer primary key autoincrement, name varchar(50), zhekou float default 1, code varchar(20) default '1', groupzz int default 0,
  grpscore varchar(50) default '', grporder int default 0, price int default 0, Grade int default 0, grpstar int default 0,
  grpid int generated always as (id), grpname varchar(50) generated always as (name), prc int generated always as (price),
  gradename varchar(50) generated always as (name));
create view uservip as select id, name as title from grpclass;
create view grouplist as select * from grpclass;
create table zhekou (id integer primary key autoincrement, category_id int, grp_id int, zhekous varchar(20), jiakuan float default 0, flag int default 0);
create view Elmevex_Zhekou as select * from zhekou;
create trigger Elmevex_Zhekou_update instead of update on Elmevex_Zhekou begin
  update zhekou set zhekous=new.zhekous, jiakuan=new.jiakuan where id=old.id;
end;
create table pingpai (id integer primary key autoincrement, pingpainame varchar(50), pingpaiphoto varchar(200) default '', pingpaiorder int default 0, tuijian int default 0, tuisort int default 0,
  isfb int default 1, categoryid int default -1, cid int, addtime varchar(50),
  name varchar(50) generated always as (pingpainame), xuhao int generated always as (pingpaiorder), CategoryTag int generated always as (pingpaiorder),
  CategoryContent varchar(200) generated always as (pingpaiphoto));
-- Brands collected from a supplier company (cid) are the brands that name one.
create view Brands as select id, cid, addtime, pingpainame as bname from pingpai where cid is not null;
create trigger Brands_insert instead of insert on Brands begin
  insert into pingpai (cid, addtime, pingpainame) values (new.cid, new.addtime, new.bname);
end;
create trigger Brands_delete instead of delete on Brands begin
  delete from pingpai where id=old.id;
end;
-- Collection from the supplier site: its categories (type 0) and brands (type 1), the feed of
-- each category (collected while cjdate is ahead), its brand directory and its companies.
create table product_type (ID integer primary key autoincrement, type_name varchar(50), type int default 0, px int default 0, fatherID int default 0);
create table cj_num (id integer primary key autoincrement, transID int, cjdate datetime, cjurl varchar(200), cjto varchar(200), cjtime varchar(50) default '');
create table jobpageCache (id integer primary key autoincrement, pageType varchar(50), CacheType int, jobID varchar(200));
create table Elmevex_Company (ID integer primary key autoincrement, CompanyName varchar(100), statuss int default 0, endtime datetime, QPdomain varchar(200));
create table review (Id integer primary key autoincrement, productids int default 0, Picture varchar(200) default '', UserName varchar(50), review_date datetime, istrue int default 0,
  content text, reply text default '', gopayID int generated always as (productids));
create table links (linkid integer primary key autoincrement, linkname varchar(50), linkurl varchar(200), linkorder int default 0);
create table imglinks (linkid integer primary key autoincrement, linkname varchar(50), linkurl varchar(200), linkimg varchar(200), linkorder int default 0);
create table ad (ggid integer primary key autoincrement, pic1 varchar(200), pic2 varchar(200), pic3 varchar(200), pic4 varchar(200),
  pic1_lnk varchar(200), pic2_lnk varchar(200), pic3_lnk varchar(200), pic4_lnk varchar(200),
  pic1_txt varchar(100), pic2_txt varchar(100), pic3_txt varchar(100), pic4_txt varchar(100),
  piaofu varchar(1) default '0', piaofupic varchar(200), piaofuurl varchar(200),
  tanchu varchar(1) default '0', tanurl varchar(200), tanwidth varchar(10), tanheight varchar(10), tanleft varchar(10), tantop varchar(10));
create view indexadv as select * from ad;
create table catpic (id integer primary key autoincrement, catid int, photo varchar(200));
-- Site settings; webbj5 to webbj9 the mail server, port, account, password and sender.
create table config (id integer primary key autoincrement, webname varchar(100), weblogo varchar(200), weburl varchar(200), title varchar(200), keywords varchar(200), content varchar(500),
  Mark int default 1, TextContent varchar(100) default '', ImageMarkUrl varchar(200) default '',
  webbj5 varchar(100) default '', webbj6 varchar(100) default '', webbj7 varchar(100) default '', webbj8 varchar(100) default '', webbj9 varchar(100) default '',
  webemail varchar(100) default '', address varchar(200) default '', postcode varchar(20) default '', tel varchar(50) default '', qq varchar(50) default '',
  copyright varchar(200) default '', webbj1 varchar(100) default '', webimg9 varchar(200) default '', webimg10 varchar(200) default '',
  keywords1 varchar(100) default '', keywords2 varchar(100) default '', keywords3 varchar(100) default '', keywords4 varchar(100) default '', keywords5 varchar(100) default '');
create view emailform as select webbj5 as SMTP, webbj7 as Fromuser from config;
-- Upload settings by name; the row identified as waterMarkConfig is the site's watermark choice
-- (data-inputw3: 1 none, 2 image, 3 text; data-inputw1: the image or the text; data-inputw2: the font).
create table uploadset (name varchar(50) primary key, imgsize int default 1, imgx varchar(10) default '', imgtype varchar(100) default '');
create view uploadsetting as
  select name, '' as identifier, imgsize, imgx, imgtype, '' as [data-inputw1], '' as [data-inputw2], 1 as [data-inputw3] from uploadset
  union all select '', 'waterMarkConfig', 1, '', '', case Mark when 2 then ImageMarkUrl else TextContent end, '宋体', Mark from config;
create view WebSite_AspNet as select weblogo as WebTemplate from config;
create table newclass (categoryid integer primary key autoincrement, category varchar(50), categoryorder int default 0, photo varchar(200) default '', first int default 0);
-- News of category 96 are the site's notices; adminid 0: published by the site itself.
create table news (newsid integer primary key autoincrement, newsname varchar(200), addname varchar(50), newscontent text, categoryid int, adddate datetime, viewnum int default 0,
  adminid int default 0, sortsID int generated always as (categoryid), addtime datetime generated always as (adddate));
create view notice as select newsid as ID, newsname as Title, newscontent as Content, adddate from news where categoryid=96;
create table helpclass (classid integer primary key autoincrement, classs varchar(50), id int generated always as (classid));
create table helparticle (helpid integer primary key autoincrement, title varchar(200), content text, classid int, id int generated always as (helpid), aid int generated always as (classid));
-- Messages; a custom-site request (Applyed 定制) also has the contact details of its form.
create table words (id integer primary key autoincrement, username varchar(50), ip varchar(50), Words text, Reply text default '', State int default 0, sendtime datetime,
  email varchar(100) default '', city varchar(50) default '', web varchar(200) default '', qq varchar(50) default '', sex varchar(10) default '',
  title varchar(50) default '', uc varchar(50) default '', admin int default 0, Applyed varchar(10) default '');
create table banip (id integer primary key autoincrement, banips varchar(50));
-- Orders, one row a product line (OrderGoods is the order's number; writetime and Quantity its date
-- and time). orderdetail gives them with the buyer's id, tuihuo the refunded ones (state 6), book
-- the members' purchases. A product put into the cart is an unpaid line (state 0) whose DetailID is the
-- member's id (the cart, which shoppingcart rows name in detailid); cart gives its quantities and totals.
create table orders (id integer primary key autoincrement, username varchar(50), productFields varchar(50) default '', number varchar(20) default '1', color varchar(100) default '',
  size int default 0, OrderGoods varchar(50), price varchar(20) default '0', bianhao int default 0, title varchar(200) default '', realname varchar(50) default '',
  recepit varchar(50) default '', address varchar(200) default '', postcode varchar(20) default '', usertel varchar(50) default '', useremail varchar(100) default '',
  state int default 0, AddTime datetime default current_timestamp, writetime varchar(10) default (date('now')), Quantity varchar(8) default (time('now')),
  DetailID int default 0, tousername varchar(50) generated always as (recepit),
  score int default 0, paid float default 0, discount float default 0, isvalid int default 0, DeliverType varchar(50) default '', DeliverMoney float default 0,
  ordergroupid int default 0, vipprice float default 0, Payments int default 0, OrderRemark varchar(200) default '',
  productid int generated always as (bianhao), proid int generated always as (bianhao), sortid int generated always as (bianhao), product int generated always as (bianhao),
  productnum int generated always as (cast(number as integer)), num int generated always as (cast(number as integer)), userbuy int generated always as (cast(number as integer)),
  style varchar(100) generated always as (color), attr varchar(100) generated always as (replace(replace(replace(color, '/', ','), '♂', ','), '|', ',') || ','),
  goods int generated always as (DetailID), data int generated always as (DetailID), class_id int generated always as (DetailID), categoryid int generated always as (DetailID),
  statue int generated always as (state), paystatus int generated always as (state), q_paid int generated always as (state), mid int generated always as (id),
  Receive varchar(50) generated always as (recepit), Email varchar(100) generated always as (useremail), Telephone varchar(50) generated always as (usertel),
  zipcode varchar(20) generated always as (postcode));
create view cart as select id, number as userbuy, paid as total from orders;
create trigger cart_update instead of update on cart begin
  update orders set number=new.userbuy, paid=new.total where id=old.id;
end;
-- detail gives a cart's lines with their product (price) and count.
create view detail as select DetailID as id, username, cast(number as integer) as productnum, bianhao as price from orders;
create view orderdetail as select o.*, o.OrderGoods as OrderNo, cast(ifnull(u.id, 0) as integer) as userID, o.bianhao as issue, cast(o.price as integer) as Union_Price,
  o.bianhao as ptype, o.state as sta, (select sum(x.paid) from orders x where x.DetailID=o.DetailID and x.state=0) as paids
  from orders o left join [user] u on u.username=o.username;
create view tuihuo as select * from orderdetail where state=6;
create view book as select u.id as id, u.id as hyid, cast(o.number as integer) as Numb, o.number * o.price as Paymoney, o.writetime as yeardi, o.writetime as yeargao
  from orders o join [user] u on u.username=o.username;
-- What the admin's order on a buyer's behalf reads: the buyer's product fields and open purchase.
create table customproductfieldconfig (id integer primary key autoincrement, CustomProductField varchar(50));
create table cus_shop_config (id integer primary key autoincrement, ShowProductField varchar(50) default '');
-- Every member has the first price field and an open purchase for orders placed on his behalf, numbered by his cart number.
create view customproductfields as select id, username, (select CustomProductField from customproductfieldconfig order by id limit 1) as CustomProductField from [user];
create view custompurchaseproducts as select id, username as UserName, CustomProductField as ProductFields, cast(id as text) as OrderGoods from customproductfields;
-- Express companies, delivery methods, payment methods and their combinations, waybill layouts.
create table exepress (classid integer primary key autoincrement, classs varchar(50), helporder int default 0,
  subject varchar(50) generated always as (classs), methord int generated always as (classid), deliveryid int generated always as (classid), exid int generated always as (classid));
create table selectcart (cartid integer primary key autoincrement, selectclass varchar(50));
create table selectpayment (paymentid integer primary key autoincrement, selectclass varchar(50));
create view dShippMethords as select cartid as intshippMethodID, selectclass as singleShippMethodName from selectcart;
create view dpaymethorlist as select paymentid as intpaymethodID, selectclass as singlepaymethodname from selectpayment;
create table delivery (deliveryid integer primary key autoincrement, classid int, categoryid int, sortsid int, deliveryidorder int default 0, price1 float default 0, price2 float default 0,
  shoushuliang float default 0, methord int default 0, subject varchar(50) default '', fee float default 0, bank varchar(50) default '', exid int generated always as (classid));
create table bg (id integer primary key autoincrement, classs varchar(50) unique, hdwidth varchar(20) default '', hdheight varchar(20) default '',
  f_namel int default 20, f_namet int default 50, f_youbianl int default 20, f_youbiant int default 70, f_addressl int default 20, f_addresst int default 90,
  f_comcityl int default 20, f_comcityt int default 110, f_phonel int default 20, f_phonet int default 130, f_movephonel int default 20, f_movephonet int default 150,
  f_companyl int default 20, f_companyt int default 170, s_namel int default 20, s_namet int default 190, s_youbianl int default 20, s_youbiant int default 190,
  s_addressl int default 20, s_addresst int default 230, s_comcityl int default 20, s_comcityt int default 250, s_phonel int default 20, s_phonet int default 270,
  s_movephonel int default 20, s_movephonet int default 290, s_companyl int default 20, s_companyt int default 310,
  f_address int default 1, f_tel int default 1, f_zip int default 1, f_name int default 1, s_address int default 1, s_tel int default 1, s_zip int default 1,
  s_name int default 1, s_phone int default 1);
-- Which registration fields are required (one row).
create table isuser (id integer primary key autoincrement, isgender int default 0, istel int default 0, isaddress int default 0, isuseremail int default 0,
  isrealname int default 0, isusertel int default 0, ismobile int default 0, isuserqq int default 0);
-- Provinces and their cities (categoryid), under the names each page reads.
create table provice (categoryid integer primary key autoincrement, category varchar(50), categoryorder int default 0, first int default 0,
  id int generated always as (categoryid), sort varchar(50) generated always as (category), provinces varchar(50) generated always as (category),
  v_info varchar(50) generated always as (category));
create view Provinces as select * from provice;
create table city (id integer primary key autoincrement, sort varchar(50), sortsorder int default 0, categoryid int, first varchar(10) default 'true',
  sortsid int generated always as (id), city varchar(50) generated always as (sort), prvsid int generated always as (categoryid), v_info varchar(50) generated always as (sort));
create view Citys as select c.*, p.category as provinces from city c left join provice p on p.categoryid=c.categoryid;
-- The mailing list.
create table email (id integer primary key autoincrement, sname varchar(50), email varchar(100), 並sname varchar(50) generated always as (sname));
-- Shopping carts: every member has one open cart; detailid is the member's id, the cart that the order lines name.
create view shoppingcart as select id, username as uname, username, '' as freepackageitemcode, '' as freepackagename, '' as itemcode, '' as itemname,
  0 as number, 0 as price, 0 as fenshuiprive, '未下单' as shipStatus, 0 as OrderPrice, 0 as statue, id as detailid from [user];
-- Payment settings (one row; pays holds four 0/1 switches) and payment methods.
create table pay (id integer primary key autoincrement, westid varchar(100) default '', westback varchar(200) default '', chinaid varchar(100) default '', chinakey varchar(100) default '',
  chinaback varchar(200) default '', TenPayKey varchar(100) default '', alipay_partner varchar(100) default '', alipay_key varchar(100) default '',
  seller_email varchar(100) default '', pays varchar(20) default '0,0,0,0', openpay int default 0, bank1 varchar(50) default '', bank2 varchar(50) default '',
  bank3 varchar(50) default '', bank4 varchar(50) default '', bank5 varchar(50) default '', bank6 varchar(50) default '', bank7 varchar(50) default '',
  bank8 varchar(50) default '', bank9 varchar(50) default '', bank10 varchar(50) default '', billback varchar(200) default '', billid varchar(100) default '',
  billkey varchar(100) default '', epayid varchar(100) default '', epaykey varchar(100) default '', epaypwd varchar(100) default '', otherback varchar(200) default '',
  otherid varchar(100) default '', otherkey varchar(100) default '', paypalback varchar(200) default '', paypalid varchar(100) default '',
  securityCode varchar(100) default '', sellerEmail varchar(100) default '');
create table paydelivery (id integer primary key autoincrement, subject varchar(50), bank text default '', orders int default 0);
create view payment as select id as PaymentID, subject as PaymentName from paydelivery;
create view subject as select id as detailid, subject as Payments from paydelivery;
-- How long products stay in the new, hot and brand lists (days; one row).
-- ProductTop: how many recommended products show; m: the condition on the newest of the new products (1: any).
create table showNum (id integer primary key autoincrement, newProduct int default 7, HotPro int default 30, Brankpro int default 30, ProductTop int default 8, m int default 1);
-- Online service contacts.
create table online (id integer primary key autoincrement, title varchar(50), type varchar(20), lnum varchar(50), ord int default 0);
-- Texts of the site by name (注册协议 the registration agreement).
create table system (id integer primary key autoincrement, name varchar(50), content text default '');
create view def as select content as SysCon from system where name='注册协议';
-- Member price rules of a product (ownerid) per grade (style 8).
create table loadtemplate (id integer primary key autoincrement, name varchar(50), style int default 8, ownerid int, pricestart float default 0, xprice float default 0,
  price float default 0, jiajia float default 0);
-- The dashboard's names for the orders, members, reviews and messages.
create view 订单 as select o.*, ifnull(u.id, 0) as 会员ID, ifnull(u.isdel, 0) as 会员状态, case when o.state <= 2 then 0 else o.state end as 订单状态
  from orders o left join [user] u on u.username=o.username;
create view 会员 as select *, id as 会员ID from [user];
create view 评论 as select *, case istrue when 0 then '通过' else '未通过' end as 状态 from review;
create view 留言 as select * from words;
