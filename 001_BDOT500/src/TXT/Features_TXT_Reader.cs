/*
 * Reads a delimited text file into features, one per non-blank line. ReadValuesFromTXT.ReadLine
 * turns the split columns into a point and a tag according to the column-order mode, and
 * StringToObj.Get builds a feature from that tag and point. Features of the three handled families
 * each get a newly generated identifier and start timestamps, and any other result is dropped.
 */
using BDOT500.DataModel;
using BDOT500.GML;
using BDOT500.Services;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.IO;

namespace BDOT500.TXT
{
    public class Features_TXT_Reader : Features_GML
    {
        readonly string _filePath;
        char _splitChar;
        string _mode;

        /// <summary>
        /// Only filePath is checked here; a mode unknown to ReadLine makes it return (null, null)
        /// for every line.
        /// </summary>
        public Features_TXT_Reader(string filePath, char splitChar, string mode)
        {
            _filePath = filePath ?? throw new ArgumentNullException(nameof(filePath));
            _splitChar = splitChar;
            _mode = mode;
        }
        /// <summary>
        /// Defaults to space-separated columns in NXYZD order.
        /// </summary>
        public Features_TXT_Reader(string filePath) : this(filePath,' ',"NXYZD")
        {

        }

        public List<FeatureBase> Load()
        {
            if (!File.Exists(_filePath))
                throw new FileNotFoundException("Plik TXT nie został znaleziony: " + _filePath);

            List<FeatureBase> features = new List<FeatureBase>();

            foreach (var line in File.ReadLines(_filePath))
            {
                if (string.IsNullOrWhiteSpace(line))
                    continue;

                // RemoveEmptyEntries merges runs of separators, so aligned text such as P1   10.5
                // 20.0 1.0 tag still yields five columns.
                var (geom, msg) = ReadValuesFromTXT.ReadLine(line.Split(new char[] { _splitChar }, StringSplitOptions.RemoveEmptyEntries), _mode);

                FeatureBase b = StringToObj.Get(msg, geom);


                if (b is OT_ObiektBDOT500)
                {
                    OT_ObiektBDOT500 o = (OT_ObiektBDOT500)b;
                    o.LocalID = FeatureDataGenerator.createBDOTID();                    
                    // The two timestamps come from separate DateTime.Now calls and may differ
                    // slightly.
                    o.startObiekt = DateTime.Now;
                    o.startWersjaObiekt = DateTime.Now;
                }
                else if (b is DataModel.GESUT.GES_ObiektGESUT)
                {
                    DataModel.GESUT.GES_ObiektGESUT o = (DataModel.GESUT.GES_ObiektGESUT)b;
                    o.idIIP = FeatureDataGenerator.createGESUTID();
                    o.startObiekt = DateTime.Now;
                    o.startWersjaObiekt = DateTime.Now;
                }
                else if (b is DataModel.EGIB.EGB_OgolnyObiekt)
                {
                    DataModel.EGIB.EGB_OgolnyObiekt o = (DataModel.EGIB.EGB_OgolnyObiekt)b;
                    o.idIIP = (DataModel.EGIB.EGB_IdentyfikatorIIP)FeatureDataGenerator.createEGIBID();
                    o.startObiekt = DateTime.Now;
                    o.startWersjaObiekt = DateTime.Now;
                }
                else
                {
                    // A null result also ends here, because an is test on null is false.
                    continue;
                }

                if (b != null)
                {                    
                    features.Add(b);
                }                
            }

            return features;
        }
    }

}
