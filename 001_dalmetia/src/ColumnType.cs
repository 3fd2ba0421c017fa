/*
 * Defines lowercase string constants naming four column data types: string, int32, bool and json.
 */
namespace dalmetia
{
    public class ColumnType
    {
        public const string TypeString = "string";

        public const string TypeInt32 = "int32";

        public const string TypeBool = "bool";

        public const string TypeJson = "json";
    }
}
