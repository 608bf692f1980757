namespace AdminYourTube.DataTypes
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;

	[Serializable()]
	public class DataRowBase : DataRow
	{
		public DataRowBase(DataRowBuilder rowBuilder) : base(rowBuilder)
		{
		}


		protected void Set(string name, object value)
		{
			StackTrace st = new StackTrace();

			// Spaces are removed, so "First Name" resolves to the column "FirstName".
			string n = name.Replace(" ", "");

			//set data
			this[n] = value;
		}

		protected T Get<T>(string name)
		{
			string n = name.Replace(" ", "");

			object val = this[n];
			// A null or DBNull value yields default(T), such as 0 for int or null for string.
			if (val == null || val is DBNull)
			{
				return default(T);
			}

			// catch the special case where the return type is the same
			// as the requested type
			if (val.GetType() == typeof(T) || typeof(T).IsAssignableFrom(val.GetType()))
			{
				// Other values go to Convert.ChangeType, so a stored int 5 read as long gives 5L.
				// Values that cannot be converted throw.
				return (T)val;
			}

			//we can not assign a type or the type is not sommething like inheritance?
			return (T)Convert.ChangeType(val, typeof(T));
		}


		#region delegated methods and properties from the original DataRow

		/// <summary>
		/// These members are hidden from property grids, so only the record's columns show.
		/// </summary>
		[Browsable(false)] 
		public DataTable Table
		{
			get { return base.Table; }
		}

		[Browsable(false)] 
		public new string RowError { get { return base.RowError; } }

		[Browsable(false)]
		public new Object[] ItemArray { get { return base.ItemArray; } }

		[Browsable(false)] 
		public new DataRowState RowState { get { return base.RowState; } }

		[Browsable(false)] 
		public new bool HasErrors { get { return base.HasErrors; } }

		#endregion

		private object tag = null;
		public object Tag { get { return this.tag; } set { tag = value; } }
	}
}
