/*
 * Parses delimited text into the string grid Data, sizing RowCount and ColumnCount first and then
 * filling each row field by field; cells beyond a line's last field stay null.
 */
using System;

namespace ToolsCore.Tools {

	public class CsvStringReader : TableFileReader {

		public CsvStringReader( string text, char linesep = '\n', char rowsep = ';' ) {
			text = text.Replace("\r", "");
			// Empty lines are dropped, so they produce no row.
			string[] lines = text.Split(new char[] { linesep }, StringSplitOptions.RemoveEmptyEntries);
			RowCount = lines.Length;
			foreach( string line in lines ) {
				// A plain split also counts separators inside quotes, so this is never below the
				// parsed field count and k stays in range.
				int l = line.Split(new char[] { rowsep }).Length;
				if( ColumnCount < l ) ColumnCount = l;
			}
			Data = new string[RowCount, ColumnCount];
			for( int i = 0; i < lines.Length; i++ ) {
				int j = 0, k = 0;
				while( j < lines[i].Length ) {
					string str;
					if( lines[i][j] == '"' ) {
						j++;
						int s = j;
						for( ; j < lines[i].Length; j++ ) {
							// A doubled quote is escaped text, so "a""b" yields a"b.
							if( lines[i][j] == '"' && j + 1 < lines[i].Length && lines[i][j + 1] == '"' ) {
								j++;
							} else if( lines[i][j] == '"' ) {
								break;
							}
						}
						str = lines[i].Substring(s, j - s);
						str = str.Replace("\"\"", "\"");
					} else {
						int s = j;
						for( ; j < lines[i].Length && lines[i][j] != rowsep; j++ ) ;
						str = lines[i].Substring(s, j - s);
					}
					Data[i, k] = str;
					k++;
					// Skips any text after a closing quote up to the next separator. A trailing
					// separator ends the loop without storing an empty field.
					for( ; j < lines[i].Length && lines[i][j] != rowsep; j++ ) ;
					if( j < lines[i].Length ) j++;
				}
			}
		}

		public override void Dispose() { }

	}

}
