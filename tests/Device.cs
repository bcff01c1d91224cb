using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Sce.PlayStation.Core.Input;
using SuperReminder;
using UIToolkitApp;
using Xunit;

// The app keeps its data in the one folder /Documents, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TodoApp.Tests
{
	/// <summary>Starts the app as AppMain does and drives it with the typed touch lines.</summary>
	static class Device
	{
		/// <summary>Saves these categories as the only file in /Documents, then starts the app.</summary>
		public static string Start(params Category[] categories)
		{
			Directory.CreateDirectory("/Documents");
			foreach (string file in Directory.GetFiles("/Documents"))
				File.Delete(file);
			var manager = new CategoryManager(null);
			manager.Items.AddRange(categories);
			PublicFunctions.SaveFile(manager);
			return Restart();
		}

		/// <summary>Starts the app on what /Documents holds, past the loading screen.</summary>
		public static string Restart()
		{
			AppMain.Initialize();
			return Frames(240);
		}

		/// <summary>Applies the lines, a second of frames each, and returns what was printed.</summary>
		public static string Do(params string[] lines)
		{
			foreach (string line in lines)
				Touch.Push(line);
			return Frames(60 * lines.Length);
		}

		public static string Frames(int count)
		{
			var output = new StringWriter();
			var console = Console.Out;
			Console.SetOut(output);
			try {
				for (int i = 0; i < count; i++)
					AppMain.Update();
				AppMain.Render();
			} finally {
				Console.SetOut(console);
			}
			return output.ToString();
		}

		public static CategoryManager Saved()
		{
			using (var file = File.OpenRead(PublicFunctions.SAVE_FILE_NAME))
				return (CategoryManager)new DataContractSerializer(typeof(CategoryManager)).ReadObject(file);
		}

		public static Category Category(string name, params string[] lists)
		{
			var category = new Category(name, 1);
			category.ReminderLists.AddRange(lists.Select(title => new ReminderList(title)));
			return category;
		}
	}
}
