namespace TelmelorCameraLibrary.Api.Parser.Interface
{
    /// <summary>
    /// Every overload builds one string: the endpoint, then one to three values in argument order,
    /// each prefixed by '&amp;'. For a non-negative value, the int and string overloads give equal
    /// results, e.g. Get(e, 5) equals Get(e, "5"). Nothing is validated, so an empty value still
    /// adds its '&amp;'.
    /// </summary>
    internal interface IEndpointParser
    {
        /// <summary>
        /// Zlicz endpointa
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="param1"></param>
        /// <returns></returns>
        string Get(string endpoint, string param1);

        /// <summary>
        /// Zlicz endpointa
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <returns></returns>
        string Get(string endpoint, string param1, string param2);

        /// <summary>
        /// Zlicz endpointa
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <param name="param3"></param>
        /// <returns></returns>
        string Get(string endpoint, string param1, string param2, string param3);

        /// <summary>
        /// Zlicz endpointa
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="param1"></param>
        /// <returns></returns>
        string Get(string endpoint, int param1);

        /// <summary>
        /// Zlicz endpointa
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <returns></returns>
        string Get(string endpoint, int param1, int param2);

        /// <summary>
        /// Zlicz endpointa
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <param name="param3"></param>
        /// <returns></returns>
        string Get(string endpoint, int param1, int param2, int param3);

    }
}
