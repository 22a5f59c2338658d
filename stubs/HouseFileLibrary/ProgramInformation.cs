// Stand-in for the host program's house model (HouseFileLibrary): client, file and weather information of a house file.
using System;
using System.Collections.Generic;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public partial class ProgramInformation
    {
        public FileInformation File { get; set; } = new FileInformation();
        public Client Client { get; set; } = new Client();
        public Weather Weather { get; set; } = new Weather();
        public Justifications Justifications { get; set; } = new Justifications();
        public bool Mixed { get; set; }
        /// <summary>Free information lines (code "Info. 1" ... with their text).</summary>
        public List<CodeAndText> Information { get; set; } = new List<CodeAndText>();
    }

    public partial class FileInformation
    {
        public string Identification { get; set; }
        public string PreviousFileId { get; set; }
        public string ApplicationNumber { get; set; }
        public string HomeownerAuthorizationId { get; set; }
        public string EnteredBy { get; set; }
        /// <summary>Company of the energy advisor.</summary>
        public string Company { get; set; }
        public DateTime EvaluationDate { get; set; } = DateTime.Today;
        public HouseOwnerships Ownership { get; set; } = new HouseOwnerships();
        public string TaxNumber { get; set; }
        public string BuilderName { get; set; }
        public string UserTelephone { get; set; }
        public string UserExtension { get; set; }
        public string CompanyTelephone { get; set; }
        public string CompanyExtension { get; set; }
    }

    public partial class Client
    {
        public PersonName Name { get; set; } = new PersonName();
        public string Telephone { get; set; }
        public Address StreetAddress { get; set; } = new Address();
        public Address MailingAddress { get; set; } = new Address();
    }

    public partial class PersonName
    {
        public string First { get; set; }
        public string Last { get; set; }
    }

    public partial class Address
    {
        public string Street { get; set; }
        public string UnitNumber { get; set; }
        public CodeAndText City { get; set; } = new CodeAndText();
        /// <summary>Province or territory name, as ProvinceOrTerritory.GetByName reads it.</summary>
        public string ProvinceOrTerritory { get; set; }
        public string PostalCode { get; set; }
    }

    public partial class Weather
    {
        public decimal HeatingDegreeDay { get; set; }
        /// <summary>Weather library file name (e.g. Wth110.dir).</summary>
        public string Library { get; set; }
        public WeatherPlace RegionXml { get; set; } = new WeatherPlace();
        public WeatherPlace LocationXml { get; set; } = new WeatherPlace();
    }

    public partial class WeatherPlace
    {
        public string Code { get; set; }
        public string EnglishText { get; set; }
        public string FrenchText { get; set; }
    }

    public partial class Justifications
    {
        public bool NameplateEfficiency { get; set; }
        public bool CombustionTestEfficiency { get; set; }
        public bool HeatingCorrection { get; set; }
        public bool AchCorrection { get; set; }
        public bool TwoBlowerDoors { get; set; }
        public bool Over18Months { get; set; }
        public DatedJustification PossessionDate { get; set; } = new DatedJustification();
        public TextJustification HeatingVolumeDecrease { get; set; } = new TextJustification();
        public CorrectedInsulation CorrectedInsulation { get; set; } = new CorrectedInsulation();
        public TextJustification Other { get; set; } = new TextJustification();
    }

    public partial class TextJustification
    {
        public bool Selected { get; set; }
        public string Text { get; set; }
    }

    public partial class DatedJustification
    {
        public bool Selected { get; set; }
        public string Date { get; set; }
    }

    public partial class CorrectedInsulation
    {
        public TextJustification Ceilings { get; set; } = new TextJustification();
        public TextJustification Walls { get; set; } = new TextJustification();
        public TextJustification Basement { get; set; } = new TextJustification();
    }
}
