/*
 * Collects bytes that arrive on a serial port. Each DataReceived event reads every byte available
 * at that moment, logs the bytes in hex, appends them to receivedData and sets dataAvailable.
 * StopListening detaches the handler.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;

namespace ZenmeLio {
    class CommunicationManager
    {
        public bool ignoreAck { get; set; }
        public byte[] comBuffer { get; set; }
        public bool dataAvailable { get; set; }
        SerialPort comPort;
        public Queue<byte> receivedData = new Queue<byte>();

        public CommunicationManager(SerialPort port, bool ignoreAck)
        {
            dataAvailable = false;
            comPort = port;
            comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
            this.ignoreAck = ignoreAck;
        }

        private void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int count = comPort.BytesToRead;
            // comBuffer holds only the latest chunk, while receivedData keeps the whole stream.
            // Once dataAvailable is true it stays true, because nothing here resets it.
            comBuffer = new byte[count];
            comPort.Read(comBuffer, 0, count);

            Console.WriteLine("< " + Utils.ByteArrayToHexString(comBuffer));

            comBuffer.ToList().ForEach(b => receivedData.Enqueue(b));

            CheckIfDataIsCompleted();
        }

        private void CheckIfDataIsCompleted() {
            dataAvailable = true;
            Console.WriteLine("Data is complete " + dataAvailable);
        }

        public void StopListening() {
            // A new delegate for the same method and instance compares equal, so this removes the
            // handler added in the constructor.
            comPort.DataReceived -= new SerialDataReceivedEventHandler(comPort_DataReceived);
        }
    }
}
