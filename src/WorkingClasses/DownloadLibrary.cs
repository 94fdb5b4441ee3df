/*
 * Picks the folder under the application's media directory for the next download. It creates media
 * if needed, and creates a new GUID-named subfolder when every existing one holds 100 or more
 * files.
 */
using System;
using System.Windows.Forms;
using System.IO ;

namespace uTubeGrabber.WorkingClasses
{
    class DownloadLibrary
    {
        public static String GetFolderName()
        {
            String FolderName = "";
            String LibraryPath = Application.StartupPath ;
            if (!Directory.Exists(LibraryPath + "\\media"))
            {
                Directory.CreateDirectory(LibraryPath + "\\media");
            }

            String[] Directories = Directory.GetDirectories(LibraryPath + "\\media");
            int DirectoryCount = Directories.Length;

            for (int i = 0; i < DirectoryCount; i++)
            {
                String[] Files = Directory.GetFiles(Directories[i]);
                int FileCount = Files.Length  ;

                // There is no break, so the last qualifying folder in enumeration order wins: with
                // A at 120 files, B at 40 and C at 99, C is returned.
                if (FileCount < 100)
                {
                    FolderName = Directories[i];
                }
            }

            // Empty means no subfolder had room, including when media has none.
            if (FolderName == "")
            {
                String guid = (System.Guid.NewGuid()).ToString();

                Directory.CreateDirectory(LibraryPath + "\\media\\" + guid);
                FolderName = LibraryPath + "\\media\\" + guid;
            }

            return FolderName;
        }
    }
}
