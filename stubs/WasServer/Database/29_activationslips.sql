-- The activation slip (034 ActivationSlipReportScreen, J103, printed from the account manager's
-- activations): a line's plan options, each with the dates it was added and cancelled (NULL while
-- on the line), and the view the slip selects by LineNumber, with the option's name and fee
-- (24_carriers.sql's ps_ServicePlanOptions). No screen here stores a line's options.
CREATE TABLE acActivationServicePlanOptions (
  ID                  INT      NOT NULL AUTO_INCREMENT PRIMARY KEY,
  LineNumber          INT      NOT NULL,
  ServicePlanOptionID INT      NOT NULL,
  ActivationDate      DATETIME NOT NULL,
  CancelDate          DATETIME NULL
);

CREATE VIEW vw_acActivationServicePlanOptions AS
  SELECT a.ID, a.LineNumber, a.ServicePlanOptionID, IFNULL(o.FullName, o.ShortName) AS FullName, o.MonthlyFee,
         a.ActivationDate, a.ActivationDate AS ActivationDateAbsolute, a.CancelDate, a.CancelDate AS CancelDateAbsolute
  FROM acActivationServicePlanOptions a JOIN ps_ServicePlanOptions o ON o.ID = a.ServicePlanOptionID;
