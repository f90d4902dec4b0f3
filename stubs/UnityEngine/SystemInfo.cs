// Stand-in for UnityEngine.SystemInfo: what this machine is; there is no graphics device.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string operatingSystem => RuntimeInformation.OSDescription;
        public static string processorType => RuntimeInformation.ProcessArchitecture + " x" + Environment.ProcessorCount;
        public static string graphicsDeviceName => "none";
        public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
        public static int graphicsShaderLevel => 0;

        /// <summary>The device's id: made once and kept in the device's data folder.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                string file = System.IO.Path.Combine(Application.persistentDataPath, "device-id");
                if (!System.IO.File.Exists(file)) System.IO.File.WriteAllText(file, Guid.NewGuid().ToString("N"));
                return System.IO.File.ReadAllText(file);
            }
        }
    }
}
