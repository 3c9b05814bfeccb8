using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Common;
using ValnoLia.Contract.CommissionReconciliationManager;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	/// <summary>
	/// Spreadsheet work of the reconciliation: reading the carrier and unclaimed files of a run,
	/// exporting a result grid, and the column letters the templates use. Failures come back as
	/// error collections for the form to show.
	/// </summary>
	internal static class ExcelHelper
	{
		/// <summary>
		/// The 1-based number of a spreadsheet column given by letters ("A" is 1, "AB" is 28), or
		/// by its number; 0 when the text is neither.
		/// </summary>
		public static int GetExcelColumnIndex(string column)
		{
			if (string.IsNullOrEmpty(column))
				return 0;
			column = column.Trim().ToUpperInvariant();

			int number;
			if (int.TryParse(column, out number))
				return number;

			int index = 0;
			foreach (char letter in column)
			{
				if (letter < 'A' || letter > 'Z')
					return 0;
				// Guards the sum against overflow for absurdly long texts; any such column is out
				// of range anyway.
				if (index > int.MaxValue / 26 - 26)
					return int.MaxValue;
				index = index * 26 + (letter - 'A' + 1);
			}
			return index;
		}

		/// <summary>
		/// Writes the grid's rows to a new workbook at filepath: a caption row, then one row per
		/// grid row. With columns given only those column keys are written, in that order;
		/// otherwise every visible column of the first band.
		/// </summary>
		public static ExcelExportErrorCollection ExportGrid(string filepath, UltraGrid grid, List<string> columns)
		{
			ExcelExportErrorCollection errors = new ExcelExportErrorCollection(grid);

			List<UltraGridColumn> exported = new List<UltraGridColumn>();
			UltraGridBand band = grid.DisplayLayout.Bands.Count > 0 ? grid.DisplayLayout.Bands[0] : null;
			if (band != null)
			{
				if (columns != null)
				{
					foreach (string key in columns)
					{
						if (band.Columns.Exists(key))
							exported.Add(band.Columns[key]);
					}
				}
				else
				{
					foreach (UltraGridColumn column in band.Columns)
					{
						if (!column.Hidden)
							exported.Add(column);
					}
				}
			}

			Excel.Application excel;
			try
			{
				excel = new Excel.ApplicationClass();
			}
			catch (Exception)
			{
				errors.Add(new ErrorInfo(grid, string.Format(Properties.Resources.ErrorExcelGeneral, filepath)));
				return errors;
			}

			Excel.Workbook workbook = null;
			try
			{
				workbook = excel.Workbooks.Add(Type.Missing);
				Excel.Worksheet sheet = (Excel.Worksheet)workbook.Sheets[1];

				for (int i = 0; i < exported.Count; i++)
				{
					sheet.Cells[1, i + 1] = exported[i].Header.Caption;
				}

				int rowNumber = 2;
				foreach (UltraGridRow row in grid.Rows)
				{
					for (int i = 0; i < exported.Count; i++)
					{
						object value = row.Cells[exported[i].Key].Value;
						sheet.Cells[rowNumber, i + 1] = value == null || value is DBNull ? string.Empty : value;
					}
					rowNumber++;
				}

				workbook.SaveAs(filepath);
			}
			catch (Exception ex)
			{
				errors.Add(new ErrorInfo(grid, string.Format(Properties.Resources.ErrorExcelFileNotLoaded, filepath) + " " + ex.Message));
			}
			finally
			{
				if (workbook != null)
					workbook.Close(false);
				excel.Quit();
			}
			return errors;
		}

		/// <summary>
		/// Reads the run's files into the request: the carrier file's sheet named by the template
		/// into XlsData, and the first sheet of the unclaimed file into UnclaimedData. A file
		/// that can't be read leaves an error on its editor.
		/// </summary>
		public static ReconciliationRunErrorsCollection LoadExcelFile(ReconciliationManagerForm manager)
		{
			ReconciliationRunErrorsCollection errors = new ReconciliationRunErrorsCollection(manager);
			ReconciliationRequest request = manager.Request;

			Template template = null;
			if (request.Template != null)
				template = ReconcileManager.ReadTemplate(request.Template.Id);
			if (template == null)
			{
				errors.Add(new ErrorInfo(manager.textTemplateName, Properties.Resources.ErrorTemplateNotLoaded));
				return errors;
			}

			request.XlsData = null;
			request.UnclaimedData = null;

			if (!string.IsNullOrEmpty(request.XlsFilePath))
			{
				object[,] data = ReadSheet(request.XlsFilePath, template.SheetName, errors, manager.textXlsFilePath);
				if (data != null)
					request.XlsData = new WcfMultiDimensionArray(data);
			}

			if (!errors.HasErrors() && !string.IsNullOrEmpty(request.UnclaimedFilePath))
			{
				object[,] data = ReadSheet(request.UnclaimedFilePath, null, errors, manager.textUnclaimedFile);
				if (data != null)
					request.UnclaimedData = new WcfMultiDimensionArray(data);
			}

			return errors;
		}

		/// <summary>
		/// The used range of a sheet (the first one when sheetName is empty) as a 1-based array,
		/// or null after adding the reason to errors.
		/// </summary>
		private static object[,] ReadSheet(string filepath, string sheetName, ErrorsCollectionBase errors, Control editor)
		{
			if (!File.Exists(filepath))
			{
				errors.Add(new ErrorInfo(editor, string.Format(Properties.Resources.ErrorExcelFileNotLoaded, filepath)));
				return null;
			}

			Excel.Application excel;
			try
			{
				excel = new Excel.ApplicationClass();
			}
			catch (Exception)
			{
				errors.Add(new ErrorInfo(editor, string.Format(Properties.Resources.ErrorExcelNotLoaded, filepath)));
				return null;
			}

			Excel.Workbook workbook = null;
			try
			{
				try
				{
					workbook = excel.Workbooks.Open(filepath, Type.Missing, true);
				}
				catch (Exception)
				{
					errors.Add(new ErrorInfo(editor, string.Format(Properties.Resources.ErrorExcelFileNotLoaded, filepath)));
					return null;
				}

				Excel.Worksheet sheet;
				try
				{
					sheet = string.IsNullOrEmpty(sheetName)
						? (Excel.Worksheet)workbook.Sheets[1]
						: (Excel.Worksheet)workbook.Sheets[sheetName.Trim()];
				}
				catch (Exception)
				{
					sheet = null;
				}
				if (sheet == null)
				{
					errors.Add(new ErrorInfo(editor, string.Format(Properties.Resources.ErrorExcelSheetNotFound, sheetName)));
					return null;
				}

				object[,] data = sheet.UsedRange.get_Value(Type.Missing) as object[,];
				if (data == null)
				{
					errors.Add(new ErrorInfo(editor, Properties.Resources.ErrorExcelGetData));
					return null;
				}
				return data;
			}
			finally
			{
				if (workbook != null)
					workbook.Close(false);
				excel.Quit();
			}
		}
	}
}
