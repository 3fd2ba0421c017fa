// Stand-in for DevExpress WinForms (XtraEditors.Repository): only what this project's code calls; not DevExpress code.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// An editor's settings and events. A standalone editor's events live here (the editor is the sender);
    /// CreateEditor builds an editor that shares this item's settings and handlers (as a grid column does).
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        static readonly object evEditValueChanged = new object(), evCustomDisplayText = new object(), evValidating = new object();
        bool readOnly, allowFocused = true, autoHeight = true;
        BorderStyles borderStyle = BorderStyles.Default;
        int initCount;

        public RepositoryItem()
        {
            Appearance = NewAppearance(); AppearanceFocused = NewAppearance(); AppearanceReadOnly = NewAppearance(); AppearanceDisabled = NewAppearance();
            LookAndFeel = new UserLookAndFeel(this);
        }

        AppearanceObject NewAppearance() { var a = new AppearanceObject(); a.Changed += (s, e) => OnPropertiesChanged(); return a; }

        public BaseEdit OwnerEdit { get; private set; }
        internal void SetOwnerEdit(BaseEdit edit) { OwnerEdit = edit; }

        protected virtual Type EditorType { get { return typeof(TextEdit); } }
        public bool IsLoading { get { return initCount > 0; } }

        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceFocused { get; private set; }
        public AppearanceObject AppearanceReadOnly { get; private set; }
        public AppearanceObject AppearanceDisabled { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }

        public bool ReadOnly { get { return readOnly; } set { if (readOnly == value) return; readOnly = value; OnPropertiesChanged(); } }
        public bool AllowFocused { get { return allowFocused; } set { allowFocused = value; OnPropertiesChanged(); } }
        public bool AutoHeight { get { return autoHeight; } set { autoHeight = value; OnPropertiesChanged(); } }
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnPropertiesChanged(); } }
        public bool AllowMouseWheel { get; set; } = true;
        public string NullText { get; set; } = "";

        public event EventHandler EditValueChanged { add { Events.AddHandler(evEditValueChanged, value); } remove { Events.RemoveHandler(evEditValueChanged, value); } }
        public event CustomDisplayTextEventHandler CustomDisplayText { add { Events.AddHandler(evCustomDisplayText, value); } remove { Events.RemoveHandler(evCustomDisplayText, value); } }
        public event CancelEventHandler Validating { add { Events.AddHandler(evValidating, value); } remove { Events.RemoveHandler(evValidating, value); } }

        /// <summary>The sender handlers get: the editor that owns these settings, else the item itself.</summary>
        protected object EventSender { get { return (object)OwnerEdit ?? this; } }
        protected T GetHandler<T>(object key) where T : class { return Events[key] as T; }

        protected internal virtual void RaiseEditValueChanged(EventArgs e) { GetHandler<EventHandler>(evEditValueChanged)?.Invoke(EventSender, e); }
        protected internal virtual void RaiseValidating(CancelEventArgs e) { GetHandler<CancelEventHandler>(evValidating)?.Invoke(EventSender, e); }
        protected internal virtual void RaiseCustomDisplayText(CustomDisplayTextEventArgs e) { GetHandler<CustomDisplayTextEventHandler>(evCustomDisplayText)?.Invoke(EventSender, e); }

        protected internal virtual void OnPropertiesChanged()
        {
            if (IsLoading) return;
            if (OwnerEdit != null) OwnerEdit.OnPropertiesChangedCore();
        }

        /// <summary>The text shown for a value: its plain text, then whatever CustomDisplayText handlers make of it.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            var e = new CustomDisplayTextEventArgs(FormatEditValue(editValue));
            RaiseCustomDisplayText(e);
            return e.DisplayText;
        }

        protected internal virtual string FormatEditValue(object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText ?? "";
            return Convert.ToString(editValue);
        }

        /// <summary>Copies settings and event handlers from another item.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            BeginInit();
            readOnly = item.readOnly; allowFocused = item.allowFocused; autoHeight = item.autoHeight; borderStyle = item.borderStyle;
            AllowMouseWheel = item.AllowMouseWheel; NullText = item.NullText;
            Appearance.Assign(item.Appearance); AppearanceFocused.Assign(item.AppearanceFocused);
            AppearanceReadOnly.Assign(item.AppearanceReadOnly); AppearanceDisabled.Assign(item.AppearanceDisabled);
            LookAndFeel.Assign(item.LookAndFeel);
            Events.AddHandlers(item.Events);
            EndInit();
        }

        /// <summary>A new editor of this item's kind whose Properties copy this item (settings and handlers).</summary>
        public virtual BaseEdit CreateEditor()
        {
            var edit = (BaseEdit)Activator.CreateInstance(EditorType);
            edit.Properties.Assign(this);
            return edit;
        }

        public virtual void BeginInit() { initCount++; }
        public virtual void EndInit() { if (initCount > 0 && --initCount == 0) OnPropertiesChanged(); }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public new int Add(RepositoryItem item) { base.Add(item); return Count - 1; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        string nullValuePrompt;
        public RepositoryItemTextEdit() { Mask = new MaskProperties(); Mask.Changed += (s, e) => OnPropertiesChanged(); }
        protected override Type EditorType { get { return typeof(TextEdit); } }
        public MaskProperties Mask { get; private set; }
        public string NullValuePrompt { get { return nullValuePrompt; } set { nullValuePrompt = value; OnPropertiesChanged(); } }

        protected internal override string FormatEditValue(object editValue)
        {
            if (Mask.UseMaskAsDisplayFormat && Mask.MaskType == MaskType.Numeric && editValue != null && !(editValue is DBNull) && !string.IsNullOrEmpty(Mask.EditMask))
            {
                decimal d;
                if (decimal.TryParse(Convert.ToString(editValue), out d)) return d.ToString(Mask.EditMask);
            }
            return base.FormatEditValue(editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            var src = item as RepositoryItemTextEdit;
            if (src != null)
            {
                nullValuePrompt = src.nullValuePrompt; Mask.Assign(src.Mask);
            }
            base.Assign(item);
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        object valueChecked = true, valueUnchecked = false;
        protected override Type EditorType { get { return typeof(CheckEdit); } }
        public object ValueChecked { get { return valueChecked; } set { valueChecked = value; OnPropertiesChanged(); } }
        public object ValueUnchecked { get { return valueUnchecked; } set { valueUnchecked = value; OnPropertiesChanged(); } }
        public string Caption { get; set; } = "";

        /// <summary>The check state a value stands for (ValueChecked / ValueUnchecked / otherwise grayed or unchecked).</summary>
        public CheckState GetCheckState(object value)
        {
            if (Equals(value, valueChecked)) return CheckState.Checked;
            if (Equals(value, valueUnchecked)) return CheckState.Unchecked;
            return CheckState.Unchecked;
        }

        public object GetValueByState(CheckState state)
        {
            return state == CheckState.Checked ? valueChecked : state == CheckState.Unchecked ? valueUnchecked : null;
        }

        protected internal override string FormatEditValue(object editValue) { return Caption; }

        public override void Assign(RepositoryItem item)
        {
            var src = item as RepositoryItemCheckEdit;
            if (src != null) { valueChecked = src.valueChecked; valueUnchecked = src.valueUnchecked; Caption = src.Caption; }
            base.Assign(item);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        static readonly object evButtonClick = new object();
        TextEditStyles textEditStyle = TextEditStyles.Standard;

        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            CreateDefaultButtons();
            foreach (EditorButton b in Buttons) b.IsDefaultCreated = true;
            Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
            Buttons.BeforeInsert += OnBeforeButtonInsert;
        }
        protected virtual ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Ellipsis; } }
        /// <summary>The buttons a new item starts with.</summary>
        protected virtual void CreateDefaultButtons() { Buttons.Add(new EditorButton(DefaultButtonKind)); }

        /// <summary>Buttons added between BeginInit and EndInit (designer code) replace the default ones.</summary>
        void OnBeforeButtonInsert(object sender, EventArgs e)
        {
            if (!IsLoading || Buttons.Count == 0) return;
            foreach (EditorButton b in Buttons) if (!b.IsDefaultCreated) return;
            Buttons.Clear();
        }
        protected override Type EditorType { get { return typeof(ButtonEdit); } }
        public EditorButtonCollection Buttons { get; private set; }
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }

        public event ButtonPressedEventHandler ButtonClick { add { Events.AddHandler(evButtonClick, value); } remove { Events.RemoveHandler(evButtonClick, value); } }

        protected internal virtual void RaiseButtonClick(ButtonPressedEventArgs e) { GetHandler<ButtonPressedEventHandler>(evButtonClick)?.Invoke(EventSender, e); }

        public override void Assign(RepositoryItem item)
        {
            var src = item as RepositoryItemButtonEdit;
            if (src != null)
            {
                textEditStyle = src.textEditStyle;
                Buttons.Clear();
                foreach (EditorButton b in src.Buttons) Buttons.Add(b.Clone());
            }
            base.Assign(item);
        }
    }

    /// <summary>Settings and events of editors with a drop-down.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        static readonly object evPopup = new object(), evClosed = new object(), evCloseUp = new object(), evQueryPopUp = new object(), evQueryCloseUp = new object();

        protected override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Combo; } }
        public KeyShortcut CloseUpKey { get; set; } = new KeyShortcut(Keys.F4);

        public event EventHandler Popup { add { Events.AddHandler(evPopup, value); } remove { Events.RemoveHandler(evPopup, value); } }
        public event ClosedEventHandler Closed { add { Events.AddHandler(evClosed, value); } remove { Events.RemoveHandler(evClosed, value); } }
        public event CloseUpEventHandler CloseUp { add { Events.AddHandler(evCloseUp, value); } remove { Events.RemoveHandler(evCloseUp, value); } }
        public event CancelEventHandler QueryPopUp { add { Events.AddHandler(evQueryPopUp, value); } remove { Events.RemoveHandler(evQueryPopUp, value); } }
        public event CancelEventHandler QueryCloseUp { add { Events.AddHandler(evQueryCloseUp, value); } remove { Events.RemoveHandler(evQueryCloseUp, value); } }

        protected internal void RaisePopup(EventArgs e) { GetHandler<EventHandler>(evPopup)?.Invoke(EventSender, e); }
        protected internal void RaiseClosed(ClosedEventArgs e) { GetHandler<ClosedEventHandler>(evClosed)?.Invoke(EventSender, e); }
        protected internal void RaiseCloseUp(CloseUpEventArgs e) { GetHandler<CloseUpEventHandler>(evCloseUp)?.Invoke(EventSender, e); }
        protected internal void RaiseQueryPopUp(CancelEventArgs e) { GetHandler<CancelEventHandler>(evQueryPopUp)?.Invoke(EventSender, e); }
        protected internal void RaiseQueryCloseUp(CancelEventArgs e) { GetHandler<CancelEventHandler>(evQueryCloseUp)?.Invoke(EventSender, e); }

        public override void Assign(RepositoryItem item)
        {
            var src = item as RepositoryItemPopupBase;
            if (src != null) CloseUpKey = src.CloseUpKey;
            base.Assign(item);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        static readonly object evDrawItem = new object();
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(this); }
        protected override Type EditorType { get { return typeof(ComboBoxEdit); } }
        public ComboBoxItemCollection Items { get; private set; }
        public int DropDownRows { get; set; } = 7;
        public bool AutoComplete { get; set; } = true;

        /// <summary>Raised for each item the drop-down list draws; set Handled to skip the plain drawing.</summary>
        public event ListBoxDrawItemEventHandler DrawItem { add { Events.AddHandler(evDrawItem, value); } remove { Events.RemoveHandler(evDrawItem, value); } }

        /// <summary>Raises DrawItem (the drop-down list calls it for each item it draws).</summary>
        public void RaiseDrawItem(ListBoxDrawItemEventArgs e) { GetHandler<ListBoxDrawItemEventHandler>(evDrawItem)?.Invoke(EventSender, e); }

        public override void Assign(RepositoryItem item)
        {
            var src = item as RepositoryItemComboBox;
            if (src != null)
            {
                DropDownRows = src.DropDownRows; AutoComplete = src.AutoComplete;
                Items.Clear(); foreach (var i in src.Items) Items.Add(i);
            }
            base.Assign(item);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        protected override Type EditorType { get { return typeof(MemoEdit); } }
    }

    /// <summary>Caption-item settings of a date editor's calendar (kept only).</summary>
    public class CalendarCaptionItemFactory
    {
        public Size CaptionItemSize { get; set; }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { CalendarTimeProperties = new RepositoryItemTimeEdit(); }
        protected override Type EditorType { get { return typeof(DateEdit); } }
        /// <summary>Settings of the calendar's time part; its AppearanceDropDown colours the drop-down calendar.</summary>
        public RepositoryItemTimeEdit CalendarTimeProperties { get; private set; }
        /// <summary>The format of the shown date: Mask.EditMask when set, else the short date pattern.</summary>
        public string DisplayFormatString { get { return string.IsNullOrEmpty(Mask.EditMask) ? "d" : Mask.EditMask; } }

        protected internal override string FormatEditValue(object editValue)
        {
            if (editValue is DateTime) return ((DateTime)editValue).ToString(DisplayFormatString);
            return base.FormatEditValue(editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            var src = item as RepositoryItemDateEdit;
            if (src != null) CalendarTimeProperties.Assign(src.CalendarTimeProperties);
            base.Assign(item);
        }
    }

    /// <summary>Settings of the spin editors: up/down buttons step the value.</summary>
    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        protected override void CreateDefaultButtons() { Buttons.Add(new EditorButton(ButtonPredefines.SpinUp)); Buttons.Add(new EditorButton(ButtonPredefines.SpinDown)); }
    }

    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        protected override Type EditorType { get { return typeof(SpinEdit); } }
    }

    public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        protected override Type EditorType { get { return typeof(TimeEdit); } }
        public CalendarCaptionItemFactory CaptionItemFactory { get; } = new CalendarCaptionItemFactory();
        /// <summary>The format of the shown time: Mask.EditMask when set, else HH:mm:ss.</summary>
        public string DisplayFormatString { get { return string.IsNullOrEmpty(Mask.EditMask) ? "HH:mm:ss" : Mask.EditMask; } }
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();

        protected internal override string FormatEditValue(object editValue)
        {
            if (editValue is DateTime) return ((DateTime)editValue).ToString(DisplayFormatString);
            if (editValue is TimeSpan) return DateTime.Today.Add((TimeSpan)editValue).ToString(DisplayFormatString);
            return base.FormatEditValue(editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            var src = item as RepositoryItemTimeEdit;
            if (src != null) { CaptionItemFactory.CaptionItemSize = src.CaptionItemFactory.CaptionItemSize; AppearanceDropDown.Assign(src.AppearanceDropDown); }
            base.Assign(item);
        }
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        protected override Type EditorType { get { return typeof(ColorEdit); } }
        /// <summary>Whether the drop-down offers "More Colors..." (a ColorDialog).</summary>
        public bool ShowMoreColorsButton { get; set; } = true;

        protected internal override string FormatEditValue(object editValue)
        {
            if (editValue is Color)
            {
                var c = (Color)editValue;
                if (c.IsEmpty) return "";
                return c.IsNamedColor ? c.Name : c.A < 255 ? string.Format("{0}, {1}, {2}, {3}", c.A, c.R, c.G, c.B) : string.Format("{0}, {1}, {2}", c.R, c.G, c.B);
            }
            return base.FormatEditValue(editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            var src = item as RepositoryItemColorEdit;
            if (src != null) ShowMoreColorsButton = src.ShowMoreColorsButton;
            base.Assign(item);
        }
    }

    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
    {
        protected override Type EditorType { get { return typeof(ColorPickEdit); } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        protected override Type EditorType { get { return typeof(PictureEdit); } }
        PictureSizeMode sizeMode = PictureSizeMode.Clip;
        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }
        public bool ShowMenu { get; set; } = true;
        protected internal override string FormatEditValue(object editValue) { return ""; }

        public override void Assign(RepositoryItem item)
        {
            var src = item as RepositoryItemPictureEdit;
            if (src != null) { sizeMode = src.sizeMode; ShowMenu = src.ShowMenu; }
            base.Assign(item);
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100;
        bool percentView = true;
        protected override Type EditorType { get { return typeof(ProgressBarControl); } }
        public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
        public int Step { get; set; } = 10;
        /// <summary>Shows the position as a percent of Minimum..Maximum (else the position itself).</summary>
        public bool PercentView { get { return percentView; } set { percentView = value; OnPropertiesChanged(); } }

        /// <summary>A value turned into a position within Minimum..Maximum.</summary>
        public int ToPosition(object editValue)
        {
            if (editValue == null || editValue is DBNull) return minimum;
            double d;
            if (!double.TryParse(Convert.ToString(editValue), out d)) return minimum;
            return (int)Math.Max(minimum, Math.Min(maximum, Math.Round(d)));
        }

        protected internal override string FormatEditValue(object editValue)
        {
            int pos = ToPosition(editValue);
            if (!percentView) return pos.ToString();
            int range = maximum - minimum;
            return (range <= 0 ? 0 : (int)Math.Round((pos - minimum) * 100.0 / range)) + "%";
        }

        public override void Assign(RepositoryItem item)
        {
            var src = item as RepositoryItemProgressBar;
            if (src != null) { minimum = src.minimum; maximum = src.maximum; Step = src.Step; percentView = src.percentView; }
            base.Assign(item);
        }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        protected override Type EditorType { get { return typeof(PopupContainerEdit); } }
        /// <summary>The control the drop-down shows.</summary>
        public Control PopupControl { get; set; }
        public override void Assign(RepositoryItem item)
        {
            var src = item as RepositoryItemPopupContainerEdit;
            if (src != null) PopupControl = src.PopupControl;
            base.Assign(item);
        }
    }

    /// <summary>
    /// With no EditorType of its own, CreateEditor here builds a ButtonEdit (inherited from
    /// RepositoryItemButtonEdit). In DevExpress this item creates a CalcEdit.
    /// </summary>
    public class RepositoryItemCalcEdit : RepositoryItemPopupBase { }

    /// <summary>
    /// With no EditorType of its own, CreateEditor here builds a ButtonEdit (inherited from
    /// RepositoryItemButtonEdit). In DevExpress this item creates a GridLookUpEdit.
    /// </summary>
    public class RepositoryItemGridLookUpEdit : RepositoryItemPopupBase { }
}
