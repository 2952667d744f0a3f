-- Lookup tables of the WConsult controls and their procedure sp_VratiNaziv.
-- A lookup table or view has columns id, sifra, naziv; optionally grupa (filtered by the control's GroupID)
-- and parametar4 (filtered by Setuj.pParametar4 in the pick list).

-- Cash registers of the units (grupa = unit id, parametar4 = unit code).
create table dbo.pos_kasa(id int primary key, sifra int, naziv varchar(100), fk_orgjedinica int references dbo.m_orgjedinica);
insert into dbo.pos_kasa values
  (1, 1, 'Kasa 1', 1), (2, 2, 'Kasa 2', 1), (3, 1, 'Kasa 1', 2), (4, 2, 'Kasa 2', 2), (5, 1, 'Kasa 1', 3),
  (6, 1, 'Kasa 1', 4), (7, 1, 'Kasa 1', 6), (8, 2, 'Kasa 2', 6), (9, 3, 'Kasa 3', 6), (10, 1, 'Kasa 1', 7);

create view dbo.pos_konfiguracijakasaoj as
  select k.id, k.sifra, k.naziv, k.fk_orgjedinica as grupa, o.sifra::varchar as parametar4
  from dbo.pos_kasa k join dbo.m_orgjedinica o on o.id = k.fk_orgjedinica;

-- Every unit with its store format (grupa).
create view dbo.m_orgjedinicafull as
  select o.id, o.sifra, o.naziv, o.fk_st_266 as grupa from dbo.m_orgjedinica o;

-- With sifra: the record of that code (lookup); without: the rows to pick from (list).
-- grupa '' or '0' = no group filter; parametar4 '' = no filter.
create function dbo.sp_VratiNaziv(tabela varchar, sifra varchar default null, grupa varchar default '', parametar4 varchar default '')
returns table ("Id" int, "Sifra" varchar, "Naziv" varchar)
language plpgsql stable as $$
declare
  t regclass := to_regclass('dbo.' || lower(tabela));
  ima_grupu boolean;
  ima_param boolean;
  upit text;
begin
  if t is null then
    raise exception 'Nepoznata tabela: %', tabela;
  end if;
  select count(*) filter (where attname = 'grupa') > 0, count(*) filter (where attname = 'parametar4') > 0
    into ima_grupu, ima_param
    from pg_attribute where attrelid = t and attnum > 0 and not attisdropped;
  upit := format('select id::int, sifra::varchar, naziv::varchar from %s where true', t);
  if sifra is not null then
    upit := upit || ' and sifra::varchar = $1';
  end if;
  if ima_grupu and coalesce(grupa, '') not in ('', '0') then
    upit := upit || ' and grupa::varchar = $2';
  end if;
  if ima_param and sifra is null and coalesce(parametar4, '') <> '' then
    upit := upit || ' and parametar4::varchar = $3';
  end if;
  return query execute upit || ' order by sifra, id' using trim(sifra), grupa, parametar4;
end $$;
