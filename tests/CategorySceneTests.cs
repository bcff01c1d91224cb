/*
 * Drives the category screen through Device: adding from the menu or by double tap, renaming by
 * flick, deleting by long press, sorting mode, the help and information rows, and opening a tile.
 * Each test seeds /Documents with Device.Start. Assertions check the printed screen and also the
 * saved file through Device.Saved, so each action is shown to persist. The last test builds a
 * BasicInputDialog on a bare scene to check when its handler fires.
 */
using System.IO;
using System.Linq;
using Sce.PlayStation.HighLevel.UI;
using SuperReminder;
using Xunit;

namespace TodoApp.Tests
{
	public class CategorySceneTests
	{
		/// <summary>
		/// Names in saved order, read from the file rather than the screen.
		/// </summary>
		static string[] Names() => Device.Saved().Items.Select(category => category.Name).ToArray();

		[Fact]
		public void AddCategoryWithAPickedIconAndName()
		{
			Device.Start();

			// SelectIconPanel/3 picks icon index 3, which shows up both in the asset name
			// category_icon003 and as the saved CategoryIcon.
			string screen = Device.Do("tap FunctionButton", "tap ListPanel_1/0", "tap IconImageSelect", "tap SelectIconPanel/3",
				"type EditableText_Name Groceries", "tap Button_OK");

			Assert.Contains("IconImage </Application/assets/category_icon003.png>", screen);
			Assert.Contains("CategoryName \"Groceries\"", screen);
			// Restart reloads from /Documents, so the name shows here only if it was saved.
			Assert.Contains("CategoryName \"Groceries\"", Device.Restart());
			Assert.Equal(3, Device.Saved().Items.Single().CategoryIcon);
		}

		[Fact]
		public void SaveThatFailsKeepsThePreviousSave()
		{
			Device.Start(Device.Category("Work"));
			// A directory at the temp file path makes writing the temp file fail; finally removes
			// it so that later tests can save again.
			Directory.CreateDirectory(PublicFunctions.TEMP_FILE_NAME);
			try {
				string screen = Device.Do("doubletap GridListPanel_1", "tap Button_OK");

				Assert.Contains("-- MessageDialog \"Error\"", screen);
				Assert.Equal(new[] { "Work" }, Names());
			} finally {
				Directory.Delete(PublicFunctions.TEMP_FILE_NAME);
			}
		}

		[Fact]
		public void DoubleTapAddsWithTheIconsNameWhenTheNameIsEmpty()
		{
			Device.Start();

			Device.Do("doubletap GridListPanel_1", "tap IconImageSelect", "tap SelectIconPanel/1", "tap Button_OK");

			// With no name typed, picking icon 1 gives the category the name "Pen".
			Assert.Equal(new[] { "Pen" }, Names());
		}

		[Fact]
		public void TheSixtyFirstCategoryIsRefused()
		{
			// Seeds C1 to C60, which is the limit, so one more add gets the Caution dialog and the
			// count stays 60.
			Device.Start(Enumerable.Range(1, 60).Select(n => Device.Category("C" + n)).ToArray());

			string screen = Device.Do("doubletap GridListPanel_1", "type EditableText_Name One more", "tap Button_OK");

			Assert.Contains("-- MessageDialog \"Caution\"\nYou can not add any more.", screen);
			Assert.Equal(60, Device.Saved().Items.Count);
		}

		[Fact]
		public void RenameByAFlick()
		{
			Device.Start(Device.Category("Work"));

			string screen = Device.Do("flick GridListPanel_1/0 -200 0", "type EditableText_1 Home", "tap OKButton");

			Assert.Contains("CategoryName \"Home\"", screen);
			Assert.Equal(new[] { "Home" }, Names());
		}

		[Fact]
		public void RenameIgnoresSlowFlicksAndKeepsTheDialogOnBlankInput()
		{
			Device.Start(Device.Category("Work"));

			// A 149 pixel flick opens no rename dialog while 150 does, so the threshold lies
			// between the two.
			Assert.DoesNotContain("-- CommonInputDialog", Device.Do("flick GridListPanel_1/0 149 0"));
			Device.Do("flick GridListPanel_1/0 150 0");
			// Typing nothing and pressing OK shows "no Input" while the Rename dialog stays open;
			// after that message is closed, three spaces are refused the same way.
			string empty = Device.Do("type EditableText_1 ", "tap OKButton");
			Device.Do("tap OK");
			string blank = Device.Do("type EditableText_1    ", "tap OKButton");

			Assert.Contains("-- CommonInputDialog\n  Title \"Rename\"", empty);
			Assert.Contains("-- MessageDialog \"no Input\"", empty);
			Assert.Contains("-- MessageDialog \"no Input\"", blank);
			Assert.Equal(new[] { "Work" }, Names());
		}

		[Fact]
		public void DeleteByALongPressAsksFirst()
		{
			Device.Start(Device.Category("Work"), Device.Category("Home"));

			Assert.Contains("Category Remove OK?", Device.Do("longpress GridListPanel_1/0"));
			Device.Do("tap Cancel");
			Assert.Equal(new[] { "Work", "Home" }, Names());
			string screen = Device.Do("longpress GridListPanel_1/0", "tap OK");

			Assert.DoesNotContain("\"Work\"", screen);
			Assert.Equal(new[] { "Home" }, Names());
		}

		[Fact]
		public void SortingModeMovesTilesByFlicksAndIsLeftBySortingAgain()
		{
			Device.Start(Device.Category("A"), Device.Category("B"), Device.Category("C"));

			// Menu row 1 switches on sorting mode, which shows OrderArrow.
			Assert.Contains("OrderArrow", Device.Do("tap FunctionButton", "tap ListPanel_1/1"));
			// A right flick on B swaps it with its right neighbour: A,B,C becomes A,C,B; the left
			// flick on C then gives C,A,B.
			Device.Do("flick GridListPanel_1/1 300 0");
			Assert.Equal(new[] { "A", "C", "B" }, Names());
			Device.Do("flick GridListPanel_1/1 -300 0");
			Assert.Equal(new[] { "C", "A", "B" }, Names());
			// Row 1 again leaves sorting mode, so a flick renames instead of moving.
			string normal = Device.Do("tap FunctionButton", "tap ListPanel_1/1", "flick GridListPanel_1/0 300 0");

			Assert.DoesNotContain("OrderArrow", normal);
			Assert.Contains("Title \"Rename\"", normal);
		}

		[Theory]
		[InlineData(2, "-- MessageDialog \"HELP\"", "A maximum of 60 categories can be registered.")]
		[InlineData(3, "-- MessageDialog \"Hyper Riminder 1.1.0\"", "<Change Logs>")]
		public void MenuShowsHelpAndInformation(int row, string dialog, string text)
		{
			Device.Start();

			string screen = Device.Do("tap FunctionButton", "tap ListPanel_1/" + row);

			Assert.Contains(dialog, screen);
			Assert.Contains(text, screen);
		}

		[Fact]
		public void TapOnATileOpensItsLists()
		{
			Device.Start(Device.Category("Work", "Report"), Device.Category("Home", "Dishes"));

			// Tile 1 is Home, so only its list Dishes may appear.
			string screen = Device.Do("tap GridListPanel_1/1");

			Assert.Contains("== ListScene", screen);
			Assert.Contains("ListTitle \"Dishes\"", screen);
			Assert.DoesNotContain("Report", screen);
		}

		[Fact]
		public void BasicInputDialogCallsItsHandlerWithItsSceneOnceTheKeyboardIsAnswered()
		{
			Device.Start();
			var scene = new Scene();
			UISystem.SetScene(scene);
			var input = new BasicInputDialog(scene);
			Scene called = null;
			int calls = 0;
			input.InputedHandler = target => { called = target; calls++; };
			scene.RootWidget.AddChildLast(input);

			input.Open("draft");
			// Five frames with the keyboard unanswered must not call the handler; the entry line
			// then calls it once with the dialog's scene and sets Text.
			Device.Frames(5);
			Assert.Null(called);
			Device.Do("enter hello");

			Assert.Same(scene, called);
			Assert.Equal(1, calls);
			Assert.Equal("hello", input.Text);
		}
	}
}
