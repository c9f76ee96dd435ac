using System.Collections.Generic;

namespace meltaRo
{
    /// <summary>
    /// The editor's constants: the string-table ids of its start-up, licence and open-project messages (read through
    /// Functions.GetSSMMTextString), the product ids of its licences, and the fixed values of the start and close paths.
    /// </summary>
    public static class CONSTANTS
    {
        public const int WARNING_HIRE_EXPIRED = 66702;
        public const int ERROR_HASP_KEY = 66766;
        public const int ERROR_NOT_SSMM_DOC = 66830;
        public const int ERROR_WRONG_PASSWORD = 66894;
        public const int ERROR_CANT_OPEN_DOC = 66958;
        public const int INFO_OFFLINE_ACTIVATION = 67022;
        public const int ERROR_INVALID_ACTIVATION = 67086;
        public const int INFO_ACTIVATED = 67150;
        public const int ERROR_HIRE_LICENSE = 67214;
        public const int INFO_HIRE_ACTIVATED = 67278;

        public static readonly string PRODUCT_ID_SHAREWARE = StringBlob.Get(72034);
        public static readonly string PRODUCT_ID_PARALLEL = StringBlob.Get(194);

        public const string HELP_FILE = "http://www.vendor.example";
        public const string ARROW_CHAR = ">";
        public const string ITEM_NAME_OBJECT = "TempObjects";
        public const string DATE_FORMAT = "yyyyMMdd";
    }

    /// <summary>
    /// The editor's texts by id (another name of the string table).
    /// </summary>
    public static class Functions
    {
        public static string GetSSMMTextString(int id)
        {
            return StringBlob.Get(id);
        }
    }

    /// <summary>
    /// The editor's texts by key: each key names a string-table id.
    /// </summary>
    public static class Localizer
    {
        private static readonly Dictionary<string, int> ids = new Dictionary<string, int>
        {
            { "msg.Latest_Version", 67342 }
        };

        public static string Get(string key)
        {
            return StringBlob.Get(ids[key]);
        }
    }
}
