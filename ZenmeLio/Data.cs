/*
 * Sale request payload: Operator.sendData fills Data from its setters, wraps it in DataSale with
 * idReport 0 and serializes it to JSON.
 */
using System;


namespace ZenmeLio
{
    public class DataSale
    {
        public Data data { get; set; }
        public int idReport { get; set; }
    }
    public class Data
    {
        public double amount { get; set; }
        public Boolean checkIn { get; set; }
        public String folio { get; set; }
        public int msi { get; set; }
        public String settlementDate { get; set; }
        public int settlementId { get; set; }
        public String table { get; set; }
        public double tip { get; set; }
        public int waiter { get; set; }

        /// <summary>
        /// Serialized as whatever object the caller supplied through setTraceability.
        /// </summary>
        public object traceability { get; set; }
        public Boolean disablePrintAnimation { get; set; }
    }
}
