-- Schema of the tables that PrineZo's plain SQL names (OdbcStore.Initialize, OdbcStore.GetLastInsertId).
-- Only POMOC_ID is named by that SQL; MariaDB needs at least one column, so the other tables hold an ID.
CREATE TABLE IF NOT EXISTS INC_R_DTPRACOVNISLUZBY (ID INT);
CREATE TABLE IF NOT EXISTS INC_POMBD_WSGP (POMOC_ID INT);
CREATE TABLE IF NOT EXISTS INC_UKLADOVANI_POMBD_WSGP (ID INT);
CREATE TABLE IF NOT EXISTS INC_RM_ZASILKADTPOM (ID INT);
