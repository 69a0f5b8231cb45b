/*
 * Abstract base for camera components. It keeps the connection settings given at construction in a
 * protected property that derived classes read, and offers async disposal that derived classes can
 * extend through the virtual Dispose.
 */
using Telmelor.CameraLibraryOnvif.Models;

namespace Telmelor.CameraLibraryOnvif.Components
{
    public abstract class BaseComponent :IAsyncDisposable
    {
        protected VisCameraParametrize _cameraParametrize { get; private set; }

        protected BaseComponent(VisCameraParametrize cameraParametrize) 
        {
            _cameraParametrize = cameraParametrize;
        }

        public async ValueTask DisposeAsync()
        {
            Dispose(false);
            GC.SuppressFinalize(this); // Anuluj powiadomienie
            await Task.CompletedTask;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
               _cameraParametrize = new VisCameraParametrize();
            }
        }
    }
}
