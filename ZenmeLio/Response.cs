/*
 * Reply shape, deserialized from the terminal's JSON by Operator.ReceiveData and built by
 * defaultError for failures. Operator's get methods read its Data.
 */
using System;

namespace ZenmeLio
{
    public class Response
    {
        public int idReport { get; set; }

        public Data data { get; set; }

        /// <summary>
        /// The deserializer maps JSON keys to these property names. Keys with no property are
        /// ignored, and properties with no key keep null, 0 or false.
        /// </summary>
        public class Data
        {
            public String affiliation { get; set; }
            public String storeName { get; set; }
            public String reprintModule { get; set; }
            public String streetName { get; set; }
            public String cityName { get; set; }
            public String bankName {get; set;}
            public String cardType {get; set;}
            public String cardTypeName {get; set;}
            public String moduleLote {get; set;}
            public String moduleCharge {get; set;}
            public String terminalId {get; set;}
            public String applicationLabel {get; set;}
            public String customerName {get; set;}
            public String preAuth {get; set;}
            public String transDate {get; set;}
            public String cardNumber {get; set;}
            public String authCode {get; set;}
            public String tipLessAmount {get; set;}
            public String tipAmount {get; set;}
            /// <summary>
            /// Amounts arrive as text, so arithmetic needs parsing first.
            /// </summary>
            public String amount {get; set;} 
            public String aid {get; set;}
            public String arqc {get; set;}
            public String cardExpDate {get; set;}
            public String orderId {get; set;}
            public String promotion {get; set;}
            public String rePrintMark {get; set;}
            public String rePrintDate {get; set;}
            public String hexSign {get; set;}
            public String transactionCertificate {get; set;}
            public String transType {get; set;}
            /// <summary>
            /// preStatus and isQPS are ints. A JSON value that cannot convert makes deserialization
            /// throw, and ReceiveData then returns the exception message.
            /// </summary>
            public int preStatus {get; set;}
            public String ticketDate {get; set;}
            public int isQPS {get; set;}
            public String message { get; set; }
            public String responseCode { get; set; }
            public Boolean hasPin { get; set; }
            public String folioNumber { get; set; }
            public String storeId { get; set; }
        }
    }
}
