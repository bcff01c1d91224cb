/*
 * Checks start-up: the loading screen comes first, then the saved categories are shown. A save
 * file that cannot be read brings up an error dialog and an empty grid. The program is also run as
 * its own process, fed touch lines on standard input with a Japanese LANG, and must exit with code
 * 0 once the input ends.
 */
using System;
using System.Diagnostics;
using System.IO;
using SuperReminder;
using UIToolkitApp;
using Xunit;

namespace TodoApp.Tests
{
	public class StartTests
	{
		[Fact]
		public void LoadingScreenForTheFadeThenSavedCategoriesOnTheCategoryScreen()
		{
			Device.Start(Device.Category("Work"));
			// Initialize runs again so that frames are counted from the start: the first 185 still
			// show the loading screen, and the next 60 show the categories.
			AppMain.Initialize();

			string loading = Device.Frames(185);
			string categories = Device.Frames(60);

			Assert.Contains("== LoadingScene", loading);
			Assert.Contains("Label_1 \"Now Loading...\"", loading);
			Assert.DoesNotContain("CategoryScene", loading);
			Assert.Contains("== CategoryScene", categories);
			Assert.Contains("CategoryName \"Work\"", categories);
			// Opening with FileShare.None succeeds only if the app holds no open handle on the
			// save file.
			using (File.Open(PublicFunctions.SAVE_FILE_NAME, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
		}

		[Fact]
		public void FileThatDoesNotLoadShowsTheErrorAndAnEmptyGrid()
		{
			Device.Start();
			File.WriteAllText(PublicFunctions.SAVE_FILE_NAME, "not xml");

			string screen = Device.Restart();

			Assert.Contains("-- MessageDialog \"File Load Error\"", screen);
			// The grid followed directly by FunctionButton means that no tiles were shown.
			Assert.Contains("GridListPanel_1\n  FunctionButton", screen);
		}

		[Fact]
		public void ProgramReadsTouchLinesInTheSystemLanguageAndQuitsAtTheirEnd()
		{
			Device.Start(Device.Category("Work"));
			var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "TodoApp.dll")) {
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
			};
			// A Japanese LANG makes the menu label print in Japanese.
			start.Environment["LANG"] = "ja_JP.UTF-8";
			using (var program = Process.Start(start)) {
				program.StandardInput.Write("tap FunctionButton\ntap Nowhere\n");
				// Closing standard input ends the touch lines, after which the program must quit
				// within 60 seconds; the unknown name Nowhere gets a message instead of a crash.
				program.StandardInput.Close();
				string output = program.StandardOutput.ReadToEnd();
				Assert.True(program.WaitForExit(60000));

				Assert.Equal(0, program.ExitCode);
				Assert.True(output.IndexOf("== LoadingScene") < output.IndexOf("== CategoryScene"));
				Assert.Contains("FunctionLabel \"カテゴリを追加する\"", output);
				Assert.Contains("nothing named Nowhere is on the screen", output);
			}
		}
	}
}
