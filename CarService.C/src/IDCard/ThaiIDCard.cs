using System;
using System.Linq;
using System.Text;
using PCSC;
using PCSC.Iso7816;

namespace IDCard
{
  /// <summary>
  /// Reads a Thai national ID card through a PC/SC reader and watches the reader for cards going in
  /// and out. The events come on the monitor's thread.
  /// </summary>
  public class ThaiIDCard
  {
    // The card's Thai text is TIS-620 (code page 874), one byte a character.
    private static readonly Encoding TIS620 = Encoding.GetEncoding(874);
    private readonly IAPDU_THAILAND_IDCARD apdu = new APDU_THAILAND_IDCARD();
    private SCardContext _context;
    private SCardMonitor _monitor;

    public event handleCardInserted eventCardInserted;
    public event handleCardRemoved eventCardRemoved;
    public event handlePhotoProgress eventPhotoProgress;

    private SCardContext Context
    {
      get
      {
        if (_context == null)
        {
          _context = new SCardContext();
          _context.Establish(SCardScope.System);
        }
        return _context;
      }
    }

    /// <summary>The readers connected, or null when there is none.</summary>
    public string[] GetReaders()
    {
      string[] readers = Context.GetReaders();
      return readers == null || readers.Length == 0 ? null : readers;
    }

    /// <summary>Watches the reader: a card put in is read whole and handed to eventCardInserted.</summary>
    public void MonitorStart(string readerName)
    {
      MonitorStop();
      _monitor = new SCardMonitor(Context, SCardScope.System);
      _monitor.CardInserted += (sender, e) =>
      {
        Personal personal = ReadAll(e.ReaderName);
        if (personal != null && eventCardInserted != null)
          eventCardInserted(personal);
      };
      _monitor.CardRemoved += (sender, e) =>
      {
        if (eventCardRemoved != null)
          eventCardRemoved();
      };
      _monitor.Start(readerName);
    }

    public void MonitorStop()
    {
      if (_monitor != null)
        _monitor.Cancel();
      _monitor = null;
    }

    /// <summary>Reads the card in the reader; null when there is no card or it could not be read.</summary>
    public Personal ReadAll(string readerName, bool withPhoto = true)
    {
      SCardReader reader = new SCardReader(Context);
      if (reader.Connect(readerName, SCardShareMode.Shared, SCardProtocol.Any) != SCardError.Success)
        return null;
      try
      {
        Transmit(reader, apdu.APDU_SELECT(apdu.AID_MOI));
        Personal personal = new Personal();
        personal.CitizenID = Text(reader, apdu.EF_CID);

        // Thai name (100), English name (100), birth date (8), sex (1); names are title#first#middle#last.
        string info = Text(reader, apdu.EF_PERSON_INFO);
        string[] thai = info.Substring(0, 100).Split('#'), english = info.Substring(100, 100).Split('#');
        personal.ThaiTitle = thai[0].Trim();
        personal.ThaiFirstName = thai[1].Trim();
        personal.ThaiMiddleName = thai[2].Trim();
        personal.ThaiLastName = thai[3].Trim();
        personal.EnglishTitle = english[0].Trim();
        personal.EnglishFirstName = english[1].Trim();
        personal.EnglishMiddleName = english[2].Trim();
        personal.EnglishLastName = english[3].Trim();
        personal.Birthday = BuddhistDate(info.Substring(200, 8));
        personal.Sex = info.Substring(208, 1);

        // house no#moo#trok#soi#road#tambon#amphoe#province
        string[] address = Text(reader, apdu.EF_ADDRESS).Split('#').Select(s => s.Trim()).ToArray();
        personal.HouseNo = address[0];
        personal.Moo = address[1];
        personal.Trok = address[2];
        personal.Soi = address[3];
        personal.Road = address[4];
        personal.Tambon = address[5];
        personal.Amphoe = address[6];
        personal.Province = address[7];

        string dates = Text(reader, apdu.EF_CARD_ISSUE_EXPIRE);
        personal.IssueDate = BuddhistDate(dates.Substring(0, 8));
        personal.ExpireDate = BuddhistDate(dates.Substring(8, 8));
        personal.Issuer = Text(reader, apdu.EF_CARD_ISSUER);

        if (withPhoto)
        {
          byte[][] parts = apdu.EF_CARD_PHOTO;
          byte[] photo = new byte[0];
          for (int i = 0; i < parts.Length; i++)
          {
            photo = photo.Concat(Transmit(reader, parts[i])).ToArray();
            if (eventPhotoProgress != null)
              eventPhotoProgress(i + 1, parts.Length);
          }
          personal.Photo = photo;
        }
        return personal;
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
        return null;
      }
      finally
      {
        reader.Disconnect(SCardReaderDisposition.Leave);
      }
    }

    // Sends one command and returns the data; a 61xx answer means xx bytes wait for GET RESPONSE.
    private byte[] Transmit(SCardReader reader, byte[] command)
    {
      byte[] received = new byte[258];
      SCardError error = reader.Transmit(command, ref received);
      if (error != SCardError.Success)
        throw new InvalidOperationException("ID card: " + error);
      ResponseApdu response = new ResponseApdu(received, IsoCase.Case2Short, SCardProtocol.Any);
      if (response.SW1 == 0x61)
        return Transmit(reader, apdu.APDU_GET_RESPONSE().Concat(new[] { response.SW2 }).ToArray());
      if (response.SW1 != 0x90)
        throw new InvalidOperationException("ID card: status " + response.SW1.ToString("X2") + response.SW2.ToString("X2"));
      return response.GetData();
    }

    private string Text(SCardReader reader, byte[] command)
    {
      return TIS620.GetString(Transmit(reader, command)).TrimEnd(' ', '\0');
    }

    // yyyyMMdd in the Buddhist era; an unknown month or day is 00, a card for life expires 99999999.
    private static DateTime BuddhistDate(string text)
    {
      int year = int.Parse(text.Substring(0, 4)), month = int.Parse(text.Substring(4, 2)), day = int.Parse(text.Substring(6, 2));
      if (year == 9999)
        return DateTime.MaxValue.Date;
      return new DateTime(year - 543, Math.Max(month, 1), Math.Max(day, 1));
    }
  }

  /// <summary>
  /// The Thai ID card's commands: its applet, and READ BINARY (80 B0, offset, 02 00, length) of each field.
  /// </summary>
  internal class APDU_THAILAND_IDCARD : IAPDU_THAILAND_IDCARD
  {
    public byte[] APDU_GET_RESPONSE() { return new byte[] { 0x00, 0xC0, 0x00, 0x00 }; }
    public byte[] AID_MOI { get; set; } = { 0xA0, 0x00, 0x00, 0x00, 0x54, 0x48, 0x00, 0x01 };
    public byte[] APDU_SELECT(byte[] AID) { return new byte[] { 0x00, 0xA4, 0x04, 0x00, (byte)AID.Length }.Concat(AID).ToArray(); }
    public byte[] EF_CID { get; set; } = ReadBinary(0x0004, 0x0D);
    public byte[] EF_PERSON_INFO { get; set; } = ReadBinary(0x0011, 0xD1);
    public byte[] EF_ADDRESS { get; set; } = ReadBinary(0x1579, 0x64);
    public byte[] EF_CARD_ISSUE_EXPIRE { get; set; } = ReadBinary(0x0167, 0x10);
    public byte[] EF_CARD_ISSUER { get; set; } = ReadBinary(0x00F6, 0x64);
    // 20 chunks of 255 bytes from offset 017B.
    public byte[][] EF_CARD_PHOTO { get; set; } = Enumerable.Range(0, 20).Select(i => ReadBinary(0x017B + i * 0xFF, 0xFF)).ToArray();

    private static byte[] ReadBinary(int offset, byte length)
    {
      return new byte[] { 0x80, 0xB0, (byte)(offset >> 8), (byte)offset, 0x02, 0x00, length };
    }
  }
}
