using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace EvnoMex
{
    /// <summary>The licence check: full functionality only with a registration code signed by the publisher for this tool and machine.</summary>
    public class Registration
    {
        // The publisher's public key; the private half is kept nowhere in this repository.
        const string _publicKey = "<RSAKeyValue><Modulus>qjKG1NfRxyyvYIVAAhHOHTudOjsdnxZjVERo8jXpcxxyOxDKI/KZIjkp1rYFslCmtwVQZK+ERe7UnjELvm5+8XcMSYWHV+wllwjgcCY0qQvrN7llHT9s6U56MdwEg7I/ocNtxR9Mq1UHD096KwLECUy1eKuH/yPWQAMqqHQcaK/uPzAgkEkhRdqVUxYyDRHmkN8SHUgy6l9OBMBV4kNeVAe3Tl1+G5T58VPS47eHxRvpNwjsVceBeUYaLKlpMmfcqd7OzcPZG4kqE7XaedVObCUSpJum2fb4ciccjhpZnoAI9WyniQo8md5lAhZUi9Ec0zPXNhRhWPn65FNTfYABgw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        public string[] ToolName;
        public string MacAddress;
        public string[] FilePath;
        public bool OkFullFunctionality;

        public Registration(string toolName)
        {
            ToolName = new string[] { toolName };
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
            MacAddress = nic == null ? "" : nic.GetPhysicalAddress().ToString();
        }

        /// <summary>The per-user folder of the author's tools, created when missing.</summary>
        public static string GetGartenixToolboxPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Gartenix");
            Directory.CreateDirectory(path);
            return path;
        }

        public void VerifyCodeInFile()
        {
            OkFullFunctionality = false;
            string fileName = Path.Combine(GetGartenixToolboxPath(), ToolName[0] + ".reg");
            if (!File.Exists(fileName)) return;
            try
            {
                byte[] signature = Convert.FromBase64String(File.ReadAllText(fileName).Trim());
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(_publicKey);
                    OkFullFunctionality = rsa.VerifyData(Encoding.UTF8.GetBytes(ToolName[0] + MacAddress), "SHA256", signature);
                }
            }
            catch
            {
                OkFullFunctionality = false; // not a code
            }
        }
    }
}
