using System;

using Google.GData.YouTube;
using Google.GData.Client;


namespace Google.YouTube
{
	/// <summary>
	/// A complaint entry.
	/// </summary>
	[Serializable]
	public class Complaint : Entry
	{
		/// <summary>
		/// constructs a new complaint object
		/// </summary>
		public Complaint()
		{
		}

		/// <summary>
		/// helper function to ensure an inner object 
		/// </summary>
		protected override void EnsureInnerObject()
		{
			// Created on first write, so setters work on a fresh complaint.
			if (this.AtomEntry == null)
			{
				// then we need to create it
				this.AtomEntry = new ComplaintEntry();
			}
		}

		/// <summary>accessor to get/set the complaint description</summary>
		public string ComplaintDescription
		{
			get { return (this.ComplaintEntry != null) ? this.ComplaintEntry.Complaint : null; }
			set { this.EnsureInnerObject(); this.ComplaintEntry.Complaint = value; }
		}

		/// <summary>accessor to get the complaint entry</summary>
		public ComplaintEntry ComplaintEntry
		{
			// Null when AtomEntry is missing or of another entry type. The getters then return
			// null or UNKNOWN without creating one.
			get { return this.AtomEntry as ComplaintEntry; }
		}

		/// <summary>
		/// Complaint type (spam, hate, etc.)
		/// </summary>
		public ComplaintEntry.ComplaintType Type
		{
			get{ return (this.ComplaintEntry != null) ? this.ComplaintEntry.Type : Google.GData.YouTube.ComplaintEntry.ComplaintType.UNKNOWN; }
			set{ this.EnsureInnerObject(); this.ComplaintEntry.Type = value; }
		}
	}

}
