/*
 * Saves and loads two sets of integer values as an XML file with a SHA1 checksum. WriteXML copies
 * fifteen values from P0 and nine from P1 into one EMIPSettings record. It joins the same values,
 * in a fixed order, into one string and stores that string's hex SHA1 hash as Signature. It then
 * serializes the record inside a settingshelper root. ReadXML does the reverse and rebuilds the
 * hash from the loaded values. It hands the new values back only when that hash equals the stored
 * Signature.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace EMIP_5863
{
    /// <summary>
    /// One saved record, one property per stored value. When the XML lacks an element, its int
    /// stays 0, which then has to match the signature.
    /// </summary>
    [Serializable]
    public class EMIPSettings
    {
        /// <summary>
        /// The XmlElement names are the file format. Changing one stops older files from loading
        /// those values.
        /// </summary>
        [XmlElement("P0A0")]
        public int P0A0 { get; set; }
        [XmlElement("P0A1")]
        public int P0A1 { get; set; }
        [XmlElement("P0A2")]
        public int P0A2 { get; set; }
        [XmlElement("P0A3")]
        public int P0A3 { get; set; }
        [XmlElement("P0A4")]
        public int P0A4 { get; set; }
        [XmlElement("P0A5")]
        public int P0A5 { get; set; }
        [XmlElement("P0A6")]
        public int P0A6 { get; set; }
        [XmlElement("P0A7")]
        public int P0A7 { get; set; }
        [XmlElement("P0A8")]
        public int P0A8 { get; set; }
        [XmlElement("P0A9")]
        public int P0A9 { get; set; }
        [XmlElement("P0AA")]
        public int P0AA { get; set; }
        [XmlElement("P0AB")]
        public int P0AB { get; set; }
        [XmlElement("P0AC")]
        public int P0AC { get; set; }
        [XmlElement("P0AD")]
        public int P0AD { get; set; }
        [XmlElement("P0AE")]
        public int P0AE { get; set; }

        /// <summary>
        /// Only address 00h and 08h to 0Fh of P1 are kept; P1's 01h to 07h are neither written nor
        /// restored.
        /// </summary>
        [XmlElement("P1A0")]
        public int P1A0 { get; set; }
        [XmlElement("P1A8")]
        public int P1A8 { get; set; }
        [XmlElement("P1A9")]
        public int P1A9 { get; set; }
        [XmlElement("P1AA")]
        public int P1AA { get; set; }
        [XmlElement("P1AB")]
        public int P1AB { get; set; }
        [XmlElement("P1AC")]
        public int P1AC { get; set; }
        [XmlElement("P1AD")]
        public int P1AD { get; set; }
        [XmlElement("P1AE")]
        public int P1AE { get; set; }
        [XmlElement("P1AF")]
        public int P1AF { get; set; }

        /// <summary>
        /// Lowercase hex SHA1 of the joined decimal values, 40 characters long. A file without it
        /// fails the check in ReadXML.
        /// </summary>
        [XmlElement("Signature")]
        public string Signature { get; set; }
    }

    /// <summary>
    /// Root element "EMIPSettings", holding a list of "EMIP" records; both methods use a list of
    /// exactly one record.
    /// </summary>
    [XmlRoot(ElementName = "EMIPSettings")]
    public class settingshelper
    {
        [XmlElement("EMIP")]
        public List<EMIPSettings> EMIPSettings { get; set; }

        /// <summary>
        /// Returns false instead of throwing when the file cannot be created or written.
        /// File.Create replaces any existing file.
        /// </summary>
        public static bool WriteXML(string filename, FormMainPage.NVMMemory P0, FormMainPage.NVMMemory P1)
        {
            settingshelper save = new settingshelper();

            EMIPSettings memory = new EMIPSettings();
            List<EMIPSettings> settingsList = new List<EMIPSettings>();

            memory.P0A0 = P0.Add_00h;
            memory.P0A1 = P0.Add_01h;
            memory.P0A2 = P0.Add_02h;
            memory.P0A3 = P0.Add_03h;
            memory.P0A4 = P0.Add_04h;
            memory.P0A5 = P0.Add_05h;
            memory.P0A6 = P0.Add_06h;
            memory.P0A7 = P0.Add_07h;
            memory.P0A8 = P0.Add_08h;
            memory.P0A9 = P0.Add_09h;
            memory.P0AA = P0.Add_0Ah;
            memory.P0AB = P0.Add_0Bh;
            memory.P0AC = P0.Add_0Ch;
            memory.P0AD = P0.Add_0Dh;
            memory.P0AE = P0.Add_0Eh;

            memory.P1A0 = P1.Add_00h;
            memory.P1A8 = P1.Add_08h;
            memory.P1A9 = P1.Add_09h;
            memory.P1AA = P1.Add_0Ah;
            memory.P1AB = P1.Add_0Bh;
            memory.P1AC = P1.Add_0Ch;
            memory.P1AD = P1.Add_0Dh;
            memory.P1AE = P1.Add_0Eh;
            memory.P1AF = P1.Add_0Fh;

            // Each value is turned into its decimal text and appended with no separator. For
            // example, 5, 12 and 0 give "5120". The order here must match the order in ReadXML
            // exactly, or every saved file will fail the signature check.
            String key_string = (P0.Add_00h).ToString() +
                (P0.Add_01h).ToString() +
                (P0.Add_02h).ToString() +
                (P0.Add_03h).ToString() +
                (P0.Add_04h).ToString() +
                (P0.Add_05h).ToString() +
                (P0.Add_06h).ToString() +
                (P0.Add_07h).ToString() +
                (P0.Add_08h).ToString() +
                (P0.Add_09h).ToString() +
                (P0.Add_0Ah).ToString() +
                (P0.Add_0Bh).ToString() +
                (P0.Add_0Ch).ToString() +
                (P0.Add_0Dh).ToString() +
                (P0.Add_0Eh).ToString() +
                (P1.Add_00h).ToString() +
                (P1.Add_08h).ToString() +
                (P1.Add_09h).ToString() +
                (P1.Add_0Ah).ToString() +
                (P1.Add_0Bh).ToString() +
                (P1.Add_0Ch).ToString() +
                (P1.Add_0Dh).ToString() +
                (P1.Add_0Eh).ToString() +
                (P1.Add_0Fh).ToString();


            // Use input string to calculate SHA1 hash
            SHA1 sha1 = new SHA1Managed();
            byte[] hashBytes = sha1.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key_string));

            // The format "{0:x2}" writes each of the 20 hash bytes as two lowercase hex digits, so
            // byte 10 becomes "0a".
            StringBuilder hashSb = new StringBuilder();
            foreach (byte b in hashBytes)
                hashSb.AppendFormat("{0:x2}", b);

            memory.Signature = hashSb.ToString();

            // The root holds exactly one record, which ReadXML requires.
            settingsList.Add(memory);
            save.EMIPSettings = settingsList;

            XmlSerializer serializer = new XmlSerializer(typeof(settingshelper));

            try
            {
                // The stream is closed even if Serialize throws.
                using (FileStream fs = File.Create(filename))
                {
                    serializer.Serialize(fs, save);
                }
            }
            catch (Exception)
            {
                // The file may be left partly written when Serialize throws.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true and new P0 and P1 only when the file parses, holds one record and its
        /// signature matches. On every false return the caller keeps its own P0 and P1.
        /// </summary>
        public static bool ReadXML(string filename, ref FormMainPage.NVMMemory P0, ref FormMainPage.NVMMemory P1)
        {
            // Keeps the caller's references so that the failure paths can put them back after P0
            // and P1 are replaced.
            FormMainPage.NVMMemory callerP0 = P0, callerP1 = P1;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(settingshelper));

                // The whole file is read into memory first, so the reader is closed before
                // deserialization starts.
                StreamReader rd = new StreamReader(filename);
                string xml = rd.ReadToEnd();
                rd.Close();

                TextReader reader = new StringReader(xml);
                settingshelper result;
                result = (settingshelper)serializer.Deserialize(reader);


                // A count of zero or of two or more is rejected here, before P0 and P1 are
                // touched. If the list element is missing and the list is null, the
                // NullReferenceException goes to the catch below.
                if(result.EMIPSettings.Count != 1)
                    return false;

                // The file's values go into new pages, and the caller's pages are handed back
                // unless the checksum matches.
                P0 = new FormMainPage.NVMMemory();
                P1 = new FormMainPage.NVMMemory();
                P0.Add_00h = result.EMIPSettings[0].P0A0;
                P0.Add_01h = result.EMIPSettings[0].P0A1;
                P0.Add_02h = result.EMIPSettings[0].P0A2;
                P0.Add_03h = result.EMIPSettings[0].P0A3;
                P0.Add_04h = result.EMIPSettings[0].P0A4;
                P0.Add_05h = result.EMIPSettings[0].P0A5;
                P0.Add_06h = result.EMIPSettings[0].P0A6;
                P0.Add_07h = result.EMIPSettings[0].P0A7;
                P0.Add_08h = result.EMIPSettings[0].P0A8;
                P0.Add_09h = result.EMIPSettings[0].P0A9;
                P0.Add_0Ah = result.EMIPSettings[0].P0AA;
                P0.Add_0Bh = result.EMIPSettings[0].P0AB;
                P0.Add_0Ch = result.EMIPSettings[0].P0AC;
                P0.Add_0Dh = result.EMIPSettings[0].P0AD;
                P0.Add_0Eh = result.EMIPSettings[0].P0AE;

                P1.Add_00h = result.EMIPSettings[0].P1A0;
                P1.Add_08h = result.EMIPSettings[0].P1A8;
                P1.Add_09h = result.EMIPSettings[0].P1A9;
                P1.Add_0Ah = result.EMIPSettings[0].P1AA;
                P1.Add_0Bh = result.EMIPSettings[0].P1AB;
                P1.Add_0Ch = result.EMIPSettings[0].P1AC;
                P1.Add_0Dh = result.EMIPSettings[0].P1AD;
                P1.Add_0Eh = result.EMIPSettings[0].P1AE;
                P1.Add_0Fh = result.EMIPSettings[0].P1AF;

                // Must join the same values in the same order as WriteXML, or the hash will never
                // match.
                String key_string = (P0.Add_00h).ToString() +
                (P0.Add_01h).ToString() +
                (P0.Add_02h).ToString() +
                (P0.Add_03h).ToString() +
                (P0.Add_04h).ToString() +
                (P0.Add_05h).ToString() +
                (P0.Add_06h).ToString() +
                (P0.Add_07h).ToString() +
                (P0.Add_08h).ToString() +
                (P0.Add_09h).ToString() +
                (P0.Add_0Ah).ToString() +
                (P0.Add_0Bh).ToString() +
                (P0.Add_0Ch).ToString() +
                (P0.Add_0Dh).ToString() +
                (P0.Add_0Eh).ToString() +
                (P1.Add_00h).ToString() +
                (P1.Add_08h).ToString() +
                (P1.Add_09h).ToString() +
                (P1.Add_0Ah).ToString() +
                (P1.Add_0Bh).ToString() +
                (P1.Add_0Ch).ToString() +
                (P1.Add_0Dh).ToString() +
                (P1.Add_0Eh).ToString() +
                (P1.Add_0Fh).ToString();

                // Use input string to calculate SHA1 hash
                SHA1 sha1 = new SHA1Managed();
                byte[] hashBytes = sha1.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key_string));

                StringBuilder hashSb = new StringBuilder();
                foreach (byte b in hashBytes)
                    hashSb.AppendFormat("{0:x2}", b);

                string hashThis = hashSb.ToString();

                // Any change to a stored value, or a missing or edited Signature, gives a
                // different string. The loaded values are then discarded.
                if(result.EMIPSettings[0].Signature != hashThis)
                {
                    P0 = callerP0;
                    P1 = callerP1;
                    return false;
                }
            }
            catch (Exception)
            {
                // Malformed XML, a missing file or other read errors end here with the caller's
                // values restored.
                P0 = callerP0;
                P1 = callerP1;
                return false;
            }
            

            return true;
        }
    }
}
