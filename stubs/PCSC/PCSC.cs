// Stands in for the PC/SC smart-card library (namespaces PCSC and PCSC.Iso7816) that the Thai ID card
// reader (CarService.C's IDCard/ThaiIDCard.cs) calls. It serves one reader, "Stand-in ID card reader 0". Its card
// is a plain text file named by the environment variable THAI_IDCARD_FILE: one APDU exchange a line,
// the command and the card's response in hex separated by a space (spaces inside are not allowed),
// e.g. "00A4040008A000000054480001 9000"; blank lines and lines starting with # are skipped. While
// the file exists the card is in the reader; with the variable unset or no file there is no card.
// A command the file does not list is answered 6A82 (file or application not found).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace PCSC
{
    public enum SCardScope { System = 2 }
    public enum SCardShareMode { Shared = 2 }
    public enum SCardProtocol { Any = 3 }
    public enum SCardReaderDisposition { Leave = 0 }
    public enum SCardError : long
    {
        Success = 0,
        UnknownReader = 0x80100009,
        NoSmartcard = 0x8010000C,
        RemovedCard = 0x80100069,
    }

    public class SCardContext
    {
        internal const string ReaderName = "Stand-in ID card reader 0";

        // The card file, or null when there is no card.
        internal static string CardFile
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("THAI_IDCARD_FILE");
                return !string.IsNullOrEmpty(path) && File.Exists(path) ? path : null;
            }
        }

        public SCardError Establish(SCardScope scope)
        {
            return SCardError.Success;
        }

        public string[] GetReaders()
        {
            return new[] { ReaderName };
        }
    }

    public class SCardReader
    {
        private Dictionary<string, string> card;

        public SCardReader(SCardContext context)
        {
        }

        public SCardError Connect(string readerName, SCardShareMode mode, SCardProtocol preferredProtocol)
        {
            if (readerName != SCardContext.ReaderName)
                return SCardError.UnknownReader;
            string file = SCardContext.CardFile;
            if (file == null)
                return SCardError.NoSmartcard;
            card = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                string[] pair = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                card[pair[0]] = pair[1];
            }
            return SCardError.Success;
        }

        // Answers the command from the card file; receiveBuffer becomes the response (data and status word).
        public SCardError Transmit(byte[] sendBuffer, ref byte[] receiveBuffer)
        {
            if (card == null || SCardContext.CardFile == null)
                return SCardError.RemovedCard;
            string response;
            if (!card.TryGetValue(BitConverter.ToString(sendBuffer).Replace("-", ""), out response))
                response = "6A82";
            receiveBuffer = Enumerable.Range(0, response.Length / 2).Select(i => Convert.ToByte(response.Substring(i * 2, 2), 16)).ToArray();
            return SCardError.Success;
        }

        public SCardError Disconnect(SCardReaderDisposition disposition)
        {
            card = null;
            return SCardError.Success;
        }
    }

    public class CardStatusEventArgs : EventArgs
    {
        public string ReaderName { get; internal set; }
    }

    public delegate void CardInsertedEvent(object sender, CardStatusEventArgs e);
    public delegate void CardRemovedEvent(object sender, CardStatusEventArgs e);

    // Watches the reader on a background thread: the card file appearing is a card inserted (also when it is
    // there at Start), its going away a card removed.
    public class SCardMonitor
    {
        private volatile bool running;

        public event CardInsertedEvent CardInserted;
        public event CardRemovedEvent CardRemoved;

        public SCardMonitor(SCardContext context, SCardScope scope)
        {
        }

        public void Start(string readerName)
        {
            running = true;
            new Thread(() =>
            {
                bool present = false;
                while (running)
                {
                    if (present != (SCardContext.CardFile != null))
                    {
                        present = !present;
                        CardStatusEventArgs e = new CardStatusEventArgs { ReaderName = readerName };
                        if (present)
                            CardInserted?.Invoke(this, e);
                        else
                            CardRemoved?.Invoke(this, e);
                    }
                    Thread.Sleep(300);
                }
            }) { IsBackground = true }.Start();
        }

        public void Cancel()
        {
            running = false;
        }
    }
}

namespace PCSC.Iso7816
{
    public enum IsoCase { Case2Short = 1 }

    // A card's response: the data, then the status word SW1 SW2.
    public class ResponseApdu
    {
        private readonly byte[] response;

        public ResponseApdu(byte[] response, IsoCase isoCase, SCardProtocol protocol)
        {
            this.response = response;
        }

        public byte SW1 => response[response.Length - 2];
        public byte SW2 => response[response.Length - 1];

        public byte[] GetData()
        {
            return response.Take(response.Length - 2).ToArray();
        }
    }
}
