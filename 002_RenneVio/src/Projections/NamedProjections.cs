/*
 * Keeps named coordinate projections. Projections is a name-keyed dictionary of DotSpatial
 * ProjectionInfo with reverse lookups by value and by EPSG authority code. NamedProjections loads
 * one shared instance from a file of tab-separated code and name lines. Once that dictionary holds
 * entries, later calls return it whatever path is given.
 */
using DotSpatial.Projections;
using System;
using System.Collections.Generic;
using System.Linq;
namespace RenneVio.Projections
{

	#region Třída Dictionary

	public class Projections : Dictionary<string, ProjectionInfo>
	{
		public ProjectionInfo Get(string name)
		{
			// A null or empty name, or a name with no exact, case-sensitive key match, gives null.
			if(string.IsNullOrEmpty(name))
				return null;
			if(this.FirstOrDefault(s => s.Key == name).Value != null)
				return this.First(s => s.Key == name).Value;
			return null;
		}
		/// <summary>
		/// Gives "" for a null projection and null when no stored value equals it; if several names
		/// hold equal projections, the first in enumeration order wins.
		/// </summary>
		public string Name(ProjectionInfo projection)
		{
			if(projection == null)
				return "";
			var n=
			this.FirstOrDefault(s => s.Value.Equals(projection));
			if(n.Key == null) return null;
			return n.Key;
		}
		public string ByEpsgCode(int epsgCode)
		{
			var n = this.FirstOrDefault(s => s.Value.AuthorityCode == epsgCode);
			if(n.Key == null)return null;
			return n.Key;
		}
		/// <summary>
		/// Each projection is keyed by its name in this dictionary, or by its own Name when it is
		/// not found. A second projection with an already used key is dropped.
		/// </summary>
		public Projections CopyOf(List<ProjectionInfo> projectionInfos)
		{
			Projections newKeys = new Projections();
			projectionInfos.ForEach(projection => {
				string key = Name(projection);
				if(key == null)
				{
					newKeys.Add(projection.Name, projection);
					return;
				}
				if(!newKeys.Keys.Contains(key))
				{
					newKeys.Add(key, projection);
				}
			});
			return newKeys;
		}
 
		public Projections CopyOf(Projections projectionInfos)
		{
			Projections newKeys = new Projections();
			foreach(var item in projectionInfos)
			{
				// The key is looked up in this dictionary; an item missing here keeps its source key.
				var key = Name(item.Value) ?? item.Key;
				if(!newKeys.Keys.Contains(key)){
					newKeys.Add(key, item.Value);
				}
			}
			return newKeys;
		}
		public bool Contains(ProjectionInfo projection)
		{
			foreach(KeyValuePair<string, ProjectionInfo> item in this)
			{
				if(item.Value.Equals(projection))
					return true;
			}
			return false;
		}
		/// <summary>
		/// Gives the position in enumeration order of the first equal value, or -1.
		/// </summary>
		public int Find(ProjectionInfo projection)
		{
			if(projection == null)
				return -1;
			foreach(var s in this){
				if(s.Value.Equals(projection))
				{
					var l=this.ToList();
					return l.IndexOf(s);
				}
			}
			return -1;
		}
		public static bool Contains(List<ProjectionInfo> projections, ProjectionInfo projection)
		{
			foreach(ProjectionInfo p in projections)
			{
				if(p.Equals(projection))
					return true;
			}
			return false;
		}

		public List<string> Names
		{

			get
			{
				return Keys.ToList();
			}
		}
	}

	#endregion Třída Dictionary
	public class NamedProjections
	{
		static Projections projs = new Projections();
		public static Projections Read(string path)
		{
			// An empty result leaves the count at zero, so the next call reads the file again.
			if(projs.Count > 0) return projs;
			if (!System.IO.File.Exists(path))
			{
				return null;
			}
			try
			{
				System.IO.File.ReadAllLines(path).ToList().ForEach(n => {
					if(!string.IsNullOrEmpty(n))
					{
						string[] snp=n.Split('\t');
						int epsc;
						// Only lines of exactly two fields with an integer first field are used,
						// so "2180\tName" adds the key "Name"; other lines are skipped.
						if(snp.Length==2 && int.TryParse(snp[0],out epsc))
						{
							projs.Add(snp[1],ProjectionInfo.FromEpsgCode(epsc));
						}
					}
				});
				return projs;
			}
			catch(Exception)
			{
				return null;
			}
		}
	}
}
