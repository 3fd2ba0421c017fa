using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

// The example of the library: a form with a few of its controls and a grid filled through its helpers.
// It closes itself after two seconds.
static class Program
{
    public class Gateway
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public int Port { get; set; }
    }

    [STAThread]
    static void Main()
    {
        var form = new XtraForm { Text = "Back end example", Size = new Size(720, 520) };
        var table = new BstTableLayoutControl { Dock = DockStyle.Top, Height = 100 };
        var grid = new GridControl { Dock = DockStyle.Fill };
        var view = new GridView(grid);
        grid.MainView = view;
        var bar = new BottomWidget { Dock = DockStyle.Bottom, Height = 24, VersionStr = "1.0", VipEndTime = "-" };
        form.Controls.Add(grid);
        form.Controls.Add(new StepViewer { Dock = DockStyle.Top, Height = 50, CurrentStep = 2,
            ListDataSource = new List<StepEntity> { new StepEntity(1, "参数", ""), new StepEntity(2, "网关", ""), new StepEntity(3, "完成", "") } });
        form.Controls.Add(table);
        form.Controls.Add(bar);

        table.AddContent("名称", new LineEditEx { Text = "gw-01" });
        table.AddContent("时间", new BstDateTime());
        GridViewSetting.Setting(view);

        form.Shown += (s, e) =>
        {
            view.XC_BestShowRecordList(new List<Gateway>
            {
                new Gateway { Name = "gw-01", Address = "127.0.0.1", Port = 5020 },
                new Gateway { Name = "gw-02", Address = "127.0.0.1", Port = 5021 },
            }, form, 1, count => bar.SetLog("已载入 " + count + " 行", Color.Green));
            Console.WriteLine("grid rows: " + view.RowCount + ", columns: " + view.Columns.Count);
            var timer = new Timer { Interval = 2000 };
            timer.Tick += (_, __) => { timer.Stop(); form.Close(); };
            timer.Start();
        };
        Application.Run(form);
    }
}
