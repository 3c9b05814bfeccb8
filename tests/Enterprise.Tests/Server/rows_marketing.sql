-- The tests' rows of the marketing area (loaded after rows.sql): business groups, the clerk in one
-- (so it is locked), and discount groups, one kept by the company.
INSERT INTO BusinessGroups (ID, Name) VALUES (1, 'Corporate'), (2, 'Retail');
UPDATE SYS_user_details SET BusinessGroupID = 1 WHERE username = 'clerk';
INSERT INTO DiscountGroups (ID, Name, IsLocked) VALUES (1, 'Staff', 1), (2, 'Seniors', 0);
