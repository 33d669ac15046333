-- The rows the pages need to open. Admin account: admin / admin (password stored as MD5 hex).
insert into admin (admins, password, Shortcuts) values ('admin', '21232F297A57A5A743894A0E4A801FC3', '1,2,3,4,5,6');
insert into [user] (username, password, actiondate) values ('zhangsan', 'E10ADC3949BA59ABBE56E057F20F883E', '2026-01-05 10:00:00');
insert into [user] (username, password, actiondate) values ('lisi', 'E10ADC3949BA59ABBE56E057F20F883E', '2026-02-10 09:30:00');
insert into deposit (username, deposits) values ('zhangsan', 300);
insert into deposit (username, deposits) values ('lisi', 200);
insert into Giftorder (isPaid) values ('true');
insert into gift (giftorder, goodscount) values (1, 3);
