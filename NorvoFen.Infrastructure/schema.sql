-- NorvoFen's tables, as src/Mappings/NorvoFen.hbm.xml maps them, and the badges the badge
-- workers award. Running it again changes nothing.
CREATE TABLE IF NOT EXISTS users (
  id uuid PRIMARY KEY, username varchar(255) NOT NULL UNIQUE, isanonymous boolean NOT NULL DEFAULT false,
  lastactivitydate timestamp);
CREATE TABLE IF NOT EXISTS memberships (
  id uuid PRIMARY KEY REFERENCES users (id), email varchar(255), password varchar(255),
  passwordsalt varchar(255), creationdate timestamp, lastlogindate timestamp);
CREATE TABLE IF NOT EXISTS norvofenprofile (
  id uuid PRIMARY KEY, points int NOT NULL DEFAULT 0, lastupdate timestamp,
  sentprices int NOT NULL DEFAULT 0, useraccess int NOT NULL DEFAULT 0,
  goodpriceevaluations int NOT NULL DEFAULT 0, regularpriceevaluations int NOT NULL DEFAULT 0,
  badpriceevaluation int NOT NULL DEFAULT 0, lastseen timestamp);
CREATE TABLE IF NOT EXISTS badge (
  id uuid PRIMARY KEY, name varchar(255), description text, points int NOT NULL DEFAULT 0, earnedtimes int);
CREATE TABLE IF NOT EXISTS earnedbadge (
  profile_id uuid NOT NULL REFERENCES norvofenprofile (id), badge_id uuid NOT NULL REFERENCES badge (id),
  earnedat timestamp, earnedpoints int NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS product (id uuid PRIMARY KEY, name varchar(255));
CREATE TABLE IF NOT EXISTS productmetadata (
  id uuid PRIMARY KEY, metakey varchar(255), metavalue text, product_id uuid REFERENCES product (id));
CREATE TABLE IF NOT EXISTS productcategory (
  id uuid PRIMARY KEY, name varchar(255), parent_id uuid REFERENCES productcategory (id));
CREATE TABLE IF NOT EXISTS product_productcategory (
  product_id uuid NOT NULL REFERENCES product (id),
  productcategory_id uuid NOT NULL REFERENCES productcategory (id));
CREATE TABLE IF NOT EXISTS productpicture (id uuid PRIMARY KEY, product_id uuid REFERENCES product (id));
CREATE TABLE IF NOT EXISTS presentationformat (
  id uuid PRIMARY KEY, description text, measureunit varchar(255), dimensions varchar(255),
  quantity varchar(255), barcode varchar(255), lastknownprice numeric(12,2), averageprice numeric(12,2),
  miniumprice numeric(12,2), maxiumprice numeric(12,2), computedate timestamp,
  product_id uuid REFERENCES product (id));
CREATE TABLE IF NOT EXISTS store (id uuid PRIMARY KEY, name varchar(255));
CREATE TABLE IF NOT EXISTS productprice (
  id uuid PRIMARY KEY, latitude numeric(12,8) NOT NULL, longitude numeric(12,8) NOT NULL,
  price numeric(12,2) NOT NULL, sale boolean NOT NULL DEFAULT false, date date, time time,
  user_id uuid REFERENCES users (id), store_id uuid REFERENCES store (id),
  presentationformat_id uuid REFERENCES presentationformat (id));
CREATE TABLE IF NOT EXISTS productalias (
  id uuid PRIMARY KEY, alias text, presentationformat_id uuid REFERENCES presentationformat (id));
CREATE TABLE IF NOT EXISTS productalias_store (
  productalias_id uuid NOT NULL REFERENCES productalias (id), store_id uuid NOT NULL REFERENCES store (id));

INSERT INTO badge (id, name, description, points) VALUES
  ('b0000000-0000-0000-0000-000000000001', 'Tester', 'Ha ajudat a provar NorvoFen', 1000),
  ('b0000000-0000-0000-0000-000000000002', 'NorvoFen Developer', 'Desenvolupa NorvoFen', 500)
ON CONFLICT (id) DO NOTHING;
