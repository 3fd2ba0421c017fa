using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
	/// <summary>
	/// Vertical separator; offset, y0 and y1 place the line relative to this control.
	/// </summary>
	public class VLine : System.Windows.Forms.UserControl
	{
		private int offset;//左边偏移量
		private int y0;//开始的位置 偏移量（相对与UserControl）
		private int y1;//结束偏移量

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// InitializeComponent sets the designer default size of 16 by 176 pixels.
		/// </summary>
		public VLine()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}
		/// <summary>
		/// Listed under the custom category in the property grid; any int is stored as given.
		/// </summary>
		[Category("自定义"),Description("左边偏移量")]
		public int Offset
		{
			get
			{
				return this.offset;
			}
			set
			{
				this.offset = value;
			}
		}
		[Category("自定义"),Description("横线的起始位置，默认为0")]
		public int Y0
		{
			get
			{
				return this.y0;
			}
			set
			{
				this.y0 = value;
			}
		}
		[Category("自定义"),Description("横线的终止位置偏移量，默认为0")]
		public int Y1
		{
			get
			{
				return this.y1;
			}
			set
			{
				this.y1 = value;
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.DrawLine(SystemPens.ControlDark, this.offset, this.y0, this.offset, this.Height - this.y1);
		}
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// VLine
			// 
			this.Name = "VLine";
			this.Size = new System.Drawing.Size(16, 176);
		}
		#endregion
	}
}
