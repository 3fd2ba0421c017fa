/*
 * Attaches arbitrary key/value data to tree list nodes by keeping a dictionary in each node's Tag,
 * which every property method reaches through Bag. A private sentinel object is the key for the
 * single "only" value, so it cannot clash with keys that callers supply.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;

namespace dalmetia
{
    public static class TreeListNodeExtensions
    {        
        /// <summary>
        /// Runs once, before the first use of any member, and calls these four methods in this
        /// order.
        /// </summary>
        static TreeListNodeExtensions()
        {
            States.WrapperThreadStatus.InsertParam();
            CustomizeAccount();
            AddAccount();
            States.StatusThreadStatus.NewGetter();
        }

        /// <summary>
        /// The values live in a dictionary kept in the node's Tag; the "only" property is kept in it
        /// under a key of its own.
        /// </summary>
        private static readonly object _OnlyKey = new object();

        private static Dictionary<object, object> Bag(TreeListNode node)
        {
            // A Tag that is null or of any other type is replaced by a new empty dictionary, so
            // its old value is lost. Read-only calls such as GetProperty or ExistProperty also do
            // this.
            if (!(node.Tag is Dictionary<object, object> bag)) node.Tag = bag = new Dictionary<object, object>();
            return bag;
        }

        public static bool SetOnlyProperty(this TreeListNode node, object value) => node.SetProperty(_OnlyKey, value);

        public static bool SetProperty(this TreeListNode node, object key, object value)
        {
            // The indexer overwrites an existing key, so setting the same key twice keeps the last
            // value.
            Bag(node)[key] = value;
            return true;
        }

        public static object GetOnlyProperty(this TreeListNode node, object defaultValue = null) => node.GetProperty(_OnlyKey, defaultValue);

        /// <summary>
        /// A missing key yields defaultValue rather than an exception, while a stored null comes
        /// back as null.
        /// </summary>
        public static object GetProperty(this TreeListNode node, object key, object defaultValue = null) => Bag(node).TryGetValue(key, out var v) ? v : defaultValue;

        public static bool ExistProperty(this TreeListNode node, object key) => Bag(node).ContainsKey(key);

        /// <summary>
        /// Returns false when the key was absent.
        /// </summary>
        public static bool RemoveProperty(this TreeListNode node, object key) => Bag(node).Remove(key);        

        public static void PrintUserData(this TreeListNode node)
        {
            foreach (var kv in Bag(node))
            {
                // The sentinel is shown as "(only)" because its own ToString would only print
                // "System.Object".
                Console.WriteLine($"{(kv.Key == _OnlyKey ? "(only)" : kv.Key)} = {kv.Value}");
            }
        }

        /// <summary>
        /// The node's "_TaskID" value (0 when it has none).
        /// </summary>
        public static int GetKeyId(this TreeListNode node)
        {
            return node.GetValue("_TaskID").ToInt32();
        }

        internal static object PopAccount(int length_param)
        {
            return null;
        }

        internal static bool ForgotAccount(object a, object b, object c)
        {
            return true;
        }

        internal static bool StartAccount()
        {
            return true;
        }

        internal static void CustomizeAccount()
        {
        }

        internal static void AddAccount()
        {
        }
    }
}
