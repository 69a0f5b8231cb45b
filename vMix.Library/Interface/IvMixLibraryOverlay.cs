namespace vMix.Library.Interface
{
    public interface IvMixLibraryOverlay
    {
        /// <summary>
        /// Puts vMix input number <paramref name="overlay"/> into overlay 1; throws when vMix
        /// cannot be reached or refuses the call.
        /// </summary>
        Task SetCurrentOverlay(int overlay);
    }
}
