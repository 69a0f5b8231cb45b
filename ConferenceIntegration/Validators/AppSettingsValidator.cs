/*
 * Validates an AppSetting with FluentValidation. Both remote addresses must be non-empty and must
 * match regular expressions. The token and the device IP must be present, and the IP must be a
 * four-part IPv4 address. The control unit model must be a defined value of its enum. Failures
 * carry Polish messages for display.
 */
using ConferenceIntegration.Models.Setting;
using FluentValidation;
using System.Net;
using Telmelor.Library.Models;

namespace ConferenceIntegration.Validators
{
    internal class AppSettingsValidator : AbstractValidator<AppSetting>
    {
        /// <summary>
        /// Accepts http or https, an optional one-label prefix, then a fixed host or four
        /// dot-separated groups of 1 to 3 digits, then a path ending in xml/v3/. The pattern has no
        /// anchors, so the match may sit anywhere in the value.
        /// </summary>
        const string ralreRoUrlPattern = @"https?://(?:[a-zA-Z0-9-]+\.)?(?:ssl\.ralrero\.example|\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3})(?:/[a-zA-Z0-9-._~:/?#[\]@!$&'()*+,;=]*)?xml/v3/";
        const string ralreRoWebSocketPattern = @"https?://(?:[a-zA-Z0-9-]+\.)?(?:com\.ralrero\.example|\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3})";

        public AppSettingsValidator()
        {
            base.RuleFor(setting => setting.RalreroURL)
                   .NotEmpty()
                   .WithMessage("Adres api ralreRo nie może być pusty")
                   .Matches(ralreRoUrlPattern)
                   .WithMessage("Adres api ralreRo jest nieprawidłowy");

            base.RuleFor(setting => setting.RalreroWebsocket)
                .NotEmpty()
                .WithMessage("Adres ralreRo WebSocket nie może być pusty")
                .Matches(ralreRoWebSocketPattern)
                .WithMessage("Adres ralreRo websocket jest nirpawidłowy");

            base.RuleFor(setting => setting.Token)
                .NotEmpty()
                .WithMessage("Token (Licencja) nie może być pusty");

            base.RuleFor(setting => setting.IpAddress)
                .NotEmpty()
                .WithMessage("Adress IP Urządzenia nie może być pusty")
                .Must(ValidateIp)
                .WithMessage("Adres IP Urządzenia jest błędny");

            base.RuleFor(setting => setting.ControlUnitModel)
                .IsInEnum()
                .WithMessage("Nieznany typ urządzenia");
        }

        public static bool ValidateIp(string ipString)
        {
            if (ipString == null || ipString.Count(c => c == '.') != 3) return false;
            return IPAddress.TryParse(ipString, out _);
        }
    }
}
