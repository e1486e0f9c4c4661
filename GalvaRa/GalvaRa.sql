-- Schema and seed rows of the GalvaRa database (SQLite). template_filter is made by the
-- first migration in src/Upgrader.cs at the first start.
CREATE TABLE template (tmp_id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, tmp_name VARCHAR, tmp_delimiter VARCHAR, tmp_file_format VARCHAR, tmp_deleted BOOL);
CREATE TABLE template_field (tmf_id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, tmf_name VARCHAR, tmf_order INTEGER, tmf_type VARCHAR, tmf_format VARCHAR, tmf_deleted BOOL, tmp_id INTEGER, tmf_field_type VARCHAR);
CREATE TABLE function (fun_id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, fun_name VARCHAR, fun_assembly VARCHAR, fun_class VARCHAR, fun_deleted BOOL);
CREATE TABLE type_format (tpf_id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, tpf_name VARCHAR, tpf_format VARCHAR, tpf_deleted BOOL);
CREATE TABLE settings (setting_key VARCHAR PRIMARY KEY NOT NULL, setting_value VARCHAR);

INSERT INTO function (fun_name, fun_assembly, fun_class, fun_deleted) VALUES ('Count', 'GalvaRa.Functions', 'GalvaRa.Functions.Count', 0);
INSERT INTO function (fun_name, fun_assembly, fun_class, fun_deleted) VALUES ('Random', 'GalvaRa.Functions', 'GalvaRa.Functions.Random', 0);
INSERT INTO function (fun_name, fun_assembly, fun_class, fun_deleted) VALUES ('Sequence', 'GalvaRa.Functions', 'GalvaRa.Functions.Sequence', 0);
INSERT INTO function (fun_name, fun_assembly, fun_class, fun_deleted) VALUES ('SubString', 'GalvaRa.Functions', 'GalvaRa.Functions.SubString', 0);

INSERT INTO type_format (tpf_name, tpf_format, tpf_deleted) VALUES ('String', 'Default', 0);
INSERT INTO type_format (tpf_name, tpf_format, tpf_deleted) VALUES ('Number', 'Default', 0);
INSERT INTO type_format (tpf_name, tpf_format, tpf_deleted) VALUES ('Boolean', 'Y/N', 0);
INSERT INTO type_format (tpf_name, tpf_format, tpf_deleted) VALUES ('Boolean', 'True/False', 0);
INSERT INTO type_format (tpf_name, tpf_format, tpf_deleted) VALUES ('Date', 'dd/MM/yyyy', 0);
INSERT INTO type_format (tpf_name, tpf_format, tpf_deleted) VALUES ('Date', 'yyyy-MM-dd', 0);
INSERT INTO type_format (tpf_name, tpf_format, tpf_deleted) VALUES ('Time', 'HH:mm:ss', 0);
INSERT INTO type_format (tpf_name, tpf_format, tpf_deleted) VALUES ('DateTime', 'dd/MM/yyyy HH:mm:ss', 0);
