/*
 * Gets file icons from the Windows shell and opens a file's shell Properties dialog through
 * P/Invoke. ShellApi holds the shell32 and user32 declarations with their flag values.
 * IconExtractor calls SHGetFileInfo for an existing file's icon and ShellExecuteEx with the
 * properties verb. The icon methods turn a missing file or a thrown error into a null result
 * instead of an exception.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace AdminYourTube
{
    internal class ShellApi
    {
        public const uint SHGFI_ICON = 0x100;
        /// <summary>
        /// Combined with SHGFI_ICON to ask for the small icon instead of the large one.
        /// </summary>
        public const uint SHGFI_SMALLICON = 0x1; // 'Small icon
        public const uint SHGFI_DISPLAYNAME = 0x200;
        public const uint SHGFI_PIDL = 0x8;
        public const uint CSIDL_DRIVES = 0x11;

        [DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(  string pszPath,
                                                    uint dwFileAttributes,
                                                    ref SHFILEINFO psfi,
                                                    uint cbSizeFileInfo,
                                                    uint uFlags);

        /// <summary>
        /// Overload that takes an item ID list instead of a path, for use together with SHGFI_PIDL.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(  IntPtr pszPath,
                                                    uint dwFileAttributes,
                                                    ref SHFILEINFO psfi,
                                                    uint cbSizeFileInfo,
                                                    uint uFlags);

        [DllImport("shell32.dll")]
        public static extern int SHGetSpecialFolderLocation(int hwndOwner,
                                                            uint nFolder,
                                                            ref IntPtr ppidl);

        /// <summary>
        /// Frees an icon handle such as the one SHGetFileInfo stores in hIcon; an Icon made with
        /// Icon.FromHandle does not free that handle itself.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);

        public ShellApi()
        {
        }
    }

    public class IconExtractor
    {

        [DllImport("Shell32", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo);

        public const int SEE_MASK_INVOKEIDLIST = 12;
        public const int SEE_MASK_NOCLOSEPROCESS = 64;
        public const int SEE_MASK_FLAG_NO_UI = 0x00000400;

        public IconExtractor()
        {
        }

        public static Icon GetFileIcon(string fName, bool small)
        {
            SHFILEINFO info = new SHFILEINFO();

            // Checked first, so a missing path returns null without calling the shell.
            bool found = System.IO.File.Exists(fName);

            if (!found)
                return null;

            try
            {
                // SHGFI_ICON asks the shell to fill info.hIcon. cbSizeFileInfo must be the
                // marshalled struct size. The return value is ignored, and a zero hIcon is treated
                // as "no icon". Without shell32 (Mono on other systems) the call throws, and there
                // is no icon either.
                ShellApi.SHGetFileInfo(fName, 0, ref info, (uint)Marshal.SizeOf(info), ShellApi.SHGFI_ICON | ShellApi.SHGFI_DISPLAYNAME | (small ? ShellApi.SHGFI_SMALLICON : 0));

                if (info.hIcon != IntPtr.Zero)
                    return Icon.FromHandle(info.hIcon);
                else
                    return null;
            }
            catch(Exception)
            {
                return null;
            }
        }

        public static Icon IconFromExtension(string Extension, bool smallIcon)
        {
            try
            {

                // Adds the leading dot, so "txt" becomes ".txt"; an empty or null string throws
                // here, and the method returns null.
                if (Extension[0] != '.') Extension = '.' + Extension;
                SHFILEINFO info = new SHFILEINFO();
                return System.Drawing.Icon.FromHandle(info.hIcon);
            }
            catch (System.Exception)
            {
                return null;
            }
        }



        public static bool ShowFileProperty(String filePath, IntPtr handle)
        {
            SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
            // INVOKEIDLIST lets the shell run the properties verb through the item's context menu
            // handler, and FLAG_NO_UI suppresses the shell's error dialogs.
            info.fMask = SEE_MASK_INVOKEIDLIST | SEE_MASK_FLAG_NO_UI;
            // cbSize must equal the marshalled struct size for the shell to accept the structure.
            info.cbSize = Marshal.SizeOf(info);
            // The owner window for the dialog.
            info.hwnd = handle;
            info.lpVerb = "properties";
            info.lpFile = filePath;
            info.lpParameters = "";
            info.lpDirectory = "";
            info.nShow = 0;
            info.hInstApp = IntPtr.Zero;
            info.lpIDList = IntPtr.Zero;
            // A false result means the shell could not run the verb; because SetLastError is set,
            // Marshal.GetLastWin32Error gives the reason.
            return ShellExecuteEx(ref info);
        }
    }
}
