/*
 * Drives a terminal over a serial port. Setters store sale values; sendData packs them into a
 * DataSale, while sendConfirm, sendCancel and sendPrint pack an order id into a Confirm through
 * processData. Each request is serialized to JSON, UTF-8 encoded, turned into base64, padded with
 * spaces and written by retrieveResponse to the port that findPortByDescription locates through
 * WMI. The text waiting right after the write is returned undecoded. ReceiveData reads a base64
 * reply and decodes it into the response field that the get methods read. Failures come back as
 * JSON from defaultError, which also stores its Response.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace ZenmeLio
{
    public class Operator
    {
        /// <summary>
        /// Device description to match. If it is empty when FindPorts returns at least one device,
        /// findPortByDescription writes a built-in default here, and later calls keep using it.
        /// </summary>
        private String CustomeCOMM = "";
        
        /// <summary>
        /// Sale fields copied into DataSale.data by sendData. They keep their values between calls
        /// until set again.
        /// </summary>
        private double amount = 0;
        private int msi = 0;
        private string folio = "";
        private string settlementDate = "";
        private int settlementId = 0;
        private string table = "";
        private double tip = 0;
        private int waiter = 0;
        private Boolean checkIn = false;
        /// <summary>
        /// ReceiveData assigns its opened port here, and defaultError and ReceiveData's catch close
        /// it. retrieveResponse opens its own port and does not store it here.
        /// </summary>
        private SerialPort comPort = new SerialPort();
        private object traceability;
        /// <summary>
        /// Set only by ReceiveData and defaultError. sendData, sendPrint, sendCancel and clearData
        /// reset it to null.
        /// </summary>
        private Response response;
        private bool disablePrintAnimation = false;

        // ********* METODOS DE CONFIGURACIÓN ********* \\
        public void SetAmount(double amount) { this.amount = amount; }
        public void SetMSI(int msi) { this.msi = msi; } 
        public void SetFolio(String folio) { this.folio = folio; } 
        public void SetSettlementDate(string settlementDate) { this.settlementDate = settlementDate; } 
        public void SetSettlementId(int settlementId) { this.settlementId = settlementId; }
        public void SetTable(string table) { this.table = table; }
        public void SetTip(double tip) { this.tip = tip; } 
        public void SetWaiter(int waiter) { this.waiter = waiter; }
        public void SetCheckIn(Boolean checkIn) { this.checkIn = checkIn; }
        public void SetCustomeCOMM(String value) { CustomeCOMM = value; }
        public void setTraceability(object value) { traceability = value; }
        public void setDisablePrintAnimation(bool value) { disablePrintAnimation = value; }
        // ********* FIN MÉTODOS DE CONFIGURACIÓN ********* \\

        // ********* METODOS GET ********* \\
        public Response getResponse()
        {
            // Null before any reply is stored and after a send resets it.
            return response;
        }
        /// <summary>
        /// Like every get method below, reads response.data without a check, so a null response or
        /// data throws NullReferenceException. After defaultError only message and responseCode are
        /// filled; the other strings are null.
        /// </summary>
        public String getAffiliation()
        {
            return response.data.affiliation;
        }
        public String getStoreName()
        {
            return response.data.storeName;
        }
        public String getReprintModule() {
            return response.data.reprintModule;
        }
        public String getStreetName()
        {
            return response.data.streetName;
        }
        public String getCityName()
        {
            return response.data.cityName;
        }
        public String getBankName()
        {
            return response.data.bankName;
        }
        public String getCardType()
        {
            return response.data.cardType;
        }
        public String getCardTypeName()
        {
            return response.data.cardTypeName;
        }
        public String getModuleLote()
        {
            return response.data.moduleLote;
        }
        public String getModuleCharge()
        {
            return response.data.moduleCharge;
        }
        public String getTerminalId()
        {
            return response.data.terminalId;
        }
        public String getApplicationLabel()
        {
            return response.data.applicationLabel;
        }
        public String getCustomerName()
        {
            return response.data.customerName;
        }
        public String getPreAuth()
        {
            return response.data.preAuth;
        }
        public String getTransDate()
        {
            return response.data.transDate;
        }
        public String getCardNumber()
        {
            return response.data.cardNumber;
        }
        public String getAuthCode()
        {
            return response.data.authCode;
        }
        public String getTipLessAmount()
        {
            return response.data.tipLessAmount;
        }
        public String getTipAmount()
        {
            return response.data.tipAmount;
        }
        public String getAmount()
        {
            return response.data.amount;
        }
        public String getAID()
        {
            return response.data.aid;
        }
        public String getARQC()
        {
            return response.data.arqc;
        }
        public String getCardExpDate()
        {
            return response.data.cardExpDate;
        }
        public String getOrderId()
        {
            return response.data.orderId;
        }
        public String getPromotion()
        {
            return response.data.promotion;
        }
        public String getRePrintMark()
        {
            return response.data.rePrintMark;
        }
        public String getRePrintDate()
        {
            return response.data.rePrintDate;
        }
        public String getHexSign()
        {
            return response.data.hexSign;
        }
        public String getTransactionCertificate()
        {
            return response.data.transactionCertificate;
        }
        public String getTransType()
        {
            return response.data.transType;
        }
        /// <summary>
        /// Reads 0 when the reply JSON lacks the key, since the deserializer leaves the default.
        /// </summary>
        public int getPreStatus()
        {
            return response.data.preStatus;
        }
        public String getTicketDate()
        {
            return response.data.ticketDate;
        }
        public int getIsQPS()
        {
            return response.data.isQPS;
        }
        public String getMessage()
        {
            return response.data.message;
        }
        public String getResponseCode()
        {
            return response.data.responseCode;
        }
        public Boolean getHasPin()
        {
            return response.data.hasPin;
        }
        public String getFolioNumber() {
            return response.data.folioNumber;
        }
        public String getStoreId() {
            return response.data.storeId;
        }
        // ********* FIN METODOS GET ********* \\
        // ********* METODOS SET ********* \\
        public Boolean hasPin { get; set; }

        // ********* FIN METODOS SET ********* \\

        public string findPortByDescription()
        {
            // Returns the text inside the last parentheses of the first device whose Description
            // equals CustomeCOMM, ignoring case. For example, a Name ending in "(COM3)" gives
            // "COM3".
            foreach (System.Management.ManagementObject port in FindPorts())
            {
                if (CustomeCOMM.Length == 0)
                {
                    CustomeCOMM = "USB Virtual Serial Port (PAX)";
                }
                try
                {
                    // A device without a Description makes ToString throw. The catch logs the
                    // error and the loop moves to the next device; errors from ParseCoMMName are
                    // handled the same way.
                    if (port["Description"].ToString().ToLower().Equals(CustomeCOMM.ToLower()))
                    {
                        string com = ParseCoMMName(port);
                        if (com != null)
                        {
                            return com;
                        }
                    }

                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }

            }
            // Where WMI lists nothing (Mono), a description that is a device path names the port.
            if (System.IO.File.Exists(CustomeCOMM)) return CustomeCOMM;
            // Empty means no terminal. sendData, processData and ReceiveData test Length > 0
            // before opening any port.
            return "";
        }

        /// <summary>
        /// Lists every plug-and-play device, not only ports, so the caller filters by description.
        /// Any WMI failure is logged and yields an empty array.
        /// </summary>
        public static System.Management.ManagementObject[] FindPorts()
        {
            try
            {
                System.Management.ManagementObjectSearcher searcher =
               new System.Management.ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM  Win32_PnPEntity");
                List<System.Management.ManagementObject> foundPorts = new List<System.Management.ManagementObject>();
                foreach (System.Management.ManagementObject queryObj in searcher.Get())
                {
                    foundPorts.Add(queryObj);
                }
                return foundPorts.ToArray();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return new System.Management.ManagementObject[0];
            }
        }

        private static String ParseCoMMName(System.Management.ManagementObject obj)
        {
            String line = obj["Name"].ToString();
            // LastIndexOf picks the final pair, so "Device (x) (COM5)" yields "COM5". A Name
            // lacking either parenthesis yields "".
            int start = line.LastIndexOf("(");
            int end = line.LastIndexOf(")");
            if (start != -1 && end != -1)
            {
                line = line.Substring(start + 1, end - start - 1);
                return line;
            }
            return "";
        }



        /// <summary>
        /// Reads one reply and returns it re-serialized as JSON. It returns "" when no port is
        /// found or the reply decodes to null, and the exception message when opening, reading or
        /// decoding fails.
        /// </summary>
        public String ReceiveData()
        {
            String exceptionError = "";
            String resultSearch = findPortByDescription();
            try
            {
                if (resultSearch.Length > 0)
                {
                    System.Web.Script.Serialization.JavaScriptSerializer json_serializer = new System.Web.Script.Serialization.JavaScriptSerializer();

                    comPort = new SerialPort(resultSearch);
                    comPort.BaudRate = 9600;
                    // ReadBufferSize must be set before Open. The port opened below is closed on
                    // the success path and in the catch.
                    comPort.ReadTimeout = 20000;
                    comPort.ReadBufferSize = 2048;

                    comPort.Open();

                    // Takes only the characters already buffered at this moment.
                    String resultResponsePinpad = comPort.ReadExisting();

                    // Text that is not base64 throws FormatException. The catch then closes the
                    // port and returns the message.
                    byte[] bytes = Convert.FromBase64String(resultResponsePinpad);
                    string decodedJson = Encoding.UTF8.GetString(bytes);
                    response = json_serializer.Deserialize<Response>(decodedJson);
                    // A null deserialization serializes to the text "null", which the check below
                    // maps to "".
                    String resultExist = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(response);
                    comPort.Close();
                    if (resultExist != null && resultExist != "null")
                    {
                        return resultExist;
                    }

                    return "";
                }
            }
            catch (Exception e)
            {
                //if error then return empty and error;
                comPort.Close();
                // Returns only the message text, not JSON, and leaves response as it was.
                exceptionError = e.Message;
            }

            return exceptionError;
        }

        /// <summary>
        /// Sends the sale built from the setters and returns the raw text the terminal has ready
        /// right after the write. The port is looked up before the amount is checked.
        /// </summary>
        public String sendData()
        {
            response = null;
            String result = "";
            String exceptionError = "";

            String resultSearch = findPortByDescription();

            // Rejects zero, negative and sub-cent amounts: 0.005 fails, 0.01 passes.
            if (amount < 0.01)
            {
                return defaultError("Monto debe ser mayor a 0");
            }

            try
            {
                DataSale dataSale = new DataSale();

                // idReport 0 marks a sale; processData's requests use 1 to 3.
                dataSale.idReport = 0;
                dataSale.data = new Data();

                dataSale.data.amount = amount;
                dataSale.data.checkIn = checkIn;
                dataSale.data.folio = folio;
                dataSale.data.msi = msi;
                dataSale.data.settlementDate = settlementDate;
                dataSale.data.settlementId = settlementId;
                dataSale.data.table = table;
                dataSale.data.tip = tip;
                dataSale.data.waiter = waiter;
                dataSale.data.traceability = traceability;
                dataSale.data.disablePrintAnimation = disablePrintAnimation;


                result = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(dataSale);
                if (resultSearch.Length > 0)
                {
                    // idreport 0 takes retrieveResponse's 20000 ms ReadTimeout branch. Open or
                    // write errors thrown there land in the catch below and come back through
                    // defaultError.
                    return retrieveResponse(result, resultSearch, comPort, 0);
                }
            }
            catch (Exception e)
            {
                exceptionError = e.Message;
            }

            // Reached when no port was found or serialization failed: the exception's message, or
            // the generic "terminal not found" one when there is none.
            return defaultError(exceptionError);
        }

        /// <summary>
        /// Asks for a print of the given order with idReport 3 and returns processData's result.
        /// </summary>
        public String sendPrint(String orderIdData)
        {
            response = null;
            String exceptionError = "";
            Confirm request = new Confirm();

            try
            {
                request.idReport = 3;
                request.data = new Confirm.Data();
                request.data.orderId = orderIdData;
                request.data.disablePrintAnimation = disablePrintAnimation;

                return processData(request);
            }
            catch (Exception e)
            {
                //if error then return empty and error;

                exceptionError = e.Message;
            }
            return defaultError(exceptionError);
        }

        /// <summary>
        /// Uses idReport 1. Unlike sendPrint and sendCancel, it leaves response as it was, and
        /// retrieveResponse returns "" for this id whatever the terminal answered.
        /// </summary>
        public String sendConfirm(String orderIdData)
        {
            String exceptionError = "";
            Confirm request = new Confirm();

            try
            {
                request.idReport = 1;
                request.data = new Confirm.Data();
                request.data.orderId = orderIdData;
                request.data.disablePrintAnimation = disablePrintAnimation;

                return processData(request);
            }
            catch (Exception e)
            {
                //if error then return empty and error;

                exceptionError = e.Message;
            }
            return defaultError(exceptionError);
        }

        /// <summary>
        /// Uses idReport 2 with the given order id.
        /// </summary>
        public String sendCancel(String orderIdData)
        {
            response = null;
            String exceptionError = "";
            Confirm request = new Confirm();

            try
            {
                request.idReport = 2;
                request.data = new Confirm.Data();
                request.data.orderId = orderIdData;
                request.data.disablePrintAnimation = disablePrintAnimation;

                return processData(request);
            }
            catch (Exception e)
            {
                //if error then return empty and error;

                exceptionError = e.Message;
            }
            return defaultError(exceptionError);
        }

        private void clearData()
        {
            response = null;
        }
        /// <summary>
        /// Builds the error reply: null or empty text becomes the not-found message, and
        /// responseCode is "023". The Response is stored in the field so getMessage and
        /// getResponseCode work afterwards, and the field port is closed.
        /// </summary>
        public string defaultError(string error)
        {
            System.Web.Script.Serialization.JavaScriptSerializer json_serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            Response response = new Response();
            if (error == null || error.Length == 0)
            {
                error = "Terminal no localizada o conectada ";
            }
            Response.Data data = new Response.Data();
            data.message = error;
            data.responseCode = "023";
            response.data = data;

            String result = json_serializer.Serialize(response);
            this.response = response;
            comPort.Close();

            return result;
        }
        /// <summary>
        /// Opens a new port on resultSearch, writes the padded request, reads what is buffered and
        /// closes the port. Assigning comPort only changes this parameter, so the caller's variable
        /// and the field keep their old port.
        /// </summary>
        public String retrieveResponse(string json, string resultSearch, System.IO.Ports.SerialPort comPort, int idreport)
        {
            System.Web.Script.Serialization.JavaScriptSerializer json_serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            Boolean hasError = false;

            comPort = new SerialPort(resultSearch);
            comPort.BaudRate = 9600;
          

            // Confirm (id 1) waits 2000 ms; every other id waits 20000 ms.
            if (idreport == 1)
            {
                comPort.ReadBufferSize = 2048;
                comPort.ReadTimeout = 2000;
            }
            else
            {
                comPort.ReadTimeout = 20000;
            }

            comPort.Open();
            
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(json);
            string base64 = System.Convert.ToBase64String(bytes);
            // Pads to 2048 characters: a 100-byte JSON gives 136 base64 characters plus 1912
            // spaces. A base64 text already longer than 2048 is sent whole, unpadded.
            string paddedBase64 = base64.PadRight(2048, ' ');

            // Open or Write exceptions are not caught here; they reach the catch in sendData or
            // processData.
            comPort.Write(paddedBase64);

            string resultEncode = comPort.ReadExisting();

            // Confirm does not pass the reply on.
            if (idreport == 1)
            {
                comPort.Close();
                return "";
            }
            else
            { 
                comPort.Close();
                return resultEncode;
            }
        }

        /// <summary>
        /// Serializes a Confirm and sends it under its idReport. With no port the result is
        /// defaultError JSON. A thrown exception returns its bare message, unlike sendData, which
        /// wraps it in defaultError.
        /// </summary>
        private String processData(Confirm request)
        {
            String result = "";
            String exceptionError = "";
            String resultSearch = findPortByDescription();

            try
            {
                result = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(request);
                if (resultSearch.Length > 0)
                {
                    return retrieveResponse(result, resultSearch, comPort, request.idReport);
                }
            }
            catch (Exception e)
            {
                //if error then return empty and error;

                exceptionError = e.Message;
            }
            if (exceptionError.Length > 0)
            {
                result = exceptionError;
            }
            else
            {
                // No terminal found: the same error that sendData answers.
                result = defaultError(null);
            }
            return result;
        }

        /// <summary>
        /// ProductVersion comes from the version resource of the file holding this assembly.
        /// </summary>
        public String Version()
        {
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(asm.Location);

            return fvi.ProductVersion;
        }
    }
}
