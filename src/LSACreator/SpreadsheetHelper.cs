/*
 * Exports records to an .xlsx worksheet with EPPlus and imports edited values back. Each
 * SpreadsheetColumn supplies a header, a value getter and optionally a setter. CreateFile writes a
 * bold header row and then one row per record. ReadFile finds columns by header text, ignoring
 * case, and matches rows to records through the key column's text before calling the setters.
 */
using OfficeOpenXml;
using OfficeOpenXml.Style;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

using TBS;

namespace LSACreator
{
	public static class SpreadsheetHelper
	{
		public static void CreateFile(string fileName, IList<SpreadsheetColumn> columns, IEnumerable<object> records)
		{
			// The old file is removed so the package starts as an empty workbook instead of
			// opening existing content.
			File.Delete(fileName);
			using (ExcelPackage p = new ExcelPackage(new FileInfo(fileName)))
			{
				ExcelWorksheet ws = p.Workbook.Worksheets.Add(ApplicationInfo.ProductName);

				//set columns width and style
				for (int c = 0; c < columns.Count; c++)
				{
					var col = ws.Column(c + 1);
					col.Style.Border.Right.Style = ExcelBorderStyle.Thin;
					col.Style.Border.Right.Color.SetColor(System.Drawing.Color.Black);
					col.Style.WrapText = columns[c].WordWrap;
					col.Style.VerticalAlignment = ExcelVerticalAlignment.Top;
					col.Width = 50;
				}

				//fill header
				int row = 1;
				for (int c = 0; c < columns.Count; c++)
				{
					var cs = ws.Cells[row, c + 1];
					cs.Style.Font.Bold = true;
					cs.Value = columns[c].HeaderId;
					cs.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
					cs.Style.Border.Bottom.Color.SetColor(System.Drawing.Color.Black);
					cs.Style.Locked = true;
				}

				//fill rows
				foreach (var obj in records)
				{
					// Row 1 holds the headers, so the first record lands on row 2.
					row++;
					ws.Row(row).CustomHeight = false;
					for (int c = 0; c < columns.Count; c++)
					{
						var cs = ws.Cells[row, c + 1];
						cs.Value = columns[c].ValueGetter(obj);
						cs.Style.Locked = columns[c].Locked;
					}
				}

				//autofit signel column
				ws.Column(1).AutoFit(50, 200);
				// Column 1 is fitted to its content within widths 50 to 200 and then widened by 2;
				// the other columns keep the fixed width 50.
				ws.Column(1).Width += 2;

				p.Save();
			}
		}

		public static void ReadFile(string fileName, IList<SpreadsheetColumn> columns, SpreadsheetColumn keyColumn, IEnumerable<object> records, bool replaceExisting, bool importEmpties)
		{
			using (ExcelPackage p = new ExcelPackage(new FileInfo(fileName)))
			{
				// Makes index 0 the first sheet; only that sheet is read.
				p.Compatibility.IsWorksheets1Based = false;
				var ws = p.Workbook.Worksheets[0];

				var findIndex = new Func<SpreadsheetColumn, int>(x =>
				{
					// Scans row 1 from column 1 and stops at the first empty header cell,
					// returning -1. A header placed after a gap is therefore not found.
					for (int c = 1; c < ws.Cells.Columns; c++)
					{
						var cell = ws.Cells[1, c].Text;
						if (string.IsNullOrEmpty(cell)) return -1;
						if (cell.ToLower() == x.HeaderId.ToLower()) return c;
					}
					return -1;
				});

				var keyIndex = findIndex(keyColumn);
				// Columns without a setter, the key column itself and columns whose header was not
				// found are dropped.
				var valColumns = columns.Where(x => x.ValueSetter != null && x != keyColumn).Select(x => new { Index = findIndex(x), Column = x }).Where(x => x.Index >= 1).ToList();
				// Two records with the same key value make ToDictionary throw.
				var recordsDictByKey = records.ToDictionary(x => keyColumn.ValueGetter(x), x => x);

				int emptyCounter = 0;
				for (int row = 2; row < ws.Cells.Rows; row++)
				{
					var key = ws.Cells[row, keyIndex].Text;
					if (string.IsNullOrEmpty(key))
					{
						// Reading stops after more than 100 empty keys in a row. If rows 5 onward
						// are blank, the method returns at row 105.
						if (++emptyCounter > 100) return;
						continue;
					}
					emptyCounter = 0;

					var obj = recordsDictByKey.TryGetValueDefault(key, null);
					if (obj != null)
					{
						for (int i = 0; i < valColumns.Count; i++)
						{
							// Without replaceExisting, a record that already has a non-empty value
							// keeps that value.
							if (!replaceExisting)
							{
								if (!string.IsNullOrEmpty(valColumns[i].Column.ValueGetter(obj)))
								{
									continue;
								}
							}

							var val = ws.Cells[row, valColumns[i].Index].Text?.Trim();
							// Cell text is trimmed first. Without importEmpties, a blank cell
							// leaves the record's value unchanged.
							if (!importEmpties)
							{
								if (string.IsNullOrEmpty(val))
								{
									continue;
								}
							}

							valColumns[i].Column.ValueSetter(obj, val);
						}
					}
				}
			}
		}
	}
}
