-- Reference data: languages, captions (lexemes), messages, company, user, store formats, units.
create table dbo.jezik(id int primary key, sifra varchar(10), naziv varchar(50));
create table dbo.leksema(id int, fk_jezik int references dbo.jezik, tekst varchar(500), primary key(id, fk_jezik));
create table dbo.poruka(id int, fk_jezik int references dbo.jezik, tekst varchar(1000), primary key(id, fk_jezik));
create table dbo.preduzece(sifra int primary key, naziv varchar(100), adresa varchar(100), mesto varchar(50), poslovna_godina int);
create table dbo.korisnik(id int primary key, korisnicko_ime varchar(50), ime_prezime varchar(100));
create table dbo.st_266(id int primary key, sifra int, naziv varchar(100));
create table dbo.m_orgjedinica(id int primary key, sifra int, naziv varchar(100), fk_st_266 int references dbo.st_266, fk_preduzece int default 1 references dbo.preduzece);

insert into dbo.jezik values (1, 'SR', 'Srpski (latinica)');
insert into dbo.preduzece values (1, 'Primer trgovina d.o.o.', 'Bulevar oslobođenja 12', 'Novi Sad', 2026);
insert into dbo.korisnik values (1, 'admin', 'Administrator');
insert into dbo.st_266 values (1, 1, 'Maloprodaja'), (2, 2, 'Veleprodaja'), (3, 3, 'Hipermarket');
insert into dbo.m_orgjedinica(id, sifra, naziv, fk_st_266) values
  (1, 101, 'Prodavnica Centar', 1), (2, 102, 'Prodavnica Liman', 1), (3, 103, 'Prodavnica Detelinara', 1),
  (4, 201, 'Veleprodaja Futog', 2), (5, 202, 'Veleprodaja Zrenjanin', 2),
  (6, 301, 'Hipermarket Novi Sad', 3), (7, 302, 'Hipermarket Subotica', 3);

insert into dbo.leksema(id, fk_jezik, tekst) select id, 1, tekst from (values
  -- common
  (11, 'Molim sačekajte...'), (17, 'Novi'), (18, 'Izmena'), (19, 'Kopiranje'), (20, 'Brisanje'), (21, 'Otkaži'), (22, 'Sačuvaj'),
  (25, 'Šifra'), (26, 'Naziv'), (142, 'Organizaciona jedinica'), (400, 'Org. jedinica'), (607, 'Organizaciona jedinica'),
  (3237, 'Lociraj'), (12073, 'Selekcija podataka'), (2242, 'Primeni'), (1085, 'Opcije'), (4745, 'Izvoz u Excel'),
  (5114, 'Sve kase'), (1413, 'Kasa'), (8470, 'Uneo: #'), (8469, 'Izmenio: #'),
  -- label types (EpVrstaOznake)
  (16722, 'Vrsta oznake'), (17977, 'Vrste oznaka'), (9027, 'Izuzeci'), (17976, 'Niži prioritet'), (6431, 'Slika'),
  (15670, 'Pregled'), (5768, 'Format prodajnog objekta'), (1639, 'Svi formati'), (5183, 'Šifra OJ'),
  (2374, 'Naziv organizacione jedinice'), (5482, 'Unos za organizacionu jedinicu'), (5319, 'Masovni unos po formatu'),
  (9714, 'Pojedinačno'), (6758, 'Masovno brisanje po formatu'),
  -- exchange history (cboTask: index = Task_Id)
  (10818, 'Istorijat razmene sa kasama'), (18521, 'Istorijat razmene sa vagama'), (12101, 'Stanje zahteva'),
  (2797, 'Aktivni'), (10815, 'Kreiran'), (10814, 'Poslat'), (10813, 'Preuzet'), (10812, 'Obrađen'),
  (17374, 'Završen'), (17376, 'Završen sa greškom'), (17375, 'Prekinut'), (17377, 'Istekao'), (1398, 'Sva stanja'),
  (16155, 'Poslat na vagu'), (70, 'Greška'), (231, 'Završen'),
  -- reports
  (105, 'Strana'), (106, 'od'), (2264, 'od'), (107, 'Korisnik'),
  (7223, 'Besplatni računi'), (7854, 'Besplatni računi po organizacionim jedinicama'), (194, 'Na dan'), (280, 'Period'),
  (2481, 'Sve organizacione jedinice'), (914, 'Model'), (7855, 'Za jedan dan'), (7856, 'Za period'), (7284, 'Sortiranje'),
  (1373, 'Datum'), (348, 'Šifra artikla'), (1679, 'Naziv artikla'), (30, 'Količina'), (31, 'Cena'), (2156, 'Iznos'),
  (352, 'Kasa'), (12482, 'Broj računa'),
  (7935, 'Zbirna specifikacija radnog dana'), (7991, 'Zbirna specifikacija prometa za radni dan'), (7934, 'Radni dan'),
  (496, 'Prodajni objekat'), (495, 'Vrsta plaćanja'), (11227, 'Iznos'), (153, 'Datum'), (157, 'Kasa'), (1383, 'Broj računa'),
  (4345, 'Iznos'), (12773, 'Fiskalni isečak'), (1385, 'Fiskalni broj računa'), (182, 'Gotovina'), (183, 'Čekovi'),
  (7989, 'Platne kartice'), (272, 'Virman'), (7990, 'Vaučeri'), (1521, 'Ukupno'), (1291, 'Refundacija gotovine')
) v(id, tekst);

insert into dbo.poruka(id, fk_jezik, tekst) select id, 1, tekst from (values
  (2, 'Nema podataka za zadate kriterijume.'),
  (4, 'Izveštaj nije pripremljen.'),
  (83, 'Obavezan podatak:'),
  (279, 'Nema podataka za izveštaj.'),
  (5522, 'Nema podataka za izvoz.'),
  (7511, 'Niste izabrali #.'),
  (8040, 'Da li želite da dodate izuzetak za sve organizacione jedinice formata'),
  (8041, 'Da li želite da obrišete izuzetak za sve organizacione jedinice formata')
) v(id, tekst);
