/*
 * Declares the enums for collection mode and rule type; modes count from 1, rule types from 0.
 */
namespace DataCollect.Conf
{
    public enum ECollectModeType
    {
        eKeywordMode = 1,
        eDirectPageMode,
        eShopMode,
        eOtherMode
    }


    public enum EBaderRuleType
    {
       eNumId = 0,
       eCNameRule,
       eLicenseRule,  
       eMacId
    }
}
