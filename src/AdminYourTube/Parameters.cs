/*
 * Wraps a string-keyed dictionary of named values, where the empty-string key holds a single
 * unnamed value; a plain string converts implicitly into that unnamed value.
 */
using System;
using System.Collections.Generic;

namespace AdminYourTube
{
	[Serializable]
	public class Parameters 
	{
		private Dictionary<string, object> _Dictionary;

		public Parameters()
		{
			// Keys compare ignoring case under the current culture, so "Name" and "name" share one
			// entry.
			this.Dictionary = new Dictionary<string, object>(StringComparer.CurrentCultureIgnoreCase);
		}
		public Parameters(object obj)
			: this()
		{
			this[""] = obj;
		}
		public Parameters(string name, object obj)
			: this()
		{
			this[name] = obj;
		}

		public Dictionary<string, object> Dictionary
		{
			get { return _Dictionary; }
			private set { _Dictionary = value; }
		}

		public object Value
		{
			get { return this.ContainsKey("") ? this[""] : null; }
			set { this[""] = value; }
		}
		public object this[string key]
		{
			// Missing keys read as null instead of throwing; setting an existing key overwrites
			// it.
			get { return this.ContainsKey(key) ? Dictionary[key] : null; }
			set { Dictionary[key] = value; }
		}

		public bool ContainsKey(string key)
		{
			return this.Dictionary.ContainsKey(key);
		}

		public int Count
		{
			get { return this.Dictionary.Count; }
		}

		public static implicit operator Parameters(string s)
		{
			return new Parameters(s);
		}
	}
}
