/*
 * Xunit facts check CsvStringReader parsing: newline and semicolon separators by default, custom
 * separators, quoted fields, skipped blank lines and null padding of short rows.
 */
using ToolsCore.Tools;
using Xunit;

public class CsvStringReaderTests {

	[Fact]
	public void ReadsTableThroughBaseClass() {
		using( TableFileReader r = new CsvStringReader("a;b\nc;d\n") ) {
			Assert.Equal(2, r.RowCount);
			Assert.Equal(2, r.ColumnCount);
			Assert.Equal("d", r.Data[1, 1]);
		}
	}

	[Fact]
	public void OtherSeparators() {
		// The first separator splits rows and the second splits columns.
		CsvStringReader r = new CsvStringReader("a,b|c,d", '|', ',');
		Assert.Equal(new string[,] { { "a", "b" }, { "c", "d" } }, r.Data);
	}

	[Fact]
	public void QuotedFields() {
		// Quoted separator and "" escape; text after the closing quote dropped; unterminated quote.
		CsvStringReader r = new CsvStringReader("\"x;\"\"y\"\"\";\"a\"b;c\n\"open");
		// The second row is padded with nulls to the first row's four columns.
		Assert.Equal(new string[,] { { "x;\"y\"", "a", "c", null }, { "open", null, null, null } }, r.Data);
	}

	[Fact]
	public void BlankLinesAndShortRows() {
		// Carriage returns and empty lines yield no extra rows.
		CsvStringReader r = new CsvStringReader("a;b;c\r\n\r\n\nd\r\n");
		Assert.Equal(new string[,] { { "a", "b", "c" }, { "d", null, null } }, r.Data);
	}

}
