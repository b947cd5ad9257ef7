// StringTable: the locale string ids the design browser's messages use (Localization.GetLocaleString).
// The ids are those the editor's browser passes for the same messages; STR_BROWSE is the program's
// "Browse" caption and STR_FILE_UNAVAILABLE the id next to the location messages.
namespace Torriro.Designer.Browse
{
    public static class StringTable
    {
        public const int STR_BROWSE = 1590;
        public const int STR_NEWFOLDER = 18881;
        public const int STR_ADDFOLDER_NOSELECTION = 18882;
        public const int STR_ADDFOLDER_WEBREPO = 18883;
        public const int STR_NEWFOLDER_EXISTS = 18884;
        public const int STR_NEWFOLDER_CREATE_FAILURE = 18885;
        public const int STR_DEFAULT_FOLDERNAME = 18886;
        public const int STR_NEWFOLDER_NAME_FORMAT = 18887;
        public const int STR_FILE_LOCATION_DELETE_QUESTION = 22205;
        public const int STR_FILE_LOCATION_DELETE_WARNING = 22206;
        public const int STR_FILE_UNAVAILABLE = 22207;
    }
}
