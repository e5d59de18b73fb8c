using System;

namespace IDCard
{
  /// <summary>
  /// The holder's data read from a Thai national ID card; the texts are as the card has them.
  /// </summary>
  public class Personal
  {
    public string CitizenID { get; set; }

    public string ThaiTitle { get; set; }
    public string ThaiFirstName { get; set; }
    public string ThaiMiddleName { get; set; }
    public string ThaiLastName { get; set; }
    public string EnglishTitle { get; set; }
    public string EnglishFirstName { get; set; }
    public string EnglishMiddleName { get; set; }
    public string EnglishLastName { get; set; }

    public DateTime Birthday { get; set; }
    /// <summary>"1" male, "2" female.</summary>
    public string Sex { get; set; }

    public string HouseNo { get; set; }
    /// <summary>With its word, e.g. "หมู่ที่ 5"; so are Trok, Soi, Road, Tambon, Amphoe and Province.</summary>
    public string Moo { get; set; }
    public string Trok { get; set; }
    public string Soi { get; set; }
    public string Road { get; set; }
    public string Tambon { get; set; }
    public string Amphoe { get; set; }
    public string Province { get; set; }

    public DateTime IssueDate { get; set; }
    /// <summary>DateTime.MaxValue.Date for a card that never expires.</summary>
    public DateTime ExpireDate { get; set; }
    public string Issuer { get; set; }
    /// <summary>The JPEG photo.</summary>
    public byte[] Photo { get; set; }

    /// <summary>"นายสมชาย ใจดี": title and first name are written together.</summary>
    public string ThaiName
    {
      get { return Join(ThaiTitle + ThaiFirstName, ThaiMiddleName, ThaiLastName); }
    }

    /// <summary>House number to tambon; Amphoe and Province are kept apart.</summary>
    public string Address
    {
      get { return Join(HouseNo, Moo, Trok, Soi, Road, Tambon); }
    }

    private static string Join(params string[] parts)
    {
      return string.Join(" ", Array.FindAll(parts, p => !string.IsNullOrEmpty(p)));
    }
  }
}
