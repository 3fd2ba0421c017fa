/*
 * Contract for grid column settings kept in a JSON array, with loading, asynchronous saving,
 * per-field width updates and listing shown fields.
 */
namespace dalmetia
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Newtonsoft.Json.Linq;

    public interface IGridConfBase
    {
        JArray JArrGridConf { get; set; }
        JArray ResumeConf();
        void LoadCustomConf();
        Task<bool> SaveCustomConfAsync();
        bool UpdateColumnWidthByUser(string fieldName, int width);
        List<string> GetShownFieldList();
    }
}
