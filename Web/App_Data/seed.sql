-- The rows the pages need to open. Admin account: admin / admin (password stored as MD5 hex).
insert into admin (admins, password, Shortcuts) values ('admin', '21232F297A57A5A743894A0E4A801FC3', '1,2,3,4,5,6');
-- Members (password 123456 as MD5; the answer 蓝色 as MD5).
insert into [user] (username, password, actiondate, vip, realname, nickname, useremail, mobile, quesion, answer, address, postcode, usertel, adddate, TPL_prov, TPL_city) values
  ('zhangsan', 'E10ADC3949BA59ABBE56E057F20F883E', '2026-01-05 10:00:00', 1, '张三', '小张', 'zhangsan@example.com', '13800000001', '您最喜欢的颜色？', '9C9AABAB3F7627FF4BB224B2738B26EA', '广州市天河路1号', '510000', '020-88880001', '2026-01-05 10:00:00', '广东省', '广州市'),
  ('lisi', 'E10ADC3949BA59ABBE56E057F20F883E', '2026-02-10 09:30:00', 2, '李四', '小李', 'lisi@example.com', '13800000002', '您最喜欢的颜色？', '9C9AABAB3F7627FF4BB224B2738B26EA', '深圳市南山路8号', '518000', '0755-88880002', '2026-02-10 09:30:00', '广东省', '深圳市'),
  ('wangwu', 'E10ADC3949BA59ABBE56E057F20F883E', '2026-03-15 14:00:00', 0, '王五', '', 'wangwu@example.com', '13800000003', '您最喜欢的颜色？', '9C9AABAB3F7627FF4BB224B2738B26EA', '杭州市西湖路3号', '310000', '', '2026-03-15 14:00:00', '浙江省', '杭州市');
insert into user_list (username) values ('zhangsan'), ('lisi'), ('wangwu');
insert into deposit (username, deposits, uid, content, actiondate) values ('zhangsan', 300, 1, '开户预存', '2026-03-01 10:00:00'), ('lisi', 200, 2, '开户预存', '2026-03-02 10:00:00');
insert into deposit (username, deposits, uid, content, actiondate, substatut, statut) values ('zhangsan', 150, 1, '银行汇款', '2026-04-01 10:00:00', 1, '2');
insert into Giftorder (isPaid) values ('true');
insert into gift (giftorder, goodscount) values (1, 3);
-- The mail server is the start script's local one: it puts its port in place of @SMTP_PORT@.
insert into config (id, webname, weburl, Mark, TextContent, webbj5, webbj6, webbj7, webbj8, webbj9)
  values (1, '华灯灯饰商城', 'http://127.0.0.1:8080/', 3, '华灯灯饰', '127.0.0.1', '@SMTP_PORT@', 'shop', '', 'shop@mail.example');
update config set title='华灯灯饰商城 - 专业灯具', keywords='灯具,吊灯,台灯', content='专业灯具网上商城', webemail='service@mail.example', address='广州市灯饰大道1号',
  postcode='510000', tel='020-88886666', qq='10001', copyright='版权所有 华灯灯饰', keywords1='吊灯', keywords2='台灯', keywords3='壁灯' where id=1;
insert into pay (id, pays, openpay, alipay_partner, seller_email) values (1, '0,0,1,1', 1, '2088000000000000', 'pay@mail.example');
insert into paydelivery (subject, bank, orders) values ('银行汇款', '工商银行 6222 0000 0000 0000', 1), ('货到付款', '', 2);
insert into showNum (newProduct, HotPro, Brankpro) values (7, 30, 30);
insert into online (title, type, lnum, ord) values ('售前客服', 'QQ', '10001', 1), ('售后客服', 'QQ', '10002', 2);
insert into system (name, content) values ('注册协议', '<p>欢迎注册华灯灯饰商城会员。</p>');
insert into loadtemplate (name, ownerid, pricestart, xprice, price, jiajia) values ('会员', 1, 100, 1100, 1000, 2), ('VIP会员', 1, 200, 1050, 950, 1);
insert into uploadset (name, imgsize, imgx, imgtype) values ('招聘简章', 1, '200', 'jpg'), ('注册企业产品', 1, '200', 'jpg'), ('相册大图', 1, '400', 'jpg');
insert into category (categorys, categoryorder) values ('吊灯', 1);
insert into category (categorys, categoryorder) values ('台灯', 2);
insert into sorts (sort, sortsorder, categoryid) values ('水晶吊灯', 1, 1);
insert into sorts (sort, sortsorder, categoryid) values ('中式吊灯', 2, 1);
insert into sorts (sort, sortsorder, categoryid) values ('护眼台灯', 1, 2);
insert into links (linkname, linkurl, linkorder) values ('灯饰资讯', 'http://news.example.com/', 1);
insert into imglinks (linkname, linkurl, linkimg, linkorder) values ('照明协会', 'http://light.example.com/', '/upload/links/light.gif', 1);
insert into ad (ggid, pic1, pic2, pic3, pic4, pic1_lnk, pic2_lnk, pic3_lnk, pic4_lnk, pic1_txt, pic2_txt, pic3_txt, pic4_txt, piaofu, piaofupic, piaofuurl, tanchu, tanurl, tanwidth, tanheight, tanleft, tantop)
  values (1, 'ad/1.jpg', 'ad/2.jpg', 'ad/3.jpg', 'ad/4.jpg', '/', '/', '/', '/', '新品上市', '水晶吊灯', '节能台灯', '庭院灯', '0', 'ad/piao.gif', '/', '0', '/Notice.aspx', '400', '300', '100', '100');
insert into newclass (category, categoryorder) values ('公司新闻', 1);
insert into newclass (category, categoryorder) values ('行业动态', 2);
with recursive n(i) as (select 1 union all select i + 1 from n where i < 15)
  insert into news (newsname, addname, newscontent, categoryid, adddate) select '灯饰新闻' || i, '编辑部', '新闻内容' || i, 1 + i % 2, datetime('2026-03-01', '+' || i || ' days') from n;
-- Category 96 holds the site's notices.
insert into newclass (categoryid, category, categoryorder) values (96, '网站公告', 3);
insert into news (newsname, addname, newscontent, categoryid, adddate) values ('国庆假期发货安排', '编辑部', '<p>10月1日至7日的订单于10月8日起发货。</p>', 96, '2026-09-25 10:00:00');
insert into helpclass (classs) values ('购物指南');
insert into helpclass (classs) values ('配送方式');
with recursive n(i) as (select 1 union all select i + 1 from n where i < 15)
  insert into helparticle (title, content, classid) select '帮助文章' || i, '帮助内容' || i, 1 + i % 2 from n;
with recursive n(i) as (select 1 union all select i + 1 from n where i < 15)
  insert into words (username, ip, Words, sendtime) select 'zhangsan', '192.0.2.' || i, '留言内容' || i, datetime('2026-04-01', '+' || i || ' days') from n;
insert into ziduan (ID, productmark) values (0, '产品名称'), (1, '生产厂家'), (2, '产品简介'), (3, '规格型号'), (4, '产品颜色'), (5, '价格'),
  (6, '库存'), (7, '其他'), (8, '会员价'), (9, 'VIP价'), (10, '备注'), (11, '详细说明');
insert into grpclass (name, zhekou, code, grporder, price, Grade, grpscore) values ('会员', 0.95, '0.95', 1, 3, 1, '0'), ('VIP会员', 0.9, '0.9', 2, 4, 2, '1000');
insert into pingpai (pingpainame, pingpaiphoto, pingpaiorder) values ('欧普照明', '/UpLoadFiles/UpPrize/opple.jpg', 1), ('雷士照明', '/UpLoadFiles/UpPrize/nvc.jpg', 2);
insert into product (name, mark, grade, introduce, size, color, detail, category, xtitle, price2, stock, photo, pic, adddate, isfb, authenticate, Price3, Price4, Price5, Price6)
  values ('水晶吊灯A1', '欧普照明', 'DD-001', '客厅水晶吊灯', '80cm', '金色', '<p>水晶吊灯</p>', 1, 1, 1200, 10, '/UpLoadFiles/Images/dd001_s.jpg', '/UpLoadFiles/Images/dd001.jpg', '2026-05-01 10:00:00', 1, 1, 1100, 1050, 1000, 900),
  ('中式吊灯B2', '雷士照明', 'DD-002', '餐厅中式吊灯', '60cm', '红色', '<p>中式吊灯</p>', 1, 2, 800, 5, '', '', '2026-06-01 10:00:00', 1, 1, 760, 720, 700, 640),
  ('护眼台灯C3', '欧普照明', 'TD-003', '学生护眼台灯', '40cm', '白色', '<p>护眼台灯</p>', 2, 3, 199, 30, '', '', '2026-07-01 10:00:00', 1, 1, 189, 180, 170, 160),
  ('旧款壁灯D4', '雷士照明', 'BD-004', '下架壁灯', '20cm', '银色', '<p>壁灯</p>', 2, 3, 99, 0, '', '', '2026-02-01 10:00:00', 0, 2, 95, 90, 85, 80),
  ('旧款吸顶灯E5', '欧普照明', 'XD-005', '下架吸顶灯', '50cm', '白色', '<p>吸顶灯</p>', 1, 1, 299, 0, '', '', '2026-03-01 10:00:00', 0, 2, 280, 270, 260, 240);
update product set istuijian=1, Newsyear=1 where id=1;
update product set istj=1, iscx=1 where id=2;
insert into zhekou (category_id, grp_id, zhekous, jiakuan, flag) values (2, 2, '0.95', 0, 1);
insert into review (productids, Picture, UserName, review_date, istrue, content) values
  (1, '水晶吊灯A1', 'zhangsan', '2026-08-01 09:00:00', 0, '灯很亮，安装方便'), (3, '护眼台灯C3', 'lisi', '2026-08-02 09:00:00', 1, '广告链接 http://spam.example.com/');
-- The supplier site stand-in: the start script puts its address in place of @SUPPLIER@.
insert into product_type (ID, type_name, type, px, fatherID) values (1, '吊灯', 0, 1, 0), (2, '台灯', 0, 2, 0), (3, '壁灯', 0, 3, 0),
  (11, '欧司朗', 1, 1, 1), (12, '松下照明', 1, 2, 1), (21, '飞利浦', 1, 1, 2);
insert into cj_num (transID, cjdate, cjurl, cjto, cjtime) values (1, '2099-12-31 00:00:00', '@SUPPLIER@/cj/1', '@SUPPLIER@/img', '元'),
  (2, '2026-01-01 00:00:00', '@SUPPLIER@/cj/2', '@SUPPLIER@/img', '元');
insert into jobpageCache (pageType, CacheType, jobID) values ('jobbrand', 1, '@SUPPLIER@/brand/list.js');
insert into Elmevex_Company (ID, CompanyName, statuss, endtime, QPdomain) values (1, '华南灯具供应商', 0, '2099-12-31 00:00:00', '@SUPPLIER@/company/1'),
  (2, '过期供应商', 0, '2025-01-01 00:00:00', '@SUPPLIER@/company/2');
-- Orders in several states and months.
insert into orders (username, number, color, OrderGoods, price, bianhao, title, realname, recepit, address, postcode, usertel, useremail, state, AddTime, writetime, Quantity) values
  ('zhangsan', '1', '金色', 'DD20260502001', '1100', 1, '水晶吊灯A1', '张三', '张三', '广州市天河路1号', '510000', '13800000001', 'zhangsan@example.com', 2, '2026-05-02 10:00:00', '2026-05-02', '10:00:00'),
  ('zhangsan', '2', '白色', 'DD20260615002', '189', 3, '护眼台灯C3', '张三', '李梅', '广州市天河路1号', '510000', '13800000001', 'zhangsan@example.com', 3, '2026-06-15 15:30:00', '2026-06-15', '15:30:00'),
  ('lisi', '1', '红色', 'DD20260720003', '760', 2, '中式吊灯B2', '李四', '李四', '深圳市南山路8号', '518000', '13800000002', 'lisi@example.com', 5, '2026-07-20 09:15:00', '2026-07-20', '09:15:00'),
  ('lisi', '1', '白色', 'DD20260803004', '189', 3, '护眼台灯C3', '李四', '王五', '深圳市南山路8号', '518000', '13800000002', 'lisi@example.com', 6, '2026-08-03 11:45:00', '2026-08-03', '11:45:00');
insert into customproductfieldconfig (id, CustomProductField) values (1, '标准');
insert into cus_shop_config (id, ShowProductField) values (1, '');
insert into exepress (classs, helporder) values ('顺丰速运', 1), ('中通快递', 2);
insert into selectcart (selectclass) values ('快递送货'), ('上门自提');
insert into selectpayment (selectclass) values ('支付宝'), ('财付通'), ('银行汇款');
insert into delivery (classid, categoryid, sortsid, deliveryidorder, price1, price2, shoushuliang) values (1, 1, 1, 1, 12, 8, 1);
insert into bg (classs) values ('顺丰速运');
insert into isuser (isgender, istel, isaddress, isuseremail, isrealname, isusertel, ismobile, isuserqq) values (0, 0, 1, 1, 1, 0, 1, 0);
insert into provice (category, categoryorder) values ('广东省', 1), ('浙江省', 2);
insert into city (sort, sortsorder, categoryid) values ('广州市', 1, 1), ('深圳市', 2, 1), ('杭州市', 1, 2), ('宁波市', 2, 2);
insert into email (sname, email) values ('张三', 'zhangsan@example.com'), ('李四', 'lisi@example.com'), ('王五', 'wangwu@example.com');
