using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using BDOT500.DataModel;
using BDOT500.GML.EGIB;
using BDOT500.GML.GESUT;

namespace BDOT500.GML
{
    /// <summary>
    /// Reads a gml:FeatureCollection file and gives back the model features it holds. Subclasses
    /// choose the collection type through createSerializer.
    /// </summary>
    public class Features_GML_Reader
    {
        protected readonly string filePath;

        public Features_GML_Reader(string filePath)
        {
            this.filePath = filePath;
        }

        protected virtual XmlSerializer createSerializer()
        {
            return new XmlSerializer(typeof(Features_GML));
        }

        /// <summary>
        /// Each wrapper is rebuilt once after reading, so its buffered lists reach the model.
        /// Members whose element no wrapper knows are skipped.
        /// </summary>
        public List<FeatureBase> Load()
        {
            Features_GML features;
            using (StreamReader reader = new StreamReader(filePath))
                features = (Features_GML)createSerializer().Deserialize(reader);

            List<FeatureBase> result = new List<FeatureBase>();
            foreach (Feature_GML member in features.featureMembers)
            {
                if (member.F == null)
                    continue;
                member.F.Rebuild();
                FeatureBase feature = Original(member.F);
                if (feature != null)
                    result.Add(feature);
            }
            return result;
        }

        static FeatureBase Original(FeatureBase_GML f)
        {
            if (f is OT_ObiektBDOT500_GML)
                return ((OT_ObiektBDOT500_GML)f).Original;
            if (f is GES_OgolnyObiekt_GML)
                return ((GES_OgolnyObiekt_GML)f).Original;
            if (f is EGB_OgolnyObiekt_GML)
                return ((EGB_OgolnyObiekt_GML)f).Original;
            if (f is PrezentacjaGraficzna_base_GML)
                return ((PrezentacjaGraficzna_base_GML)f).prezentacjaGraficzna;
            if (f is EGB_Dokument_GML)
                return ((EGB_Dokument_GML)f).Dokument;
            if (f is EGB_Zmiana_GML)
                return ((EGB_Zmiana_GML)f).Zmiana;
            if (f is EGB_OperatTechniczny_GML)
                return ((EGB_OperatTechniczny_GML)f).Operat;
            return null;
        }
    }
}
