/*
 * Reads a search text, chosen from a history list, and a set of checked search engines into a
 * Parameters object. GetSearchPatterns reads the controls, while SetSearchHistory and
 * ClearSearchHistory refill or empty the combo box items.
 */
using System.Collections.Specialized;

namespace AdminYourTube.UserControls
{
	/// <summary>
	/// Summary description for SearchWebSearchControl.
	/// </summary>
	public partial class SearchWebSearchControl : ISearchControl
	{
		#region Constructor and Destructor
		public SearchWebSearchControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		public override Parameters GetSearchPatterns()
		{
			Parameters result = new Parameters();

			// Empty text, or no engine checked, returns an empty Parameters; the second case also
			// marks the engines label with an error.
			if ( _searchTextBox.Text != "" )
			{
				// Checked boxes are ORed into one flags value, so Google and Bing checked gives
				// Google | Bing.
				ESearchEngine em = ESearchEngine.None;

				if ( _googleCheckBox.Checked == true )
					em |= ESearchEngine.Google;
				if ( _youtubeCheckBox.Checked == true )
					em |= ESearchEngine.YouTube;
				if (_yahooCheckBox.Checked == true)
					em |= ESearchEngine.Yahoo;
                if ( _bingCheckBox.Checked == true )
                    em |= ESearchEngine.Bing;

                if ( em != ESearchEngine.None )
                {
                    _errorProvider.Clear();

                    result[ "Search Engine" ] = em;
                    result.Value = _searchTextBox.Text;
                }
                else
                    _errorProvider.SetError( _searchKeyWordLabel, "Select at least one Search Engine from the Search Engines selection." );
			}

			return result;
		}

		public override void SetSearchHistory( StringCollection list )
		{
			_searchTextBox.Items.Clear();
			
			foreach( string item in list )
			{
				if ( string.IsNullOrEmpty( item ) == true )
					continue;

				string result = Helper.DeContact( "\r", item )[ 0 ];

				// Skips a value already added, so duplicates appear once.
				if ( _searchTextBox.Items.Contains( result ) == true )
					continue;

				_searchTextBox.Items.Add( result );
			}
		}

		public override void ClearSearchHistory()
		{
			_searchTextBox.Items.Clear();
		}
		#endregion
                #region EventHandler
                private void SearchWebSearchControl_Load ( object sender, global::System.EventArgs e )
                {

                }
                #endregion
    }
}
