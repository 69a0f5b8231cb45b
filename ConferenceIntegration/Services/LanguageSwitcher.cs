/*
 * Reads UI strings from WPF application resources and changes the UI language by merging a XAML
 * string dictionary, chosen by the culture's two-letter ISO code, into those resources.
 */
using ConferenceIntegration.Models.Global;
using ConferenceIntegration.Services.Interfaces;
using Microsoft.Extensions.Logging;
using System;
using System.Globalization;
using System.Windows;

namespace ConferenceIntegration.Services
{
	internal class LanguageSwitcher : ILanguageSwitcher
	{
		private readonly ILogger<LanguageSwitcher> _logger;
		private readonly MainModel _mainModel;

		public LanguageSwitcher(ILogger<LanguageSwitcher> logger, MainModel mainModel)
		{
			_logger = logger;
			_mainModel = mainModel;
		}

		public string GetTransalte(string key)
		{
			try
			{
				// The indexer also searches merged dictionaries, so results reflect earlier
				// SwitchLanguage calls; a missing key or non-string resource returns an empty
				// string.
				return Application.Current.Resources[key] as string ?? string.Empty;
			}
			catch (Exception exp)
			{
				_logger.LogError(exp, "Cannot get translate for " + key);
				return string.Empty;
			}
		}

		public void SwitchLanguage(CultureInfo cultureInfo)
		{
			try
			{
				_logger.LogInformation("Request change language to: {0}", cultureInfo.TwoLetterISOLanguageName);

				var dict = new ResourceDictionary();

				// Only "en" and "de" have their own files; any other code, for example "fr", falls
				// back to the pl dictionary.
				switch (cultureInfo.TwoLetterISOLanguageName.ToLowerInvariant())
				{
					case "en":
						dict.Source = new Uri("..\\I18n\\StringResources.en.xaml", UriKind.Relative);
						break;
					case "de":
						dict.Source = new Uri("..\\I18n\\StringResources.de.xaml", UriKind.Relative);
						break;
					default:
						dict.Source = new Uri("..\\I18n\\StringResources.pl.xaml", UriKind.Relative);
						break;
				}

				// The new dictionary is added and earlier ones are kept; lookups check the most
				// recently added first, so the latest language wins for the keys it defines.
				Application.Current.Resources.MergedDictionaries.Add(dict);
				_logger.LogInformation("Logger successfully changed to: {0}", cultureInfo.TwoLetterISOLanguageName);
			}
			catch (Exception exception)
			{
				_logger.LogError(exception, "Something went wrong during change language");
				// On failure the resources are left as they were before this call, and the user is
				// told through a message box.
				MessageBox.Show("Cannot change language to " + cultureInfo.TwoLetterISOLanguageName, "Error");
			}
		}
	}
}
