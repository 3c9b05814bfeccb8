namespace MelreVex.Was.Core
{
    /// <summary>
    /// Message identifiers with explicit, consecutive values; the names quote external codes such
    /// as 10400, but the numeric value is only an index. Append new entries with the next number
    /// and never renumber.
    /// </summary>
    public enum ResourceMessage
    {
        /*S10400 -> PAYMENT GATEWAY MANAGER ERRORS STARTS */
        /// <summary>
        /// Reason Code Value for use to get a 02 or 12 transaction code
        /// </summary> 
        CCP_USAEPAY_REASON_CODE_35 = 0,

        /// <summary>
        /// Reason Code Value for use to get a 13 transaction code
        /// </summary>
        CCP_USAEPAY_REASON_CODE_80 = 1,

        /// <summary>
        /// No se pudo procesar la solicitud con Código 10400:
        ///Faltan inforamción esencial en la solicitud.
        /// </summary>
        S10400_CCP_NO_SOME_ESSENT_DATA = 2,

        /// <summary>
        /// No se pudo procesar la solicitud con Código 10401:
        /// No puede recuparar el valor de Monto.
        /// </summary>
        S10401_CCP_CANNOT_GET_AMOUNT = 3,

        /// <summary>
        /// No se pudo procesar la solicitud con Código 10402:
        /// Falta alguna de las identificaciones de transancciones del cliente.
        /// </summary>
        S10402_CCP_WRONG_CLIENT_REQUEST = 4,

        /// <summary>
        /// ¡Urgente! No se pudo procesar la solicitud con Código 10403:
        /// Error en la configuracion del servicio de pago, falta el servicio o
        /// No hay usuario o password asignado al servicio o el nombre del servicio no existe.
        /// </summary>
        S10403_CCP_WRONG_GATEWAY_CONFIG = 5,

        /// <summary> 
        /// No se pudo procesar la solicitud con Código 10404:
        /// La transacción fue procesada por la gateway Manager.
        /// </summary>
        S10404_CCP_WAS_PROC_BY_ANOTHER_GATEWAY = 6,

        /// <summary>
        /// No se pudo procesar la solicitud con Código 10405:
        /// No se tiene  instancia de usaePay activado.
        /// </summary>
        S10405_CCP_NO_USAEPAY_INSTANCE = 7,

        /// <summary>
        /// No se pudo procesar la solicitud con Código 10406:
        /// No se pudo recuperar un  resultado de las consultas almacenadas.
        /// </summary>
        S10406_CCP_WRONG_STORED_PROC_RESULT = 8,

        /// <summary>
        /// No se pudo procesar la solicitud con Código 10407:
        /// La configuración del servicio de transacciones está errónea.
        /// </summary>
        S10407_CCP_WROG_AUTHORIZE_CONFIG = 9,

        /// <summary>
        /// No se pudo procesar la solicitud con Código 10409:
        /// Error al procesar la solicitud del cliente.
        /// </summary>
        S10409_CCP_CANNOT_PARSE_CLIENT_REQUEST = 10,

        /// <summary>
        /// No se pudo procesar la solicitud con Código 10410:
        /// La configuración del servicio xCharge está mal configurada.
        /// </summary>
        S10410_CCP_WROG_XCHARGE_CONFIG = 11,

        /// <summary>
        /// No se pudo procesar la solicitud 10411:
        /// No hay comunicación con la pasarela de usaePay.
        /// </summary>
        S10411_CCP_USAEPAY_UNABLE_TO_CONNECT = 12,

        /// <summary>
        /// No se pudo procesar la solicitud 10412:
        /// La configuración del servicio usaePay está mal configurada.
        /// </summary>
        S10412_CCP_WROG_USAEPAY_CONFIG = 13,

        /// <summary>
        /// No se pudo procesar la solcitud 10413:
        /// No hay autorización para anular la transacción.
        /// </summary>
        S10413_CCP_NOTHING_TO_VOID = 14,

        /// <summary>
        /// No se pudo procesar la solicitud 10414:
        /// No hay comunicación con la base de datos.
        /// </summary>
        S10414_CCP_CANNOT_READ_FROM_DB_TRANS = 15,

        /// <summary>
        /// No se pudo procesar la solicitud 10415:
        /// Error al interpretar la iinformación de transacciones en la base de datos.
        /// </summary>
        S10415_CCP_CANNOT_PARSE_TRANS_FORM_DB = 16,

        /// <summary>
        /// No se pudo procesar la solicitud 10416:
        /// No tiene una respuesta desde xCharge en 40 segundos.
        /// </summary>
        S10416_CCP_NO_RESP_FROM_XCHARGE_40SEC = 17,

        /// <summary>
        /// No se pudo procesar la solicitud 10417:
        /// Error Inesperado en el proceso de Autorización.
        /// </summary>
        S10417_CCP_AUTHORIZE_PROC_UNEXPECTED_ERROR = 18,

        /// <summary>
        /// No se pudo procesar la solicitud 10418:
        /// No se recibe repsuesta desde xCharge.
        /// </summary>
        S10418_CCP_NO_RESP_FROM_XCHARGE = 19,

        /// <summary>
        /// No se pudo procesar la solicitud 10419:
        /// Inconsistencia: Con esta petición la transacción fue procesada en otra cuenta.
        /// </summary>
        S10419_CCP_WAS_PROC_BY_ANOTHER_ACCOUNT = 20,

        /*S10400 -> PAYMENT GATEWAYMANAGER ERRORS ENDS */


        /*CORE ERRORS BEGINS*/
        EPIN_ERROR_GET_FROM_STACK = 21,
        /// <summary>
        /// Core errors that are not tied to a payment gateway.
        /// </summary>
        PullActivationError = 22,
        /*CORE ERRORS ENDS*/

        /*S18XX Projectsv31 ERRORS BEGINS*/
        Projectsv31_ValnoLiaServiceSOS_FilterNF = 23,
        /*S18XX Projectsv31 ERRORS ENDS*/


        /*S19XX Projectsv315 ERRORS BEGINS*/
        /// <summary>
        /// Solicitud erronea o mal configurada al hacer un descuento.
        /// El tipo de descuento no ha sido especificado.
        /// </summary>
        Projectsv315_ValnoLiaServiceDiscountManagerTest_TypeManNotSpec = 24,

        /// <summary>
        /// Solicitud erronéa o mal configurada al hacer un descuento.
        /// PASSEDNULL
        /// </summary>
        Projectsv315_ValnoLiaServiceDiscountManager_PASSEDNULL = 25,

        /// <summary>
        ///  Solicitud erronea o mal configurada al hacer un descuento.
        ///  PASSNULL
        /// </summary>
        Projectsv315_ValnoLiaServiceDiscountManager_PASSNULL = 26,

        /// <summary>
        /// Solicitud erronea o mal configurada al hacer un descuento.
        /// El tipo de manager no ha sido especificado.
        /// </summary>
        Projectsv315_ValnoLiaServiceDiscountManager_ManTypeNotSpec = 27,

        /// <summary>
        /// Solicitud erronea o mal configurada al hacer un descuento.
        /// Tipo de manager desconocido.
        /// </summary>
        Projectsv315_ValnoLiaServiceDiscountManager_UnkManType = 28,

        /// <summary>
        /// Solicitud erronea o mal configurada al hacer un descuento, Lista vacia
        /// </summary>
        Projectsv315_ValnoLiaServiceDiscountManager_ListEmpty = 29,

        /// <summary>
        /// Solicitud erronea o mal configurada al recuperar la información sobre el teléfono activo
        /// El filtro no puede ser nulo.
        /// </summary>
        Projectsv315_ValnoLiaServiceActivatedPhone_FilterCntbeNULL = 30,

        /// <summary>
        /// Solicitud erronea o mal configurada al recuperar la información sobre el teléfono activo
        /// No hay información para el filtro.
        /// </summary>
        Projectsv315_ValnoLiaServiceActivatedPhone_NORowsInFilter = 31,

        /// <summary>
        /// Solicitud erronea o mal configurada, No se ha especificado información sobre el móvil activado.
        /// </summary>
        Projectsv315_ValnoLiaServiceActivatedPhone_ModDataCantBeNull = 32,

        /*S19XX Projectsv315 ERRORS ENDS*/


        /*S20XX Projectsv40 ERRORS BEGINS*/

        /// <summary>
        /// No se pudo procesar la solicitud 20001: Preciso  datos para operar.
        /// </summary>
        Projectsv40_ValnoLiaServicePreCash_SpecifyData = 33,

        /// <summary>
        /// No se pudo procesar la solicitud 20002: La página de facturación tiene 0 registros.
        /// </summary>
        Projectsv40_ValnoLiaServicePreCash_PageCntEmpty = 34,

        /// <summary>
        /// No se pudo procesar la solicitud 20003: FRM_BillPmt
        /// </summary>
        Projectsv40_ValnoLiaServicePreCash_FRMBillPmt = 35,

        /// <summary>
        /// No se pudo procesar la solicitud 20004: FRM_ProdDesc
        /// </summary>        
        Projectsv40_ValnoLiaServicePreCash_FRMProdDesc = 36,

        /// <summary>
        /// No se pudo procesar la solicitud 20005: FRM_BillPmtFee
        /// </summary>
        Projectsv40_ValnoLiaServicePreCash_FRMBillPmtFee = 37,

        /// <summary>
        /// No se pudo procesar la solicitud 20006: FRM_ProdDesc1
        /// </summary>        
        Projectsv40_ValnoLiaServicePreCash_FRMProdDesc1 = 38,

        /// <summary>
        /// No se pudo procesar la solicitud 20007: FRM_BillPmtFeeVoid
        /// </summary>
        Projectsv40_ValnoLiaServicePreCash_FRMBillPmtFeeVoid = 39,

        /// <summary>
        /// No se pudo procesar la solicitud 20008: FRM_DescVoid
        /// </summary>
        Projectsv40_ValnoLiaServicePreCash_FRMDescVoid = 40,

        /// <summary>
        /// No se pudo procesar la importación de conciliacion: es necesario especificar los datos para operar.
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_PlsSpecifyData4Oper = 41,

        /// <summary>
        /// No se pudo procesar la importación de conciliacion: es necesario especificar por lo menos una plantilla de conciliacion para el vendedor.
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_SpecifyAtLeastOneTempl = 42,

        /// <summary>
        /// No se pudo procesar la importación de conciliacion: el nombre de la plantilla debe ser especificado.
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_TemplNameMustBeSpec = 43,

        /// <summary>
        /// No se pudo procesar la importación de conciliacion: Es obligatorio suministrar los datos representados en forma de XML described de la plantilla.
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_XMLTemplMustBeSpec = 44, 

        /// <summary>
        /// No se pudo procesar la importación de conciliacion: es necesario especificar el identificador del vendedor.
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_MustSpecVendorId = 45,

        /// <summary>
        /// No se pudo procesar la importación de conciliacion: Debe especificar los datos para buscar el producto.
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_SpecData4Lookup = 46,

        /// <summary>
        /// No se pudo procesar la importación de conciliacion: Debe especificar el tipo de venta y la localización.
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_MustSpecVCAndLoc = 47,

        /// <summary>
        /// No se pudo procesar la importación de conciliacion: Debe especificar SKU para buscar el producto en el Vendedor..
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_MustSpecVendorSKU = 48,

        /// <summary>
        /// Los SKUs especificados para los Status de las líneas activado y activo extensión son los mismos.
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_FRMSKUEqual = 49,

        /// <summary>
        /// No se pudo procesar la importación de conciliacion: FRM_SKUNotFound.
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_FRMSKUNotFound = 50,

        /// <summary>
        /// Hay mas de un vendedor con el mismo SKU en la organización.
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_FRMManyVendors4SKU = 51, 

        /// <summary>
        /// No se pudo procesar la importación de conciliacion: FRM_SKUNotSerial.
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_FRMSKUNotSerial = 52,

        /// <summary>
        /// No se pudo procesar la importación de conciliacion: FRM_CodeEqual.
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_FRMCodeEqual = 53,
        /// <summary>
        /// ESN and SKU validation results from the reconciliation slip import.
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_FRMManyProducts4SKU = 54,
        Projectsv40_ValnoLiaServerImportSlip_FrmNLSimOnSKU = 55,
        Projectsv40_ValnoLiaServerImportSlip_FRMEsnWithSKUInStock = 56,
        Projectsv40_ValnoLiaServerImportSlip_FRMVFEsnReq = 57,
        Projectsv40_ValnoLiaServerImportSlip_FRMVFEsnTooShort = 58,
        Projectsv40_ValnoLiaServerImportSlip_FRMVFEsnTooLong = 59,
        /// <summary>
        /// No se permiten caracteres no numericos en el campo ESN
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_FRMVFContCharacters = 60,
        /// <summary>
        /// No se pudo procesar la importación de conciliacion FRM_VFSimReq
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_FRMVFSimRequired = 61,
        /// <summary>
        /// No se pudo procesar la importación de conciliacion FRM_VFSimTooShort
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_FRMVFSimTooShort = 62,
        /// <summary>
        /// No se pudo procesar la importación de conciliacion FRM_VFSimTooLong
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_FRMVFSimTooLong = 63,
        /// <summary>
        /// No se permiten caracteres no numericos en el campo SIM
        /// </summary>
        Projectsv40_ValnoLiaServerImportSlip_FRMVFSimContCharacters = 64,
        /// <summary>
        /// No se pudo procesar la importación de conciliacion VendorNotSpec
        /// </summary> 
        Projectsv40_ValnoLiaServerImportSlip_VendorNotSpec = 65,

        /*S20XX Projectsv40 ERRORS ENDS*/


        /*S21XX Projectsv50 ERRORS BEGINS*/
        /// <summary>
        /// Solicitud erronea o mal configurada al guardar el documento escaneado
        /// El nombre del documento debe ser especificado.
        /// Please specify Title Name.
        /// </summary>
        Projectsv50_ValnoLiaServiceScannedDocuments_TitleNameReq = 66,

        /// <summary>
        /// Solicitud erronea o mal configurada al guardar el documento escaneado
        /// El objeto Metadata es requerido.
        /// Please specify Metadata object.
        /// </summary>
        Projectsv50_ValnoLiaServiceScannedDocuments_MetadataReq = 67,

        /// <summary>
        /// Problemas procesando el archivo xls. Archivo conciliado rechazado.
        /// </summary>
        Projectsv50_ValnoLiaServiceCommissionReconciliationManager_ProcessXlsFailed = 68,

        /// <summary>
        /// Solicitud erronea o mal configurada al hacer un descuento.
        /// Debe especificar los parámetros para el filtrar la búsqueda.
        /// </summary>
        Projectsv50_ValnoLiaServiceComissionReconciliation_SpecifyFilterParams = 69,

        /// <summary>
        /// Solicitud erronea o mal configurada al hacer un descuento
        /// los parámetros para el filtrar son requeridos.
        /// </summary>
        Projectsv50_ValnoLiaServiceComissionReconciliation_FilterParamsReq = 70,

        /// <summary>
        /// Solicitud erronea o mal configurada al importar conciliación
        /// PassedNull.
        /// </summary>
        Projectsv50_ValnoLiaServiceComissionReconciliation_PassedNull = 71,

        /// <summary>
        /// Solicitud erronea o mal configurada al importar conciliación
        /// Línea del archivo vacía.
        /// </summary>
        Projectsv50_ValnoLiaServiceComissionReconciliation_ListEmpty = 72,

        /// <summary>
        /// Solicitud erronea o mal configurada, Debe de especificar el 
        /// código de identificación de la Plantilla.
        /// </summary>
        Projectsv50_ValnoLiaServiceComissionReconciliation_SpecifyTemplate = 73,

        /// <summary>
        /// Solicitud erronea o mal configurada, No se pudo obtener el nombre 
        /// de la plantilla de la organización.
        /// </summary>
        Projectsv50_ValnoLiaServiceComissionReconciliation_TemplateReq = 74,

        /*S21XX Projectsv50 ERRORS Ends*/

        /*S22XX Projectsv60 ERRORS BEGINS*/
        Projectsv60_ValnoLiaServiceTradeIn_ErrorGradeCodes = 75,
        /// <summary>
        /// Read, update and delete failures for the v60 services.
        /// </summary>
        Projectsv60_ValnoLiaServiceReferral_ErrorReadReferrals = 76,
        Projectsv60_ValnoLiaServiceReferral_ErrorUpdateReferrals = 77,
        Projectsv60_ValnoLiaServiceReferral_ErrorDeleteReferrals = 78,
        Projectsv60_ValnoLiaServiceQBIntegration_PassedNull = 79,
        Projectsv60_ValnoLiaServicePOSClosing_ErrorOpenInfo = 80,
        Projectsv60_ValnoLiaServicePOSClosing_ErrorClosingPOS = 81,
        Projectsv60_ValnoLiaServicePlanOptionCodes_ErrorReadReferrals = 82,
        Projectsv60_ValnoLiaServiceBusinessGroups_ErrorReadBG = 83,
        Projectsv60_ValnoLiaServiceCompetitor_ErrorRead = 84,
        Projectsv60_ValnoLiaServiceCompetitor_ErrorDelete = 85,
        Projectsv60_ValnoLiaServiceBusinessGroups_ErrorAddNewGrp = 86,
        Projectsv60_ValnoLiaServiceBusinessGroups_ErrorUpdateGrp = 87,
        Projectsv60_ValnoLiaServiceBusinessGroups_ErrorDeleteGrp = 88,
        Projectsv60_ValnoLiaServiceBusinessGroups_ErrorCheckUC = 89,
        Projectsv60_ValnoLiaServiceBI_DDNotSetup = 90,
        Projectsv60_ValnoLiaServiceBI_ErrorGettingDashInfo = 91,
        Projectsv60_ValnoLiaServiceBI_ErrorGettingDDPubStatus = 92,
        Projectsv60_ValnoLiaServicePlanOptionCodes_ErrorAddNewCode = 93,
        Projectsv60_ValnoLiaServicePlanOptionCodes_ErrorUpdateCode = 94,
        Projectsv60_ValnoLiaServicePlanOptionCodes_ErrorDeleteCode = 95,

        /*S22XX Projectsv60 ERRORS ENDS*/

        /*S23XX Documentsv2110 ERRORS BEGINS*/
        DocumentFramework_ValnoLiaServiceSerialInventoryScanner_CantRecProdRest = 96,
        /// <summary>
        /// Errors from the inventory scanner, catalog and module integrations.
        /// </summary>
        DocumentFramework_ValnoLiaServiceSerialInventoryScanner_CantRecLProd = 97,
        DocumentFramework_ValnoLiaServiceProductCatalog_FRMInvDocType = 98,
        DocumentFramework_ValnoLiaServiceModules_Pr902NotFound = 99,
        DocumentFramework_ValnoLiaServiceModules_TIONetError = 100,
        DocumentFramework_ValnoLiaServiceModules_PmtAboveLimit = 101,
        DocumentFramework_ValnoLiaServiceModules_SystemError = 102,
        DocumentFramework_ValnoLiaServiceModules_TIONotConfigured = 103,
        DocumentFramework_ValnoLiaServiceModules_TIONotConfigured4Store = 104,
        DocumentFramework_ValnoLiaServiceModules_OneTranReq = 105,
        DocumentFramework_ValnoLiaServiceModules_BoostNotConfigured = 106,

        /// <summary>
        /// The credit check service was given a dataset name it does not recognise.
        /// </summary>
        DocumentFramework_ValnoLiaServiceCreditCheckService_UnknownDatasetName = 107,
        /*S23XX Documentsv2110 ERRORS ENDS*/

        /*S2109 Wireless2109 ERRORS BEGINS*/
        Wireless2109_wirelessserverbusinessv2108_CantDefEPinUrl = 108,
        /// <summary>
        /// Failures for the ePin service and the AlreRen payment fields.
        /// </summary>
        Wireless2109_wirelessserverbusinessv2108_EpinSrvUnAvailable = 109,
        Wireless2109_wirelessserverbusinessv2108_CGNotConfigured = 110,
        Wireless2109_wirelessserverbusinessv2108_CGNotConfigured4Store = 111,
        Wireless2109_wirelessserverbusinessv2108_UnknownEx = 112,
        Wireless2109_ValnoLiaServiceAlreren_Payment4AlreRen = 113,
        Wireless2109_ValnoLiaServiceAlreren_AlreRenTranCantProcess = 114,
        Wireless2109_ValnoLiaServiceAlreren_FRMServiceProv = 115,
        Wireless2109_ValnoLiaServiceAlreren_FRMAccounNumber = 116,
        Wireless2109_ValnoLiaServiceAlreren_FRMCustomerAccount = 117,
        Wireless2109_ValnoLiaServiceAlreren_FRMCustomerName = 118,
        Wireless2109_ValnoLiaServiceAlreren_FRMConfirmationID = 119,
        Wireless2109_ValnoLiaServiceAlreren_FRMPinNum = 120,
        Wireless2109_ValnoLiaServiceAlreren_FRMPaymentDate = 121,
        Wireless2109_ValnoLiaServiceAlreren_FRMCacelationDate = 122,
        Wireless2109_ValnoLiaServiceAlreren_FRMReason = 123,
        Wireless2109_ValnoLiaServiceAlreren_FRMCancelationNumber = 124,
        /*S2109 Wireless2109 ERRORS ENDS*/

        /*Framework ERRORS BEGINS*/
        Framework_ValnoLiaServiceBLCommon_DatabaseError = 125,
        /// <summary>
        /// Generic database failures reported by the shared business layer.
        /// </summary>
        Framework_ValnoLiaServiceBLCommon_UnkDatabaseError = 126,
        /*Framework ERRORS ENDS*/

        S10501_CCP_CANNOT_VOID_REFUND_MONERIS = 127
    }
}
