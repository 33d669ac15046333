-- The rows the pages need to open. Admin account: admin / admin (password stored as MD5 hex).
insert into admin (admins, password, Shortcuts) values ('admin', '21232F297A57A5A743894A0E4A801FC3', '1,2,3,4,5,6');
insert into [user] (username, password, actiondate) values ('zhangsan', 'E10ADC3949BA59ABBE56E057F20F883E', '2026-01-05 10:00:00');
insert into [user] (username, password, actiondate) values ('lisi', 'E10ADC3949BA59ABBE56E057F20F883E', '2026-02-10 09:30:00');
insert into deposit (username, deposits) values ('zhangsan', 300);
insert into deposit (username, deposits) values ('lisi', 200);
insert into Giftorder (isPaid) values ('true');
insert into gift (giftorder, goodscount) values (1, 3);
insert into config (id, webname, weburl) values (1, '华灯灯饰商城', 'http://127.0.0.1:8080/');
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
insert into helpclass (classs) values ('购物指南');
insert into helpclass (classs) values ('配送方式');
with recursive n(i) as (select 1 union all select i + 1 from n where i < 15)
  insert into helparticle (title, content, classid) select '帮助文章' || i, '帮助内容' || i, 1 + i % 2 from n;
with recursive n(i) as (select 1 union all select i + 1 from n where i < 15)
  insert into words (username, ip, Words, sendtime) select 'zhangsan', '192.0.2.' || i, '留言内容' || i, datetime('2026-04-01', '+' || i || ' days') from n;
