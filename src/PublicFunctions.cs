/*
 * Holds app-wide constants and helpers: the app name and version, document paths for the save file
 * and its temporary copy, the 960x544 reference resolution, and the change-log and help texts.
 * getAjustPoint turns the reference resolution into scale factors for the current framebuffer.
 * SaveFile serializes a whole CategoryManager with DataContractSerializer to the temporary file
 * and only then replaces the save file with it. Any failure is reported in a dialog in the current
 * UI language.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace SuperReminder
{
	//public functions,PublicStrings,and PublicVariables
	public static class PublicFunctions
	{
		public static readonly string APP_NAME = "Hyper Riminder";
		public static readonly string APP_VERSION = "1.1.0";
		/// <summary>
		/// The save is XML produced by DataContractSerializer; the temp file is written first and
		/// then moved here.
		/// </summary>
		public static readonly string SAVE_FILE_NAME = "/Documents/data.xml";
		public static readonly string TEMP_FILE_NAME = "/Documents/temp.dat";
		/// <summary>
		/// Reference design resolution that getAjustPoint divides the framebuffer size by.
		/// </summary>
		public static readonly float STANDARD_WIDTH = 960f;
		public static readonly float STANDARD_HEIGHT = 544f;
		public static readonly string Infomation =
			"\r\n<Change Logs>\r\n" +
			"[修正] カテゴリの選択と名前の変更が同時に発動してしまう不具合を修正。\r\n" +
			"[追加] メモの詳細を表示する機能をつけました。長文メモでも一覧しやすくなりました。\r\n" +
			"[追加] カテゴリを並べ替えできるようにしました。\r\n\r\n" +
			"[fix] Fixed a bug that change of name selection and category tends to trigger at the same time.\r\n" +
			"[add] I have attached a function to display the details of the memo. I was more likely to be a long list of notes.\r\n" +
			"[add] I have to be able to sort the category.\r\n\r\n" +
			"" +
			"<Developed by ixranor>\r\n" +
			"Web & Support => http://support.example\r\n" +
			"Twitter => @example_studio\r\n\r\n" +
			"<Other PlayStation®Mobile Apps>\r\n" +
			"- Multi Counter (LifeStyle)\r\n\r\n\r\n";
		/// <summary>
		/// Chosen once, when the static class is initialized, from the system language, and never
		/// re-evaluated afterwards. Only an exact ja-JP gives the Japanese text.
		/// </summary>
		public static readonly string Help = 
			Sce.PlayStation.Core.Environment.SystemParameters.Language == "ja-JP"
				? 
					"\r\n" +
					"＊＊＊カテゴリ一覧画面＊＊＊\r\n" +
					"＜カテゴリの追加＞\r\n" +
					"カテゴリは最大60個まで登録できます。\r\n" +
					"カテゴリ画面では右下のファンクションメニューから「カテゴリの追加」を押すか、" +
					"画面をダブルタップでカテゴリ追加のダイアログを表示することができます。\r\n\r\n" +
					"＜カテゴリの削除＞\r\n" +
					"カテゴリを長タップすることで削除することができます。\r\n\r\n" +
					"＜カテゴリの名前変更＞ ver1.0.1で追加\r\n" +
					"カテゴリを横フリックすることで名前を変更できます。\r\n\r\n" +
					"＜カテゴリの並べ替え＞ ver1.1.0で追加\r\n" +
					"メニューからカテゴリの「並べ替え」を選択すると、左右にフリックすることでカテゴリの並べ替えができます。\r\n" +
					"再度メニューから「並べ替え」を選択するか、画面をダブルタップすると元のモードに戻ります。\r\n\r\n" +
					"＊＊＊リスト画面＊＊＊\r\n" +
					"＜リストの追加＞\r\n" +
					"右下のファンクションメニューか、左半分の領域をダブルタップすることで追加することができます。\r\n" +
					"サブリストは画面右のパネルの「+」ボタンを押すことで追加することができます。\r\n\r\n" +
					"＜リストの削除＞\r\n" +
					"選択された状態のリストを、右下のファンクションメニューから「リストの削除」を選ぶと削除できます。\r\n" +
					"削除するリストは横にフリックすることで複数選択して、一括削除することができます。\r\n\r\n" +
					"＜リストの名前変更＞\r\n" +
					"右パネルのリストの名前部分をタップすることで名前が変更できます。\r\n\r\n" :
					
					"\r\n" +
					"*** category list screen *** \r\n" +
					"<An addition of a category> \r\n" +
					"A maximum of 60 categories can be registered. \r\n" +
					"”An addition of a category” can be pushed from a lower right function menu, " +
					"or the dialog of a category addition can be expressed for a screen as a category screen by a double-tap. \r\n\r\n" +
					"<Deletion of a category> \r\n" +
					"A category can be deleted by carrying out a long tap. \r\n\r\n" +
					"Ver1.0.1 Add <name change of category>\r\n"+
					"You can change the name to the next flick category.\r\n\r\n"+
					"Add ver1.1.0 <Order Categories> \r\n" +
					"You can sort by category If you select a category of `Sorting` from the menu, to flick from side to side. \r\n" +
					"To return to the original mode you can either select `Sorting` from the menu again, when you double-tap the screen.\r\n\r\n"+

					"\r\n" +
					"*** list screen *** \r\n" +
					"<Addition of a list> \r\n" +
					"The domain of a lower right function menu and a left half can be added by carrying out a double-tap. \r\n" +
					"Sublists can be added by pressing the panel right of the screen the 「+」 button.\r\n\r\n" +
					"<Deletion of a list> \r\n" +  
					"The list of the states where it was chosen can be deleted if ”deletion of a list” is chosen from a lower right function menu. \r\n" +
					"By turning Flick sideways, multiple selection of the list to delete can be made and package deletion can be carried out. \r\n\r\n" +
					
					"<Name change of a list> \r\n" +
					"A name can be changed by carrying out the tap of the name portion of the list of right panels. \r\n\r\n";
			
		
		/// <summary>
		/// Returns {width scale, height scale}. A 960x544 framebuffer gives {1, 1}, and a 1920x1088
		/// one gives {2, 2}. Each call reads the framebuffer size afresh.
		/// </summary>
		public static float[] getAjustPoint ()
		{
			return new float[] {
				
				global::Sce.PlayStation.HighLevel.UI.UISystem.FramebufferWidth / STANDARD_WIDTH,
				global::Sce.PlayStation.HighLevel.UI.UISystem.FramebufferHeight / STANDARD_HEIGHT
				
			};
		}
		/// <summary>
		/// Writes the complete category tree on every call, so each caller, such as a sublist tap,
		/// pays for a full serialization.
		/// </summary>
		public static void SaveFile(CategoryManager cm)
		{
			try {
				// Removes any temp file left behind, for example by a save that failed before the
				// move.
				if(File.Exists(TEMP_FILE_NAME)) {
					File.Delete(TEMP_FILE_NAME);
					Console.WriteLine("TEMP FILE DELETE!");
				}
				
				// Serializes the object graph rooted at CategoryManager; every type it reaches
				// must be serializable by DataContractSerializer, or the write throws and the
				// catch below runs.
				DataContractSerializer serializer = new DataContractSerializer(typeof(CategoryManager));
				// The stream is closed also when WriteObject throws.
				using (FileStream file = new FileStream(TEMP_FILE_NAME, FileMode.Create)) {
					serializer.WriteObject(file, cm);
				}
				
				// The old save is deleted only once the new data is written, so a failure during
				// serialization keeps it. File.Move fails if the target exists, which is why the
				// save file is removed first.
				if(File.Exists(SAVE_FILE_NAME)) {
					File.Delete(SAVE_FILE_NAME);
					Console.WriteLine("SAVE FILE DELETE!");
				}
				File.Move(TEMP_FILE_NAME, SAVE_FILE_NAME);
				
				Console.WriteLine("*FILE SAVE COMPLETED!");	
			} catch (Exception ex) {
				Console.WriteLine("Error:{0}", ex.Message);
				new global::Sce.PlayStation.HighLevel.UI.MessageDialog () {
					// Reads the static UI language set at startup to pick the dialog's text.
					Title = (UIStringTable.UILanguage == UILanguage.Japanese) ? "エラー" : "Error",
					Message = (UIStringTable.UILanguage == UILanguage.Japanese) ? 
						"何らかの原因で保存できませんでした。\n容量が不足している等の原因が考えられます。" :
						"We could not save for some reason.\n I may be because n capacity of such missing.",
					Style = global::Sce.PlayStation.HighLevel.UI.MessageDialogStyle.Ok
				}.Show ();			
			}
		}
		
		public static void ConvertPrimitive(CategoryManager cm) {
		        
		}
	}
	
}
