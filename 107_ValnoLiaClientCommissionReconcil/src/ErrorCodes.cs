/*
 * Named numeric error codes, numbered 1 to 8, for failures while loading a template or an Excel
 * file, sheet or data.
 */
using System;

namespace ValnoLia.Client.CommissionReconciliationManager
{
    [Serializable]
    enum ErrorCodes
    {
        ErrorTemplateNotLoaded = 1,
        ErrorExcelNotLoaded = 2,
        ErrorExcelFileNotLoaded = 3,
        ErrorExcelSheetNotFound = 4,
        ErrorExcelGetData = 5,
        ErrorExcelFileNotLoaded2 = 6,
        ErrorExcelGeneral = 7,
        ErrorExcelGetData2 = 8

    }
}
