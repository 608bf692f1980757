#region Using directives

using System;
using System.Threading;
using Google.GData.Extensions;
using Google.GData.Client.ResumableUpload;
using Object=System.Object;

#endregion

namespace Google.GData.Client
{
    #region AsyncOperation Section

    /// <summary>
    /// asynchronous data for delete operations.
    /// </summary>
    [Serializable]
    public class AsyncDeleteData : AsyncData
    {
        /// <summary>
        /// Both fields are readonly and set only in the constructor, so one instance always
        /// describes the same delete request.
        /// </summary>
        private readonly AtomEntry _entry;
        private readonly bool _permanentDelete;

        /// <summary>
        /// constructor.
        /// </summary>
        /// <param name="entry">the entry to delete</param>
        /// <param name="permanentDelete">should the delete be permanent</param>
        /// <param name="userData">object</param>
        /// <param name="callback">callback</param>
        public AsyncDeleteData(AtomEntry entry, bool permanentDelete, 
                               object userData,
            SendOrPostCallback callback)
            : base(null, userData, callback)
        {
            _entry = entry;
            _permanentDelete = permanentDelete;
        }

        /// <summary>
        /// the entry to delete.
        /// </summary>
        public AtomEntry Entry
        {
            get
            {
                return this._entry;
            }
        }

        /// <summary>
        /// should the delete be permanent
        /// </summary>
        public bool PermanentDelete
        {
            get
            {
                return this._permanentDelete;
            }
        }

    }
#endregion

}
