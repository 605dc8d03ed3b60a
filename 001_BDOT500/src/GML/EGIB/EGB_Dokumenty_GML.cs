/*
 * Pairs an EGB_Dokumenty collection with one EGB_Dokument_GML wrapper per document, created by the
 * constructor; Rebuild appends each wrapper's Dokument to Dokumenty and never clears it first.
 */
using BDOT500.DataModel.EGIB;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace BDOT500.GML.EGIB
{
	public class EGB_Dokumenty_GML : INeedsToRebuild
	{	
		public EGB_Dokumenty_GML()
		
		 {
			
		}
		
		public EGB_Dokumenty_GML(EGB_Dokumenty docs)		
		 {
			Dokumenty = docs;
			
			foreach (var doc in docs)
				_dokumenty.Add(new EGB_Dokument_GML(doc));
		}
		
		[XmlIgnore]
		public EGB_Dokumenty Dokumenty {get; set;}
		
		
		[XmlIgnore]
		List<EGB_Dokument_GML> _dokumenty = new List<EGB_Dokument_GML>();		
		
		
		public void Rebuild()
		{
			foreach (var dok in _dokumenty)
				Dokumenty.Add(dok.Dokument);
		}		
	}
}
