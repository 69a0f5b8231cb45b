/*
 * Contract for packet capture: set the size limit and output folder, check the driver and
 * interface, then call Capture and later Stop.
 */
using Common.Shark.Events;

namespace Common.Shark.Interface
{
    public interface ISharkPcap
    {
        public SharkPcapEvents Events { get; }
        public void SetMaxFileSize(long maxFileSize);
        public void SetOutputDirectory(string outputDirectory);
        public void CheckDriver();
        public void CheckInterface();
        public void Capture();

        public void Stop();
    }
}
