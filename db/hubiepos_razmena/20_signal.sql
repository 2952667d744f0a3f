-- Exchange requests to the units' cash registers and scales, and the procedures of the history screens and their panels.
-- Stage status (columns a, c, p, s, r, z / t, g, a): 0 waiting, 1 running, 100 done, negative = error code.
-- The unit (id, code, name) is copied from HUBIE's m_orgjedinica into each request; register ids are HUBIE's pos_kasa ids.

-- task_id (register requests): 1 created, 2 sent, 3 taken, 4 processed, 5 finished, 6 finished with error, 7 stopped, 8 expired.
-- Stages: A items, C prices, P discounts, S code lists, R workers, Z closing.
create table dbo.signal_zahtev(
  id serial primary key, guid_zahteva uuid not null unique default gen_random_uuid(), sifra_preduzeca int not null default 1,
  fk_orgjed int not null, sifra_oj int, naziv_oj varchar(100), fk_kasa int, sifra_kasa int, naziv_kasa varchar(100),
  task_id int not null, kor_id int, korisnik varchar(100), fk_radnik int, sifra_radnik int, naziv_radnik varchar(100),
  dodatni_podatak varchar(200) not null default '', dodatni_podatak1 varchar(200) not null default '',
  d_ins timestamp not null, d_upd timestamp,
  a int not null default 0, c int not null default 0, p int not null default 0, s int not null default 0, r int not null default 0, z int not null default 0);

-- task_id (scale requests): 0 created, 1 sent to the scale, 2 error, 3 finished.
-- Stages: T keys, G item groups, A items.
create table dbo.signal_vaga_zahtev(
  id serial primary key, guid_zahteva uuid not null unique default gen_random_uuid(), sifra_preduzeca int not null default 1,
  fk_orgjed int not null, sifra_oj int, naziv_oj varchar(100), fk_vaga int, naziv_vage varchar(100),
  task_id int not null, kor_id int, korisnik varchar(100), fk_radnik int, sifra_radnik int, naziv_radnik varchar(100),
  dodatni_podatak varchar(200) not null default '', dodatni_podatak1 varchar(200) not null default '',
  d_ins timestamp not null, d_upd timestamp,
  t int not null default 0, g int not null default 0, a int not null default 0);

-- Sample requests: today and the days before, for a few units.
insert into dbo.signal_zahtev(fk_orgjed, sifra_oj, naziv_oj, fk_kasa, sifra_kasa, naziv_kasa, task_id, kor_id, korisnik,
    fk_radnik, sifra_radnik, naziv_radnik, dodatni_podatak, d_ins, d_upd, a, c, p, s, r, z)
select v.oj, o.sifra, o.naziv, v.kasa, k.sifra, k.naziv, v.task, 1, 'admin - Administrator', v.radnik, 100 + v.radnik,
    (array['Marko Marković', 'Jelena Jovanović', 'Petar Petrović'])[v.radnik], v.dod,
    current_date - v.dan + v.vreme, current_date - v.dan + v.vreme + interval '3 minutes', v.a, v.c, v.p, v.s, v.r, v.z
from (values
  (1, 1, 5, 0, time '07:30', 1, 'Cene i artikli', 100, 100, 100, 100, 100, 100),
  (1, 2, 3, 0, time '09:10', 1, 'Cene', 100, 100, 1, 0, 0, 0),
  (1, 1, 2, 0, time '11:45', 2, 'Artikli', 1, 0, 0, 0, 0, 0),
  (1, 2, 6, 0, time '13:05', 2, 'Popusti', 100, 100, -3, 0, 0, 0),
  (1, 1, 1, 0, time '15:20', 1, 'Radnici', 0, 0, 0, 0, 0, 0),
  (1, 2, 4, 0, time '14:10', 3, 'Artikli', 100, 100, 100, -2, 0, 0),
  (1, 1, 5, 1, time '08:00', 1, 'Cene i artikli', 100, 100, 100, 100, 100, 100),
  (1, 2, 8, 1, time '10:30', 3, 'Cene', 1, 0, 0, 0, 0, 0),
  (1, 1, 5, 3, time '08:15', 1, 'Cene i artikli', 100, 100, 100, 100, 100, 100),
  (2, 3, 4, 0, time '08:40', 3, 'Artikli', 100, 100, 100, 1, 0, 0),
  (2, 4, 7, 0, time '12:00', 3, 'Cene', 100, 1, 0, 0, 0, 0),
  (2, 3, 5, 1, time '09:00', 3, 'Cene i artikli', 100, 100, 100, 100, 100, 100),
  (3, 5, 2, 0, time '10:10', 2, 'Cene', 100, 0, 0, 0, 0, 0),
  (3, 5, 6, 2, time '16:45', 2, 'Artikli', -1, 0, 0, 0, 0, 0),
  (6, 7, 4, 0, time '07:55', 1, 'Cene i artikli', 100, 100, 100, 100, 1, 0),
  (6, 8, 5, 0, time '08:05', 1, 'Cene i artikli', 100, 100, 100, 100, 100, 100),
  (6, 9, 3, 0, time '14:30', 2, 'Popusti', 100, 100, 1, 0, 0, 0),
  (6, 7, 5, 1, time '07:50', 1, 'Cene i artikli', 100, 100, 100, 100, 100, 100),
  (7, 10, 2, 0, time '09:25', 3, 'Cene', 1, 0, 0, 0, 0, 0)
) v(oj, kasa, task, dan, vreme, radnik, dod, a, c, p, s, r, z)
join (values (1, 101, 'Prodavnica Centar'), (2, 102, 'Prodavnica Liman'), (3, 103, 'Prodavnica Detelinara'),
             (6, 301, 'Hipermarket Novi Sad'), (7, 302, 'Hipermarket Subotica')) o(id, sifra, naziv) on o.id = v.oj
join (values (1, 1, 'Kasa 1'), (2, 2, 'Kasa 2'), (3, 1, 'Kasa 1'), (4, 2, 'Kasa 2'), (5, 1, 'Kasa 1'),
             (7, 1, 'Kasa 1'), (8, 2, 'Kasa 2'), (9, 3, 'Kasa 3'), (10, 1, 'Kasa 1')) k(id, sifra, naziv) on k.id = v.kasa;

insert into dbo.signal_vaga_zahtev(fk_orgjed, sifra_oj, naziv_oj, fk_vaga, naziv_vage, task_id, kor_id, korisnik,
    fk_radnik, sifra_radnik, naziv_radnik, dodatni_podatak, d_ins, d_upd, t, g, a)
select v.oj, o.sifra, o.naziv, v.vaga, 'Vaga ' || v.vaga, v.task, 1, 'admin - Administrator', v.radnik, 100 + v.radnik,
    (array['Marko Marković', 'Jelena Jovanović', 'Petar Petrović'])[v.radnik], v.dod,
    current_date - v.dan + v.vreme, current_date - v.dan + v.vreme + interval '2 minutes', v.t, v.g, v.a
from (values
  (1, 1, 1, 0, time '07:40', 1, 'PLU', 100, 1, 0),
  (1, 2, 0, 0, time '12:15', 2, 'Tasteri', 0, 0, 0),
  (1, 1, 3, 0, time '06:50', 1, 'PLU', 100, 100, 100),
  (1, 2, 2, 1, time '10:05', 2, 'PLU', 100, -2, 0),
  (2, 1, 1, 0, time '08:20', 3, 'PLU', 1, 0, 0),
  (2, 1, 3, 2, time '09:35', 3, 'Tasteri', 100, 100, 100),
  (6, 1, 1, 0, time '07:05', 1, 'PLU', 100, 100, 1),
  (6, 2, 3, 0, time '07:10', 1, 'PLU', 100, 100, 100)
) v(oj, vaga, task, dan, vreme, radnik, dod, t, g, a)
join (values (1, 101, 'Prodavnica Centar'), (2, 102, 'Prodavnica Liman'), (6, 301, 'Hipermarket Novi Sad')) o(id, sifra, naziv) on o.id = v.oj;

-- Register requests of a unit in a period (whole days, both ends included).
-- fk_kasa 0 = all registers. task_id = index of the screen's combo: 0 active (1-4), 1-8 that state, 9 all.
-- dodatnipodatak(1) '' = any. sort: 0 (the only one the screen sends) = newest first, else oldest first.
create function dbo.sp_SignalGetZahteviUPeriodu(sifra_preduzeca int, jezik_id int, kor_id int, fk_orgjed int,
    datumod timestamp, datumdo timestamp, dodatnipodatak varchar default '', dodatnipodatak1 varchar default '',
    fk_kasa int default 0, task_id int default 9, sort int default 0)
returns table ("D_Ins" timestamp, "A" int, "C" int, "P" int, "S" int, "R" int, "Z" int, "Korisnik" varchar, "Fk_Zahtev" int,
    "Guid_Zahteva" uuid, "Fk_OrgJed" int, "Sifra_OJ" int, "Naziv_OJ" varchar, "Kor_Id" int, "Fk_Radnik" int, "Sifra_Radnik" int,
    "Naziv_Radnik" varchar, "DodatniPodatak" varchar, "DodatniPodatak1" varchar, "D_Upd" timestamp)
language sql stable as $$
  select z.d_ins, z.a, z.c, z.p, z.s, z.r, z.z, z.korisnik, z.id, z.guid_zahteva, z.fk_orgjed, z.sifra_oj, z.naziv_oj, z.kor_id,
         z.fk_radnik, z.sifra_radnik, z.naziv_radnik, z.dodatni_podatak, z.dodatni_podatak1, z.d_upd
  from dbo.signal_zahtev z
  where z.sifra_preduzeca = $1 and z.fk_orgjed = $4
    and z.d_ins >= $5::date and z.d_ins < $6::date + 1
    and ($7 = '' or z.dodatni_podatak = $7) and ($8 = '' or z.dodatni_podatak1 = $8)
    and ($9 = 0 or z.fk_kasa = $9)
    and case when $10 = 0 then z.task_id between 1 and 4 when $10 = 9 then true else z.task_id = $10 end
  order by case when $11 = 0 then z.d_ins end desc, case when $11 <> 0 then z.d_ins end, z.id
$$;

-- Scale requests of a unit in a period. fk_vaga 0 = all scales. task_id = index of the screen's combo:
-- 0 active (created or sent), 1 sent to the scale, 2 error, 3 finished (the combo has no "all" item).
create function dbo.sp_SignalGetVagaZahteviUPeriodu(sifra_preduzeca int, jezik_id int, kor_id int, fk_orgjed int,
    datumod timestamp, datumdo timestamp, dodatnipodatak varchar default '', dodatnipodatak1 varchar default '',
    fk_vaga int default 0, task_id int default 0, sort int default 0)
returns table ("D_Ins" timestamp, "T" int, "G" int, "A" int, "Korisnik" varchar, "Fk_Zahtev" int,
    "Guid_Zahteva" uuid, "Fk_OrgJed" int, "Sifra_OJ" int, "Naziv_OJ" varchar, "Kor_Id" int, "Fk_Radnik" int, "Sifra_Radnik" int,
    "Naziv_Radnik" varchar, "DodatniPodatak" varchar, "DodatniPodatak1" varchar, "D_Upd" timestamp)
language sql stable as $$
  select z.d_ins, z.t, z.g, z.a, z.korisnik, z.id, z.guid_zahteva, z.fk_orgjed, z.sifra_oj, z.naziv_oj, z.kor_id,
         z.fk_radnik, z.sifra_radnik, z.naziv_radnik, z.dodatni_podatak, z.dodatni_podatak1, z.d_upd
  from dbo.signal_vaga_zahtev z
  where z.sifra_preduzeca = $1 and z.fk_orgjed = $4
    and z.d_ins >= $5::date and z.d_ins < $6::date + 1
    and ($7 = '' or z.dodatni_podatak = $7) and ($8 = '' or z.dodatni_podatak1 = $8)
    and ($9 = 0 or z.fk_vaga = $9)
    and case when $10 = 0 then z.task_id in (0, 1) else z.task_id = $10 end
  order by case when $11 = 0 then z.d_ins end desc, case when $11 <> 0 then z.d_ins end, z.id
$$;

-- One register request of a unit, for its panel.
create function dbo.sp_SignalGetZahtev(guid_zahteva uuid, fk_orgjed int)
returns table ("Fk_Zahtev" int, "Guid_Zahteva" uuid, "Sifra_OJ" int, "Naziv_OJ" varchar, "Sifra_Kasa" int, "Naziv_Kasa" varchar,
    "Task_Id" int, "Korisnik" varchar, "Sifra_Radnik" int, "Naziv_Radnik" varchar, "DodatniPodatak" varchar, "DodatniPodatak1" varchar,
    "D_Ins" timestamp, "D_Upd" timestamp, "A" int, "C" int, "P" int, "S" int, "R" int, "Z" int)
language sql stable as $$
  select z.id, z.guid_zahteva, z.sifra_oj, z.naziv_oj, z.sifra_kasa, z.naziv_kasa, z.task_id, z.korisnik, z.sifra_radnik, z.naziv_radnik,
         z.dodatni_podatak, z.dodatni_podatak1, z.d_ins, z.d_upd, z.a, z.c, z.p, z.s, z.r, z.z
  from dbo.signal_zahtev z where z.guid_zahteva = $1 and z.fk_orgjed = $2
$$;

-- One scale request of a unit, for its panel.
create function dbo.sp_SignalGetVagaZahtev(guid_zahteva uuid, fk_orgjed int)
returns table ("Fk_Zahtev" int, "Guid_Zahteva" uuid, "Sifra_OJ" int, "Naziv_OJ" varchar, "Naziv_Vage" varchar,
    "Task_Id" int, "Korisnik" varchar, "Sifra_Radnik" int, "Naziv_Radnik" varchar, "DodatniPodatak" varchar, "DodatniPodatak1" varchar,
    "D_Ins" timestamp, "D_Upd" timestamp, "T" int, "G" int, "A" int)
language sql stable as $$
  select z.id, z.guid_zahteva, z.sifra_oj, z.naziv_oj, z.naziv_vage, z.task_id, z.korisnik, z.sifra_radnik, z.naziv_radnik,
         z.dodatni_podatak, z.dodatni_podatak1, z.d_ins, z.d_upd, z.t, z.g, z.a
  from dbo.signal_vaga_zahtev z where z.guid_zahteva = $1 and z.fk_orgjed = $2
$$;
