/*
 * Exception that ApiClient throws when the camera answers 422; its three constructors pass the
 * message and inner exception straight to Exception.
 */
using System;

namespace TelmelorCameraLibrary.Api.Client.Exceptions
{
    /// <summary>
    /// Wyjątek towarzyszący ApiClient
    /// </summary>
    public class ApiClientException: Exception
    {
        public ApiClientException():base() { }
        public ApiClientException(string message) : base(message) { }
        public ApiClientException(string message, System.Exception inner) : base(message, inner) { }
    }
}
