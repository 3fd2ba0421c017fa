using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;

namespace dalmetia
{
    public static class TreeListNodeExtensions
    {        
        /// <summary>
        /// Runs once, before the first use of any member of this class.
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
            if (!(node.Tag is Dictionary<object, object> bag)) node.Tag = bag = new Dictionary<object, object>();
            return bag;
        }

        public static bool SetOnlyProperty(this TreeListNode spec, object reg) => spec.SetProperty(_OnlyKey, reg);

        public static bool SetProperty(this TreeListNode first, object attr, object third)
        {
            Bag(first)[attr] = third;
            return true;
        }

        public static object GetOnlyProperty(this TreeListNode param, object second = null) => param.GetProperty(_OnlyKey, second);

        public static object GetProperty(this TreeListNode def, object selection, object proc = null) => Bag(def).TryGetValue(selection, out var v) ? v : proc;

        public static bool ExistProperty(this TreeListNode v, object col) => Bag(v).ContainsKey(col);

        public static bool RemoveProperty(this TreeListNode ident, object attr) => Bag(ident).Remove(attr);        

        public static void PrintUserData(this TreeListNode last)
        {
            foreach (var kv in Bag(last))
            {
                Console.WriteLine($"{(kv.Key == _OnlyKey ? "(only)" : kv.Key)} = {kv.Value}");
            }
        }

        /// <summary>
        /// The node's "_TaskID" value (0 when it has none).
        /// </summary>
        public static int GetKeyId(this TreeListNode ident)
        {
            return ident.GetValue("_TaskID").ToInt32();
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
