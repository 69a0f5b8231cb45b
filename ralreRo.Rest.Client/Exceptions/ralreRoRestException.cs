/*
 * Exception for failed REST calls that can carry the posted form content, the HTTP response and
 * the raw reply text. ToString joins whichever of these is set into one line, in this order:
 * message, request method and URI, masked form query, status code and raw return. Null or empty
 * parts are skipped.
 */
using System.Text;

namespace ralreRo.Rest.Client.Exceptions
{
    public class ralreRoRestException : Exception
    {
        /// <summary>
        /// Only the constructors that take form content, response and raw text set these three
        /// properties; the other constructors leave them null despite the non-nullable types.
        /// </summary>
        public FormUrlEncodedContent FormContent { get; }
        public HttpResponseMessage Response { get; }
        public string Raw { get; }
        public ralreRoRestException()
        {
        }

        public ralreRoRestException(string message)
    : base(message)
        {
        }

        public ralreRoRestException(string message, FormUrlEncodedContent? formContent = null, HttpResponseMessage? response = null,
            string? raw = null)
            : base(message)
        {
            FormContent = formContent;
            Response = response;
            Raw = raw;
        }


        public ralreRoRestException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public ralreRoRestException(string message, Exception innerException, FormUrlEncodedContent? formContent = null, HttpResponseMessage? response = null, string? raw = null)
            : base(message, innerException)
        {
            FormContent = formContent;
            Response = response;
            Raw = raw;
        }

        public override string ToString()
        {
            StringBuilder Sb = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(Message))
            {
                Sb.Append(Message);
            }

            if (Response != null)
            {
                Sb.Append($", Uri: [{Response?.RequestMessage?.Method.Method}]" +
                    $"{Response?.RequestMessage?.RequestUri}");
            }

            if (FormContent != null)
            {
                // Reads the form content synchronously; it must still be readable when ToString
                // runs. The code is masked as in the trace lines.
                Sb.Append($"?{ralreRoApi.ReadMaskedQuery(FormContent).GetAwaiter().GetResult()}");
            }

            // The status code comes after the form query, so the query reads as a continuation of
            // the URI.
            if (Response != null)
            {
                Sb.Append($", Status code: [{Response?.StatusCode}]");
            }

            // Raw is skipped only when null or empty, so whitespace-only text is still appended,
            // unlike Message.
            if (!string.IsNullOrEmpty(Raw))
            {
                Sb.Append($" Return: {Raw}");
            }

            return Sb.ToString();
        }
    }
}
