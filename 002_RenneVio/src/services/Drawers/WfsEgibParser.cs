using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BDOT500.DataModel;
using BDOT500.GML.EGIB;

namespace RenneVio.EGIB2003
{
    /// <summary>
    /// Reads a WFS answer (wfs:FeatureCollection with one wfs:member per object). Members in the
    /// land-register (egb) namespace become features through the EGiB GML reader; every other
    /// member is kept in UnhandledElements. A member with a point number (NR_PUNKTU), a control
    /// point, is also given as a flat record in OgRecords: the text of each simple child under its
    /// name, and the element name under FEATURE_TYPE.
    /// </summary>
    public class WfsEgibParser
    {
        public List<Dictionary<string, string>> OgRecords { get; } = new List<Dictionary<string, string>>();
        public List<XElement> UnhandledElements { get; } = new List<XElement>();

        public List<FeatureBase> Parse(Stream stream)
        {
            XDocument doc = XDocument.Load(stream);
            XNamespace gml = EGIBNamespaces.GML_NSPACE;
            XElement egib = new XElement(gml + "FeatureCollection");
            foreach (XElement obiekt in doc.Root.Elements().Where(m => m.Name.LocalName == "member").SelectMany(m => m.Elements()))
            {
                if (obiekt.Name.NamespaceName == EGIBNamespaces.EGB_NSPACE)
                {
                    egib.Add(new XElement(gml + "featureMember", obiekt));
                    continue;
                }
                UnhandledElements.Add(obiekt);
                if (!obiekt.Elements().Any(p => p.Name.LocalName == "NR_PUNKTU"))
                    continue;
                var rekord = new Dictionary<string, string>();
                foreach (XElement pole in obiekt.Elements().Where(p => !p.HasElements))
                    rekord[pole.Name.LocalName] = pole.Value;
                rekord["FEATURE_TYPE"] = obiekt.Name.LocalName;
                OgRecords.Add(rekord);
            }
            if (!egib.HasElements)
                return new List<FeatureBase>();

            // The EGiB reader reads from a file, so the egb members go through a temporary
            // gml:FeatureCollection.
            string plik = Path.GetTempFileName();
            try
            {
                egib.Save(plik);
                return new EGIB_GML_Reader(plik).Load();
            }
            finally
            {
                File.Delete(plik);
            }
        }
    }
}
