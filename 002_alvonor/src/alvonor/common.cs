/*
 * Declares a long run of sealed marker classes, each holding one or more static fields typed as
 * the class itself, then PropertyBootstrap, and finally the int-backed enums in the alvonor
 * namespace that select a database type, an existence state, a query filter, a delete mode, a
 * return mode and an SQL operation kind. PropertyBootstrap works only through statics: touching
 * any of its static members first runs its static constructor. That constructor calls three
 * methods on alvonor.Common.Tests and then InstantiateProperty, so those calls finish once, before
 * any accessor returns. The marker fields carry no initializers, so each reads as null until
 * assigned, and every enum starts at 1, leaving 0 unnamed.
 */
using System.CodeDom.Compiler;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Diagnostics.Tracing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Versioning;
using System.Security;
using System.Security.AccessControl;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Security.Policy;
using System.Security.Principal;
using System.Timers;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// Every class from here down to WriterOrder follows one pattern. Each is internal and sealed,
/// declares no constructor, so the compiler supplies a parameterless one, and holds static fields
/// of its own type with no initializer, so each field reads as null until something assigns it.
/// </summary>
internal sealed class AccountOrder { internal static AccountOrder WriteWriter; }
/// <summary>
/// The four fields share the AdapterOrder type but are separate statics, so assigning one leaves
/// the other three unchanged.
/// </summary>
internal sealed class AdapterOrder { internal static AdapterOrder ComputeTokenizer; internal static AdapterOrder ConnectTokenizer; internal static AdapterOrder CancelOrder; internal static AdapterOrder CustomizeWriter; }
internal sealed class AdvisorOrder { internal static AdvisorOrder AddWriter; }
internal sealed class AlgoOrder { internal static AlgoOrder AwakeOrder; }
internal sealed class AnnotationOrder { internal static AnnotationOrder RevertTokenizer; }
internal sealed class AttrOrder { internal static AttrOrder SelectWriter; }
internal sealed class AttributeOrder { internal static AttributeOrder SortTokenizer; internal static AttributeOrder QueryTokenizer; }
internal sealed class AuthenticationOrder { internal static AuthenticationOrder QueryOrder; }
/// <summary>
/// BaseOrder's three fields, like those of every multi-field class here, are independent slots of
/// the same type rather than one shared value.
/// </summary>
internal sealed class BaseOrder { internal static BaseOrder CheckTokenizer; internal static BaseOrder ReadWriter; internal static BaseOrder MoveWriter; }
internal sealed class BroadcasterOrder { internal static BroadcasterOrder VisitOrder; }
internal sealed class CallbackOrder { internal static CallbackOrder ConnectWriter; }
internal sealed class CandidateOrder { internal static CandidateOrder PopTokenizer; }
internal sealed class ClassOrder { internal static ClassOrder MoveOrder; }
internal sealed class ClientOrder { internal static ClientOrder SetupWriter; }
internal sealed class CollectionOrder { internal static CollectionOrder PopOrder; }
internal sealed class ComparatorOrder { internal static ComparatorOrder SelectTokenizer; }
internal sealed class ComposerOrder { internal static ComposerOrder DefineWriter; }
internal sealed class ConfigOrder { internal static ConfigOrder ResetWriter; }
internal sealed class ConfigurationOrder { internal static ConfigurationOrder UpdateTokenizer; }
internal sealed class ConnectionOrder { internal static ConnectionOrder PublishWriter; }
internal sealed class ConsumerOrder { internal static ConsumerOrder StartOrder; }
internal sealed class ContainerOrder { internal static ContainerOrder InstantiateTokenizer; }
internal sealed class ContextOrder { internal static ContextOrder ResolveWriter; }
internal sealed class CreatorOrder { internal static CreatorOrder CalcWriter; }
internal sealed class CustomerOrder { internal static CustomerOrder WriteOrder; }
internal sealed class DatabaseOrder { internal static DatabaseOrder SelectOrder; }
internal sealed class DescriptorOrder { internal static DescriptorOrder CountOrder; }
internal sealed class DicOrder { internal static DicOrder ExcludeTokenizer; }
internal sealed class DispatcherOrder { internal static DispatcherOrder CancelWriter; }
internal sealed class ErrorOrder { internal static ErrorOrder SetupTokenizer; }
internal sealed class EventOrder { internal static EventOrder InitWriter; }
internal sealed class ExceptionOrder { internal static ExceptionOrder DisableWriter; }
internal sealed class ExporterOrder { internal static ExporterOrder DeleteOrder; }
internal sealed class ExpressionOrder { internal static ExpressionOrder InterruptWriter; internal static ExpressionOrder CountWriter; }
internal sealed class FactoryOrder { internal static FactoryOrder ListTokenizer; }
internal sealed class FieldOrder { internal static FieldOrder RemoveWriter; }
internal sealed class FilterOrder { internal static FilterOrder IncludeWriter; }
internal sealed class GetterOrder { internal static GetterOrder CompareWriter; }
internal sealed class GlobalOrder { internal static GlobalOrder AwakeTokenizer; }
internal sealed class HelperOrder { internal static HelperOrder UpdateOrder; }
internal sealed class IdentifierOrder { internal static IdentifierOrder CalculateTokenizer; internal static IdentifierOrder AddOrder; internal static IdentifierOrder SearchWriter; }
internal sealed class ImporterOrder { internal static ImporterOrder RunWriter; }
internal sealed class IndexerOrder { internal static IndexerOrder CreateWriter; }
internal sealed class InfoOrder { internal static InfoOrder AddTokenizer; internal static InfoOrder VisitTokenizer; internal static InfoOrder DestroyOrder; }
internal sealed class InstanceOrder { internal static InstanceOrder StopWriter; }
internal sealed class InterceptorOrder { internal static InterceptorOrder CreateOrder; internal static InterceptorOrder InvokeOrder; }
internal sealed class InterpreterOrder { internal static InterpreterOrder SetWriter; }
internal sealed class InvocationOrder { internal static InvocationOrder CheckOrder; }
internal sealed class IssuerOrder { internal static IssuerOrder FlushWriter; }
internal sealed class ItemOrder { internal static ItemOrder ViewWriter; }
internal sealed class IteratorOrder { internal static IteratorOrder InvokeWriter; }
internal sealed class ListenerOrder { internal static ListenerOrder CalcOrder; }
internal sealed class ManagerOrder { internal static ManagerOrder ViewOrder; }
internal sealed class MappingOrder { internal static MappingOrder PushWriter; }
internal sealed class MerchantOrder { internal static MerchantOrder RateWriter; }
internal sealed class MessageOrder { internal static MessageOrder PatchOrder; }
internal sealed class MethodOrder { internal static MethodOrder ForgotWriter; }
internal sealed class ModelOrder { internal static ModelOrder StopTokenizer; internal static ModelOrder ReadOrder; internal static ModelOrder DisableOrder; }
internal sealed class ObjectOrder { internal static ObjectOrder InstantiateOrder; }
internal sealed class ObserverOrder { internal static ObserverOrder CountTokenizer; internal static ObserverOrder SetupOrder; internal static ObserverOrder VerifyOrder; }
internal sealed class OrderOrder { internal static OrderOrder PrintTokenizer; }
internal sealed class PageOrder { internal static PageOrder ListOrder; }
internal sealed class ParamOrder { internal static ParamOrder SearchOrder; internal static ParamOrder FindWriter; }
internal sealed class ParameterOrder { internal static ParameterOrder InitOrder; }
internal sealed class ParamsOrder { internal static ParamsOrder NewOrder; }
internal sealed class ParserOrder { internal static ParserOrder InsertOrder; }
internal sealed class PolicyOrder { internal static PolicyOrder VerifyWriter; }
internal sealed class PoolOrder { internal static PoolOrder PushOrder; }
internal sealed class PredicateOrder { internal static PredicateOrder GetWriter; }
internal sealed class PrinterOrder { internal static PrinterOrder MapWriter; }
/// <summary>
/// ProccesorOrder holds eleven static fields, the most of any class in this run.
/// </summary>
internal sealed class ProccesorOrder { internal static ProccesorOrder FillTokenizer; internal static ProccesorOrder RegisterTokenizer; internal static ProccesorOrder DefineOrder; internal static ProccesorOrder RateOrder; internal static ProccesorOrder ForgotOrder; internal static ProccesorOrder PostOrder; internal static ProccesorOrder LoginOrder; internal static ProccesorOrder RemoveOrder; internal static ProccesorOrder ResetOrder; internal static ProccesorOrder TestWriter; internal static ProccesorOrder AwakeWriter; }
internal sealed class ProcessOrder { internal static ProcessOrder PrepareOrder; internal static ProcessOrder CallOrder; }
internal sealed class ProducerOrder { internal static ProducerOrder DestroyTokenizer; internal static ProducerOrder AssetTokenizer; }
internal sealed class ProductOrder { internal static ProductOrder FindTokenizer; internal static ProductOrder ManageTokenizer; internal static ProductOrder FindOrder; }
internal sealed class PropertyOrder { internal static PropertyOrder MapTokenizer; }
internal sealed class PrototypeOrder { internal static PrototypeOrder StopOrder; }
internal sealed class ProxyOrder { internal static ProxyOrder TestTokenizer; }
internal sealed class PublisherOrder { internal static PublisherOrder ValidateOrder; internal static PublisherOrder PrintOrder; }
internal sealed class ReaderOrder { internal static ReaderOrder MapOrder; internal static ReaderOrder ComputeOrder; }
internal sealed class RecordOrder { internal static RecordOrder ConnectOrder; }
internal sealed class RefOrder { internal static RefOrder InterruptOrder; }
internal sealed class RegOrder { internal static RegOrder UpdateWriter; }
internal sealed class RegistryOrder { internal static RegistryOrder ComputeWriter; }
internal sealed class ReponseOrder { internal static ReponseOrder ResolveOrder; }
internal sealed class RepositoryOrder { internal static RepositoryOrder ExcludeOrder; }
internal sealed class RequestOrder { internal static RequestOrder ConcatOrder; }
internal sealed class ResolverOrder { internal static ResolverOrder FillOrder; internal static ResolverOrder PostWriter; internal static ResolverOrder StartWriter; }
internal sealed class RoleOrder { internal static RoleOrder SortOrder; }
internal sealed class RulesOrder { internal static RulesOrder TestOrder; }
internal sealed class SchemaOrder { internal static SchemaOrder LogoutOrder; internal static SchemaOrder PopWriter; }
internal sealed class SerializerOrder { internal static SerializerOrder ReflectOrder; }
internal sealed class ServerOrder { internal static ServerOrder ChangeOrder; }
internal sealed class ServiceOrder { internal static ServiceOrder DeleteTokenizer; internal static ServiceOrder EnableWriter; internal static ServiceOrder ConcatWriter; }
internal sealed class SetterOrder { internal static SetterOrder RestartOrder; }
internal sealed class SingletonOrder { internal static SingletonOrder RunOrder; }
internal sealed class SpecificationOrder { internal static SpecificationOrder CalculateOrder; internal static SpecificationOrder LoginWriter; internal static SpecificationOrder InsertWriter; }
internal sealed class StateOrder { internal static StateOrder SetOrder; }
internal sealed class StatusOrder { internal static StatusOrder OrderWriter; }
internal sealed class StructOrder { internal static StructOrder ManageOrder; }
internal sealed class StubOrder { internal static StubOrder ReflectTokenizer; }
/// <summary>
/// SystemOrder carries eight same-typed fields, and each must be assigned on its own before it
/// holds anything but null.
/// </summary>
internal sealed class SystemOrder { internal static SystemOrder CollectOrder; internal static SystemOrder CloneOrder; internal static SystemOrder CustomizeOrder; internal static SystemOrder ValidateWriter; internal static SystemOrder RestartWriter; internal static SystemOrder PrintWriter; internal static SystemOrder NewWriter; internal static SystemOrder DestroyWriter; }
internal sealed class TagOrder { internal static TagOrder CheckWriter; }
internal sealed class TaskOrder { internal static TaskOrder CompareOrder; }
internal sealed class TemplateOrder { internal static TemplateOrder CancelTokenizer; }
internal sealed class TokenOrder { internal static TokenOrder FlushOrder; }
internal sealed class TokenizerOrder { internal static TokenizerOrder CompareTokenizer; internal static TokenizerOrder CustomizeTokenizer; internal static TokenizerOrder CloneWriter; }
internal sealed class UtilsOrder { internal static UtilsOrder PublishOrder; }
internal sealed class ValueOrder { internal static ValueOrder RevertOrder; }
internal sealed class WatcherOrder { internal static WatcherOrder CallWriter; }
internal sealed class WorkerOrder { internal static WorkerOrder PrepareWriter; }
internal sealed class WrapperOrder { internal static WrapperOrder EnableOrder; internal static WrapperOrder GetOrder; internal static WrapperOrder LogoutWriter; }
/// <summary>
/// WriterOrder has nine fields; because the class is sealed, no subclass can add further members
/// under this type.
/// </summary>
internal sealed class WriterOrder { internal static WriterOrder GetTokenizer; internal static WriterOrder NewTokenizer; internal static WriterOrder VerifyTokenizer; internal static WriterOrder ChangeTokenizer; internal static WriterOrder IncludeOrder; internal static WriterOrder AssetOrder; internal static WriterOrder RegisterOrder; internal static WriterOrder CollectWriter; internal static WriterOrder PatchWriter; }
/// <summary>
/// Groups a one-time startup sequence with two accessors over a private static field; the class
/// declares no instance members, so everything it does is reached through its statics.
/// </summary>
internal class PropertyBootstrap
    {
        /// <summary>
        /// Private and not assigned anywhere in this class, so it keeps its default of null;
        /// UpdateProperty and SelectProperty are the two readers of it.
        /// </summary>
        private static PropertyBootstrap CountProperty;

        /// <summary>
        /// The runtime runs this at most once per application domain, before the first use of any
        /// static member here, and lets only one thread run it while the others wait. If it throws,
        /// the type is left unusable and every later access raises TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] static PropertyBootstrap()
        {
            // The three Tests calls run in the written order and all complete before
            // InstantiateProperty, so any effect they have comes before the PublishInfo call.
            alvonor.Common.Tests.VisitFilter();
alvonor.Common.Tests.CallFilter();
alvonor.Common.Tests.DefineFilter();
            // InstantiateProperty is also internal and callable directly. If outside code calls it
            // before anything else here, the runtime first runs this constructor, so PublishInfo
            // runs twice: once from this line, then once more in the called body.
            InstantiateProperty();
        }

        /// <summary>
        /// Forwards to PublishInfo and nothing else. NoInlining, as on every member here, stops the
        /// JIT from folding the body into callers, so each call keeps its own frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void InstantiateProperty()
        {

alvonor.Items.ManagerFilterItem.PublishInfo();
}

        /// <summary>
        /// Returns true while CountProperty is null. The first call from outside also triggers the
        /// static constructor, so the three Tests calls and PublishInfo finish before the
        /// comparison is made.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool UpdateProperty()
        {
            return CountProperty == null;
        }

        /// <summary>
        /// Returns the field exactly as stored, null included, and creates nothing on demand; a
        /// caller that needs a non-null result has to check it, for example with UpdateProperty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static PropertyBootstrap SelectProperty()
        {
            return CountProperty;
        }
    }

namespace alvonor
{
    /// <summary>
    /// Numbering starts at 1, so an unset field of this type holds 0, which matches none of the
    /// three database kinds.
    /// </summary>
    public enum EDataBaseType : int
    {
        /// <summary>
        /// The explicit numbers are what casting to or from int produces, so any stored or passed
        /// integer 1, 2 or 3 maps to these members and must keep meaning the same kind.
        /// </summary>
        SqlServerDb=1,//SQLSERVER数据库
        MySqlDb=2, //mysql 数据库
        SQLite=3,//sqllite 数据库
    }

    /// <summary>
    /// Three states numbered 1 to 3; as with the other enums here, 0 has no name, so Enum.IsDefined
    /// returns false for a value that was never set.
    /// </summary>
    public enum EDataExistType : int
    {
        ExistAndEffective = 1, //存在且有效 
        ExistButLogicDeleted = 2, //存在，但是被逻辑删除了 
        NotExist = 3, //不存在
    }

    /// <summary>
    /// Values run from 1 to 3, and a default-initialized variable of this type holds 0, which names
    /// no filter.
    /// </summary>
    public enum EDataQueryType : int
    {
        AllData = 1,//所有数据
        ValidData = 2, //包括逻辑存在的数据
        LogicDeletedData = 3, //被逻辑删除的数据
    }

    /// <summary>
    /// Two modes, 1 and 2. C# enums do not range-check, so casting an int such as 5 to this type
    /// succeeds and yields a value that is neither mode.
    /// </summary>
    public enum EDeleteType : int
    {
        LogicalDelete = 1,//逻辑删除
        RealDelete = 2, //真正删除
    }

    /// <summary>
    /// Each member's int is its identity once cast, so the 1 and 2 here have to line up with
    /// whatever code reads the numeric value.
    /// </summary>
    public enum ERetunType : int
    {
        ReturnNormal = 1,  //返回是否成功
        ReturnLastId = 2, //返回刚刚插入记录的id
    }

    /// <summary>
    /// Only the first member has an explicit value, and C# numbers each following member one
    /// higher: Add is 1, Update 2, Delete 3 and Search 4. Inserting a new member above Search would
    /// shift every value after it.
    /// </summary>
    public enum ESQLOperType:int
    {
        /// <summary>
        /// 新加
        /// </summary>
        eSQLOperTypeAdd = 1,

        /// <summary>
        /// 修改
        /// </summary>
        eSQLOperTypeUpdate,

        /// <summary>
        /// 删除
        /// </summary>
        eSQLOperTypeDelete,

        /// <summary>
        /// 查找
        /// </summary>
        eSQLOperTypeSearch,
    }
}
