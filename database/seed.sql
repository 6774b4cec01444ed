-- The rows the program needs to start: the database version, the region's inspectorates,
-- the region options it reads, and the option and log types it names.

-- ComputerService is not this machine: the Windows-service panel stays off here.
INSERT INTO "DbVersionSet" ("Id", "Version", "RegionCode", "InspectorateCode", "ComputerService")
VALUES (1, 1, 77, 0, 'SERVER-GTN');

INSERT INTO "InspectorateSet" ("Code", "Name", "RegionCode")
VALUES (0, 'Инспекция гостехнадзора региона', 77),
       (1, 'Инспекция гостехнадзора № 1', 77);

-- Region options: payments for charges 203-205, SMEV 3 auto-queries 192, sending to FNS 161,
-- EPGU upload 202 and 49, GIS GMP 80 and 221, backup 251 and 252, SMEV service address 68,
-- SMEV 3 services 162-164, GEPS and SMS 289-309, 340-361, 380-383, attractions 320, 354-358, 391-392,
-- FGIS ERP 284, GASU 317-318, database prepared 393, USMT stop flag 394.
INSERT INTO "RegionOptionSet" ("Id", "ValueData")
VALUES (49, '0'), (68, ''), (80, '5'), (161, '0'), (162, '0'), (163, '0'), (164, '0'),
       (192, '0'), (202, '0'), (203, '0'), (204, '14'), (205, '60'), (221, '1.16.5'), (251, '1'), (252, '0'),
       (284, '0'), (289, '1000'), (290, '3'), (291, '0'), (292, '12'), (293, '1'), (294, '3'),
       (295, '0'), (296, '0'), (297, '0'), (298, '0'), (299, '60'), (300, '1'), (301, '1'),
       (302, '0'), (304, '0'), (305, '0'), (306, '0'), (307, '0'), (308, '12'), (309, '0'),
       (317, '0'), (318, ''), (320, '0'), (340, '1000'), (341, '3'), (344, '30'), (345, '0'),
       (346, '7'), (347, '0'), (348, '0'), (349, '0'), (354, '0'), (355, '0'), (356, '0'),
       (357, '0'), (358, '0'), (359, '0'), (360, '09:00'), (361, '0'), (380, '30'), (381, '0'),
       (382, '7'), (383, '0'), (391, '0'), (392, '0'), (393, '0'),
       (394, '0');

-- Option types: 44 import running, 98/141/142/156/254/255 last versions sent to the site.
INSERT INTO "OptionTypeSet" ("Id", "Name")
VALUES (44, 'Идёт загрузка файла обмена'),
       (98, 'Последняя версия заявлений ЕПГУ, выгруженная на сайт'),
       (141, 'Последняя версия машин, выгруженная на сайт'),
       (142, 'Последняя версия привлечений, выгруженная на сайт'),
       (156, 'Последняя версия удостоверений, выгруженная на сайт'),
       (254, 'Последняя версия экзаменов, выгруженная на сайт'),
       (255, 'Последняя версия техосмотров, выгруженная на сайт');

INSERT INTO "OptionSet" ("OptionType_Id", "ValueData")
VALUES (44, '0'), (98, '0'), (141, '0'), (142, '0'), (156, '0'), (254, '0'), (255, '0');

-- Log types; the ids are those of SynchronizationLogTypeConsts.
INSERT INTO "SynchronizationLogTypeSet" ("Id", "Name")
VALUES (1, 'Загрузка'), (2, 'Выгрузка'), (3, 'Отправка пакета'), (4, 'Получение пакета'),
       (5, 'Соединение'), (6, 'Пакет'), (7, 'Запись в базу данных'), (8, 'Чтение из базы данных'),
       (9, 'Передача файла'), (10, 'Системное сообщение'), (11, 'Передача файла'),
       (12, 'Системное сообщение'), (13, 'Приём файла обмена'), (14, 'Формирование файла обмена'),
       (101, 'Ошибка загрузки'), (102, 'Ошибка выгрузки'), (103, 'Ошибка приложения при загрузке'),
       (104, 'Ошибка приложения при выгрузке'), (105, 'Ошибка соединения при загрузке'),
       (106, 'Ошибка соединения при выгрузке'), (107, 'Ошибка базы данных при загрузке'),
       (108, 'Ошибка базы данных при выгрузке'), (109, 'Ошибка передачи файла'),
       (110, 'Несовместимость версий'), (111, 'Ошибка получения пакета'),
       (112, 'Ошибка отправки пакета'), (113, 'Ошибка пакета'), (114, 'Ошибка соединения'),
       (115, 'Ошибка записи в базу данных'), (116, 'Ошибка чтения из базы данных'),
       (117, 'Ошибка приложения');

-- Settings pages
-- GEPS prices, discount and send time inside the ranges of their editors on the GEPS page
-- (at least 1; minutes from 1), so that loading and saving the page keeps them.
UPDATE "RegionOptionSet" SET "ValueData" = '1' WHERE "Id" IN (295, 296, 297);
UPDATE "RegionOptionSet" SET "ValueData" = '09:30' WHERE "Id" = 360;

-- SMEV service address
-- The SMEV service stand-in that stubs/start runs (stubs/Services) listens at this address.
UPDATE "RegionOptionSet" SET "ValueData" = 'http://127.0.0.1:14331/SMEVService.svc' WHERE "Id" = 68;
