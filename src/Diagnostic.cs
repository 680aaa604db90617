/*
 * Pairs a raw diagnostic byte array with its capture time and renders single bytes from it as hex
 * text, with ToString joining the timestamp to byte 2.
 */
using System;

namespace lanleLin
{
    class Diagnostic
    {
        public byte[] diag { get; set; }
        public DateTime timestamp { get; set; }

        public Diagnostic(byte[] diag, DateTime timestamp)
        {
            this.diag = diag;
            this.timestamp = timestamp;
        }

        public string getAddress()
        {
            // Hex "X" has no padding, so 0x0A gives "A"; arrays under three bytes throw
            // IndexOutOfRangeException.
            return diag[2].ToString("X");
        }

        public string getMode()
        {
            return diag[0].ToString("X");
        }

        public override string ToString()
        {
            return timestamp + " - " + getAddress();
        }
    }
}
