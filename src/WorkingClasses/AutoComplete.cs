/*
 * Saves search-history titles to AutoCompleteInfo.txt through the Serializer, with the static
 * _autoCompleteInfo as the working copy. GetTitles reads the file, Add refreshes the working copy
 * from it, appends one entry and rewrites the file, and Delete edits only memory.
 */
using System.Collections.Generic;
using uTubeGrabber.Serializer;

namespace uTubeGrabber.WorkingClasses
{
    /// <summary>
    /// Keeps the history titles in one static list shared by the whole program. Add adds to the
    /// titles read from AutoCompleteInfo.txt and writes the full list back.
    /// </summary>
    public class AutoComplete
    {
        public static List<AutoCompleteInfo> _autoCompleteInfo = new List<AutoCompleteInfo>();

        /// <summary>
        /// Method returnes the titles of the hitory
        /// </summary> 
        public static List<AutoCompleteInfo> GetTitles()
        {
            // The file name has no folder, so it resolves against the process's current directory.
            AutoCompleteInfoToSerialize _autoComplete = Serializer.Serializer.DeSerializeAutoCompleteInfoObject("AutoCompleteInfo.txt");
            if (_autoComplete != null)
            {
                return _autoComplete.Titles;
            }
            return null;    
        }

        private static bool isDuplicate(string _title)
        {
            bool _duplicate = false;
            foreach (AutoCompleteInfo _autoComplete in _autoCompleteInfo)
            { 
                if(_autoComplete._title == _title)
                {
                    _duplicate = true;
                    break;
                }
            }
            return _duplicate;
        }

        public static bool Add(string _title)
        {
            // Reloading first makes the saved file, not the in-memory list, the base for each
            // append, with an empty list when GetTitles returns null; a title already present is
            // appended again.
            _autoCompleteInfo = GetTitles() ?? new List<AutoCompleteInfo>();
            AutoCompleteInfo _autoComplete = new AutoCompleteInfo(); 
            _autoComplete._title = _title;
            _autoCompleteInfo.Add(_autoComplete);
            SaveObject();
            return true;

        }

        public static void SaveObject()
        {
            AutoCompleteInfoToSerialize _autoComplete = new AutoCompleteInfoToSerialize();
            _autoComplete.Titles = _autoCompleteInfo;
            Serializer.Serializer _ser = new Serializer.Serializer();
            _ser.SerializeObject("AutoCompleteInfo.txt", _autoComplete);
        }

        public static void Delete(AutoCompleteInfo _autoComplete)
        {
             // Removes by reference from memory only; the file keeps the entry until SaveObject
             // runs.
             _autoCompleteInfo.Remove(_autoComplete);  
        }

    }

}
