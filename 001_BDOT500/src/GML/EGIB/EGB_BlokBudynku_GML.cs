/*
 * Exposes an EGB_BlokBudynku model object to XmlSerializer, converting wherever the XML form
 * differs from the model: the block kind goes through text-code helpers, floor numbers between int
 * and string, and the building reference through Link_GML. Every property reads and writes the
 * wrapped object through BlokBudynku.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.GML.Geometry;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
	public class EGB_BlokBudynku_GML: EGB_OgolnyObiekt_GML
	{
		public EGB_BlokBudynku_GML()
			: this(new EGB_BlokBudynku())
		{
		}
		
		public EGB_BlokBudynku_GML(EGB_BlokBudynku bu)
			: base(bu)
		{
		}
		
		[XmlIgnore]
		public EGB_BlokBudynku BlokBudynku => Original as EGB_BlokBudynku;

		[XmlElement("geometria", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public Geometry_Container_GML geometria {
			get {
				return new Geometry_Container_GML(BlokBudynku.geometria);
				
			}
			set {
				BlokBudynku.geometria = value.Original;
			}
		}	
		
		[XmlElement("rodzajBloku", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String rodzajBloku {
			get {
				// NaZnak and EGB_RodzajBlokuExtensions.ZZnaku convert between the model value and
				// its text form; there is no ShouldSerialize method, so this element is always
				// written.
				return BlokBudynku.rodzajBloku.NaZnak();
				
			}
			set {
				BlokBudynku.rodzajBloku = EGB_RodzajBlokuExtensions.ZZnaku(value);
			}
		}
		
		[XmlElement("oznaczenieBloku", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String oznaczenieBloku {
			get {
				return BlokBudynku.oznaczenieBloku;
				
			}
			set {
				BlokBudynku.oznaczenieBloku = value;
			}
		}


		[XmlElement("numerNajwyzszejKondygnacji", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String numerNajwyzszejKondygnacji {
			get {
				return BlokBudynku.numerNajwyzszejKondygnacji.ToString();
				
			}
			set {
				// Unparsable text is ignored: for "abc" TryParse fails and the previous floor
				// number stays, while "-2" sets -2.
				int num = 0;
				if (Int32.TryParse(value, out num)) {
					BlokBudynku.numerNajwyzszejKondygnacji = num;
				}
			}
		}
		/// <summary>
		/// True whenever the block exists, so a floor number of 0 is still written as "0".
		/// </summary>
		public bool ShouldSerializenumerNajwyzszejKondygnacji() {
			return BlokBudynku != null;
		}

		[XmlElement("numerNajnizszejKondygnacji", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public String numerNajnizszejKondygnacji {
			get {
				return (String)BlokBudynku.numerNajnizszejKondygnacji.ToString();
				
			}
			set {
				int num = 0;
				if (Int32.TryParse(value, out num)) {
					BlokBudynku.numerNajnizszejKondygnacji = num;
				}
			}
		}
		public bool ShouldSerializenumerNajnizszejKondygnacji() {
			return BlokBudynku != null;
		}


		[XmlElement("budynekZBlokiemBud", Namespace="ewidencjaGruntowIBudynkow:1.0")]
		public Link_GML budynekZBlokiemBud {
			get {
				return new Link_GML(BlokBudynku.budynekZBlokiemBud);
				
			}
			set {
				BlokBudynku.budynekZBlokiemBud = value.Link;
			}
		}
		
	}
}
