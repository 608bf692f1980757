/*
 * Declares two delegate types and two structs laid out field by field for native calls; field
 * order and the string marshalling attributes must match the native definitions.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AdminYourTube
{
	public delegate bool CancelExportHandler();
	public delegate void XmlFileEvents(XmlFile sender);


	public struct SHFILEINFO
	{
		public IntPtr hIcon;
		public int iIcon;
		public uint dwAttributes;
		/// <summary>
		/// ByValTStr embeds fixed-size character buffers of 260 and 80 characters inline in the
		/// struct.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string szDisplayName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string szTypeName;
	};

	public struct SHELLEXECUTEINFO
	{
		public int cbSize;
		public int fMask;
		public IntPtr hwnd;
		[MarshalAs(UnmanagedType.LPTStr)]
		public string lpVerb;
		[MarshalAs(UnmanagedType.LPTStr)]
		public string lpFile;
		[MarshalAs(UnmanagedType.LPTStr)]
		public string lpParameters;
		[MarshalAs(UnmanagedType.LPTStr)]
		public string lpDirectory;
		public int nShow;
		public IntPtr hInstApp;
		public IntPtr lpIDList;
		[MarshalAs(UnmanagedType.LPTStr)]
		public string lpClass;
		public IntPtr hkeyClass;
		public int dwHotKey;
		public IntPtr hIcon;
		public IntPtr hProcess;
	}
}
