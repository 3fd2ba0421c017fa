using DevExpress.XtraEditors;
using System;

namespace dalmetia
{
    public partial class BstDateTime : XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DateEdit dateEdit;
        /// <summary>
        /// Holds the time of day; dateEdit holds the date.
        /// </summary>
        private TimeEdit timeEdit;
        private static BstDateTime PushProducer;
        public BstDateTime()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Load: an empty pair starts at the current date and time.
        /// </summary>
        private void BstDateTime_Load(object sender, System.EventArgs e)
        {
            if (dateEdit.EditValue == null)
                BestDateTime = DateTime.Now;
        }
        /// <summary>
        /// The new modifier hides object.ToString instead of overriding it. A call through an
        /// object or base-class reference, including string formatting, runs the inherited version.
        /// </summary>
        public new string ToString()
        {
            return BestDateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// The date of the DateEdit with the time of day of the TimeEdit.
        /// </summary>
        public DateTime BestDateTime
        {
            get => dateEdit.DateTime.Date + timeEdit.Time.TimeOfDay;
            set
            {
                dateEdit.DateTime = value.Date;
                timeEdit.Time = value;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        private void ReflectPool()
        {
        }
        /// <summary>
        /// Runs once before the type is first used, with the thread-status setup ahead of the three
        /// hooks.
        /// </summary>
        static BstDateTime()
        {
            States.WrapperThreadStatus.InsertParam();
            CheckProducer();
            RestartProducer();
            AssetProducer();
        }

        internal static void RestartProducer() { }

        internal static void ReadProducer() { }

        internal static bool FillProducer() => true;

        internal static BstDateTime NewProducer()
        {
            return default;
        }

        internal static object InstantiateProducer(int length_param)
        {
            return default;
        }

        internal static object SearchProducer(object a)
        {
            return default;
        }

        internal static void CheckProducer() { }

        internal static void AssetProducer() { }
    }
}
