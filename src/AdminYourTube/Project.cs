/*
 * Keeps a table of items of one object type with a filtered view, named filters, extra properties
 * and report columns, and saves itself to a file via Serializer. Search words are stored per
 * object type in the shared settings, most recent first.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using AdminYourTube;
using AdminYourTube.AdminYourTubeService;
using AdminYourTube.DataTypes;
using AdminYourTube.Forms;
using Google.GData.Client;
using Google.GData.YouTube;


namespace AdminYourTube
{
	/// <summary>
	/// DataView cannot be serialized, so it is skipped and rebuilt from DataTable, with the saved
	/// DataTableFilter, on first access after loading.
	/// </summary>
	[Serializable]
	public class Project
	{
		private WebHelper _WebHelper;
		[NonSerialized]
		private DataView _DataTableView;
		private Dictionary<string, string> _UserDefinedFilters;
		private string _DataTableFilter;
		private PropertyCollection _ExtendedProperties;
		private DataTableManger _DataTable;
		private string _LastProjectPath;
		private List<string> _ReportColumns;
		private Type _ObjectType;

		/// <summary>
		/// No filter is set, so the view first shows every row.
		/// </summary>
		public Project(Type objectType)
		{
			this.ReportColumns = new List<string>();
			this.DataTable = new DataTableManger(objectType);
			this.ObjectType = objectType;
		}

		public WebHelper WebHelper
		{
			get { return this._WebHelper ?? (this._WebHelper = new WebHelper()); }
		}

		public DataTableManger DataTable
		{
			get { return _DataTable; }
			private set { _DataTable = value; }
		}

		public DataView DataTableView
		{
			// Built on first use, including after loading, from the current filter.
			get { return this._DataTableView ?? (this._DataTableView = new DataView(DataTable) { RowFilter = DataTableFilter }); }
		}

		public Dictionary<string, string> UserDefinedFilters
		{
			get
			{
				// Seeds "Local" with the filter current at first access; later filter changes do
				// not update it.
				if (_UserDefinedFilters == null)
				{
					this._UserDefinedFilters = new Dictionary<string, string>();
					this._UserDefinedFilters["Local"] = DataTableFilter;
				}
				return _UserDefinedFilters;
			}
		}


		public string DataTableFilter
		{
			get
			{
				return _DataTableFilter ?? "";
			}
			set
			{
				// Updating the view first means a rejected expression throws before the stored
				// filter changes; this also builds the view if needed.
				this.DataTableView.RowFilter = value;
				this._DataTableFilter = value;
			}
		}


		public PropertyCollection ExtendedProperties
		{
			get { return this._ExtendedProperties ?? (this._ExtendedProperties = new PropertyCollection()); }
		}


		public string LastProjectPath
		{
			get { return _LastProjectPath; }
			set { _LastProjectPath = value; }
		}

		public List<string> ReportColumns
		{
			get { return _ReportColumns; }
			private set { _ReportColumns = value; }
		}

		public void LogSearchWord(Parameters search)
		{
			LogSearchWord(this.ObjectType, search);
			// The full Parameters is kept as the last search; the shared list gets only its Value.
			ExtendedProperties["LastSearch"] = search;
		}

		public static void LogSearchWord(Type ObjectType, Parameters search)
		{
			StringCollection searches = GetLastSearchs(ObjectType);

			// Null becomes an empty string. Example: list a, b, c with search b gives b, a, c.
			string searchWord = search.Value + "";
			searches.Remove(searchWord);
			searches.Insert(0, searchWord);
			SaveLastSearchs(ObjectType, searches);
		}


		public static StringCollection GetLastSearchs(Type ObjectType)
		{
			StringCollection searches = new StringCollection();

			// The search words are the entry names of the section named after the type's full
			// name; values are written empty.
			foreach (string searchWord in Settingx.Instance.Manger.GetEntryNames(ObjectType.FullName + ".SearchWords"))
			{
				searches.Add(searchWord);
			}
			return searches;
		}

		public static void SaveLastSearchs(Type ObjectType, StringCollection list)
		{
			// Clearing first makes the stored entries match the list exactly.
			Settingx.Instance.Manger.RemoveSection(ObjectType.FullName + ".SearchWords");
			foreach (string searchWord in list)
			{
				Settingx.Instance.Manger.SetValue(ObjectType.FullName + ".SearchWords", searchWord, "");
			}
			Settingx.Instance.Save();
		}

		public Type ObjectType
		{
			get { return _ObjectType; }
			private set { _ObjectType = value; }
		}

		public void Save(string projectFile)
		{
			Serializer serializer = new Serializer(projectFile);
			serializer.Save(this);
		}

	}
}
