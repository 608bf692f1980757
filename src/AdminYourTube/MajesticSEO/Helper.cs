/*
 * Sends commands to the MajesticSEO API endpoint and turns the response tables into string
 * dictionaries. Each public call builds a new APIService from API_URL and the settings-stored
 * developer key passed through Encryption.Decrypt. A response that is not OK becomes null.
 * GetBakLinksCount builds on GetIndexItemInfo and reads that row's Title and LinksExternal
 * columns.
 */
using System;
using System.Collections.Generic;

namespace AdminYourTube.MajesticSEO
{
    /// <summary>
    /// Provides access to the MajesticSEO API.
    /// </summary>
    public class Helper
    {
        const string API_URL = "http://enterprise.majesticseo.com/api_command";

        /// <summary>
        /// Gets the developer key for getting access to the MajesticSEO services.
        /// </summary>
        /// <returns>The decrypted developer key.</returns>
        static private string GetDeveloperKey(  )
        {
            // Throws a plain Exception when the settings object is null, before the key is read
            // from it.
            if ( AdminYourTube.Properties.Settings.Default == null )
                throw new Exception( "The application settings are not available." );

            string result = Encryption.Decrypt( AdminYourTube.Properties.Settings.Default.MajesticSEODeveloperKey );

            return result;
        }

        public static List<Dictionary<string, string>> GetBackLinks( int MaxBackLinks, string domain )
        {
            TubeRankster.Projects.MajesticSEO.Response response = new TubeRankster.Projects.MajesticSEO.APIService( GetDeveloperKey(  ), API_URL ).executeCommand( "GetBackLinkData", new Dictionary<string, string>
                {
                    { "Count",                  MaxBackLinks.ToString() }
                    , { "URL",                  domain }
                    , { "ShowScheduledTask",    "false" }
                    , { "CACHE",                "false" }
                } );
            
            // A failed command returns null, not an empty list, so callers can tell a failed call
            // from an empty result.
            if ( response.isOK() == false )
                return null;

            List<Dictionary<string, string>> pageItems = new List<Dictionary<string, string>>();

            foreach ( Dictionary<string, string> item in response.getTableForName( "URL" ).getTableRows() )
            {
                pageItems.Add( item );
            }

            return pageItems;
        }

        public static Dictionary<string, string> GetIndexItemInfo( string domain )
        {
            TubeRankster.Projects.MajesticSEO.Response response = new TubeRankster.Projects.MajesticSEO.APIService( GetDeveloperKey(  ), API_URL ).executeCommand( "GetIndexItemInfo", new Dictionary<string, string>
                {
                    { "item",                   domain }
                    , { "ShowScheduledTask",    "false" }
                } );

            if ( response.isOK() == false )
                return null;

            // Only the first row of the "Index Items Info" table is kept; an empty table leaves
            // info null, the same as a failed command.
            Dictionary<string, string> info = null;
            foreach( Dictionary<string, string> item in response.getTableForName( "Index Items Info" ).getTableRows() )
            {
                info = item;

                break;
            }


            return info;
        }

        public static long GetBakLinksCount( string domain )
        {
            string pageTitle;

            return GetBakLinksCount( domain, out pageTitle );
        }

        public static long GetBakLinksCount( string domain, out string PageTitle )
        {
            Dictionary<string, string> item = GetIndexItemInfo( domain );

            // Assigned before any return so the out parameter is set even when the lookup gives
            // null.
            PageTitle = "";

            if ( item == null )
                return 0;

            // Indexing throws KeyNotFoundException if the row lacks a Title column; LinksExternal
            // is read the same way.
            PageTitle = item[ "Title" ];

            long linksinExternal = 0;

            // A value that fails to parse leaves 0, and a parsed value of exactly 30 is also
            // reported as 0, while 29 or 31 pass through.
            if (    long.TryParse( item[ "LinksExternal" ], out linksinExternal ) == true
                    && linksinExternal == 30 )
            {
                linksinExternal = 0;
            }
                    

            return linksinExternal;
        }
    }
}
