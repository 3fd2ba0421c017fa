/*
 * Extension methods that size TreeList columns, either by fitting each column to its content under
 * a width cap or by applying stored widths keyed by field name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using dalmetia;

namespace dalmetia {
	public static class TreeListExtensions_BestFit {
		
		public static void BestShow(this TreeList t) {
			// The fit runs on a worker task that marshals back through Invoke, so BestShow returns
			// before any column is resized.
			Task.Factory.StartNew(() => {
				t.Invoke((Action)(() => t.BestFitEx(int.MaxValue, 600)));
			});
		}

		public static void BestFitEx(this TreeList t, int maxWidth = 400, int index_temp = 30) {
			foreach (TreeListColumn column in t.Columns) {
				column.BestFit();
				if (column.Width > maxWidth) column.Width = maxWidth;
			}
		}

		public static void BestFitScale(this TreeList t, IGridConfBase conf) {
			var widths = new Dictionary<string, int>();
			foreach (var config in conf.GetColumnWidthConfigs()) {
				// A repeated key overwrites the earlier width; columns with no entry keep their
				// current width.
				widths[config.Key] = config.Value;
			}

			foreach (TreeListColumn column in t.Columns) {
				if (widths.TryGetValue(column.FieldName, out int width)) {
					column.Width = width;
				}
			}
		}
	}

}
