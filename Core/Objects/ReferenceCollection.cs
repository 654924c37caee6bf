using System.Collections;
using System.Collections.Generic;

namespace Core.Objects
{
	/// <summary>
	/// Every installed reference work, read once from the *.bix files and strong.bib of references/
	/// in file-name order (the reference tab order and Preferences.LastREFViewed).
	/// </summary>
	public class ReferenceCollection : IEnumerable<Reference>
	{
		private static ReferenceCollection instance;
		private List<Reference> references = new List<Reference>();

		private ReferenceCollection()
		{
			foreach (string file in Module.Files("references", "*.bix", "*.bib"))
				this.references.Add(new Reference(Module.Load(file)));
		}

		#region Properties

		/// <summary>
		/// The one collection, loaded on first use.
		/// </summary>
		public static ReferenceCollection Instance
		{
			get
			{
				if (instance == null)
					instance = new ReferenceCollection();
				return instance;
			}
		}

		/// <summary>
		/// Number of installed reference works.
		/// </summary>
		public int Count
		{
			get { return this.references.Count; }
		}

		/// <summary>
		/// The reference work at an index; a bad index throws ArgumentOutOfRangeException.
		/// </summary>
		public Reference this[int index]
		{
			get { return this.references[index]; }
		}

		/// <summary>
		/// Strong's numbers, or null when strong.bib is not installed.
		/// </summary>
		internal Reference Strongs
		{
			get { return this.references.Find(delegate(Reference r) { return r.RefType == Reference.ReferenceType.Strongs; }); }
		}

		#endregion

		/// <summary>
		/// True when a reference work with that code is installed ("STR" = Strong's).
		/// </summary>
		public bool IsInstalled(string tla)
		{
			return this.references.Exists(delegate(Reference r) { return r.TLA == tla; });
		}

		public IEnumerator<Reference> GetEnumerator()
		{
			return this.references.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.references.GetEnumerator();
		}
	}
}
