/*
 * Captures packets from one physical adapter into rolling .pcap files. Capture first asks WMI
 * whether the npcap driver is present, then picks the first up, non-virtual adapter of the
 * configured type and matches it to a pcap device by description. Device setup and StartCapture
 * run on a background task. Each arriving packet goes to the current file, and when that file
 * passes the size limit a new time-stamped file is opened and the oldest file may be deleted to
 * free disk space. CheckDriver and CheckInterface report failures through Events, and Stop ends
 * the capture.
 */
using Common.Shark.Events;
using Common.Shark.Events.Args;
using Common.Shark.Interface;
using SharpPcap;
using SharpPcap.LibPcap;
using System;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Collections;
using System.Threading.Tasks;
using System.Linq;
using PacketDotNet;


namespace Common.Shark
{
    public class SharkPcap : ISharkPcap
    {
        private SharkPcapEvents _events = new SharkPcapEvents();
        /// <summary>
        /// The setter replaces null with a fresh instance, so Events is never null and the Check
        /// methods raise on it without a guard.
        /// </summary>
        public SharkPcapEvents Events { get { return _events; } set { if (value == null) _events = new SharkPcapEvents(); else _events = value; } }
        private string OutputDirectory = string.Empty;
        private string FullPath = string.Empty;
        /// <summary>
        /// Limit in bytes: the default is 10,485,760 (10 MiB), and a file rolls over on the first
        /// write that leaves it larger than this.
        /// </summary>
        private long maxFileSies = 1024 * 1024 * 10;
        private string BaseAddress = string.Empty;
        /// <summary>
        /// Only adapters of exactly this type are considered in InternalCheckInterface and
        /// GetDevice.
        /// </summary>
        private NetworkInterfaceType ConnectedInterface = NetworkInterfaceType.Ethernet;
        public SharkPcap(string baseAddress, NetworkInterfaceType connectedInterface)
        {
            BaseAddress = baseAddress;
            ConnectedInterface = connectedInterface;
        }

        public void SetMaxFileSize(long maxFileSize)
        {
            maxFileSies = maxFileSize;
        }

        public void SetOutputDirectory(string outputDirectory)
        {
            OutputDirectory = outputDirectory;
        }

        LibPcapLiveDevice? device = null;
        public void Capture()
        {
            // Capture goes ahead only when the driver is found and a matching adapter exists;
            // neither failure raises an event here, unlike CheckDriver and CheckInterface.
            if (!InternalCheckInstaledDriver()) { }

            else
            {
                if (!InternalCheckInterface())
                {
                    return;
                }
                device = GetDevice();
                // Returns at once, because opening the device and the file happens on a
                // thread-pool task.
                InternalCapture();
            }
        }

        /// <summary>
        /// Set only once the capture task has run its setup, and replaced on every rollover.
        /// </summary>
        CaptureFileWriterDevice? captureFileWriter = null;
        private void InternalCapture()
        {
            Task.Run(() =>
            {
                if (device == null) return;
                // No mode flags are given, so the adapter is not opened in promiscuous mode.
                device.Open(DeviceModes.None, 1000); //read timeout 1000ms
                device.OnPacketArrival += Device_OnPacketArrival;
                if (!string.IsNullOrEmpty(OutputDirectory))
                {
                    if (!Directory.Exists(OutputDirectory))
                    {
                        Directory.CreateDirectory(OutputDirectory);
                    }
                    var fileName = FullPath;
                    FullPath = OutputDirectory;
                    if (!FullPath.EndsWith(Path.DirectorySeparatorChar))
                        FullPath += Path.DirectorySeparatorChar;

                    FullPath += fileName;
                }
                PredictLogFileName();
                captureFileWriter = new CaptureFileWriterDevice(FullPath, FileMode.Open);
                // Opening with the live device gives the file the same link-layer type as the
                // capture.
                captureFileWriter.Open(device);
                // From here the device's capture thread calls Device_OnPacketArrival once for each
                // packet.
                device.StartCapture();
            });
        }

        /// <summary>
        /// Uses a WMI query, so it works only on Windows; any driver row named npcap counts as
        /// installed.
        /// </summary>
        private bool InternalCheckInstaledDriver()
        {
            SelectQuery selectQuery = new SelectQuery("Win32_SystemDriver");
            selectQuery.Condition = "Name = 'npcap'";
            ManagementObjectSearcher mgmtObjSearcher = new ManagementObjectSearcher(selectQuery);
            ManagementObjectCollection resultObj = mgmtObjSearcher.Get();

            if (resultObj.Count == 0)
            {
                return false;
            }
            else
                return true;
        }

        private bool InternalCheckInterface()
        {
            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            // The first adapter of that type that is up, excluding loopback, tunnel, vEthernet and
            // adapters described as virtual; when there is none, there is no interface to capture.
            NetworkInterface? activeAdapter = networkInterfaces
                .FirstOrDefault(x => x.NetworkInterfaceType != NetworkInterfaceType.Loopback && x.NetworkInterfaceType != NetworkInterfaceType.Tunnel && x.NetworkInterfaceType == ConnectedInterface && x.OperationalStatus == OperationalStatus.Up && !x.Name.StartsWith("vEthernet") &&
                                              !x.Description.Contains("Virtual") &&
                                              !x.Description.Contains("virtual"));
            if (activeAdapter == null) return false;
            var devices = CaptureDeviceList.Instance;
            // The match is on exact description text, so the chosen adapter must appear in the
            // pcap device list under the same description.
            if (!devices.Any(x => x.Description.Equals(activeAdapter.Description)))
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Names the file from local time without zero padding, so 9:05:07 gives a name ending
        /// _9_5_7.pcap, and two calls in the same second give the same name. When an output
        /// directory is set, it is created if missing and put in front of the name, with a
        /// separator added only if absent.
        /// </summary>
        private void PredictLogFileName()
        {
            DateTime now = DateTime.Now;
            FullPath = now.Date.ToString("yyyy-MM-dd") + "_" + now.Hour + "_" + now.Minute + "_" + now.Second + ".pcap";
            if (!string.IsNullOrEmpty(OutputDirectory))
            {
                if (!Directory.Exists(OutputDirectory))
                {
                    Directory.CreateDirectory(OutputDirectory);
                }
                var fileName = FullPath;
                FullPath = OutputDirectory;
                if (!FullPath.EndsWith(Path.DirectorySeparatorChar))
                    FullPath += Path.DirectorySeparatorChar;

                FullPath += fileName;
            }
        }

        /// <summary>
        /// Calls InternalCheckInterface first, so the First below always has a matching adapter to
        /// find.
        /// </summary>
        private LibPcapLiveDevice? GetDevice()
        {
            if (!InternalCheckInterface()) return null;
            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            NetworkInterface activeAdapter = networkInterfaces
                .First(x => x.NetworkInterfaceType != NetworkInterfaceType.Loopback && x.NetworkInterfaceType != NetworkInterfaceType.Tunnel && x.NetworkInterfaceType == ConnectedInterface && x.OperationalStatus == OperationalStatus.Up && !x.Name.StartsWith("vEthernet") &&
                                              !x.Description.Contains("Virtual") &&
                                              !x.Description.Contains("virtual"));
            var devices = CaptureDeviceList.Instance;
            // Single throws when zero or several pcap devices share the description; the position
            // found in CaptureDeviceList is then used in LibPcapLiveDeviceList, so both lists must
            // keep devices in the same order.
            int index = devices.Select((device, index) => new { device, index }).Single(x => x.device.Description.Equals(activeAdapter.Description)).index;
            return LibPcapLiveDeviceList.Instance[index];
        }

        /// <summary>
        /// Does nothing until the capture task has set both the device and the writer, and stops
        /// the capture before closing the file.
        /// </summary>
        public void Stop()
        {
            if (device == null) return;
            if (captureFileWriter == null) return;
            device.StopCapture();
            captureFileWriter.Close();


        }
        /// <summary>
        /// Each packet is appended to the current file, and then the file's length is read back
        /// from disk to decide whether to roll over.
        /// </summary>
        private void Device_OnPacketArrival(object sender, PacketCapture e)
        {
            var rawPacket = e.GetPacket();

            //Write the captured data to file
            captureFileWriter.Write(rawPacket);


            FileInfo fileInfo = new FileInfo(FullPath);
            // Checked after every write; once over the limit, the file is closed and the capture,
            // which goes on here on its own thread, writes on into a freshly named file.
            if (fileInfo.Length > maxFileSies)
            {
                // Runs on its own task, so the rollover below does not wait for the disk check.
                CheckDriveCapacity();
                captureFileWriter.Close();
                PredictLogFileName();
                captureFileWriter = new CaptureFileWriterDevice(FullPath, FileMode.Open);
                captureFileWriter.Open(device);
            }

        }

        /// <summary>
        /// Frees at most one file per call. The free fraction is available bytes over total size,
        /// so 100 GB free of 500 GB gives 0.2, which is below 0.3. In that case the least recently
        /// written file in the capture folder is deleted, unless it is the current file. Any
        /// exception is swallowed.
        /// </summary>
        private void CheckDriveCapacity()
        {
            Task.Run(() =>
            {
                try
                {
                    FileInfo file = new FileInfo(FullPath);
                    DriveInfo drive = new DriveInfo(file.Directory.Root.FullName);
                    double freePercentage = (double)drive.AvailableFreeSpace / drive.TotalSize;
                    if (freePercentage < 0.3)
                    {
                        DirectoryInfo directory = new DirectoryInfo(Path.GetDirectoryName(FullPath));
                        FileInfo oldestFile = directory.GetFiles().OrderBy(x => x.LastWriteTime).First();
                        if (oldestFile.FullName != FullPath)
                            oldestFile.Delete();
                    }
                }
                catch { }
            });
        }


        private bool IsInSubnetMask(string ipAddress, string subnetMask)
        {
            IPAddress address = IPAddress.Parse(ipAddress);
            int prefixLength = subnetMask.IndexOf("/");
            if (prefixLength == -1)
                throw new NotSupportedException("Only SubNetMasks with a given prefix length are supported.");
            IPAddress network = IPAddress.Parse(subnetMask.Substring(0, prefixLength));

            if (network.AddressFamily != address.AddressFamily)
                return false;


            int length = int.Parse(subnetMask.Substring(prefixLength + 1));
            if (length == 0)
                return true;

            if (length < 0)
                throw new NotSupportedException("A Subnetmask should not be less than 0.");

            if (network.AddressFamily == AddressFamily.InterNetwork)
            {
                // if we are in IPv4 space (32 bits)
                uint mask = uint.MaxValue << (32 - length);
                uint uNetwork = BitConverter.ToUInt32(network.GetAddressBytes().Reverse().ToArray(), 0);
                uint uAddress = BitConverter.ToUInt32(address.GetAddressBytes().Reverse().ToArray(), 0);
                return ((uAddress & mask) == (uNetwork & mask));
            }
            else
            {
                if (network.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    // After the reversal the highest BitArray index is the first address bit, so
                    // the loop below compares the leading prefix bits. Here baSubnetMask holds the
                    // network and baNetwork the tested address.
                    BitArray baSubnetMask = new BitArray(network.GetAddressBytes().Reverse().ToArray());
                    BitArray baNetwork = new BitArray(address.GetAddressBytes().Reverse().ToArray());
                    int lastIndex = baNetwork.Length;

                    if (baSubnetMask.Length != baNetwork.Length)
                        throw new ArgumentException("Length of IP Address and Subnet Mask do not match.");


                    for (int i = lastIndex - 1; i >= (lastIndex - length); i--)
                        if (baNetwork[i] != baSubnetMask[i])
                            return false;

                    return true;
                }
            }

            return false;
        }

        public void CheckDriver()
        {
            if (!InternalCheckInstaledDriver())
            {
                // Raised synchronously, and only when the driver is missing.
                Events.HandlerNoPcapDriver(this, new NoPcapDriverArgs());
            }

        }

        public void CheckInterface()
        {
            if (InternalCheckInterface())
            {
            }
            else
                Events.HandlerNoInterfaceFind(this, new NoInterfaceFindArgs(CaptureDeviceList.Instance.Select(x => x.Description).ToList()));
        }
    }
}
