/*
 * Order follow-up request: Operator sets idReport to 1, 2 or 3 and the order id.
 */
using System;


namespace ZenmeLio
{
    public class Confirm
    {
        public int idReport { get; set; }

        public Data data { get; set; }

        public class Data
        {
            public String orderId { get; set; }
            public Boolean disablePrintAnimation { get; set; }
        }
    }
}
