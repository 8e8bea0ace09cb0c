/*
 * Checks fenriro two ways: RecordFormater.Format on a sample device export, taken in one pass, and
 * fenriro.exe run through PcTool, where each argument line must give the expected exit code and
 * text.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace GARDAREN.Mobile.Tests
{
	public class FenriroTests
	{
		[Fact]
		public void RecordsAreNumberedRetypedAndShelvedTheOldWay()
		{
			// RecordFormater counts over the whole run, so the whole export goes through one test.
			string[] export =
			{
				"1234,F,111,2,",
				"1234,A,123,2,",
				"1234,B+,R1,C9,",
				"1234,B,123,1,",
				"1234,F+,S7,,",
				"1234,F,475,5,",
				"1234,G,123,4,3",
				"1234,F+,S8,,",
				"1234,F,123,1,",
				"1234,H+,S1,R2,",
				"1234,E,9,1,",
			};
			List<string> formatted = new List<string>();
			foreach (string record in export)
			{
				string line = RecordFormater.Format(record);
				if (line != null)
					formatted.Add(line);
			}
			Assert.Equal(new[]
			{
				"1,F,111,2,0",
				"2,A,123,2,",
				"3,X,R1,C9,",
				"4,B,123,1,",
				"5,F,475,5,S7",
				"6,I,123,4,3",
				"7,F,123,1,S8",
				"8,Z,S1,R2,",
				"9,A,9,1,",
			}, formatted);
		}

		[Theory]
		[InlineData("", 0, "Usage: fenriro.exe")]
		[InlineData("/?", 0, "Usage: fenriro.exe")]
		[InlineData("9", 1, "Unknown command: 9")]
		[InlineData("1 1 COM1 X", 1, "Not enough arguments")]
		[InlineData("8 1 COM1 X", 1, "Not enough arguments")]
		[InlineData("5", 0, "no more supported")]
		[InlineData("7 1 COM1 X", 2, "Device application not started.")]
		public void TheCommandLineEndsWithItsReturnCode(string arguments, int exitCode, string message)
		{
			string output;
			Assert.Equal(exitCode, PcTool.Run("fenriro.exe", arguments, Terminal.BuildFolder("pc"), out output));
			Assert.Contains(message, output);
		}
	}
}
