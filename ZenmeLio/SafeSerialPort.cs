/*
 * SerialPort subclass that keeps the port's underlying stream. Open stores BaseStream and
 * suppresses its finalizer. Dispose closes that stream itself when it is still readable and
 * re-enables its finalizer, then runs the base disposal.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Remoting;
using System.Security.Permissions;

namespace ZenmeLio
{
    
   public class SafeSerialPort :SerialPort
   {
        Stream theBaseStream;

        public SafeSerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
            : base(portName, baudRate, parity, dataBits, stopBits)
        {

        }
        public SafeSerialPort(string portName) : base(portName)
        {

        }
        public SafeSerialPort() : base()
        {

        }
        /// <summary>
        /// Hides the base Open rather than overriding it, so calls through a SerialPort reference
        /// bypass this; open errors reach the caller.
        /// </summary>
        public new void Open()
        {
            base.Open();
            theBaseStream = BaseStream;
            GC.SuppressFinalize(BaseStream);
        }

        /// <summary>
        /// Hides Component.Dispose; both paths end in the override below with disposing true.
        /// </summary>
        public new void Dispose()
        {
            this.Dispose(true);        
        }
        protected override void Dispose(bool disposing)
        {
         
            if (disposing && Container != null)
            {
                Container.Remove(this);
            }
            try
            {
                // If Open was never called, theBaseStream is null. The empty catch absorbs that
                // and any close error, so base.Dispose still runs.
                if (theBaseStream.CanRead)
                {
                    theBaseStream.Close();
                    GC.ReRegisterForFinalize(theBaseStream);
                }
            }
            catch
            {
            }

            base.Dispose(disposing);
        }
    }
}
