using System;

namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// Negative means pending, 0 means success, and codes from 256 up are host-side transfer and
    /// communication errors.
    /// </summary>
    public enum ImagerResult 
    {
	    RESULT_INITIALIZE		    =  -1,	//Initializing.  Return if any action is queued
	    RESULT_SUCCESS			    =   0,	// Action completed successfully
	    RESULT_OK				    =   RESULT_SUCCESS,
	    RESULT_ERR_BADFILENAME	    =   1,	// File not found
	    RESULT_ERR_BADPORT		    =   2,	// Port could not be opened
	    RESULT_ERR_BADREGION		=   3,	// Invalid window specified
	    RESULT_ERR_DRIVER			=   4,	// Driver error
	    RESULT_ERR_ENGINEBUSY		=   5,	// Driver error
	    RESULT_ERR_FILE			    =   6,	// General file I/O error during read/write
	    RESULT_ERR_FILEINCOMPATIBLE =   7,	// Target file not supported by TIFF driver
	    RESULT_ERR_FILEINVALID	    =   8,	// File is not a recognized DPI file
	    RESULT_ERR_MEMORY			=   9,	// Could not allocate memory
	    RESULT_ERR_NODECODE		    =   10,	// operation requires the Decode driver
	    RESULT_ERR_NODRIVER		    =   11,	// Device driver is not installed
	    RESULT_ERR_NOIMAGE		    =   12,	// operation requires that image be already acquired
	    RESULT_ERR_NORESPONSE		=   13,	// Target is not responding
	    RESULT_ERR_NOTCONNECTED	    =   14,	// operation requires target connection
	    RESULT_ERR_PARAMETER		=   15,   // Invalid function parameter
	    /// <summary>
	    /// The config readers accept this code as success and keep their cached values.
	    /// </summary>
	    RESULT_ERR_UNSUPPORTED	    =   16,	// The target device does not support this operation
	    RESULT_ERR_UPGRADE		    =   17,	// Target has old firmware version that needs upgrade
	    RESULT_ERR_MENUDECODE	    =   18,	// operation requires menu code
	    RESULT_ERR_REFLASH		    =   19,	// Need to reflash LANLETIX CBT code
        RESULT_ERR_NOTRIGGER        =   20,	// Trigger Message not received
        RESULT_ERR_BADSMARTIMAGE    =   21,	// Image format is not SmartImage
        RESULT_ERR_SMARTIMAGETOOLARGE =   22, // image is too large for SmartImage
        RESULT_ERR_BUFFER_TOO_SMALL =   23,  //User supplied buffer is too small
        RESULT_ERR_PORT_IN_USE      =   24,
	    /// <summary>
	    /// Marks the end of an image transfer rather than a failure.
	    /// </summary>
	    RESULT_EOT				    =  256,	// End of acquired image transfer (Used internally)
	    RESULT_ERR_READTHREAD_START	=  257,	// Could not create serial port read thread for image transfer
	    RESULT_ERR_READTHREAD_STOP	=  258,	// Could not stop serial port read thread for image transfer
	    RESULT_ERR_POLLEVENT		=  259,	// PollEvent returned an error -- quit
	    RESULT_ERR_WRONGRESULTSTRUCT =  260, // PollEvent did not get a trigger or image messages
        RESULT_ERR_USER_CANCEL		        =  261,	//User cancelled
        RESULT_ERR_NAK			            =  262,	// Target NAKs Any command
        RESULT_ERR_COMPRESSION_FAILED		=  263,	// Compression failed
        RESULT_ERR_DECOMPRESSION_FAILED 	=  264,	// Decompression failed
        RESULT_ERR_CAPTURE_IMAGE_FAILED 	=  265,	// Capture SmartImage failed (could be result of AE failure)
	    RESULT_ERR_SHIP_IMAGE_FAILED		=  266, // Transfer SmartImage failed
	    RESULT_ERR_CONNECT_BOOT_CODE		=  267, // Unit is in LANLETIX boot code
	    RESULT_ERR_BAUD_TOO_HIGH		    =  268, // The baud rate specified is too high
        RESULT_ERR_INVALID_COMM_PARAMS  	=  269,	//Error occurs when invalid port parameters are specified when opening connection
        RESULT_ERR_UNICODE_UNSUPPORTED      =  270,	//The opening of HSMconnect or the set of DataFormat to UNICODE fail
        RESULT_ERR_INTERNAL_ERROR           =  271,
        RESULT_ERR_NOINTELBARCODE           =  272,	//No barcode available
        RESULT_ERR_BADINTELIMAGE            =  273,	//Bad Intelligent Image
        RESULT_ERR_NOINTELIMAGE             =  274,	//No Intelligent Image
        RESULT_ERR_DLL_FILE                 =  275,	//OCV Language file not found on host
        RESULT_ERR_DECODER_INIT_FAILED      =  276,	//Firmware initialization failed
        RESULT_ERR_IMAGE_PROCESSING_FAILED  =  277,	//Firmware failed while processing image
        RESULT_ERR_UNSUPPORTED_ENGINE       =  278,	//Not supported by 5080 engine
        RESULT_ERR_SYMBOLOGY_HAS_NO_RANGE	=  279,
        RESULT_ERR_COMMUNICATIONS_ERROR		=  280,     //Error occurs communicating with scanner, possibly permissions related
        RESULT_ERR_NOTHING_TO_DO            = 281	// Action cannot be performed do to setting of devices GetOpCondition set to GENERIC_ONLY
    }
}
