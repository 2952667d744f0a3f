-- Items and their scale setup (ArtikalDodatniFlagovi reads dbo.m_ArtikalVaga).
create table dbo.m_artikal (pk_id int primary key, sifra int not null, naziv varchar(100) not null);
create table dbo.m_artikalvaga (
  pk_id serial primary key, fk_artikal int not null references dbo.m_artikal(pk_id),
  neaktivnost int not null default 0, daliseMeri int not null default 0, dalizavagu int not null default 0);

insert into dbo.m_artikal values (1, 1001, 'Jabuka ajdared'), (2, 1002, 'Banane'), (3, 1003, 'Sir gauda'),
  (4, 1004, 'Mleko 1l'), (5, 1005, 'Orasi');
-- 1 weighed; 2 inactive scale row; 3 weighed but not sent to the scale; 4 no scale row; 5 sent to the scale but not weighed
insert into dbo.m_artikalvaga (fk_artikal, neaktivnost, daliseMeri, dalizavagu) values
  (1, 0, 1, 1), (2, 1, 1, 1), (3, 0, 1, 0), (5, 0, 0, 1);
