/*
 * Maps each EBaderRuleType member to a short lowercase text tag, returning an empty string for any
 * other value.
 */
namespace DataCollect.Conf
{
    public class BaderRuleHelper
    {
        public static string GetType(EBaderRuleType eBaderRuleType)
        {
            switch (eBaderRuleType)
            {
                case EBaderRuleType.eNumId:
                    return "numid";
                case EBaderRuleType.eCNameRule:
                    return "cname";
                case EBaderRuleType.eLicenseRule:
                    return "lic";
                case EBaderRuleType.eMacId:
                    return "macid";
                // An integer cast to EBaderRuleType with no named member, such as 7, lands here.
                default:
                    return "";
            }
        }
    }
}
