using System.Data;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

/// <summary>
/// Writes the rows of a DataTable to a file, as comma-separated text or as an Excel workbook of
/// one sheet, with a first line of column names unless the caller leaves it out. The screens
/// export their lists through it.
/// </summary>
public sealed class DataExporter
{
	public enum ExportFormat
	{
		CSV,
		Excel
	}

	/// <summary>
	/// The screens name the kind of application they run in; a desktop one writes to the file
	/// whatever the name.
	/// </summary>
	public DataExporter(string applicationType)
	{
	}

	/// <summary>
	/// Exports every column of the table.
	/// </summary>
	public void Export(DataTable table, ExportFormat format, string fileName, bool noHeader)
	{
		Export(table, Enumerable.Range(0, table.Columns.Count).ToArray(), format, fileName, noHeader);
	}

	/// <summary>
	/// Exports the columns at the given indexes, in that order.
	/// </summary>
	public void Export(DataTable table, int[] columns, ExportFormat format, string fileName, bool noHeader)
	{
		string[][] lines = table.Rows.Cast<DataRow>().Select(row => columns.Select(c => row[c].ToString()).ToArray()).ToArray();
		if (!noHeader)
		{
			lines = new[] { columns.Select(c => table.Columns[c].ColumnName).ToArray() }.Concat(lines).ToArray();
		}
		if (format == ExportFormat.CSV)
		{
			// A field holding a comma, a quote or a line break is quoted, its quotes doubled.
			File.WriteAllLines(fileName, lines.Select(line => string.Join(",", line.Select(field =>
				field.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? field : "\"" + field.Replace("\"", "\"\"") + "\""))));
			return;
		}
		HSSFWorkbook workbook = new HSSFWorkbook();
		ISheet sheet = workbook.CreateSheet();
		for (int i = 0; i < lines.Length; i++)
		{
			IRow row = sheet.CreateRow(i);
			for (int j = 0; j < lines[i].Length; j++)
			{
				row.CreateCell(j).SetCellValue(lines[i][j]);
			}
		}
		using (FileStream stream = new FileStream(fileName, FileMode.Create))
		{
			workbook.Write(stream);
		}
	}

	public void kdy(DataTable table, ExportFormat format, string fileName, bool noHeader) { Export(table, format, fileName, noHeader); }
	public void kdy(DataTable table, int[] columns, ExportFormat format, string fileName, bool noHeader) { Export(table, columns, format, fileName, noHeader); }
}
