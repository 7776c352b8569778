-- Demo client for the stand-in server: 3 points of sale (2 is the sum of 0 and 1), 4 suppliers,
-- 10 articles a POS with 4 weeks of archive, daily counts, one article in promotion.
INSERT INTO GENERAL_SETTING (Client, StockCmdPwd, StockCmdCfgPwd, emailFromCommandes)
VALUES ('demo', 'demo', 'config', 'bureau@stockcmd.example');

INSERT INTO POS (ID, LongName, officialName, street, streetNumber, postCode, city, phone, StockCmdCodeClient, StockCmdRefCmd, JourCmd1, JourCmd2, isPOS_StockCmd_Combined) VALUES
(0, 'Incourt', 'Snack Incourt', 'Rue de la Gare', '12', '1315', 'Incourt', '010 11 22 33', 'CLI-100', 'INC', 0, 3, 0),
(1, 'Jodoigne', 'Snack Jodoigne', 'Grand-Place', '4', '1370', 'Jodoigne', '010 44 55 66', 'CLI-200', 'JOD', 1, 7, 0),
(2, 'Central', 'Commande groupée', 'Rue du Dépôt', '1', '1300', 'Wavre', '010 77 88 99', 'CLI-300', 'CEN', 2, 7, 1);

INSERT INTO StockCmd_Fournisseurs (ID, NomFournisseur, Telephone, email, emailAddress3, sendMailPromo) VALUES
(0, 'Brasserie Dupont', '069 11 11 11', 'commandes@brasserie.example', '', 1),
(1, 'Boulangerie Leroy', '010 22 22 22', 'leroy@boulangerie.example', '', 0),
(2, 'Frigo Service', '02 333 33 33', 'frigo@frigo.example', 'frigo2@frigo.example', 1),
(3, 'Epicerie Sans Mail', '081 44 44 44', '', '', 0);
UPDATE StockCmd_Fournisseurs SET IDStockCommander = RPAD(REPLACE(NomFournisseur, ' ', ''), 25, 'Z');

INSERT INTO Article_cmd (IDArticle, IDMainPos, Libelle, Ordre, StockMin, Arrondis, IDFournisseur, Reference, CurrentStock, CurrentOrder, PrixAchat, Colisage, IDStockCmdFourniseur, Proportion, Som2, CmdPromo, PLU)
SELECT a.IDArticle, p.ID, a.Libelle, a.IDArticle - 1, a.StockMin, 0.3, a.Fourn, a.Reference,
       IF(p.ID = 0, a.IDArticle + 2, 0), IF(p.ID = 0 AND a.IDArticle <= 7, a.IDArticle, 0), a.Prix, 1,
       (SELECT IDStockCommander FROM StockCmd_Fournisseurs WHERE ID = a.Fourn), 0, 0,
       IF(p.ID = 0 AND a.IDArticle = 2, 3, 0), CONCAT('PLU', a.IDArticle)
FROM (SELECT 1 IDArticle, 'Coca-Cola 33cl' Libelle, 'R001' Reference, 0 Fourn, 2.50 Prix, 10 StockMin
      UNION ALL SELECT 2, 'Fanta 33cl', 'R002', 0, 2.40, 8
      UNION ALL SELECT 3, 'Bière blonde 25cl', 'R003', 0, 3.10, 12
      UNION ALL SELECT 4, 'Pain baguette', 'R004', 1, 0.90, 20
      UNION ALL SELECT 5, 'Pain gris', 'R005', 1, 1.80, 6
      UNION ALL SELECT 6, 'Croissant', 'R006', 1, 0.60, 15
      UNION ALL SELECT 7, 'Glace vanille', 'R007', 2, 4.20, 4
      UNION ALL SELECT 8, 'Frites surgelées 2,5kg', 'R008', 2, 6.90, 5
      UNION ALL SELECT 9, 'Sel fin', 'R009', 3, 1.10, 2
      UNION ALL SELECT 10, 'Huile de friture', 'R010', 3, 12.50, 3) a
CROSS JOIN POS p;

INSERT INTO Article_cmd_Archive (IDArticle, Stock, OrderCommand, IDMainPOS, PrixAchat, IDStockCmdFourniseur, TimeStamp)
SELECT c.ID, (c.IDArticle * 3 + w.k * 2) % 15, (c.IDArticle + w.k) % 8 + 1, c.IDMainPos, c.PrixAchat, c.IDStockCmdFourniseur,
       CURDATE() - INTERVAL 7 * w.k DAY
FROM Article_cmd c CROSS JOIN (SELECT 1 k UNION ALL SELECT 2 UNION ALL SELECT 3 UNION ALL SELECT 4) w
WHERE c.IDMainPos < 2;

INSERT INTO HISTORY_article_cmd (IDArticleCmd, IDMainPos, NombreStock, NombreACommander, NombreACommanderPromo, DateCreation, ValidBureau)
SELECT c.ID, c.IDMainPos, c.IDArticle + 1, 2, IF(c.IDArticle = 1, 1, 0), CURDATE() - INTERVAL 1 DAY, 1
FROM Article_cmd c WHERE c.IDMainPos = 0 AND c.IDArticle <= 3;
INSERT INTO HISTORY_article_cmd (IDArticleCmd, IDMainPos, NombreStock, NombreACommander, NombreACommanderPromo, DateCreation, ValidBureau)
SELECT c.ID, c.IDMainPos, 1, 1, 0, CURDATE() - INTERVAL 1 DAY, 1
FROM Article_cmd c WHERE c.IDMainPos = 0 AND c.IDArticle = 1;
INSERT INTO HISTORY_article_cmd (IDArticleCmd, IDMainPos, NombreStock, NombreACommander, NombreACommanderPromo, DateCreation, ValidBureau)
SELECT c.ID, c.IDMainPos, 50, 50, 0, CURDATE() - INTERVAL 2 DAY, 0
FROM Article_cmd c WHERE c.IDMainPos = 0 AND c.IDArticle = 1;

INSERT INTO PromoProduit (ID, Libelle, Active) VALUES (1, 'Promo été', 1);
INSERT INTO PromoProduitArticle (IDProduitPromo, IDArticleCmd, Active)
SELECT 1, ID, 1 FROM Article_cmd WHERE IDMainPos = 0 AND IDArticle = 2;

INSERT INTO BRIREDEX_Config_Email (adresseEmail, FromName, ServerReceive, ServerSend, emailPort, emailSSL, emailFromCommandes, emailFromCommandes_1, emailFromCommandes_2, emailFromCommandes_3)
VALUES ('commandes@stockcmd.example', 'StockCommander', '127.0.0.1', '127.0.0.1', '587', 0, 'Commandes', 'Commandes 1', 'Commandes 2', 'Commandes 3');
INSERT INTO BRIREDEX_Config_Email_DALDENIA (adresseEmail, FromName, ServerReceive, ServerSend, emailPort, emailSSL, Active)
VALUES ('commandes@stockcmd.example', 'StockCommander', '127.0.0.1', '127.0.0.1', '587', 0, 1);
