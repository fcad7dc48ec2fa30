/*
 * Shared literal values: protocol and result codes, display texts, key names, format masks and
 * sizes. The first six are const, so their values are copied into code that uses them at compile
 * time; the rest are static readonly fields read at run time. Many codes are short digit strings,
 * and several constants share a value. A value alone therefore cannot tell which constant it came
 * from, so compare it against the constant of the group it belongs to.
 */
using System;
using System.Collections.Generic;

namespace ZenmeLio
{
  public class Constants
  {
    // TCP LOCAL CONNECTOR CONSTANTS
    public const int PORT_SIZE = 7;
    public const int ADDRESS_SIZE = 13;
    public const int MAX_NAME_SIZE = 248;

    /// <summary>
    /// LOCALHOST is the IPv4 loopback address, reachable only from this machine.
    /// </summary>
    public const int PCL_PORT = 1087;
    public const String LOCALHOST = "127.0.0.1";
    public const int BUFFER_SIZE = 4096;
    public static readonly int LIMIT_FALLBACKS = 2;
    public static readonly int DISPLAY_SIZE_NEW6210 = 22;
    public static readonly String STRING_SPACE = " ";

    /// <summary>
    /// PEM_FALLBACK has two characters while the others have one, so compare whole strings, not a
    /// fixed-length prefix.
    /// </summary>
    public static readonly String PEM_STRIPE = "2";
    public static readonly String PEM_CHIP = "5";
    public static readonly String PEM_FALLBACK = "80";

    /// <summary>
    /// These values overlap other groups: "03" here is also TIMEOUT and TRANSACTION_CANCELED, and
    /// "99" is also EXCEPTION_ERROR and DIGITS_NOT_MATCH.
    /// </summary>
    public static readonly String NEW6210_OPERATION_SUCCESSFUL = "00";
    public static readonly String NEW6210_OPERATION_TIMEOUT = "01";
    public static readonly String NEW6210_OPERATION_CANCELED = "02";
    public static readonly String NEW6210_OPERATION_SWIPE_ERROR = "03";
    public static readonly String NEW6210_OPERATION_FALLBACK = "04";
    public static readonly String NEW6210_OPERATION_CARD_BLOCKED = "05";
    public static readonly String NEW6210_OPERATION_APP_BLOCKED = "06";
    public static readonly String NEW6210_OPERATION_CMD_ERROR = "99";
    /// <summary>
    /// TIMEOUT_SLIDE equals NEW6210_OPERATION_TIMEOUT, and TIMEOUT equals
    /// NEW6210_OPERATION_SWIPE_ERROR.
    /// </summary>
    public static readonly String TIMEOUT = "03";
    public static readonly String TIMEOUT_SLIDE = "01";

    public static readonly String DEFAULT_LANGUAGE_PREFERENCE = "6573";

    /// <summary>
    /// Each value equals its field name, for example IPEK holds "IPEK". The exception is ACK, which
    /// holds the digits "06", the same text as ERROR_DATA_CARD.
    /// </summary>
    public static readonly String MX = "MX";
    public static readonly String ACK = "06";
    public static readonly String IPEK = "IPEK";
    public static readonly String KSN = "KSN";
    public static readonly String KCV = "KCV";
    public static readonly String STATUS = "STATUS";
    public static readonly String CRC32 = "CRC32";
    public static readonly String MK = "MK";

    /// <summary>
    /// The spaces inside these strings are part of the value, so trimming or reformatting them
    /// changes what equality checks and length counts see.
    /// </summary>
    public static readonly String OPERACION_CANCELADA = "      OPERACION     CANCELADA";
    public static readonly String ARRAY_SPACES = "                                ";

    /// <summary>
    /// Upper-case Spanish texts; string equality is case-sensitive, so a lower-case copy does not
    /// match.
    /// </summary>
    public static readonly String INSERTE_DESLICE_TARJETA = "INSERTE / DESLICE TARJETA";
    public static readonly String DESLICE_TARJETA = "DESLICE TARJETA";
    public static readonly String RETIRE_TARJETA = "RETIRE TARJETA";

    public static readonly String AUTO_REVERSAL = "AUTO_REVERSAL";

    public static readonly String DES_APPROVED = "APROBADA";
    public static readonly String DES_DECLINED = "DECLINADA";

    public static readonly String CONNECTED = "Connected";
    public static readonly String DISCONNECTED = "Disconnected";

    /// <summary>
    /// Operation names in PascalCase, compared case-sensitively under default string equality.
    /// </summary>
    public static readonly String GET_BINES = "GetBines";
    public static readonly String GET_VERSION = "GetVersion";
    public static readonly String LOAD_INIT_KEY = "LoadInitKey";
    public static readonly String PINPAD_RESPONSE = "PinpadResponse";
    public static readonly String REVERSE = "Reverse";
    public static readonly String TRANSACTION = "Transaction";

    public static readonly String RESPONSE_CODE = "ResponseCode";
    public static readonly String RESPONSE_MESSAGE = "ResponseMessage";
    public static readonly String VERSION = "Version";

    /// <summary>
    /// ZERO and SPACE are char while the others are strings, so '0' and "0" do not compare equal
    /// without a conversion.
    /// </summary>
    public static readonly String EXCLAMATION_POINT = "!";
    public static readonly String MODE_P = "P";
    public static readonly char ZERO = '0';
    public static readonly char SPACE = ' ';
    public static readonly String ONE = "1";
    public static readonly String TWO = "2";
    public static readonly String THREE = "3";
    public static readonly String FIVE = "5";
    /// <summary>
    /// Strings of one to four zeros, in the order of their suffix.
    /// </summary>
    public static readonly String ZEROS1 = "0";
    public static readonly String ZEROS2 = "00";
    public static readonly String ZEROS3 = "000";
    public static readonly String ZEROS4 = "0000";

    public static readonly String MANUAL_ENTRY_MODE = "1";
    /// <summary>
    /// CARD_INITKEY is sixteen digits held as text, so leading digits and length are kept exactly.
    /// </summary>
    public static readonly String CARD_INITKEY = "5454545454545454";
    public static readonly String EXP_CARD_INITKEY = "12/99";
    public static readonly String CURRENCY_CODE = "484";

    /// <summary>
    /// RESPONSE_APPROVED and CID_DECLINED are both "00", so a "00" reply matches both constants.
    /// </summary>
    public static readonly String RESPONSE_APPROVED = "00";
    public static readonly String CID_DECLINED = "00";
    public static readonly String ERROR_READ_CARD = "01";
    public static readonly String CARD_WITHDRAWAL = "02";
    public static readonly String TRANSACTION_CANCELED = "03";
    public static readonly String TIMEOUT_READ_CARD = "05";
    public static readonly String ERROR_DATA_CARD = "06";
    public static readonly String ERROR_IN_DATA_FORMAT = "08";
    public static readonly String TRANSACTION_DENIED = "09";
    public static readonly String INIT_KEY_REQUIRED = "10";
    public static readonly String ERROR_DATA_CIPHER = "11";
    public static readonly String CARD_EXPIRED = "14";
    public static readonly String UNKNOWN_ERROR_CODE = "63";
    public static readonly String CID_APPROVED = "80";
    public static readonly String PROCESSOR_UNAVAILABLE = "91";
    public static readonly String EXCEPTION_ERROR = "99";

    /// <summary>
    /// Two-letter codes. NETWORK_ERROR, CIPHER_ERROR and EXISTS_TRANSACTION use letters and cannot
    /// collide with the numeric codes, but DIGITS_NOT_MATCH is digits.
    /// </summary>
    public static readonly String NETWORK_ERROR = "NE";
    public static readonly String CIPHER_ERROR = "EX";
    public static readonly String EXISTS_TRANSACTION = "ET";
    public static readonly String DIGITS_NOT_MATCH = "99";

    /// <summary>
    /// Both values are also keys of AdqErrors.
    /// </summary>
    public static readonly String ADQ_RESPONSE_DECLINED = "05";
    public static readonly String ADQ_TRANSACTION_INVALID = "12";

    /// <summary>
    /// Each code maps to the same string, so the indexer returns its own key. A missing code throws
    /// KeyNotFoundException with the indexer, which ContainsKey or TryGetValue avoids. A duplicate
    /// key added here would make the static initializer throw, so Constants would fail on first
    /// use.
    /// </summary>
    public static readonly Dictionary<String, String> AdqErrors = new Dictionary<String, String>()
    {
        { "N0", "N0"}, { "N2", "N2"}, { "N5", "N5"}, { "N6", "N6"}, { "N7", "N7"},{ "O4", "O4"},{ "O6", "O6"},
        { "O8", "O8"}, { "P1", "P1"}, { "P9", "P9"}, { "Q1", "Q1"}, { "T2", "T2"},{ "T3", "T3"}, { "T5", "T5"}, { "T9", "T9"},
        { "01", "01"}, { "02", "02"}, { "03", "03"}, { "04", "04"}, { "05", "05"},{ "06", "06"}, { "07", "07"}, { "09", "09"},
        { "12", "12"}, { "13", "13"}, { "14", "14"}, { "15", "15"}, { "30", "30"},{ "31", "31"}, { "33", "33"}, { "34", "34"},
        { "35", "35"}, { "36", "36"}, { "37", "37"}, { "38", "38"}, { "39", "39"},{ "40", "40"}, { "41", "41"}, { "43", "43"},
        { "51", "51"}, { "54", "54"}, { "55", "55"}, { "56", "56"}, { "57", "57"},{ "58", "58"}, { "61", "61"}, { "62", "62"},
        { "65", "65"}, { "68", "68"}, { "70", "70"}, { "71", "71"}, { "72", "72"},{ "73", "73"}, { "75", "75"}, { "82", "82"},
        { "83", "83"}, { "87", "87"}, { "89", "89"}, { "90", "90"}, { "92", "92"},{ "94", "94"}, { "96", "96"}, { "98", "98"}
       };


    /// <summary>
    /// Custom DateTime formats: DATE_MASK gives eight digits, year then month then day. TIME_MASK
    /// gives six digits on a 24-hour clock, with HH from 00 to 23.
    /// </summary>
    public static readonly string DATE_MASK = "yyyyMMdd";
    public static readonly string TIME_MASK = "HHmmss";

    public static readonly int MESSAGE_MAX_SIZE = 4;
    public static readonly int DISPLAY_MAX_SIZE = 32;
    public static readonly int TIMEOUT_RESPONSE_PINPAD = 60000;

    public static readonly String MOT = "0X00";
    public static readonly String FS_STRING = "1C";
    public static readonly String MODE_CHIP_SWIPE = "11000";
    public static readonly int DEFAULT_TIMEOUT_READ_CARD = 60;

    public static readonly String ATTRIBUTE2 = "attribute2";
    public static readonly String ATTRIBUTE3 = "attribute3";

    /// <summary>
    /// Each value equals its field name, except PT_RESPONSE_CODE, which holds "RESPONSE_CODE". That
    /// differs in case from RESPONSE_CODE, whose value is "ResponseCode".
    /// </summary>
    public static readonly String AID = "AID";
    public static readonly String ARQC = "ARQC";
    public static readonly String TVR = "TVR";
    public static readonly String TSI = "TSI";
    public static readonly String APN = "APN";
    public static readonly String TC = "TC";
    public static readonly String ATC = "ATC";
    public static readonly String AUTH_CODE = "AUTH_CODE";
    public static readonly String AUTH_DATE = "AUTH_DATE";
    public static readonly String BANK_NAME = "BANK_NAME";
    public static readonly String CARD_TYPE_NAME = "CARD_TYPE_NAME";
    public static readonly String CUSTOMER_NAME = "CUSTOMER_NAME"; 
    public static readonly String CVM = "CVM"; 
    public static readonly String MERCHANT_ID = "MERCHANT_ID"; 
    public static readonly String PT_RESPONSE_CODE = "RESPONSE_CODE"; 
    public static readonly String RESPONSE_MSG = "RESPONSE_MSG"; 
    public static readonly String RESPONSE_TEXT = "RESPONSE_TEXT"; 
    public static readonly String CARD_TYPE = "CARD_TYPE";

    public static readonly String DES_DIGITS_NOT_MATCH = "Los ultimos 4 digitos no coinciden.";
    
    public static readonly String FILE_NAME_BIN = "Ipp320Connector.ser.bin";

    /// <summary>
    /// Labels compared as text: NET_4 is "4" without ".0", so it does not equal "4.0".
    /// </summary>
    public static readonly String NET_2 = "2.0";
    public static readonly String NET_3 = "3.0";
    public static readonly String NET_3_5 = "3.5";
    public static readonly String NET_4 = "4";
    public static readonly String NET_4_5 = "4.5";
    public static readonly String NET_4_6 = "4.6";


    public static readonly String MESSAGE_EXCEPTION_TLS = "TLS 1.2 is not supported and there is no workaround. Upgrade your application to more recent version of the framework.";

    public static readonly String HEX = "HEX-6210";
  }
}
