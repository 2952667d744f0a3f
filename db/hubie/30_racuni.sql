-- Receipts of the units' cash registers and the two report procedures that read them.
create table dbo.racun (
  id int primary key,
  fk_orgjedinica int not null references dbo.m_orgjedinica,
  kasa int not null,                 -- register code within the unit
  broj_racuna int not null,
  fiskalni_broj varchar(40),
  datum_vreme timestamp not null,
  kasir varchar(100) not null,
  nacin_placanja smallint,           -- 1 cash, 2 cheque, 3 card, 4 bank transfer, 5 voucher; null when free of charge
  refundacija boolean not null default false,  -- money given back to the customer
  besplatan boolean not null default false,    -- free of charge: items given without payment
  iznos numeric(18,2) not null default 0       -- amount paid (or given back)
);
create table dbo.racun_stavka (
  id serial primary key,
  fk_racun int not null references dbo.racun,
  sifra_artikla int not null,
  naziv_artikla varchar(100) not null,
  kolicina numeric(18,3) not null,
  cena numeric(18,2) not null,
  iznos numeric(18,2) not null
);

insert into dbo.racun (id, fk_orgjedinica, kasa, broj_racuna, fiskalni_broj, datum_vreme, kasir, nacin_placanja, refundacija, besplatan) values
  (1, 1, 1, 1001, '101-1-1001', '2026-03-02 08:15', 'Marko Marković', 1, false, false),
  (2, 1, 1, 1002, '101-1-1002', '2026-03-02 09:40', 'Marko Marković', 3, false, false),
  (3, 1, 2, 2001, '101-2-2001', '2026-03-02 10:05', 'Jelena Jović', null, false, true),
  (4, 1, 2, 2002, '101-2-2002', '2026-03-02 12:30', 'Jelena Jović', 2, false, false),
  (5, 1, 1, 1003, '101-1-1003', '2026-03-02 15:45', 'Marko Marković', 1, true, false),
  (6, 1, 1, 1004, '101-1-1004', '2026-03-02 17:20', 'Marko Marković', 5, false, false),
  (7, 1, 2, 2003, '101-2-2003', '2026-03-02 18:10', 'Jelena Jović', 4, false, false),
  (8, 1, 2, 2004, '101-2-2004', '2026-03-02 19:00', 'Jelena Jović', null, false, true),
  (9, 2, 1, 1001, '102-1-1001', '2026-03-02 09:00', 'Petar Petrović', 1, false, false),
  (10, 2, 1, 1002, '102-1-1002', '2026-03-02 11:30', 'Petar Petrović', null, false, true),
  (11, 2, 1, 1003, '102-1-1003', '2026-03-02 13:00', 'Petar Petrović', 3, false, false),
  (12, 1, 1, 1005, '101-1-1005', '2026-03-03 08:30', 'Marko Marković', 1, false, false),
  (13, 1, 1, 1006, '101-1-1006', '2026-03-03 10:10', 'Marko Marković', null, false, true),
  (14, 1, 2, 2005, '101-2-2005', '2026-03-03 14:00', 'Jelena Jović', 3, false, false),
  (15, 1, 1, 1007, '101-1-1007', '2026-03-03 16:00', 'Marko Marković', 1, true, false),
  (16, 6, 1, 5001, '301-1-5001', '2026-03-03 09:15', 'Ana Anić', 3, false, false),
  (17, 6, 3, 5301, '301-3-5301', '2026-03-03 12:45', 'Ana Anić', null, false, true),
  (18, 2, 1, 1004, '102-1-1004', '2026-03-04 10:00', 'Petar Petrović', 1, false, false),
  (19, 2, 1, 1005, '102-1-1005', '2026-03-04 11:00', 'Petar Petrović', null, false, true),
  (20, 6, 1, 5002, '301-1-5002', '2026-03-04 09:30', 'Ana Anić', 1, false, false);

insert into dbo.racun_stavka (fk_racun, sifra_artikla, naziv_artikla, kolicina, cena, iznos)
select s.r, s.a, a.naziv, s.k, a.cena, round(s.k * a.cena, 2)
from (values (1, 1008, 2), (1, 1007, 2), (1, 1009, 1), (2, 1003, 1.5), (2, 1010, 1), (2, 1002, 2.5),
  (3, 1009, 2), (3, 1012, 1), (4, 1010, 4), (4, 1008, 2), (4, 1007, 2), (5, 1011, 2),
  (6, 1008, 1), (6, 1011, 2), (6, 1004, 1), (6, 1006, 1), (7, 1010, 11), (7, 1011, 1), (8, 1006, 1), (8, 1004, 1),
  (9, 1008, 1), (9, 1009, 1), (9, 1004, 2), (9, 1012, 1), (10, 1011, 1), (11, 1003, 1.2), (11, 1008, 1),
  (12, 1004, 3), (12, 1007, 2), (12, 1006, 1), (13, 1002, 1.25), (13, 1009, 3), (14, 1010, 3), (14, 1003, 0.5),
  (15, 1012, 2), (16, 1010, 12), (16, 1003, 2), (17, 1008, 1), (18, 1003, 1), (18, 1006, 1),
  (19, 1007, 1), (19, 1006, 2), (20, 1010, 2), (20, 1012, 1)) s(r, a, k)
join (values (1002, 'Banane', 189.00), (1003, 'Sir gauda', 1290.00), (1004, 'Mleko 1l', 120.00),
  (1006, 'Hleb beli 500g', 65.00), (1007, 'Jogurt 1l', 145.00), (1008, 'Kafa 200g', 390.00), (1009, 'Čokolada 100g', 180.00),
  (1010, 'Deterdžent 3kg', 1100.00), (1011, 'Sok od jabuke 1l', 210.00), (1012, 'Voda 1,5l', 70.00)) a(sifra, naziv, cena)
  on a.sifra = s.a
order by s.r;

update dbo.racun r set iznos = (select sum(s.iznos) from dbo.racun_stavka s where s.fk_racun = r.id) where not r.besplatan;

-- Items of the free-of-charge receipts: one day (model 0) or a period, one unit or every unit (fk_oj 0),
-- ordered by date, item code, item name or quantity (sort 0..3, the order of the form's sort captions).
create function dbo.sp_RptBesplatniRacunOrgJed(sifra_preduzeca int, jezik_id int, nadan timestamp, fk_oj int,
  datumod timestamp, datumdo timestamp, model int, sort int)
returns table ("OJ" varchar, "Datum" timestamp, "Sifra_Artikla" int, "Naziv_Artikla" varchar, "Kolicina" numeric(18,3),
  "Cena" numeric(18,2), "Iznos" numeric(18,2), "Kasa" int, "Broj_Racuna" int)
language sql stable as $$
  select (o.sifra || ' ' || o.naziv)::varchar, r.datum_vreme, s.sifra_artikla, s.naziv_artikla, s.kolicina, s.cena, s.iznos, r.kasa, r.broj_racuna
  from dbo.racun r
  join dbo.racun_stavka s on s.fk_racun = r.id
  join dbo.m_orgjedinica o on o.id = r.fk_orgjedinica
  where r.besplatan and o.fk_preduzece = sifra_preduzeca
    and (fk_oj = 0 or r.fk_orgjedinica = fk_oj)
    and r.datum_vreme >= (case when model = 0 then nadan else datumod end)::date
    and r.datum_vreme < (case when model = 0 then nadan else datumdo end)::date + 1
  order by case when sort = 0 then r.datum_vreme end, case when sort = 1 then s.sifra_artikla end,
    case when sort = 2 then s.naziv_artikla end collate "sr-Latn-x-icu", case when sort = 3 then s.kolicina end,
    o.sifra, r.datum_vreme, r.broj_racuna, s.id
$$;

-- The day's summary of a unit: totals by payment type with the cash refunded (Iznos_REF), no row when the unit
-- has no receipts that day; then the day's receipts (refunds negative).
create function dbo.sp_RptZbirnaSpecifikacijaRadniDan(sifra_preduzeca int, jezik_id int, fk_orgjed int, datum timestamp)
returns setof refcursor
language plpgsql as $$
declare
  c1 refcursor;
  c2 refcursor;
begin
  open c1 for
    select o.sifra as "Sifra_OJ", o.naziv as "Naziv_OJ", datum::date::timestamp as "Radni_Dan", localtimestamp(0) as "Datum_Izvestaja",
      coalesce(sum(r.iznos) filter (where not r.refundacija and r.nacin_placanja = 1), 0)::numeric(18,2) as "Gotovina",
      coalesce(sum(r.iznos) filter (where not r.refundacija and r.nacin_placanja = 2), 0)::numeric(18,2) as "Cekovi",
      coalesce(sum(r.iznos) filter (where not r.refundacija and r.nacin_placanja = 3), 0)::numeric(18,2) as "Kartice",
      coalesce(sum(r.iznos) filter (where not r.refundacija and r.nacin_placanja = 4), 0)::numeric(18,2) as "Virman",
      coalesce(sum(r.iznos) filter (where not r.refundacija and r.nacin_placanja = 5), 0)::numeric(18,2) as "Vauceri",
      coalesce(sum(case when r.refundacija then -r.iznos else r.iznos end), 0)::numeric(18,2) as "Ukupno",
      coalesce(sum(r.iznos) filter (where r.refundacija and r.nacin_placanja = 1), 0)::numeric(18,2) as "Iznos_REF"
    from dbo.racun r join dbo.m_orgjedinica o on o.id = r.fk_orgjedinica
    where r.fk_orgjedinica = fk_orgjed and o.fk_preduzece = sifra_preduzeca
      and r.datum_vreme >= datum::date and r.datum_vreme < datum::date + 1
    group by o.sifra, o.naziv;
  return next c1;
  open c2 for
    select r.kasa as "Kasa", r.broj_racuna as "Broj_Racuna", r.fiskalni_broj as "Fiskalni_Broj",
      (case when r.refundacija then -r.iznos else r.iznos end)::numeric(18,2) as "Iznos"
    from dbo.racun r join dbo.m_orgjedinica o on o.id = r.fk_orgjedinica
    where r.fk_orgjedinica = fk_orgjed and o.fk_preduzece = sifra_preduzeca
      and r.datum_vreme >= datum::date and r.datum_vreme < datum::date + 1
    order by r.kasa, r.broj_racuna;
  return next c2;
end
$$;
