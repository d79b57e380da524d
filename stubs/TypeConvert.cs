// Stand-in for DRAVOLIO.Framework's TypeConvert: a value's text, "" for null.
namespace DRAVOLIO.Framework.Utils.Generic
{
    public static class TypeConvert
    {
        public static string ToString(object value)
        {
            return value == null ? "" : value.ToString();
        }
    }
}
