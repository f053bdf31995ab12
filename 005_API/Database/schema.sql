-- The portal's database (PartnerDbContext), PostgreSQL dialect, lower-case names, schema dbo.
-- Loaded by scripts/db.sh into database "quararex"; the SQL Server stand-in (stubs/SqlServer) translates the
-- code's T-SQL onto it. Booleans are smallint (SQL Server's bit), GUIDs uuid, nvarchar(max) text.
DROP SCHEMA IF EXISTS dbo CASCADE;
CREATE SCHEMA dbo;
SET search_path = dbo, public;

-- Columns every table has (CommonDbClass): guid_record uuid primary key, datecreate, dateupdate, usercreate_guid, userupdate_guid.
CREATE TABLE wh_companies (
    guid_record uuid PRIMARY KEY, company_name text, ext_key text, note text, owner_guid uuid,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

CREATE TABLE wh_taxes (
    guid_record uuid PRIMARY KEY, tax_name text,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

CREATE TABLE wh_locations (
    guid_record uuid PRIMARY KEY, company_guid uuid NOT NULL, location_name text, ext_key text, country text,
    postal_code text, city text, street text, building_number text, note text, is_default smallint NOT NULL DEFAULT 0,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

CREATE TABLE wh_items (
    guid_record uuid PRIMARY KEY, company_guid uuid NOT NULL, item_name text, ext_key text, article text,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

CREATE TABLE wh_items_codes (
    guid_record uuid PRIMARY KEY, item_guid uuid NOT NULL, item_code text,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

-- company_guid: the sending company; customer_guid/location_guid/line item_guid: the sender's records;
-- *_mapped_guid: the customer company's records for the same things (usp_set_invoice_mapping fills them).
CREATE TABLE wh_invoices (
    guid_record uuid PRIMARY KEY, version smallint NOT NULL DEFAULT 0, company_guid uuid NOT NULL, company_mapped_guid uuid,
    doc_id text, doc_number text, doc_date timestamp NOT NULL, customer_guid uuid, customer_mapped_guid uuid,
    location_guid uuid, location_mapped_guid uuid, customer_doc_id text, linecount smallint NOT NULL DEFAULT 0,
    total_amount numeric NOT NULL DEFAULT 0, tax_amount numeric NOT NULL DEFAULT 0, note text,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

CREATE TABLE wh_invoice_lines (
    guid_record uuid PRIMARY KEY, invoice_guid uuid NOT NULL REFERENCES wh_invoices ON DELETE CASCADE,
    item_guid uuid, item_mapped_guid uuid, price numeric NOT NULL DEFAULT 0, quantity numeric NOT NULL DEFAULT 0,
    total numeric NOT NULL DEFAULT 0, tax_total numeric NOT NULL DEFAULT 0, order_num smallint NOT NULL DEFAULT 0,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

CREATE TABLE wh_invoice_lines_taxes (
    guid_record uuid PRIMARY KEY, invoice_line_guid uuid NOT NULL REFERENCES wh_invoice_lines ON DELETE CASCADE,
    tax_guid uuid NOT NULL, rate numeric NOT NULL DEFAULT 0, amount numeric NOT NULL DEFAULT 0,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

CREATE TABLE ext_attachments (
    guid_record uuid PRIMARY KEY, record_guid uuid NOT NULL, file_name text, file_data bytea,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

CREATE TABLE sec_users (
    guid_record uuid PRIMARY KEY, email text, username text, firstname text, lastname text, password_hash text,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

CREATE TABLE sec_sessions (
    guid_record uuid PRIMARY KEY, user_guid uuid NOT NULL, company_guid uuid NOT NULL, logon_datetime timestamp NOT NULL,
    logoff_datetime timestamp, ip text, apikey text,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

CREATE TABLE sec_user_companies (
    guid_record uuid PRIMARY KEY, user_guid uuid NOT NULL, allow_to_guid uuid NOT NULL, security_code text,
    is_allowed smallint NOT NULL DEFAULT 0,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

CREATE TABLE sec_companies_access (
    guid_record uuid PRIMARY KEY, company_guid uuid NOT NULL, allow_to_guid uuid NOT NULL, security_code text,
    is_allowed smallint NOT NULL DEFAULT 0,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

CREATE TABLE sec_companies_access_requests (
    guid_record uuid PRIMARY KEY, company_guid uuid NOT NULL, user_guid uuid NOT NULL, security_code_hash text,
    create_date timestamp NOT NULL, expiration_date timestamp NOT NULL, is_allowed smallint NOT NULL DEFAULT 0,
    allow_to_guid uuid, activation_date timestamp, activation_user_guid uuid, access_guid uuid,
    confirmed_date timestamp, confirmed_user_guid uuid,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

CREATE TABLE sec_roles (
    guid_record uuid PRIMARY KEY, role_name text,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

CREATE TABLE sec_permissions (
    guid_record uuid PRIMARY KEY, permission_name text,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

CREATE TABLE sec_role_permissions (
    guid_record uuid PRIMARY KEY, role_guid uuid NOT NULL, permission_guid uuid NOT NULL,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

CREATE TABLE sec_users_roles (
    guid_record uuid PRIMARY KEY, user_guid uuid NOT NULL, role_guid uuid NOT NULL,
    datecreate timestamp, dateupdate timestamp, usercreate_guid uuid, userupdate_guid uuid);

-- Mapping tables: one row links the records that stand for one thing in each company's data; usp_add_company adds
-- one uuid column per company that has no owner, named by that company's GUID. A company's own column holding the
-- company itself marks that company.
CREATE TABLE wh_companies_mapping (guid_record uuid PRIMARY KEY DEFAULT gen_random_uuid());
CREATE TABLE wh_locations_mapping (guid_record uuid PRIMARY KEY DEFAULT gen_random_uuid());
CREATE TABLE wh_items_mapping (guid_record uuid PRIMARY KEY DEFAULT gen_random_uuid());

-- Views (single-table views, so PostgreSQL writes through them as EF does).
CREATE VIEW v_sec_user_companies AS
    SELECT guid_record, user_guid, allow_to_guid, security_code, is_allowed,
           datecreate, dateupdate, usercreate_guid, userupdate_guid
    FROM sec_user_companies;

-- As the sending company sees its invoices.
CREATE VIEW v_outgoinginvoices AS
    SELECT guid_record, version, doc_id, doc_number, doc_date, customer_doc_id, company_guid, customer_guid,
           location_guid, linecount, total_amount, tax_amount, note, datecreate, dateupdate, usercreate_guid, userupdate_guid
    FROM wh_invoices;

CREATE VIEW v_outgoinginvoicelines AS
    SELECT guid_record, invoice_guid, item_guid, price, quantity, total, tax_total, order_num,
           datecreate, dateupdate, usercreate_guid, userupdate_guid
    FROM wh_invoice_lines;

-- As the customer company sees them: its own document number is DOC_ID, it is CUSTOMER_GUID, the sender is its
-- supplier record for the sender (or the sender itself until mapped), location and items are its own records.
CREATE VIEW v_incominginvoices AS
    SELECT guid_record, version, customer_doc_id AS doc_id, doc_number, doc_date,
           COALESCE(company_mapped_guid, company_guid) AS company_guid, customer_mapped_guid AS customer_guid,
           location_mapped_guid AS location_guid, linecount, total_amount, tax_amount, note,
           datecreate, dateupdate, usercreate_guid, userupdate_guid
    FROM wh_invoices
    WHERE customer_mapped_guid IS NOT NULL;

CREATE VIEW v_incominginvoicelines AS
    SELECT guid_record, invoice_guid, item_mapped_guid AS item_guid, price, quantity, total, tax_total, order_num,
           datecreate, dateupdate, usercreate_guid, userupdate_guid
    FROM wh_invoice_lines;

-- Value of column to_company in the row of mapping table tbl whose column from_company holds val; NULL when either
-- company has no column or no row matches.
CREATE FUNCTION mapping_lookup(tbl text, from_company uuid, val uuid, to_company uuid) RETURNS uuid
LANGUAGE plpgsql STABLE AS $$
DECLARE result uuid;
BEGIN
    IF from_company IS NULL OR val IS NULL OR to_company IS NULL OR EXISTS (SELECT 1 FROM unnest(ARRAY[from_company, to_company]) c
        WHERE NOT EXISTS (SELECT 1 FROM information_schema.columns
            WHERE table_schema = 'dbo' AND table_name = tbl AND column_name = c::text)) THEN
        RETURN NULL;
    END IF;
    EXECUTE format('SELECT %I FROM dbo.%I WHERE %I = $1 LIMIT 1', to_company::text, tbl, from_company::text) INTO result USING val;
    RETURN result;
END $$;

-- Companies_Repository.Add: EXEC [dbo].[USP_ADD_COMPANY] @GUID_RECORD, @COMPANY_NAME, @EXT_KEY, @OWNER, @NOTE
-- (OWNER is the empty GUID for a company with no owner, which gets its column in each mapping table).
CREATE PROCEDURE usp_add_company(p_guid_record uuid, p_company_name text, p_ext_key text, p_owner uuid, p_note text)
LANGUAGE plpgsql AS $$
DECLARE tbl text;
BEGIN
    INSERT INTO dbo.wh_companies (guid_record, company_name, ext_key, note, owner_guid, datecreate, dateupdate)
    VALUES (p_guid_record, p_company_name, p_ext_key, p_note,
            NULLIF(p_owner, '00000000-0000-0000-0000-000000000000'), now(), now());
    IF NULLIF(p_owner, '00000000-0000-0000-0000-000000000000') IS NULL THEN
        FOREACH tbl IN ARRAY ARRAY['wh_companies_mapping', 'wh_locations_mapping', 'wh_items_mapping'] LOOP
            EXECUTE format('ALTER TABLE dbo.%I ADD COLUMN IF NOT EXISTS %I uuid', tbl, p_guid_record::text);
        END LOOP;
    END IF;
END $$;

-- OutgoingInvoices_Repository.Recode: EXEC [dbo].[USP_SET_INVOICE_MAPPING] @INVOICE_GUID
-- The customer company is the company with no owner whose own column, in the companies' mapping row of the
-- invoice's customer record, holds itself; company, location and items are then read from that company's column.
CREATE PROCEDURE usp_set_invoice_mapping(p_invoice_guid uuid)
LANGUAGE plpgsql AS $$
DECLARE inv dbo.wh_invoices; customer_owner uuid; target uuid;
BEGIN
    SELECT * INTO inv FROM dbo.wh_invoices WHERE guid_record = p_invoice_guid;
    IF NOT FOUND THEN RETURN; END IF;
    SELECT COALESCE(owner_guid, guid_record) INTO customer_owner FROM dbo.wh_companies WHERE guid_record = inv.customer_guid;
    SELECT c.guid_record INTO target FROM dbo.wh_companies c
    WHERE c.owner_guid IS NULL AND c.guid_record <> inv.company_guid
      AND dbo.mapping_lookup('wh_companies_mapping', customer_owner, inv.customer_guid, c.guid_record) = c.guid_record
    LIMIT 1;
    UPDATE dbo.wh_invoices SET
        customer_mapped_guid = target,
        company_mapped_guid = dbo.mapping_lookup('wh_companies_mapping', company_guid, company_guid, target),
        location_mapped_guid = dbo.mapping_lookup('wh_locations_mapping',
            (SELECT company_guid FROM dbo.wh_locations WHERE guid_record = location_guid), location_guid, target)
    WHERE guid_record = p_invoice_guid;
    UPDATE dbo.wh_invoice_lines l SET
        item_mapped_guid = dbo.mapping_lookup('wh_items_mapping',
            (SELECT company_guid FROM dbo.wh_items WHERE guid_record = l.item_guid), l.item_guid, target)
    WHERE l.invoice_guid = p_invoice_guid;
END $$;
