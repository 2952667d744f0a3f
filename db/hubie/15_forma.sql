-- The catalogue of forms that Administracija.NadjiFormuPoNazivu reads.
create table dbo.forma (
  id int primary key, naziv varchar(100) not null unique, namespace_forme varchar(100) not null default '',
  naziv_glavne_tabele varchar(100) not null default '', rpt_model int not null default 0, naziv_report_sp varchar(100) not null default '',
  help_topic varchar(100) not null default '', nivo_pristupa_za_izmenu int not null default 0, naziv_baze varchar(50) not null default '');
