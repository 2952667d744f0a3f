-- Label types (EpVrstaOznake): types with picture and lower-priority flag, their exceptions per unit, the procedures,
-- the free-code helper of the code boxes and the captions/messages of the data-entry frame.
-- Every procedure starts with (sifra_preduzeca, jezik_id, kor_id): the frame's commands have @RETURN_VALUE at index 0,
-- so the form's parameter indexes count from these (select 6 = id_sloga, 7 = fk_vrstaoznake; insert 4..7 = sifra, naziv,
-- nizi_prioritet, slika; exception insert 5 = sifra_orgjed). @pk_id is the key of the current row.

insert into dbo.leksema(id, fk_jezik, tekst) values (23, 1, 'Izlaz'), (24, 1, 'Štampa'), (28, 1, 'Detalji') on conflict do nothing;
insert into dbo.poruka(id, fk_jezik, tekst) values
  (84, 1, 'Da li želite da obrišete izabrani slog?'),
  (85, 1, 'Brisanje nije uspelo.'),
  (86, 1, 'Šifra # već postoji.'),
  (87, 1, 'Vrsta oznake ima izuzetke; prvo obrišite izuzetke.'),
  (88, 1, 'Organizaciona jedinica sa šifrom # ne postoji.'),
  (89, 1, 'Izuzetak za organizacionu jedinicu # već postoji.'),
  (90, 1, 'Slog više ne postoji.')
on conflict do nothing;

create table dbo.m_vrstaoznake (
  id serial primary key,
  fk_preduzece int not null default 1 references dbo.preduzece,
  sifra int not null check (sifra > 0),
  naziv varchar(100) not null,
  nizi_prioritet boolean not null default false,
  slika bytea,
  k_ins int references dbo.korisnik, d_ins timestamp not null default localtimestamp(0),
  k_upd int references dbo.korisnik, d_upd timestamp,
  unique (fk_preduzece, sifra));

create table dbo.m_vrstaoznake_izuzetak (
  id serial primary key,
  fk_vrstaoznake int not null references dbo.m_vrstaoznake,
  fk_orgjed int not null references dbo.m_orgjedinica,
  k_ins int references dbo.korisnik, d_ins timestamp not null default localtimestamp(0),
  k_upd int references dbo.korisnik, d_upd timestamp,
  unique (fk_vrstaoznake, fk_orgjed));

-- Message id in the language, '#' replaced by the value.
create function dbo.tekst_poruke(id int, jezik_id int, vrednost text default '') returns text language sql stable as $$
  select replace(coalesce((select p.tekst from dbo.poruka p where p.id = tekst_poruke.id and p.fk_jezik = coalesce(tekst_poruke.jezik_id, 1)),
                          'Poruka ' || tekst_poruke.id), '#', coalesce(vrednost, ''));
$$;

-- A code free in the table: sifra itself when free, else the next free one above it; for 0 the one after the highest.
-- Tables with fk_preduzece count the company's codes only.
create function dbo.sp_VratiSifraMax(tabela varchar, sifra int, sifra_preduzeca int default 1)
returns table ("Sifra" int) language plpgsql stable as $$
declare
  t regclass := to_regclass('dbo.' || lower(tabela));
  uslov text := 'true';
  rez int;
begin
  if t is null then raise exception 'Nepoznata tabela: %', tabela; end if;
  if exists (select 1 from pg_attribute where attrelid = t and attname = 'fk_preduzece' and not attisdropped) then
    uslov := 'fk_preduzece = $2';
  end if;
  if coalesce(sifra, 0) <= 0 then
    execute format('select coalesce(max(sifra), 0) + 1 from %s where %s', t, uslov) into rez using sifra, coalesce(sifra_preduzeca, 1);
  else
    execute format('select case when not exists (select 1 from %1$s where sifra = $1 and %2$s) then $1
                    else (select min(x.sifra + 1) from %1$s x where x.sifra >= $1 and %2$s
                          and not exists (select 1 from %1$s y where y.sifra = x.sifra + 1 and %2$s)) end', t, uslov)
      into rez using sifra, coalesce(sifra_preduzeca, 1);
  end if;
  return query select rez;
end $$;

-- Types of the company; id_sloga 0 = all; koristi_page = one page (broj_strane) of 50.
create function dbo.sp_PageVrstaOznake(sifra_preduzeca int, jezik_id int default 1, kor_id int default 0,
  koristi_page boolean default false, broj_strane int default 1, id_sloga int default 0)
returns table ("Pk_Id" int, "Id" int, "Sifra" int, "Naziv" varchar, "NiziPrioritet" boolean, "Slika" bytea,
  "K_Ins" int, "K_Upd" int, "KorisnikUneo" varchar, "D_Ins" timestamp, "D_Upd" timestamp, "KorisnikIzmenio" varchar)
language sql stable as $$
  select v.id, v.id, v.sifra, v.naziv, v.nizi_prioritet, v.slika, v.k_ins, v.k_upd, ku.korisnicko_ime, v.d_ins, v.d_upd, ki.korisnicko_ime
  from dbo.m_vrstaoznake v
  left join dbo.korisnik ku on ku.id = v.k_ins
  left join dbo.korisnik ki on ki.id = v.k_upd
  where v.fk_preduzece = coalesce(sp_PageVrstaOznake.sifra_preduzeca, 1)
    and (coalesce(sp_PageVrstaOznake.id_sloga, 0) = 0 or v.id = sp_PageVrstaOznake.id_sloga)
  order by v.sifra
  limit case when koristi_page then 50 end
  offset case when koristi_page then (greatest(coalesce(broj_strane, 1), 1) - 1) * 50 else 0 end;
$$;

create function dbo.sp_InsertVrstaOznake(sifra_preduzeca int, jezik_id int, kor_id int, sifra int, naziv varchar,
  nizi_prioritet boolean default false, slika bytea default null)
returns void language plpgsql as $$
begin
  if exists (select 1 from dbo.m_vrstaoznake v where v.fk_preduzece = coalesce(sp_InsertVrstaOznake.sifra_preduzeca, 1) and v.sifra = sp_InsertVrstaOznake.sifra) then
    raise exception '%', dbo.tekst_poruke(86, jezik_id, sifra::text);
  end if;
  insert into dbo.m_vrstaoznake(fk_preduzece, sifra, naziv, nizi_prioritet, slika, k_ins)
  values (coalesce(sp_InsertVrstaOznake.sifra_preduzeca, 1), sp_InsertVrstaOznake.sifra, trim(sp_InsertVrstaOznake.naziv),
          coalesce(sp_InsertVrstaOznake.nizi_prioritet, false), sp_InsertVrstaOznake.slika, nullif(kor_id, 0));
end $$;

create function dbo.sp_UpdateVrstaOznake(sifra_preduzeca int, jezik_id int, kor_id int, sifra int, naziv varchar,
  nizi_prioritet boolean, slika bytea, pk_id int)
returns void language plpgsql as $$
begin
  if exists (select 1 from dbo.m_vrstaoznake v where v.fk_preduzece = coalesce(sp_UpdateVrstaOznake.sifra_preduzeca, 1)
             and v.sifra = sp_UpdateVrstaOznake.sifra and v.id <> pk_id) then
    raise exception '%', dbo.tekst_poruke(86, jezik_id, sifra::text);
  end if;
  update dbo.m_vrstaoznake v
     set sifra = sp_UpdateVrstaOznake.sifra, naziv = trim(sp_UpdateVrstaOznake.naziv),
         nizi_prioritet = coalesce(sp_UpdateVrstaOznake.nizi_prioritet, false), slika = sp_UpdateVrstaOznake.slika,
         k_upd = nullif(kor_id, 0), d_upd = localtimestamp(0)
   where v.id = pk_id and v.fk_preduzece = coalesce(sp_UpdateVrstaOznake.sifra_preduzeca, 1);
  if not found then raise exception '%', dbo.tekst_poruke(90, jezik_id); end if;
end $$;

-- A type with exceptions is not deleted: the message says so.
create function dbo.sp_DeleteVrstaOznake(sifra_preduzeca int, jezik_id int, kor_id int, pk_id int)
returns void language plpgsql as $$
begin
  if exists (select 1 from dbo.m_vrstaoznake_izuzetak i where i.fk_vrstaoznake = pk_id) then
    raise exception '%', dbo.tekst_poruke(87, jezik_id);
  end if;
  delete from dbo.m_vrstaoznake v where v.id = pk_id and v.fk_preduzece = coalesce(sp_DeleteVrstaOznake.sifra_preduzeca, 1);
end $$;

-- Exceptions of one type (fk_vrstaoznake), with each unit's store format.
create function dbo.sp_PageVrstaOznake_Izuzetak(sifra_preduzeca int, jezik_id int default 1, kor_id int default 0,
  koristi_page boolean default false, broj_strane int default 1, id_sloga int default 0, fk_vrstaoznake int default 0)
returns table ("Pk_id" int, "Id" int, "Fk_St_266" int, "Naziv_Fk_St_266" varchar, "Fk_OrgJed" int, "Sifra_OrgJed" int,
  "Naziv_OrgJed" varchar, "K_Ins" int, "K_Upd" int, "KorisnikUneo" varchar, "D_Ins" timestamp, "D_Upd" timestamp, "KorisnikIzmenio" varchar)
language sql stable as $$
  select i.id, i.id, o.fk_st_266, s.naziv, o.id, o.sifra, o.naziv, i.k_ins, i.k_upd, ku.korisnicko_ime, i.d_ins, i.d_upd, ki.korisnicko_ime
  from dbo.m_vrstaoznake_izuzetak i
  join dbo.m_vrstaoznake v on v.id = i.fk_vrstaoznake
  join dbo.m_orgjedinica o on o.id = i.fk_orgjed
  left join dbo.st_266 s on s.id = o.fk_st_266
  left join dbo.korisnik ku on ku.id = i.k_ins
  left join dbo.korisnik ki on ki.id = i.k_upd
  where v.fk_preduzece = coalesce(sp_PageVrstaOznake_Izuzetak.sifra_preduzeca, 1)
    and i.fk_vrstaoznake = sp_PageVrstaOznake_Izuzetak.fk_vrstaoznake
    and (coalesce(sp_PageVrstaOznake_Izuzetak.id_sloga, 0) = 0 or i.id = sp_PageVrstaOznake_Izuzetak.id_sloga)
  order by s.sifra, o.sifra
  limit case when koristi_page then 50 end
  offset case when koristi_page then (greatest(coalesce(broj_strane, 1), 1) - 1) * 50 else 0 end;
$$;

-- One unit by its code, or (masovno) every unit of the company with store format fk_st_266; units already excepted are skipped in bulk.
create function dbo.sp_InsertVrstaOznake_Izuzetak(sifra_preduzeca int, jezik_id int, kor_id int, fk_vrstaoznake int,
  sifra_orgjed int default null, fk_st_266 int default null, masovno boolean default false)
returns void language plpgsql as $$
declare
  oj int;
begin
  if coalesce(masovno, false) then
    insert into dbo.m_vrstaoznake_izuzetak(fk_vrstaoznake, fk_orgjed, k_ins)
    select sp_InsertVrstaOznake_Izuzetak.fk_vrstaoznake, o.id, nullif(kor_id, 0)
    from dbo.m_orgjedinica o
    where o.fk_st_266 = sp_InsertVrstaOznake_Izuzetak.fk_st_266 and o.fk_preduzece = coalesce(sifra_preduzeca, 1)
    on conflict do nothing;
    return;
  end if;
  select o.id into oj from dbo.m_orgjedinica o where o.sifra = sifra_orgjed and o.fk_preduzece = coalesce(sifra_preduzeca, 1);
  if oj is null then raise exception '%', dbo.tekst_poruke(88, jezik_id, coalesce(sifra_orgjed::text, '')); end if;
  if exists (select 1 from dbo.m_vrstaoznake_izuzetak i where i.fk_vrstaoznake = sp_InsertVrstaOznake_Izuzetak.fk_vrstaoznake and i.fk_orgjed = oj) then
    raise exception '%', dbo.tekst_poruke(89, jezik_id, sifra_orgjed::text);
  end if;
  insert into dbo.m_vrstaoznake_izuzetak(fk_vrstaoznake, fk_orgjed, k_ins) values (sp_InsertVrstaOznake_Izuzetak.fk_vrstaoznake, oj, nullif(kor_id, 0));
end $$;

-- One exception by its key, or (masovno) every exception of that row's type whose unit has store format fk_st_266.
create function dbo.sp_DeleteVrstaOznake_Izuzetak(sifra_preduzeca int, jezik_id int, kor_id int, pk_id int,
  fk_st_266 int default 0, masovno boolean default false)
returns void language plpgsql as $$
begin
  if coalesce(masovno, false) then
    delete from dbo.m_vrstaoznake_izuzetak i
     using dbo.m_orgjedinica o
     where o.id = i.fk_orgjed and o.fk_st_266 = sp_DeleteVrstaOznake_Izuzetak.fk_st_266
       and i.fk_vrstaoznake = (select x.fk_vrstaoznake from dbo.m_vrstaoznake_izuzetak x where x.id = pk_id);
  else
    delete from dbo.m_vrstaoznake_izuzetak i where i.id = pk_id;
  end if;
end $$;

insert into dbo.m_vrstaoznake(sifra, naziv, nizi_prioritet, slika, k_ins, d_ins) values
  (1, 'Akcija', false, '\x89504e470d0a1a0a0000000d494844520000001000000010080200000090916836000000164944415478da63b8236243126218d530aa61f86a00001e042c10f35b19260000000049454e44ae426082', 1, '2026-01-12 09:15:00'),
  (2, 'Novo u ponudi', false, '\x89504e470d0a1a0a0000000d494844520000001000000010080200000090916836000000164944415478da63909bf09f24c430aa6154c3f0d500003080ad10479b37a90000000049454e44ae426082', 1, '2026-01-12 09:20:00'),
  (3, 'Domaći proizvod', true, '\x89504e470d0a1a0a0000000d494844520000001000000010080200000090916836000000164944415478da63d0eb0e2709318c6a18d5307c35000072701010873da6100000000049454e44ae426082', 1, '2026-01-12 09:25:00');
insert into dbo.m_vrstaoznake_izuzetak(fk_vrstaoznake, fk_orgjed, k_ins, d_ins) values (1, 6, 1, '2026-01-13 10:00:00'), (1, 7, 1, '2026-01-13 10:00:00');
