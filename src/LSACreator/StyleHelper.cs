/*
 * Shared WinForms styling: row and selection colors for grids, a chart palette, tree fonts, and a
 * color and 16x16 icon for each TranslationFlag. The icon getters load their Properties.Resources
 * images into static fields on first use and return the same instances afterwards.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LSACreator
{
	public static class StyleHelper
	{
		public static readonly Color TableRowBackColorNormal = Color.White;
		public static readonly Color TableRowBackColorBlue = Color.FromArgb(207, 235, 252);
		public static readonly Color TableRowBackColorBlueLight = Color.FromArgb(230, 245, 255);
		public static readonly Color TableRowBackColorOkLight = Color.FromArgb(234, 253, 226);
		public static readonly Color TableRowBackColorOk = Color.FromArgb(216, 255, 201);
		public static readonly Color TableRowBackColorWarringLight = Color.FromArgb(255, 255, 226);
		public static readonly Color TableRowBackColorWarring = Color.FromArgb(255, 255, 201);
		public static readonly Color TableRowBackColorErrorLight = Color.FromArgb(253, 234, 226);
		public static readonly Color TableRowBackColorError = Color.FromArgb(255, 216, 201);

		public static readonly Color TableRowBackColorSelectedCurrentCell = Color.FromArgb(201, 216, 255);
		public static readonly Color TableRowBackColorSelectedCell = Color.FromArgb(226, 234, 253);

		/// <summary>
		/// GetFlagChartPallete uses entry [1] for Final and entry [2] for Warning.
		/// </summary>
		public static readonly Color[] ChartPallete = new Color[] {
			Color.FromArgb(65,140,240),
			Color.FromArgb(101,228,16),
			Color.FromArgb(252,180,65),
			Color.FromArgb(149,52,11) };

		// Mono's System.Windows.Forms.DataVisualization leaves the Chart unimplemented (it throws): there the pages go without their charts.
		public static readonly bool ChartsSupported = System.Type.GetType("Mono.Runtime") == null;

		public static readonly Font TreeNodeFontBold = new Font("Verdana", 8.25F, FontStyle.Bold);
		public static readonly Font TreeNodeFont = new Font("Verdana", 8.25F, FontStyle.Regular);

		/// <summary>
		/// A handler for DataGridView cell formatting. The focused cell gets a stronger selection
		/// color than the other selected cells. Senders that are not a DataGridView are ignored.
		/// </summary>
		public static void DGV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			var table = sender as DataGridView;
			if (table == null) return;

			if (table.CurrentCell != null && table.CurrentCell.RowIndex == e.RowIndex && table.CurrentCell.ColumnIndex == e.ColumnIndex)
			{
				e.CellStyle.SelectionBackColor = TableRowBackColorSelectedCurrentCell;
			}
			else
			{
				e.CellStyle.SelectionBackColor = TableRowBackColorSelectedCell;
			}
		}

		/// <summary>
		/// E.g. "Neutral" becomes "--- Neutral ---".
		/// </summary>
		public static string FormatAsSpecialName(string name)
		{
			return "--- " + name + " ---";
		}

		/// <summary>
		/// Returns one color per TranslationFlag, ordered as GetEnumValues returns them, which is
		/// by ascending underlying value. None is silver, Final and Warning use palette entries,
		/// and every other flag falls back to GetFlagColor.
		/// </summary>
		public static Color[] GetFlagChartPallete()
		{
			return ((TranslationFlag[])TranslationFlag.None.GetType().GetEnumValues()).Select(x =>
			{
				switch (x)
				{
					case TranslationFlag.None: return Color.Silver;
					case TranslationFlag.Final: return ChartPallete[1];
					case TranslationFlag.ToReview: return GetFlagColor(x);
					case TranslationFlag.Warning: return ChartPallete[2];
					case TranslationFlag.Error: return GetFlagColor(x);
					case TranslationFlag.AutoTranslated: return GetFlagColor(x);
				}
				return GetFlagColor(x);
			}).ToArray();
		}

		/// <summary>
		/// Lazily built cache, indexed by the flag's integer value.
		/// </summary>
		private static Image[] s_flagImages = null;

		public static Image GetFlagImage(TranslationFlag flag, bool nullForNone = false)
		{
			// Indexing by (int)flag assumes the enum values run from 0 to Length-1. A value not
			// named in the switch gets the grey flag.
			if (s_flagImages == null)
			{
				var enumValues = TranslationFlag.None.GetType().GetEnumValues();
				s_flagImages = new Image[enumValues.Length];
				foreach (TranslationFlag flagInList in enumValues)
				{
					switch (flagInList)
					{
						case TranslationFlag.None: s_flagImages[(int)flagInList] = Properties.Resources.flag_silver_16x16; break;
						case TranslationFlag.Final: s_flagImages[(int)flagInList] = Properties.Resources.flag_green_16x16; break;
						case TranslationFlag.ToReview: s_flagImages[(int)flagInList] = Properties.Resources.flag_blue_16x16; break;
						case TranslationFlag.AutoTranslated: s_flagImages[(int)flagInList] = Properties.Resources.flag_violet_16x16; break;
						case TranslationFlag.Warning: s_flagImages[(int)flagInList] = Properties.Resources.flag_yellow_16x16; break;
						case TranslationFlag.Error: s_flagImages[(int)flagInList] = Properties.Resources.flag_red_16x16; break;
						default: s_flagImages[(int)flagInList] = Properties.Resources.flag_greay_16x16; break;
					}
				}
			}

			// nullForNone lets grids show an empty cell for None instead of the silver flag.
			if (nullForNone && flag == TranslationFlag.None)
			{
				return null;
			}
			else
			{
				return s_flagImages[(int)flag];
			}
		}

		public static Color GetFlagColor(TranslationFlag flag)
		{
			switch (flag)
			{
				case TranslationFlag.None: return Color.DimGray;
				case TranslationFlag.Final: return Color.Green;
				case TranslationFlag.ToReview: return Color.DodgerBlue;
				case TranslationFlag.Warning: return Color.DarkGoldenrod;
				case TranslationFlag.Error: return Color.Red;
				case TranslationFlag.AutoTranslated: return Color.FromArgb(187, 119, 255);
				// Flags not listed here are drawn in black.
				default: return Color.Black;
			}
		}

		private static Image s_hasComment;
		private static Image s_notHasComment;

		public static Image GetCommentImage(string comment, bool nullForNone = false)
		{
			// Both images are loaded together, so checking one field is enough.
			if (s_hasComment == null)
			{
				s_notHasComment = Properties.Resources.comment_silver_16x16;
				s_hasComment = Properties.Resources.comment_16x16;
			}

			// A null or empty comment counts as none: the silver icon is returned, or null when
			// nullForNone is set.
			if (!string.IsNullOrEmpty(comment))
			{
				return s_hasComment;
			}
			else if (!nullForNone)
			{
				return s_notHasComment;
			}
			else
			{
				return null;
			}
		}
	}
}
