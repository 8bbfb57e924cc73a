/*
 * Loads countries from InverterSelector at construction. GetTranslatedCountries renames them from
 * a code file and sorts the same list in place.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using QuareTix.DB;
using QuareTix.PVSOL.Configuration;
using InverterSelection;

namespace QuareTix.Source.Deklarationen
{
	public class CountriesPresenter
	{
		public CountriesPresenter()
		{
			this.Countries = InverterSelector.Instance.GetCountries();
		}

		public List<ICountry> Countries { get; private set; }

		public List<ICountry> GetTranslatedCountries()
		{
			var countryCodes = this.ReadCountryCodes(ConfigInfo.CountryCodePath);

			foreach (var country in this.Countries)
			{
				for (int i = 0; i <= countryCodes.Count - 1; i++)
				{
					// A line "XYZ Name" gives the code "XYZ", and index 4 onward gives the name
					// "Name". Lines shorter than four characters make Substring throw.
					var isoCode = countryCodes[i].ToString().Substring(0, 3);
					if (country.IsoCode == isoCode)
					{
						var name = countryCodes[i].ToString();
						country.Name = name.Substring(4, name.Length - 4);
						// Only the first matching line is used. Countries with no match keep their
						// name.
						break;
					}
				}
			}
			this.Countries.Sort();
			return this.Countries;
		}

		private ArrayList ReadCountryCodes(string path)
		{
			ArrayList countryCodes = new ArrayList();
			StreamReader sr = new StreamReader(path);
			// Peek returns -1 at end of stream, so every line is read.
			while (sr.Peek() > -1)
			{
				countryCodes.Add(sr.ReadLine());
			}
			sr.Close();
			return countryCodes;
		}
	}
}
