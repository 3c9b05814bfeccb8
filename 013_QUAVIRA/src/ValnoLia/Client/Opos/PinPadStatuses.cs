/*
 * Defines the integer status codes for a PIN pad, covering connection, card capture, customer
 * prompts, posting and transaction outcomes. UiaIngenicoPinPad passes Posted to SetStatus once a
 * transaction has been posted.
 */
using System.Resources;

namespace ValnoLia.Client.Opos
{
    public class PinPadStatuses
    {
        /// <summary>
        /// The codes run consecutively from 0 to 26, except that 14 is left unassigned.
        /// </summary>
        public const int Inactive = 0;
        public const int Device_is_disconnected = 1;

        public const int Initializing_wait_please = 2;
        public const int Device_became_inactive = 3;
        public const int Operation_was_canceled = 4;
        public const int Ready = 5;
        public const int Waiting_for_customer_to_swipe_card = 6;
        public const int Card_info_is_obtained = 7;
        public const int Unexpected_error_please_ask_customer_to_swipe_again = 8;
        public const int Please_validate_card_info_and_proceed_with_processing = 9;
        public const int Customer_must_confirm_transaction_amount_on_the_pinpad = 10;
        public const int Please_select_account_type_on_the_pinpad = 11;
        public const int Waiting_for_customer_pin_entry = 12;
        public const int Transaction_canceled = 13;
        //_14 reserved      
        public const int Posting_to_credit_debit_card_gateway = 15;
        public const int Approved = 16;
        public const int Declined = 17;
        public const int Posted = 18;
        public const int Unexpected_error = 19;
        public const int Wait_please = 20;
        public const int Card_info_is_obtained_waiting_for_customer_signature = 21;
        public const int Signature_has_been_obtained = 22;
        public const int Please_remove_the_card = 23;
        public const int The_transaction_has_been_canceled = 24;
        public const int Please_insert_the_card = 25;
        public const int Please_select_language = 26;
        /// <summary>
        /// Other_errors uses 99, which sits outside the consecutive range.
        /// </summary>
        public const int Other_errors = 99;

        /// <summary>
        /// This value, 100, lies past every status code above; its name refers to closing a screen
        /// rather than to a device state.
        /// </summary>
        public const int CloseCreditCardInformationScreen = 100;

    }
}
