-- Cloud database of the data pump (WNDataPump, CloudSettings.xml): PostgreSQL, one row per firm in COMPANY (found by its
-- serial key, OPTIONS.SERIALKEY of the local database); every data table carries COMPANYID and is keyed as the data pump's
-- PostgreHelper says. Changes made in the cloud are recorded in LOG_ACTIVITIES (pulled back by the sync) unless the
-- transaction has set winchim.log_activities to 'off' (the pump's own writes).
CREATE TABLE company (id serial PRIMARY KEY, name varchar(80), serialkey varchar(40) NOT NULL UNIQUE);
CREATE TABLE log_activities (id serial PRIMARY KEY, companyid integer NOT NULL, logid integer NOT NULL,
  activity_mode smallint NOT NULL, tablename varchar(30) NOT NULL, jahr smallint, cloudsync char(1));
CREATE TABLE brennstoff (companyid integer NOT NULL, kennung varchar(2) NOT NULL, id integer, text varchar(40),
  anzahlkehrungen smallint, brennstoffart char(1), PRIMARY KEY (companyid, kennung));
CREATE TABLE kunde (companyid integer NOT NULL, nummer varchar(10) NOT NULL, id integer, person integer,
  zahlungsart char(1), saldo numeric(18,2), PRIMARY KEY (companyid, nummer));
CREATE TABLE objekt (companyid integer NOT NULL, nummer varchar(10) NOT NULL, id integer, kunde varchar(10),
  mitarbeiter char(1), jahr smallint, sammelnr varchar(10), PRIMARY KEY (companyid, nummer));
CREATE TABLE rauchfang (companyid integer NOT NULL, objekt varchar(10) NOT NULL, bezeichnung varchar(10) NOT NULL,
  id integer, fangart varchar(10), durchmesser1 numeric(9,3), fanghoehe numeric(9,3), PRIMARY KEY (companyid, objekt, bezeichnung));
CREATE TABLE feuerstaette (companyid integer NOT NULL, objekt varchar(10) NOT NULL, bezeichnung varchar(10) NOT NULL,
  id integer, rauchfang varchar(10), brennstoff varchar(2), PRIMARY KEY (companyid, objekt, bezeichnung));
CREATE TABLE kehrbuch (companyid integer NOT NULL, kbid integer NOT NULL, planleistung integer, jahr smallint,
  tarif varchar(20), kehrungplan char(12), kehrung char(12), stk numeric(9,3), PRIMARY KEY (companyid, kbid));

-- A change of a data row is logged by its id (KBID in KEHRBUCH): 1 insert, 2 update, 4 delete.
CREATE FUNCTION log_activity() RETURNS trigger LANGUAGE plpgsql AS $$
DECLARE
  r jsonb := to_jsonb(CASE WHEN TG_OP = 'DELETE' THEN OLD ELSE NEW END);
BEGIN
  IF current_setting('winchim.log_activities', true) = 'off' THEN RETURN NULL; END IF;
  INSERT INTO log_activities (companyid, logid, activity_mode, tablename, jahr)
    VALUES ((r->>'companyid')::integer, (r->>CASE WHEN TG_TABLE_NAME = 'kehrbuch' THEN 'kbid' ELSE 'id' END)::integer,
      CASE TG_OP WHEN 'INSERT' THEN 1 WHEN 'UPDATE' THEN 2 ELSE 4 END, upper(TG_TABLE_NAME), (r->>'jahr')::smallint);
  RETURN NULL;
END $$;
DO $$
DECLARE t text;
BEGIN
  FOREACH t IN ARRAY ARRAY['brennstoff', 'kunde', 'objekt', 'rauchfang', 'feuerstaette', 'kehrbuch'] LOOP
    EXECUTE format('CREATE TRIGGER %I AFTER INSERT OR UPDATE OR DELETE ON %I FOR EACH ROW EXECUTE FUNCTION log_activity()', t || '_log', t);
  END LOOP;
END $$;

-- Before a full upload: the firm's rows and its logged changes go, without logging the deletes.
CREATE PROCEDURE delete_company(cid integer) LANGUAGE plpgsql AS $$
DECLARE t text;
BEGIN
  PERFORM set_config('winchim.log_activities', 'off', true);
  FOR t IN SELECT table_name FROM information_schema.columns
      WHERE table_schema = 'public' AND column_name = 'companyid' AND table_name <> 'company' LOOP
    EXECUTE format('DELETE FROM %I WHERE companyid = $1', t) USING cid;
  END LOOP;
END $$;
