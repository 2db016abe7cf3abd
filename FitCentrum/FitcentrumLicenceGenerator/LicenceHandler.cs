/*
 * Checks a licence code tied to the current machine. A fingerprint is built from the processor and
 * motherboard identifiers read through WMI, hashed with MD5 and cut to twelve hex characters. That
 * string is the Triple DES key used both to encrypt a payload prefixed with a VALID marker and to
 * decrypt it again. getLicenceInformation decrypts a code, splits it on '|' and maps its fields
 * and expiry date to a CodeResult. It falls back to demo values when the marker is missing or any
 * step throws.
 */
using System;
using System.Linq;
using System.Text;
using System.Management;
using System.Security.Cryptography;

namespace FitcentrumLicenceGenerator
{
    class LicenceHandler
    {
        public enum CodeResult
        {
            OK = 0,
            LicenceExpired = 1,
            LicenceExpiredSoon = 2,
            DemoMode = 3
        };

        public struct LicenceResult
        {
            public string Company;
            public string Ico;
            public DateTime ExpirationDate;
            public CodeResult Result;

            public LicenceResult(string aCompanyName, string aIco, DateTime aExpiration, CodeResult aResult)
            {
                Company = aCompanyName;
                Ico = aIco;
                ExpirationDate = aExpiration;
                Result = aResult;
            }
        }

        private string getProcessorHwId()
        {
            ManagementObjectCollection mbsList = null;
            ManagementObjectSearcher mbs = new ManagementObjectSearcher("Select * From Win32_processor");
            mbsList = mbs.Get();
            string id = "";
            foreach (ManagementObject mo in mbsList)
            {
                // With several processors the loop keeps the last ProcessorID. An empty result
                // becomes "xx".
                id = mo["ProcessorID"].ToString();
            }
            if ((id == null) || (id == ""))
            {
                return "xx";
            }
            return id;
        }

        private string getMotherboardHwId()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                     "SELECT * FROM Win32_BaseBoard");
            ManagementObjectCollection info = searcher.Get();
            string id = "";

            foreach (ManagementObject mo in info)
            {
                // The loop keeps the last board's serial. A null serial returns "xx", but no board
                // at all leaves the empty string and returns it. Spaces are replaced with 's'.
                id = (string)mo["SerialNumber"];
            }
            if (id == null)
            {
                return "xx";
            }
            return id.Replace(' ', 's');
        }

        public string getUniqueHash()
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // The same two hardware values always give the same hash. Encoding.Default makes the
            // bytes depend on the system code page.
            byte[] tmp = md5.ComputeHash(Encoding.Default.GetBytes(getProcessorHwId() + "PKA1974" + getMotherboardHwId()));
            StringBuilder hash = new StringBuilder();
            for (int i = 0; i < tmp.Length; i++)
            {
                hash.Append(tmp[i].ToString("x2"));
            }
            // MD5 gives 16 bytes, which become 32 hex characters; only the first 12, upper-cased,
            // are kept.
            return hash.ToString().ToUpper().Substring(0, 12);
        }

        public string encodeResourceString(string aStringToEncode, string aHash)
        {
            // A 12-character hash in UTF-16 is 24 bytes, a three-key Triple DES key size. The same
            // bytes are also passed as the IV argument.
            byte[] key = Encoding.Unicode.GetBytes(aHash);

            SymmetricAlgorithm sa = SymmetricAlgorithm.Create("TripleDes");
            var ms = new System.IO.MemoryStream();
            var cs = new CryptoStream(ms, sa.CreateEncryptor(key, key), CryptoStreamMode.Write);
            var sw = new System.IO.StreamWriter(cs);
            // getLicenceInformation checks for this VALID prefix after decrypting.
            sw.Write("VALID|" + aStringToEncode);
            sw.Flush();
            // The writer is flushed first so all the text reaches the CryptoStream before the
            // padded final block is written.
            cs.FlushFinalBlock();
            sw.Flush();
            // GetBuffer can be longer than the written data, so only ms.Length bytes are encoded.
            return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
        }

        public string decrypt(string aStringToDecode, string aSalt)
        {
            // The key must come from the same hash used when encoding. Any other key either throws
            // or yields text without the VALID marker, and the caller treats both as demo mode.
            byte[] key = Encoding.Unicode.GetBytes(aSalt);

            // This is our encrypted string.
            byte[] encrypted = Convert.FromBase64String(aStringToDecode);
 
            // Now get it back.
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            var ms = new System.IO.MemoryStream(encrypted);
	        var cs = new CryptoStream(ms, tdes.CreateDecryptor(key, key), CryptoStreamMode.Read);
            var sr = new System.IO.StreamReader(cs);
            string result = sr.ReadToEnd();
            return result;
        }

        public string decodeResourceString(string aStringToDecode, string aHash)
        {
            return decrypt(aStringToDecode, aHash);

        }

        public LicenceResult getLicenceInformationByFilePath(string aPath)
        {
            // File errors are not caught here; only the decoding in getLicenceInformation falls
            // back to demo mode.
            using (System.IO.StreamReader sr = new System.IO.StreamReader(aPath))
            {
                string code = sr.ReadToEnd();
                return getLicenceInformation(code);
            }
        }

        public LicenceResult getLicenceInformation(string aCodedLicenceString)
        {
            LicenceResult result;
            try
            {
                // Uses this machine's hash, so a code made for another machine does not decode
                // here.
                string licenceString = decodeResourceString(aCodedLicenceString, getUniqueHash());
                // Expected layout is marker|company|ico|expiry. With fewer fields an index below
                // throws, and the catch handles it.
                string[] partsOfCode = licenceString.Split('|');

                DateTime dateTimeOut;
                
                
                if (partsOfCode[0] == "VALID")
                {
                    // An empty or unparsable expiry is treated as no expiry: the result is OK with
                    // a fixed expiry date.
                    if ((partsOfCode[3] == "") || (!DateTime.TryParse(partsOfCode[3], out dateTimeOut)))
                    {
                      result = new LicenceResult(partsOfCode[1], partsOfCode[2], Convert.ToDateTime("1.1.2999"), CodeResult.OK);
                    }
                    else
                    {
                      // Already expired: the licence fields are dropped and the fixed demo company
                      // and identifier are returned with LicenceExpired.
                      if (Convert.ToDateTime(partsOfCode[3]) < DateTime.Today)
                      {
                          result = new LicenceResult("DemoFit", "123456789", Convert.ToDateTime("1.1.2999"), CodeResult.LicenceExpired);
                      }
                      else
                      {
                          // Within seven days: with today as day 10 and expiry on day 15, 15 < 17
                          // gives LicenceExpiredSoon. An expiry on day 17 or later is OK.
                          if (Convert.ToDateTime(partsOfCode[3]) < DateTime.Today.AddDays(7))
                          {
                              result = new LicenceResult(partsOfCode[1], partsOfCode[2], Convert.ToDateTime(partsOfCode[3]), CodeResult.LicenceExpiredSoon);
                          }
                          else
                          {
                              result = new LicenceResult(partsOfCode[1], partsOfCode[2], Convert.ToDateTime(partsOfCode[3]), CodeResult.OK);
                          }
                      }
                    }
                }
                else
                {
                    // The decrypted text lacks the VALID marker.
                    result = new LicenceResult("DemoFit", "123456789", Convert.ToDateTime("1.1.2999"), CodeResult.DemoMode);
                }
            }
            catch (Exception)
            {
              // Bad Base64, failed decryption or too few fields give demo mode instead of an
              // exception.
              result = new LicenceResult("DemoFit", "123456789", Convert.ToDateTime("1.1.2999"), CodeResult.DemoMode);
            }
            return result;
        }
    }
}
