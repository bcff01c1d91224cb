/*
 * Drives the list screen of one category: the header and progress, adding, selecting,
 * multi-selection by flick, removing, completing, renaming, memos, sub-lists and returning to the
 * category screen. OpenWork seeds Work with lists A (done) and B, then taps its tile. Lists reads
 * the first saved category back from the file, so assertions cover both the screen and the save.
 * The last test calls ListScene.SwitchToggle directly to see when a toggle writes the file.
 */
using System.IO;
using System.Linq;
using SuperReminder;
using Xunit;

namespace TodoApp.Tests
{
	public class ListSceneTests
	{
		/// <summary>
		/// Lists of the first saved category, in saved order.
		/// </summary>
		static ReminderList[] Lists() => Device.Saved().Items[0].ReminderLists.ToArray();

		/// <summary>The category screen with Work's lists A and B, A done, then Work's list screen.</summary>
		static string OpenWork()
		{
			var work = Device.Category("Work", "A", "B");
			work.ReminderLists[0].Completed = true;
			Device.Start(work);
			return Device.Do("tap GridListPanel_1/0");
		}

		[Fact]
		public void ListsShowWithHeaderAndProgress()
		{
			string screen = OpenWork();

			// The header counts Work's lists; A is done and B is not, so 1 of 2 gives progress 0.5
			// and the label (1/2).
			Assert.Contains("# Work(2)\n    0:\n      ListTitle \"A\"\n      CheckBox_1 [x]", screen);
			Assert.Contains("ListTitle \"B\"\n      CheckBox_1 [ ]", screen);
			Assert.Contains("ProgressBar_1 progress 0.5\n  ProgressLabel \"(1/2)\"", screen);
		}

		[Fact]
		public void AddListByMenuOrDoubleTapRefusesEmptyInput()
		{
			OpenWork();

			string screen = Device.Do("tap FunctionButton", "tap ListPanel_1/0", "type EditableText_1 C", "tap OKButton");
			// A double tap on the list area opens the same input; OK with nothing typed is refused
			// and adds nothing.
			string refused = Device.Do("doubletap ReminderList", "tap OKButton");

			Assert.Contains("# Work(3)", screen);
			Assert.Contains("ListTitle \"C\"", screen);
			Assert.Contains("-- MessageDialog \"no Input\"", refused);
			Assert.Equal(new[] { "A", "B", "C" }, Lists().Select(list => list.Title));
		}

		[Fact]
		public void TapOnARowSelectsItAndShowsItsInformation()
		{
			OpenWork();

			string screen = Device.Do("tap ReminderList/1");

			// The selected row shows FocusedImage, and the information panel shows B's title, its
			// registration date, an empty completed date and the memo placeholder.
			Assert.Contains("1:\n      FocusedImage", screen);
			Assert.Contains("TitleLabel \"B\"", screen);
			Assert.Contains("RegistDate \"" + Lists()[1].RegistDate.ToShortDateString() + "\"", screen);
			Assert.Contains("CompletedDate \"\"", screen);
			Assert.Contains("MemoContent (Edit Memo)", screen);
		}

		[Fact]
		public void FlicksAddToAndTakeFromTheSelectionWhichNeverEmpties()
		{
			OpenWork();

			// The tap selects row 0 and the flick adds row 1. Flicking row 0 then drops it,
			// leaving row 1. Flicking row 1, the last one left, keeps it selected.
			string both = Device.Do("tap ReminderList/0", "flick ReminderList/1 300 0");
			string second = Device.Do("flick ReminderList/0 300 0");
			string still = Device.Do("flick ReminderList/1 300 0");

			Assert.Contains("0:\n      FocusedImage", both);
			Assert.Contains("1:\n      FocusedImage", both);
			Assert.DoesNotContain("0:\n      FocusedImage", second);
			Assert.Contains("1:\n      FocusedImage", second);
			Assert.Contains("1:\n      FocusedImage", still);
		}

		[Fact]
		public void RemoveListsAsksWithTheirTitles()
		{
			OpenWork();

			// The flicks select both rows, and menu row 1 asks for removal with each title in
			// corner brackets.
			string asked = Device.Do("flick ReminderList/0 300 0", "flick ReminderList/1 300 0", "tap FunctionButton", "tap ListPanel_1/1");
			string screen = Device.Do("tap OK");

			Assert.Contains("-- MessageDialog \"Caution\"\n「A」「B」 will Remove. OK?", asked);
			// With both lists gone, the progress label reads (0/0).
			Assert.Contains("ProgressLabel \"(0/0)\"", screen);
			Assert.Empty(Lists());
		}

		[Fact]
		public void CheckBoxCompletesAListAndProgressFollows()
		{
			OpenWork();

			// Checking B makes 2 of 2 done and fills its completed date; a second tap undoes it,
			// back to (1/2).
			string done = Device.Do("tap ReminderList/1/CheckBox_1");
			Assert.True(Lists()[1].Completed);
			string undone = Device.Do("tap ReminderList/1/CheckBox_1");

			Assert.Contains("ProgressLabel \"(2/2)\"", done);
			Assert.Contains("CompletedDate \"" + Lists()[1].CompletedDate.ToShortDateString() + "\"", done);
			Assert.Contains("ProgressLabel \"(1/2)\"", undone);
			Assert.False(Lists()[1].Completed);
		}

		[Fact]
		public void CheckingTheListThatTookARemovedOnesPlaceIsSaved()
		{
			Device.Start(Device.Category("Work", "A", "B"));

			// A is checked and then removed, so B moves to row 0; checking row 0 must mark B in
			// the save, and B is then the single list left, completed.
			Device.Do("tap GridListPanel_1/0", "tap ReminderList/0/CheckBox_1", "tap FunctionButton", "tap ListPanel_1/1", "tap OK",
				"tap ReminderList/0/CheckBox_1");

			Assert.True(Assert.Single(Lists()).Completed);
		}

		[Fact]
		public void TapOnTheTitleRenamesTheSelectedList()
		{
			OpenWork();

			// Tapping the title label renames the selected row, here B.
			string screen = Device.Do("tap ReminderList/1", "tap TitleLabel", "type EditableText_1 Bee", "tap OKButton");

			Assert.Contains("ListTitle \"Bee\"", screen);
			Assert.Equal("Bee", Lists()[1].Title);
		}

		[Fact]
		public void MemoIsSavedAndShownWhole()
		{
			OpenWork();

			// Text typed into MemoContent is saved as B's memo; ShowAllTextLabel opens a dialog
			// titled with the list's title that holds the whole memo.
			Device.Do("tap ReminderList/1", "type MemoContent call the bank");
			string whole = Device.Do("tap ShowAllTextLabel");

			Assert.Equal("call the bank", Lists()[1].Memo);
			Assert.Contains("-- MessageDialog \"B\"\ncall the bank", whole);
		}

		[Fact]
		public void SubListsAreAddedCompletedAndDeleted()
		{
			OpenWork();

			// After both adds, row 0 holds "first"; tapping row 1 completes "second", which is row
			// 0 again once "first" is deleted.
			string added = Device.Do("tap ReminderList/0", "tap AddSubListButton", "type EditableText_1 first", "tap OKButton",
				"tap AddSubListButton", "type EditableText_1 second", "tap OKButton");
			Device.Do("tap SubListPanel/1");
			Assert.Equal(new[] { false, true }, Lists()[0].SubLists.Select(sub => sub.Completed));
			string deleted = Device.Do("tap SubListPanel/0/DeleteImageButton");

			Assert.Contains("0:\n        SubListContent \"first\"", added);
			Assert.Contains("0:\n        SubListContent \"second\"", deleted);
			Assert.Equal("second", Lists()[0].SubLists.Single().Title);
			Assert.True(Lists()[0].SubLists.Single().Completed);
		}

		[Fact]
		public void ReturnGoesBackWithProgressRefreshedAndSelectionCleared()
		{
			OpenWork();

			// Checking B completes both lists, so the Work tile shows progress 1; opening it again
			// shows no row selected.
			string back = Device.Do("tap ReminderList/1/CheckBox_1", "tap ReturnButton");
			string again = Device.Do("tap GridListPanel_1/0");

			Assert.Contains("== CategoryScene", back);
			Assert.Contains("ProgressBar_1 progress 1", back);
			Assert.DoesNotContain("FocusedImage", again);
		}

		[Fact]
		public void ProgressOfACategoryWithoutListsIsNothing()
		{
			// A category with no lists reports progress 0.
			Assert.Equal(0f, new Category("Empty", 0).Progress);
		}

		[Fact]
		public void ARepeatedToggleIsNotSavedAgain()
		{
			Device.Start(Device.Category("Work", "A"));
			var categoryScene = new CategoryScene();
			var work = categoryScene.categoryManager.Items[0];
			// The scene is built directly on Work from a fresh CategoryScene, without the screen.
			var listScene = new ListScene(categoryScene, ref work);

			listScene.SwitchToggle(0, true);
			// With the file deleted, a toggle to the value it already has must not write the file
			// again; toggling to false writes it, with A not completed.
			File.Delete(PublicFunctions.SAVE_FILE_NAME);
			listScene.SwitchToggle(0, true);

			Assert.False(File.Exists(PublicFunctions.SAVE_FILE_NAME));
			listScene.SwitchToggle(0, false);
			Assert.False(Lists()[0].Completed);
		}
	}
}
